using System;

namespace EVRITRO.DevKit.RSS.ScreenSaverWPF
{
    /// <summary>
    /// Texts shown by the options window.
    /// </summary>
    internal static class ResourcesWrapper
    {
        /// <summary>
        /// Message shown when the pause interval is not a number greater than zero.
        /// </summary>
        public static String ValueGreaterThanZeroText
        {
            get { return "Please enter a number greater than zero."; }
        }

        /// <summary>
        /// Title of that message.
        /// </summary>
        public static String InvalidInputText
        {
            get { return "Invalid input"; }
        }
    }
}
