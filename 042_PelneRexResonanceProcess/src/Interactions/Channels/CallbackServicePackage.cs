/*
 * Carries a channel's callback records under a label. CallbackServiceRecordType is recomputed on
 * every read by grouping the records on their runtime type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web;
using PelneRex.Resonance.DatabaseObjects;
using System.Diagnostics.Contracts;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public class CallbackServicePackage
    {
        public string ChannelLabel { get; set; }

        /// <summary>
        /// Distinct concrete types in first-seen order, e.g. records of types A, B, A give [A, B].
        /// </summary>
        public Type[] CallbackServiceRecordType => CallbackServiceRecords.GroupBy(x => x.GetType()).Select(grpType => grpType.Key).ToArray();

        public IEnumerable<IChannelCallbackServiceData> CallbackServiceRecords { get; set; } = Enumerable.Empty<IChannelCallbackServiceData>();
    }
}
