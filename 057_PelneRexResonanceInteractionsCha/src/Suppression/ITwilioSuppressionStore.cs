using PelneRex.Shared.ClientAccess;
using System.Collections.Generic;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Suppression
{
    public interface ITwilioSuppressionStore
    {
        /// <summary>
        /// Reads the activity records for the specified Messaging Service SID, projecting one
        /// <see cref="SuppressionActivityEntry"/> per activity.
        /// </summary>
        List<SuppressionActivityEntry> ReadActivityEntries(string messagingServiceId);

        /// <summary>
        /// Append-only, so existing rows are never updated.
        /// </summary>
        void Append(IReadOnlyList<TwilioSuppression> rows);
    }
}
