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
        /// <summary>
        /// The logged-on session, null while not logged on.
        /// </summary>
        private MessageStore session;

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

        private void CheckLoggedOn()
        {
            if (session == null)
            {
                throw new MapiManagerException("Not logged on to a MAPI profile.", null);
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
        /// Gets the name of the default profile, null when no profile is the default.
        /// </summary>
        public string GetDefaultProfile()
        {
            return Call(() => ProfileAdmin.GetDefaultProfile());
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

        #region mails
        /// <summary>
        /// Logs on to the profile's message store.
        /// </summary>
        public void Logon(string profileName)
        {
            CheckArgument(profileName, "profileName");
            session = Call(() => MessageStore.Logon(profileName));
        }

        public void Logoff()
        {
            CheckLoggedOn();
            session = null;
        }

        /// <summary>
        /// Gets the mails of the inbox.
        /// </summary>
        public List<Mail> GetAvailableMails()
        {
            CheckLoggedOn();
            List<Mail> mails = new List<Mail>();
            foreach (StoredMessage message in Call(() => session.GetInboxContents()))
            {
                Mail mail = new Mail();
                mail.Id = message.Id;
                mail.From = message.From;
                mail.ToList = message.To;
                mail.CcList = message.Cc;
                mail.Subject = message.Subject;
                mail.MessageBody = message.Body;
                mail.Date = message.Date;
                mail.Attachments = message.Attachments.Count == 0 ? null : message.Attachments;
                mails.Add(mail);
            }
            return mails;
        }

        public void DeleteMail(string mailId)
        {
            CheckArgument(mailId, "mailId");
            CheckLoggedOn();
            Call(() => session.DeleteMessage(mailId));
        }

        /// <summary>
        /// Writes the mail's attachment at the index into the folder under the file name.
        /// </summary>
        /// <param name="overwrite">whether a file of that name is replaced; if not, it is refused</param>
        public void SaveAttachment(string mailId, int attachmentIndex, string folder, string fileName, bool overwrite)
        {
            CheckArgument(mailId, "mailId");
            CheckArgument(folder, "folder");
            CheckArgument(fileName, "fileName");
            if (attachmentIndex < 0)
            {
                throw new ArgumentOutOfRangeException("attachmentIndex");
            }
            CheckLoggedOn();
            Call(() =>
            {
                byte[] data = session.ReadAttachment(mailId, attachmentIndex);
                using (FileStream file = new FileStream(Path.Combine(folder, fileName), overwrite ? FileMode.Create : FileMode.CreateNew))
                {
                    file.Write(data, 0, data.Length);
                }
            });
        }

        /// <summary>
        /// Sends a mail from the logged-on profile.
        /// </summary>
        public void SendMail(List<string> toList, List<string> ccList, string subject, string messageBody)
        {
            if (toList == null)
            {
                throw new ArgumentNullException("toList");
            }
            if (toList.Count == 0)
            {
                throw new ArgumentException("The mail needs a recipient.", "toList");
            }
            CheckLoggedOn();
            Call(() => session.SubmitMessage(toList, ccList ?? new List<string>(), subject ?? "", messageBody ?? ""));
        }
        #endregion
    }
}
