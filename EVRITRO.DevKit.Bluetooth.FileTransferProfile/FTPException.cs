using System;
using System.Runtime.Serialization;

namespace EVRITRO.DevKit.Bluetooth.FileTransferProfile
{
    /// <summary>
    /// Exception thrown when the remote device refuses a file transfer operation; the message
    /// names the OBEX response code it answered.
    /// </summary>
    [Serializable]
    public class FTPException : Exception
    {
        #region === Constructors ===

        /// <summary>
        /// Initializes a new instance of the <see cref="FTPException">FTPException</see> class
        /// with a specified error message.
        /// </summary>
        /// <param name="message">The exception message.</param>
        public FTPException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FTPException">FTPException</see> class
        /// with serialized data.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source
        /// or destination.</param>
        protected FTPException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
