/*
 * Holds one sender setup: from address and name, reply-to name, bcc address, the data rows sent
 * under it, and the content assets for each row. Values are kept as given and exposed through
 * read-only properties.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.MailMerge
{
    public sealed record EmailSender
    {
        private readonly string _emailAddress;
        private readonly string _name;
        private readonly string _replyToName;
        private readonly string _bccEmailAddress;
        private readonly List<DataSourceRow> _rows;
        private readonly List<DataSourceRowAssets> _contentAssets;

        /// <summary>
        /// The bcc address is the fourth argument but is assigned last. The order of assignment has
        /// no effect because the fields are independent.
        /// </summary>
        public EmailSender(string emailAddress, string name, string replyToName, string bccEmailAddress, List<DataSourceRow> rows, List<DataSourceRowAssets> contentAssets)
        {
            _emailAddress = emailAddress;
            _name = name;
            _replyToName = replyToName;
            _rows = rows;
            _contentAssets = contentAssets;
            _bccEmailAddress = bccEmailAddress;
        }

        public string FromEmailAddress => _emailAddress;

        public string FromName => _name;

        public string ReplyToName => _replyToName;

        public string BccEmailAddress => _bccEmailAddress;

        public List<DataSourceRow> Rows => _rows;

        public List<DataSourceRowAssets> ContentAssets => _contentAssets;
    }
}
