using System;
using System.Windows.Forms;

namespace PictureAcquisitionApplication
{
    /// <summary>
    /// Picture acquisition application.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must run before any form is created, so they come before Run.
            // SetCompatibleTextRenderingDefault throws after that point.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmPictureAcquisition());
        }
    }
}
