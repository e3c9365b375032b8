/*
 * Defines the application's NavigationWindow subclass, whose only code builds the window from its
 * markup through InitializeComponent.
 */
namespace Dashboard {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using System.Windows.Navigation;
    
    
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : NavigationWindow {
        
        public Window1 () {
            InitializeComponent();
        }
    }
}
