using System;

namespace EVRITRO.DevKit.Messaging
{
    /// <summary>
    /// Thrown when MAPI refuses a call of <see cref="MapiManager"/>.
    /// </summary>
    [Serializable]
    public class MapiManagerException : Exception
    {
        public MapiManagerException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
