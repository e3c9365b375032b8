using System;

namespace EVRITRO.DevKit.Bluetooth.ObjectExchange
{
    /// <summary>
    /// Helper methods for the Object Exchange wire format.
    /// </summary>
    public static class ObjectExchangeHelper
    {
        /// <summary>
        /// Turns a value between host byte order and the big-endian order of OBEX; the same call
        /// converts in both directions.
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <returns>The value with its bytes in the other order on a little-endian host.</returns>
        public static ushort FormatUInt16(ushort value)
        {
            if (!BitConverter.IsLittleEndian)
            {
                return value;
            }

            return (ushort)((value >> 8) | (value << 8));
        }
    }
}
