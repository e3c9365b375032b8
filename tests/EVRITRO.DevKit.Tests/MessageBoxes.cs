namespace EVRITRO.DevKit.Tests
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Closes each message box that opens while an action runs, as a user pressing OK would.
    /// </summary>
    internal static class MessageBoxes
    {
        public static void Answer(Action action)
        {
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        box.Close();
                };
                timer.Start();
                action();
            }
        }
    }
}
