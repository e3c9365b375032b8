using System;

namespace EVRITRO.DevKit.Bluetooth.ObjectExchange
{
    /// <summary>
    /// The exception thrown when Object Exchange data cannot be handled; it carries the type
    /// of error.
    /// </summary>
    public class ObjectExchangeException : Exception
    {
        private ObjectExchangeErrorType errorType;

        /// <summary>
        /// Creates a new exception with the given error type and message.
        /// </summary>
        /// <param name="errorType">The type of error being reported.</param>
        /// <param name="message">A message that describes the exception.</param>
        public ObjectExchangeException(ObjectExchangeErrorType errorType, string message)
            : base(message)
        {
            this.errorType = errorType;
        }

        /// <summary>
        /// Gets the type of error being reported.
        /// </summary>
        public ObjectExchangeErrorType ErrorType
        {
            get { return errorType; }
        }
    }
}
