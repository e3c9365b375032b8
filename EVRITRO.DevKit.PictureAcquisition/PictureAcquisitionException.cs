/*
 * Defines an exception type for picture acquisition errors, whose constructors pass any message
 * and inner exception straight to the base Exception.
 */
namespace EVRITRO.DevKit.PictureAcquisition
{
    #region Using Directives

    using System;
    using System.Runtime.Serialization;

    #endregion

    [Serializable]
    public class PictureAcquisitionException : Exception
    {
        public PictureAcquisitionException()
        {
        }

        public PictureAcquisitionException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the underlying failure reachable through InnerException.
        /// </summary>
        public PictureAcquisitionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Rebuilds the base Exception state from serialized data, as the Serializable attribute
        /// requires.
        /// </summary>
        protected PictureAcquisitionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
