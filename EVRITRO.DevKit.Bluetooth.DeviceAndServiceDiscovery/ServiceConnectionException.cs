namespace EVRITRO.DevKit.Bluetooth.DeviceAndServiceDiscovery
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Exception thrown when connecting to or disconnecting from a remote service fails.
    /// </summary>
    [Serializable]
    public class ServiceConnectionException : Exception
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceConnectionException"/> class with a
        /// specified error message and the exception that caused it.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The exception that is the cause of this exception.</param>
        public ServiceConnectionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceConnectionException"/> class with
        /// serialized data.
        /// </summary>
        protected ServiceConnectionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
