namespace Dashboard {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;


    public partial class VistaAPIs : System.Windows.Controls.Page, System.Windows.Markup.IComponentConnector {
        internal System.Windows.Controls.Grid mainGrid;
        internal System.Windows.Controls.Viewport3D back;
        internal System.Windows.Media.Media3D.ModelVisual3D backModelContainer;
        internal System.Windows.Media.Media3D.GeometryModel3D backModel;
        internal System.Windows.Media.Media3D.ModelVisual3D AmbientContainer;
        internal System.Windows.Media.Media3D.AmbientLight Ambient;
        internal System.Windows.Media.Media3D.ModelVisual3D DirectionalContainer;
        internal System.Windows.Media.Media3D.DirectionalLight Directional;
        internal System.Windows.Controls.TextBlock textBlock;
        internal System.Windows.Controls.Canvas content;
        internal System.Windows.Controls.TextBlock textBlock1;
        internal System.Windows.Controls.Button calBrowse;
        internal System.Windows.Controls.Button calRunApp;
        internal System.Windows.Controls.Button calVB;
        internal System.Windows.Controls.Button calCS;
        internal System.Windows.Controls.TextBlock textBlock4;
        internal System.Windows.Controls.TextBlock textBlock5;
        internal System.Windows.Controls.Button contactsBrowse;
        internal System.Windows.Controls.Button contactsRunApp;
        internal System.Windows.Controls.Button contactsVB;
        internal System.Windows.Controls.Button contactsCS;
        internal System.Windows.Controls.TextBlock textBlock2;
        internal System.Windows.Controls.TextBlock textBlock3;
        internal System.Windows.Controls.Button speechBrowse;
        internal System.Windows.Controls.Button speechRunApp;
        internal System.Windows.Controls.Button speechVB;
        internal System.Windows.Controls.Button speechCS;
        internal System.Windows.Controls.TextBlock textBlock6;
        internal System.Windows.Controls.TextBlock textBlock7;
        internal System.Windows.Controls.Button previewBrowse;
        internal System.Windows.Controls.Button previewRunApp;
        internal System.Windows.Controls.Button previewVB;
        internal System.Windows.Controls.Button previewCS;
        private bool _contentLoaded;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/IxmeLia;component/vistaapis.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
                this.mainGrid = ((System.Windows.Controls.Grid)(target));
                return;
            case 2:
                this.back = ((System.Windows.Controls.Viewport3D)(target));
                return;
            case 3:
                this.backModelContainer = ((System.Windows.Media.Media3D.ModelVisual3D)(target));
                return;
            case 4:
                this.backModel = ((System.Windows.Media.Media3D.GeometryModel3D)(target));
                return;
            case 5:
                this.AmbientContainer = ((System.Windows.Media.Media3D.ModelVisual3D)(target));
                return;
            case 6:
                this.Ambient = ((System.Windows.Media.Media3D.AmbientLight)(target));
                return;
            case 7:
                this.DirectionalContainer = ((System.Windows.Media.Media3D.ModelVisual3D)(target));
                return;
            case 8:
                this.Directional = ((System.Windows.Media.Media3D.DirectionalLight)(target));
                return;
            case 9:
                this.textBlock = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 10:
                this.content = ((System.Windows.Controls.Canvas)(target));
                return;
            case 11:
                this.textBlock1 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 12:
                this.calBrowse = ((System.Windows.Controls.Button)(target));
                return;
            case 13:
                this.calRunApp = ((System.Windows.Controls.Button)(target));
                return;
            case 14:
                this.calVB = ((System.Windows.Controls.Button)(target));
                return;
            case 15:
                this.calCS = ((System.Windows.Controls.Button)(target));
                return;
            case 16:
                this.textBlock4 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 17:
                this.textBlock5 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 18:
                this.contactsBrowse = ((System.Windows.Controls.Button)(target));
                return;
            case 19:
                this.contactsRunApp = ((System.Windows.Controls.Button)(target));
                return;
            case 20:
                this.contactsVB = ((System.Windows.Controls.Button)(target));
                return;
            case 21:
                this.contactsCS = ((System.Windows.Controls.Button)(target));
                return;
            case 22:
                this.textBlock2 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 23:
                this.textBlock3 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 24:
                this.speechBrowse = ((System.Windows.Controls.Button)(target));
                return;
            case 25:
                this.speechRunApp = ((System.Windows.Controls.Button)(target));
                return;
            case 26:
                this.speechVB = ((System.Windows.Controls.Button)(target));
                return;
            case 27:
                this.speechCS = ((System.Windows.Controls.Button)(target));
                return;
            case 28:
                this.textBlock6 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 29:
                this.textBlock7 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 30:
                this.previewBrowse = ((System.Windows.Controls.Button)(target));
                return;
            case 31:
                this.previewRunApp = ((System.Windows.Controls.Button)(target));
                return;
            case 32:
                this.previewVB = ((System.Windows.Controls.Button)(target));
                return;
            case 33:
                this.previewCS = ((System.Windows.Controls.Button)(target));
                return;
            }
            this._contentLoaded = true;
        }
    }
}
