using System;
using System.Runtime.Serialization;

namespace EVRITRO.DevKit.Bluetooth.ObjectPushProfile
{
    /// <summary>
    /// Exception is thrown when received object does not match 
    /// the expected type.
    /// </summary>
    [Serializable]
    public class OPPTypeMismatchException : Exception
    {
        #region === Constructors ===

        /// <summary>
        /// Initializes a new instance of 
        /// the <see cref="OPPTypeMismatchException">OPPTypeMismatchException</see> 
        /// class.
        /// </summary>
        public OPPTypeMismatchException()
            :base()
        {
        }

        /// <summary>
        /// Initializes a new instance of 
        /// the <see cref="OPPTypeMismatchException">OPPTypeMismatchException</see> 
        /// class with a specified error message.
        /// </summary>
        /// <param name="message">The exception message.</param>
        public OPPTypeMismatchException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of 
        /// the <see cref="OPPTypeMismatchException">OPPTypeMismatchException</see> 
        /// class with a specified error message and a reference to the 
        /// inner exception that is the cause of this exception.
        /// </summary>        
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">Reference to the inner exception that is 
        /// the cause of this exception.</param>
        public OPPTypeMismatchException(string message, Exception innerException)
            :base(message, innerException)
        {            
        }

        /// <summary>
        /// Initializes a new instance of 
        /// the <see cref="OPPTypeMismatchException">OPPTypeMismatchException</see> 
        /// class with serialized data.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source 
        /// or destination.</param>
        protected OPPTypeMismatchException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
