// Stand-in for a Windows MAPI session (MAPILogonEx / IMAPISession) on a profile's message store:
// the Inbox's contents table, its messages and attachments (IMessage / IAttach), deleting messages
// and submitting new ones to the Sent Items folder. The store is the profile's folder under
// STANDIN_MAPI: Inbox/<id>/message.txt is a message (header lines "Name: value" - From, To, Cc,
// Subject, Date, one Attachment line per attachment - then an empty line and the body), its
// attachments are the files of the same folder named by the Attachment lines, and a submitted
// message is written in the same form to Sent/<id>/message.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace StandIn.Mapi
{
    /// <summary>
    /// A message as the store keeps it.
    /// </summary>
    public class StoredMessage
    {
        public string Id;
        public string From;
        public List<string> To = new List<string>();
        public List<string> Cc = new List<string>();
        public string Subject;
        public DateTime Date;
        public string Body;
        public List<string> Attachments = new List<string>();
    }

    /// <summary>
    /// A logged-on session on one profile's message store.
    /// </summary>
    public class MessageStore
    {
        internal const string InboxFolder = "Inbox";
        internal const string SentFolder = "Sent";
        private const string MessageFile = "message.txt";

        private readonly string profileName;
        private readonly string storePath;

        private MessageStore(string profileName)
        {
            this.profileName = profileName;
            this.storePath = ProfileAdmin.StorePath(profileName);
        }

        /// <summary>
        /// Logs on to the profile's message store.
        /// </summary>
        public static MessageStore Logon(string profileName)
        {
            if (!ProfileAdmin.Exists(profileName))
            {
                throw new MapiException("MAPI_E_LOGON_FAILED: the profile '" + profileName + "' does not exist.");
            }
            return new MessageStore(profileName);
        }

        private string MessageFolder(string id)
        {
            string folder = Path.Combine(Path.Combine(storePath, InboxFolder), id);
            if (!File.Exists(Path.Combine(folder, MessageFile)))
            {
                throw new MapiException("MAPI_E_NOT_FOUND: the message '" + id + "' is not in the Inbox.");
            }
            return folder;
        }

        /// <summary>
        /// The Inbox's messages, ordered by id.
        /// </summary>
        public List<StoredMessage> GetInboxContents()
        {
            List<StoredMessage> messages = new List<StoredMessage>();
            string inbox = Path.Combine(storePath, InboxFolder);
            if (Directory.Exists(inbox))
            {
                List<string> folders = new List<string>(Directory.GetDirectories(inbox));
                folders.Sort(StringComparer.Ordinal);
                foreach (string folder in folders)
                {
                    if (File.Exists(Path.Combine(folder, MessageFile)))
                    {
                        messages.Add(Read(folder));
                    }
                }
            }
            return messages;
        }

        private static StoredMessage Read(string folder)
        {
            string file = Path.Combine(folder, MessageFile);
            StoredMessage message = new StoredMessage();
            message.Id = Path.GetFileName(folder);
            message.Date = File.GetLastWriteTime(file);
            string[] lines = File.ReadAllLines(file);
            int i = 0;
            for (; i < lines.Length && lines[i].Length != 0; i++)
            {
                int colon = lines[i].IndexOf(':');
                string name = colon < 0 ? lines[i] : lines[i].Substring(0, colon).Trim();
                string value = colon < 0 ? "" : lines[i].Substring(colon + 1).Trim();
                switch (name)
                {
                    case "From": message.From = value; break;
                    case "To": message.To = Split(value); break;
                    case "Cc": message.Cc = Split(value); break;
                    case "Subject": message.Subject = value; break;
                    case "Date": message.Date = DateTime.Parse(value, CultureInfo.InvariantCulture); break;
                    case "Attachment": message.Attachments.Add(value); break;
                }
            }
            message.Body = i + 1 < lines.Length ? String.Join(Environment.NewLine, lines, i + 1, lines.Length - i - 1) : "";
            return message;
        }

        private static List<string> Split(string value)
        {
            List<string> names = new List<string>();
            foreach (string name in value.Split(';'))
            {
                if (name.Trim().Length != 0)
                {
                    names.Add(name.Trim());
                }
            }
            return names;
        }

        public void DeleteMessage(string id)
        {
            Directory.Delete(MessageFolder(id), true);
        }

        /// <summary>
        /// The bytes of the message's attachment at the index (in Attachment line order).
        /// </summary>
        public byte[] ReadAttachment(string id, int index)
        {
            string folder = MessageFolder(id);
            List<string> attachments = Read(folder).Attachments;
            if (index < 0 || index >= attachments.Count)
            {
                throw new MapiException("MAPI_E_NOT_FOUND: the message '" + id + "' has no attachment " + index + ".");
            }
            return File.ReadAllBytes(Path.Combine(folder, attachments[index]));
        }

        /// <summary>
        /// Sends a message from the profile: it is stored in the Sent folder.
        /// </summary>
        public void SubmitMessage(List<string> to, List<string> cc, string subject, string body)
        {
            string id = DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture);
            string folder = Path.Combine(Path.Combine(storePath, SentFolder), id);
            Directory.CreateDirectory(folder);
            StringBuilder text = new StringBuilder();
            text.AppendLine("From: " + profileName);
            text.AppendLine("To: " + String.Join("; ", to.ToArray()));
            text.AppendLine("Cc: " + String.Join("; ", cc.ToArray()));
            text.AppendLine("Subject: " + subject);
            text.AppendLine("Date: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            text.AppendLine();
            text.Append(body);
            File.WriteAllText(Path.Combine(folder, MessageFile), text.ToString());
        }
    }
}
