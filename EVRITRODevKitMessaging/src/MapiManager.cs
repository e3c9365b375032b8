using System;
using System.Collections.Generic;
using System.IO;
using StandIn.Mapi;

namespace EVRITRO.DevKit.Messaging
{
    /// <summary>
    /// Manages MAPI profiles and, once logged on to a profile, the mails of its message store.
    /// </summary>
    public class MapiManager
    {
        #region helpers
        private static void CheckArgument(string value, string name)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
            if (value.Length == 0)
            {
                throw new ArgumentException("The value must not be empty.", name);
            }
        }

        /// <summary>
        /// Runs a MAPI call, turning its refusal into a <see cref="MapiManagerException"/>.
        /// </summary>
        private static T Call<T>(Func<T> mapiCall)
        {
            try
            {
                return mapiCall();
            }
            catch (MapiException e)
            {
                throw new MapiManagerException(e.Message, e);
            }
            catch (IOException e)
            {
                throw new MapiManagerException(e.Message, e);
            }
            catch (UnauthorizedAccessException e)
            {
                throw new MapiManagerException(e.Message, e);
            }
        }

        private static void Call(Action mapiCall)
        {
            Call(() => { mapiCall(); return true; });
        }
        #endregion

        #region profiles
        /// <summary>
        /// Gets the names of the profiles set up on this computer.
        /// </summary>
        public List<string> GetAvailableProfiles()
        {
            return Call(() => ProfileAdmin.GetProfileTable());
        }

        /// <summary>
        /// Makes the profile the default one.
        /// </summary>
        public void SetDefaultProfile(string profileName)
        {
            CheckArgument(profileName, "profileName");
            Call(() => ProfileAdmin.SetDefaultProfile(profileName));
        }

        /// <summary>
        /// Creates a profile with an empty message store.
        /// </summary>
        public void CreateNewProfile(string profileName)
        {
            CheckArgument(profileName, "profileName");
            Call(() => ProfileAdmin.CreateProfile(profileName));
        }

        /// <summary>
        /// Creates a profile as a copy of an existing one, with a copy of its message store.
        /// </summary>
        public void CopyProfile(string oldProfileName, string newProfileName)
        {
            CheckArgument(oldProfileName, "oldProfileName");
            CheckArgument(newProfileName, "newProfileName");
            Call(() => ProfileAdmin.CopyProfile(oldProfileName, newProfileName));
        }

        public void RenameProfile(string oldProfileName, string newProfileName)
        {
            CheckArgument(oldProfileName, "oldProfileName");
            CheckArgument(newProfileName, "newProfileName");
            Call(() => ProfileAdmin.RenameProfile(oldProfileName, newProfileName));
        }

        /// <summary>
        /// Deletes a profile and its message store.
        /// </summary>
        public void DeleteProfile(string profileName)
        {
            CheckArgument(profileName, "profileName");
            Call(() => ProfileAdmin.DeleteProfile(profileName));
        }
        #endregion
    }
}
