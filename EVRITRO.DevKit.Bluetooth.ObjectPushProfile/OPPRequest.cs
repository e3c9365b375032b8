namespace EVRITRO.DevKit.Bluetooth.ObjectPushProfile
{
    /// <summary>
    /// Stores information on a command executed by the client asynchronously.
    /// </summary>
    internal class OPPRequest
    {
        #region Private fields

        /// <summary>
        /// User state given by the caller of the method that execute the request.
        /// </summary>
        private object userState;

        /// <summary>
        /// Type of request to execute.
        /// </summary>
        private OPPRequestType requestType;

        /// <summary>
        /// Parameters of the method used to trigger the request execution.
        /// </summary>
        private object[] requestParameters;

        #endregion

        #region Public properties

        /// <summary>
        /// Gets a value indicating the type of request being executed.
        /// </summary>
        /// <value>The type of request being executed.</value>
        public OPPRequestType RequestType
        {
            get
            {
                return this.requestType;
            }
        }

        /// <summary>
        /// Gets an user state of the request being executed.
        /// </summary>
        /// <value>The user state of the request being executed.</value>
        public object UserState
        {
            get
            {
                // Handed back unchanged so the completion of the async call can be matched to the
                // caller's request.
                return this.userState;
            }
        }

        /// <summary>
        /// Gets the parameters of the method used to trigger the request execution such as 
        /// File Name or Object Type.
        /// </summary>
        /// <value>File name or object type values.</value>
        public object[] RequestParameters
        {
            get
            {
                // Returns the stored array itself, so callers can change the elements seen by
                // anyone else holding this request.
                return this.requestParameters;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="OPPRequest"/> class.
        /// </summary>
        /// <param name="requestType">Request type.</param>
        /// <param name="userState">User state object.</param>
        /// <param name="requestParameters">Method parameters that issued an async operation execution.</param>
        public OPPRequest(OPPRequestType requestType, object userState, params object[] requestParameters)
        {
            // The request only holds these values; it does not check them, so userState and
            // requestParameters may be null.
            this.requestType = requestType;
            this.userState = userState;
            // The array is stored by reference, so later changes the caller makes to it are seen
            // here. With params, a call giving no extra arguments yields an empty array, not null.
            this.requestParameters = requestParameters;
        }

        #endregion
    }
}
