using PelneRex.Resonance.Attribute.Definitions.Attributes;
using PelneRex.Resonance.Channel;
using PelneRex.Resonance.ChannelPlugins.Acoustic.Transport;
using PelneRex.Resonance.Utility;
using PelneRex.Plugins.ErrorCodes;
using PelneRex.Shared.Collections;
using PelneRex.Shared.ErrorCodes.Executor.UnknownException;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Serialization.Json;
using PelneRex.Shared.Serialization.RemoteProcedureCall;
using PelneRex.Shared.Text;
using PelneRex.Shared.Threading;
using System.Collections.Concurrent;
using System.Collections.Generic;
using LumenWorks.Framework.IO.Csv;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.MailingList
{
    /// <summary>
    /// Not sealed, so other records may derive from it.
    /// </summary>
    public record MailingListResult
    {
        /// <summary>
        /// Null until assigned, and equality compares this sequence by reference.
        /// </summary>
        public IEnumerable<string> Contents { get; set; } = default!;
    }
}
