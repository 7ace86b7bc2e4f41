using System;

namespace PelneRex.Shared.DataModels.ClientAudit
{
    /// <summary>
    /// A stored pulse message (table PulseMessages). FileAttachments and RecipientUserNames hold
    /// XML ("att/a" and "rns/rn" elements).
    /// </summary>
    public class PulseMessages
    {
        public int MessageId { get; set; }
        public int MessageThreadId { get; set; }
        public string Message { get; set; }
        public string SenderUserName { get; set; }
        public string ReplyToUserName { get; set; }
        public string RecipientUserNames { get; set; }
        public string FileAttachments { get; set; }
        public DateTime PulseTimestamp { get; set; }
        public bool IsPrivate { get; set; }
        public bool IsReply { get; set; }
        public bool IsSystemGenerated { get; set; }
        public bool HasImageAttachment { get; set; }
        public byte[] ImageAttachment { get; set; }
    }
}
