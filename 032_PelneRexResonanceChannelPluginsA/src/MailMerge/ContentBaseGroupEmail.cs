/*
 * Groups one email's content with the data rows merged into it and its named asset strings.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.MailMerge
{
    public sealed class ContentBaseGroupEmail
    {
        public Email EmailContent { get; set; }

        public List<DataSourceRow> Rows { get; set; }

        public Dictionary<string, string> Assets { get; set; }
    }
}
