/*
 * A record that holds a mailing list result as a sequence of strings.
 */
using PelneRex.Resonance.ChannelPlugins.Acoustic.Transport;
using PelneRex.Shared.Serialization;
using System.Collections.Concurrent;
using System.Collections.Generic;
using LumenWorks.Framework.IO.Csv;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.MailingList
{
    public record MailingListResult
    {
        /// <summary>
        /// Set to default!, so it stays null until a caller assigns it.
        /// </summary>
        public IEnumerable<string> Contents { get; set; } = default!;
    }
}
