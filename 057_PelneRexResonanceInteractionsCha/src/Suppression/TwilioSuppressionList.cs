namespace PelneRex.Resonance.Interactions.Channels.Twilio.Suppression
{
    /// <summary>
    /// The set of phone numbers treated as unsubscribed, reconstructed by replaying each number's
    /// activity rows in order: <see cref="SuppressionActivity.OptOut"/> adds the number,
    /// <see cref="SuppressionActivity.OptIn"/> removes it.
    /// </summary>
    public sealed record TwilioSuppressionList
    {
        private TwilioSuppressionList(IReadOnlySet<string> unsubscribedNumbers)
        {
            UnsubscribedNumbers = unsubscribedNumbers;
        }

        /// <param name="rowsInActivityDateOrder">Every stored activity row, already sorted by activity
        /// date ascending.</param>
        public static TwilioSuppressionList FromActivityRows(IEnumerable<SuppressionActivityEntry> rowsInActivityDateOrder)
        {
            // Ordinal comparison: phone numbers are exact match keys.
            var unsubscribedNumbers = new HashSet<string>(StringComparer.Ordinal);
            // Order matters: the last opt-out or opt-in per number wins, so unsorted input can
            // leave a number in the wrong state.
            foreach (var entry in rowsInActivityDateOrder)
            {
                switch (SuppressionActivity.FromActivity(entry.Activity))
                {
                    // For example STOP, START, STOP for one number leaves it unsubscribed; STOP
                    // then YES leaves it absent.
                    case SuppressionActivity.OptOut:
                        // Repeated opt-outs are harmless because the set ignores duplicates, and
                        // removing an absent number is a no-op.
                        unsubscribedNumbers.Add(entry.PhoneNumber);
                        break;
                    case SuppressionActivity.OptIn:
                        unsubscribedNumbers.Remove(entry.PhoneNumber);
                        break;
                }
            }
            // Unrelated rows fall through the switch and leave the set unchanged.
            return new TwilioSuppressionList(unsubscribedNumbers);
        }

        public IReadOnlySet<string> UnsubscribedNumbers { get; }
    }

    /// <summary>
    /// One stored activity row, reduced to just the fields used for replaying the set - see
    /// <see cref="TwilioSuppressionStore.ReadActivityEntries"/> for the read that produces
    /// it.
    /// </summary>
    public sealed record SuppressionActivityEntry(string PhoneNumber, string Activity);
}
