namespace EVRITRO.DevKit.Bluetooth.ObjectPushProfile
{
    using System;
    using System.Collections.Generic;
    using EVRITRO.DevKit.Bluetooth.ObjectPushProfile.Resources;

    /// <summary>
    /// Verifies if an object being pulled from a server is valid.
    /// </summary>
    /// <remarks>Any new verifiers should extend this class.</remarks>
    public abstract class ObjectTypeVerifier
    {
        #region Private Members

        /// <summary>
        /// Collection of supported object types.
        /// </summary>
        private List<string> objectTypes;

        #endregion

        #region Public Methods

        /// <summary>
        /// Verifies if an object is supported or not.
        /// </summary>
        /// <param name="dataReceived">Data previously received from a server.</param>
        /// <param name="typeExpected">Expected object type.</param>
        /// <exception cref="OPPTypeMismatchException">If object type does not match the expected.</exception>
        /// <exception cref="FormatException">If data provided not match the correct format of the object type.</exception>
        public abstract void VerifyType(byte[] dataReceived, string typeExpected);

        #endregion

        #region Protected methods

        /// <summary>
        /// Constructor.
        /// </summary>
        protected ObjectTypeVerifier()
        {
            // Starts empty, so no type is supported until a subclass calls AddObjectType, usually
            // from its constructor.
            this.objectTypes = new List<string>();
        }

        /// <summary>
        /// Verifies if a given ObjectType is supported by the verifier class.
        /// </summary>
        /// <param name="objectType">ObjectType to check.</param>
        /// <returns>True if given ObjectType is supported, false otherwise.</returns>
        public bool IsObjectTypeSupported(string objectType)
        {
            // An empty string is rejected with ArgumentNullException, the same as null, so callers
            // must not pass empty to test support.
            if (string.IsNullOrEmpty(objectType))
            {
                throw new ArgumentNullException("objectType");
            }

            // Matching uses List.Contains with ordinal, case-sensitive string equality, so a type
            // added in different casing is not matched.
            if (objectTypes.Contains(objectType))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Adds a new supported object type.
        /// </summary>
        /// <param name="objectType">New type to add.</param>
        protected void AddObjectType(string objectType)
        {
            if (string.IsNullOrEmpty(objectType))
            {
                throw new ArgumentNullException("objectType");
            }

            // Duplicates are refused, which keeps each type in the list at most once; this lets
            // RemoveObjectType drop a type with a single Remove.
            if (this.objectTypes.Contains(objectType))
            {
                throw new ArgumentException(OPPResources.Error_ObjectTypeExists, "objectType");
            }

            this.objectTypes.Add(objectType);
        }

        /// <summary>
        /// Removes a supported object type.
        /// </summary>
        /// <param name="objectType">Type to remove.</param>
        protected void RemoveObjectType(string objectType)
        {
            if (string.IsNullOrEmpty(objectType))
            {
                throw new ArgumentNullException("objectType");
            }

            // Removing a type not in the list throws instead of being ignored, so subclasses must
            // only remove types they added.
            if (!this.objectTypes.Contains(objectType))
            {
                throw new ArgumentException(OPPResources.Error_ObjectTypeDoesNotExist, "objectType");
            }

            this.objectTypes.Remove(objectType);
        }

        /// <summary>
        /// Gets an array of supported object types.
        /// </summary>
        /// <returns>An array containing supported object types.</returns>
        protected string[] GetSupportedObjectTypes()
        {
            // ToArray returns a copy, so changing the result does not change the supported types.
            return this.objectTypes.ToArray();
        }

        #endregion
    }
}
