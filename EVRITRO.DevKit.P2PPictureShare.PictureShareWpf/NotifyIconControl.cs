/*
 * Puts an icon with a context menu in the system tray and turns each menu choice, and a
 * double-click on the icon, into a public event that the hosting window handles. InitializeContext
 * builds the whole menu and shows the icon while the control is being constructed, so the icon
 * appears as soon as the control exists. The Configuration item and a double-click both raise
 * ShowConfigWindowSelected, and each other item raises its own event. The icon is owned by the
 * component container, so disposing the control also disposes the icon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EVRITRO.DevKit.P2PPictureShare.PictureShareWpf.Properties;

namespace EVRITRO.DevKit.P2PPictureShare.PictureShareWpf
{
    public sealed class NotifyIconControl : UserControl
    {
        #region Private Members

        /// <summary>
        /// Owns the tray icon; Dispose releases everything that was added to it.
        /// </summary>
        private IContainer _components;
        private NotifyIcon _trayIcon;
        private ContextMenu _trayMenu;
        private MenuItem _appShowMenuItem;
        private MenuItem _appOpenOutFolder;
        private MenuItem _appOpenInFolder;
        private MenuItem _appExitMenuItem;
        private MenuItem _appPublishMenuItem;

        #endregion //Private Members

        #region Event Handling

        /// <summary>
        /// Raised both by the Configuration item and by double-clicking the icon.
        /// </summary>
        public event EventHandler<EventArgs> ShowConfigWindowSelected;
        public event EventHandler<EventArgs> PublishSelected;
        public event EventHandler<EventArgs> ExitSelected;
        public event EventHandler<EventArgs> OpenInFolder;
        public event EventHandler<EventArgs> OpenOutFolder;

        #endregion //Event Handling

        #region Constructor/Destructor

        public NotifyIconControl()
        {
            InitializeContext();
        }

        #endregion //Constructor/Destructor

        #region UserControl Overrides

        /// <summary>
        /// Runs from the constructor. The order on screen follows the array passed to AddRange:
        /// publish, the two folder items, a separator, Configuration, a separator, then Exit.
        /// </summary>
        private void InitializeContext()
        {
            //create items
            _components = new Container();
            // Passing the container ties the icon's lifetime to _components, which Dispose
            // releases.
            _trayIcon = new NotifyIcon(_components);
            _trayMenu = new ContextMenu();
            _appShowMenuItem = new MenuItem();
            _appPublishMenuItem = new MenuItem();
            _appOpenOutFolder = new MenuItem();
            _appOpenInFolder = new MenuItem();
            _appExitMenuItem = new MenuItem();

            //setup handlers
            int index = 0;
            _appPublishMenuItem.Index = index++;
            _appPublishMenuItem.Text = "Publish outgoing pictures";
            // Marks publishing as the menu's default item; the icon's own double-click is wired
            // separately and raises ShowConfigWindowSelected instead.
            _appPublishMenuItem.DefaultItem = true;

            _appPublishMenuItem.Click += appPublishMenuItem_Click;

            _appOpenOutFolder.Index = index++;
            _appOpenOutFolder.Text = "Open outgoing picture folder";

            _appOpenOutFolder.Click += appOpenOutFolder_Click;

            _appOpenInFolder.Index = index++;
            _appOpenInFolder.Text = "Open incoming picture folder";

            _appOpenInFolder.Click += appOpenInFolder_Click;

            MenuItem separator1 = new MenuItem();
            separator1.Index = 1;
            // A menu item whose text is a single hyphen is drawn as a separator line; it has no
            // click handler.
            separator1.Text = "-";

            _appShowMenuItem.Index = index++;
            _appShowMenuItem.Text = "Configuration";
            
            _appShowMenuItem.Click += appShowMenuItem_Click;

            MenuItem separator2 = new MenuItem();
            separator2.Index = 3;
            separator2.Text = "-";

            _appExitMenuItem.Index = index++;
            _appExitMenuItem.Text = "Exit";

            _appExitMenuItem.Click += appExitMenuItem_Click;


            //assign menu items
            _trayMenu.MenuItems.AddRange(new MenuItem[] {
                _appPublishMenuItem, _appOpenOutFolder, _appOpenInFolder, separator1, _appShowMenuItem,
                separator2, _appExitMenuItem});

            //setup icon properties
            _trayIcon.ContextMenu = _trayMenu;
            _trayIcon.Icon = Resources.TrayIcon; //this is a resource file
            // The icon becomes visible before the owner attaches any handlers; a click in that gap
            // finds no subscribers and does nothing.
            _trayIcon.Visible = true;

            //setup double-click handler
            _trayIcon.DoubleClick += trayIcon_DoubleClick;
        }

        #endregion //UserControl Overrides

        #region Public Methods

        /// <summary>
        /// Tooltip shown when the pointer rests on the icon; null is rejected before it reaches the
        /// NotifyIcon.
        /// </summary>
        public String TrayText
        {
            get { return _trayIcon.Text; }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                _trayIcon.Text = value;
            }
        }

        #endregion //Public Methods

        #region Private Methods

        /// <summary>
        /// Each handler copies the event into a local first, so a subscriber removed between the
        /// null check and the call cannot cause a null invocation; with no subscribers the click is
        /// ignored.
        /// </summary>
        private void appShowMenuItem_Click(Object sender, EventArgs e)
        {
            //Show the configuration window
            EventHandler<EventArgs> temp = ShowConfigWindowSelected;
            if (temp != null)
            {
                temp(sender, e);
            }
        }

        /// <summary>
        /// Raises the same event as the Configuration item, so both routes reach the same handler
        /// in the owner.
        /// </summary>
        private void trayIcon_DoubleClick(Object sender, EventArgs e)
        {
            //Show the configuration window
            EventHandler<EventArgs> temp = ShowConfigWindowSelected;
            if (temp != null)
            {
                temp(sender, e);
            }
        }

        private void appPublishMenuItem_Click(Object sender, EventArgs e)
        {
            //Publish pictures
            EventHandler<EventArgs> temp = PublishSelected;
            if (temp != null)
            {
                temp(sender, e);
            }
        }

        private void appOpenInFolder_Click(Object sender, EventArgs e)
        {
            //Open in folder
            EventHandler<EventArgs> temp = OpenInFolder;
            if (temp != null)
            {
                temp(sender, e);
            }
        }

        private void appOpenOutFolder_Click(Object sender, EventArgs e)
        {
            //Open out folder
            EventHandler<EventArgs> temp = OpenOutFolder;
            if (temp != null)
            {
                temp(sender, e);
            }
        }

        private void appExitMenuItem_Click(Object sender, EventArgs e)
        {
            //Fire exit event
            EventHandler<EventArgs> temp = ExitSelected;
            if (temp != null)
            {
                temp(sender, e);
            }
        }

        #endregion //Private Methods

        #region Dispose Implementation

        /// <summary>
        /// Disposing the container disposes the tray icon with it; the null check guards against a
        /// container that was never created.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && _components != null)
            {
                _components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion //Dispose Implementation

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NotifyIconControl
            // 
            this.Name = "NotifyIconControl";
            this.ResumeLayout(false);

        }

        #endregion //Component Designer generated code
    }
}
