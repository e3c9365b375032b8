namespace EVRITRO.DevKit.PowerManagement
{
    #region Using Directives

    using System;
    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// Thrown when the system refuses a power or session call.
    /// </summary>
    [Serializable]
    public class PowerManagerException : Exception
    {
        public PowerManagerException(string message)
            : base(message)
        {
        }

        protected PowerManagerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
