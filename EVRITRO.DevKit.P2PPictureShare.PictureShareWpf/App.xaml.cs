using System.Windows;

namespace EVRITRO.DevKit.P2PPictureShare.PictureShareWpf
{
    /// <summary>
    /// Interaction logic for App.xaml; the start window is TrayWindow, which hides itself and
    /// leaves only the tray icon.
    /// </summary>
    public partial class App : Application
    {
    }
}
