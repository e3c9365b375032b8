/*
 * Defines a serializable exception for desktop search errors, offering the usual Exception
 * constructors.
 */
using System;

namespace EVRITRO.DevKit.DesktopSearch
{
    [Serializable]
    public class DesktopSearchException : Exception
    {
        public DesktopSearchException() : base() { }
        public DesktopSearchException(string message) : base(message) { }
        public DesktopSearchException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Rebuilds the exception from serialized data; being protected, it is reachable by the
        /// serializer and by derived types.
        /// </summary>
        protected DesktopSearchException(
           System.Runtime.Serialization.SerializationInfo info,
           System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
