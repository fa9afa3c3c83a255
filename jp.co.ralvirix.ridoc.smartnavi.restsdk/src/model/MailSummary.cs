using System;
using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// This holds the recipients, content and target of a mail. Recipients are given either as
    /// Entry lists or as plain address lists, the latter used when registering a document version.
    /// </summary>
    public class MailSummary
    {
        /// <summary>
        /// Destination
        /// </summary>
        public List<Entry> toList { get; set; }

        /// <summary>
        /// CC
        /// </summary>
        public List<Entry> ccList { get; set; }

        /// <summary>
        /// Privacy CC
        /// </summary>
        public List<Entry> bccList { get; set; }

        /// <summary>
        /// Sender's address
        /// </summary>
        public string senderAddress { get; set; }

        /// <summary>
        /// Subject
        /// </summary>
        public string mailSubject { get; set; }

        /// <summary>
        /// Email text
        /// </summary>
        public string body { get; set; }

        /// <summary>
        /// Comment
        /// </summary>
        public string comment { get; set; }

        /// <summary>
        /// Doc or Folder
        /// </summary>
        public Document document { get; set; }

        /// <summary>
        /// Document version
        /// </summary>
        public Version version { get; set; }

        /// <summary>
        /// To address(When Registering a document version)
        /// </summary>
        public List<string> toAddressList { get; set; }

        /// <summary>
        /// Cc address(When Registering a document version)
        /// </summary>
        public List<string> ccAddressList { get; set; }

        /// <summary>
        /// Bcc address(When Registering a document version)
        /// </summary>
        public List<string> bccAddressList { get; set; }
    }
}
