/*
 * Exposes the application's stored settings as static properties for the peer channel and the tray
 * window. One settings instance is created on the class's first use. Every setter writes to it and
 * saves straight away, and each string setter rejects null.
 */
using EVRITRO.DevKit.P2PPictureShare.PictureShareWpf.Properties;
using System;

namespace EVRITRO.DevKit.P2PPictureShare.PictureShareWpf
{
    //This class allows you to access your
    //application settings with strong type support
    internal sealed class SettingsWrapper
    {
        /// <summary>
        /// Shared by all properties; getters return whatever this instance currently holds.
        /// </summary>
        private static EVRITRO.DevKit.P2PPictureShare.PictureShareWpf.Properties.Settings _settings;

        static SettingsWrapper()
        {
            _settings = new EVRITRO.DevKit.P2PPictureShare.PictureShareWpf.Properties.Settings();
        }

        /// <summary>
        /// The private constructor keeps the class purely static.
        /// </summary>
        private SettingsWrapper() { }

        public static String CacheFolder
        {
            get
            {
                return _settings.CacheFolder;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                _settings.CacheFolder = value;
                _settings.Save();
            }
        }

        public static String ShareFolder
        {
            get
            {
                return _settings.ShareFolder;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                _settings.ShareFolder = value;
                _settings.Save();
            }
        }

        public static String P2PAddress
        {
            get
            {
                return _settings.P2PAddress;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                _settings.P2PAddress = value;
                _settings.Save();
            }
        }

        /// <summary>
        /// Used as the mesh password by both the host and the client in the peer channel.
        /// </summary>
        public static String P2PPassword
        {
            get
            {
                return _settings.P2PPassword;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                _settings.P2PPassword = value;
                _settings.Save();
            }
        }

        /// <summary>
        /// The largest allowed width or height, in pixels, for outgoing pictures; 0 turns scaling
        /// off. Being unsigned, it needs no null check.
        /// </summary>
        public static UInt32 MaxPictureSize
        {
            get
            {
                return _settings.MaxPictureSize;
            }

            set
            {
                _settings.MaxPictureSize = value;
                _settings.Save();
            }
        }
    }
}
