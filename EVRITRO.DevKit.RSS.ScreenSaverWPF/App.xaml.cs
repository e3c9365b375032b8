using System.Windows;

namespace EVRITRO.DevKit.RSS.ScreenSaverWPF
{
    /// <summary>
    /// Interaction logic for App.xaml; whatever the arguments (Windows passes /c to configure a
    /// screen saver), the start window is OptionsWindow.
    /// </summary>
    public partial class App : Application
    {
    }
}
