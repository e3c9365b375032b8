using System;
using System.Collections.Generic;

namespace EVRITRO.DevKit.Messaging
{
    /// <summary>
    /// A mail of the logged-on profile's inbox.
    /// </summary>
    public class Mail
    {
        /// <summary>
        /// The mail's id in the message store.
        /// </summary>
        public string Id { get; set; }

        public string From { get; set; }

        public List<string> ToList { get; set; }

        public List<string> CcList { get; set; }

        public string Subject { get; set; }

        public string MessageBody { get; set; }

        /// <summary>
        /// When the mail was received.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// The attachment names, in attachment index order; null for a mail without attachments.
        /// </summary>
        public List<string> Attachments { get; set; }
    }
}
