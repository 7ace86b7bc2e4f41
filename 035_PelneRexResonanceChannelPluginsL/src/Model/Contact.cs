/*
 * Mutable holder of recipient addresses and per-recipient data, plus sender name and address,
 * reply-to, bcc and data strings.
 */
using System.Linq;
using System.Collections.Generic;
using PelneRex.Resonance.ChannelPlugins.LuxSci;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model
{
    public class Contact
    {
        /// <summary>
        /// Both lists start empty, so callers can add to them without null checks.
        /// </summary>
        public Contact()
        {
            AddressList = new List<string>();
            RecipientData = new List<RecipientDynamicData>();
        }

        // ReSharper disable once InconsistentNaming
        public string ContactHash { get; set; }
        public List<string> AddressList { get; set; }
        public List<RecipientDynamicData> RecipientData { get; set; }
        public string FromName { get; set; }
        public string FromAddress { get; set; }
        public string Data { get; set; }
        public string ReplyToAddress { get; set; }
        public string BccAddress { get; set; }

        /// <summary>
        /// Returns the RpContactId of the first and last RecipientData entries as "first - last",
        /// e.g. "101 - 250"; list order decides, not the smallest or largest ID, and a null or
        /// empty list gives an empty string.
        /// </summary>
        public string GetRPContactIDsRangeLog()
        {
            if (this.RecipientData == null || this.RecipientData.Count == 0)
            {
                return string.Empty;
            }

            var firstRow = this.RecipientData.First();
            var lastRow = this.RecipientData.Last();

            return firstRow.RpContactId + " - " + lastRow.RpContactId;
        }
    }
}
