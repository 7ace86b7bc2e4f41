namespace PelneRex.Amazon.Shared.Pinpoint.Export
{
    /// <summary>
    /// Export job result
    /// </summary>
    public class BatchExportContactResult
    {
        /// <summary>
        /// Gets total invalid row count.
        /// </summary>
        public int TotalInvalidRowCount
        {
            // This is computed on every read and has no backing field, so it always reflects the
            // current values of the three counters.
            get
            {
                // Only the registration-token, channel-type and over-100-character counts are
                // summed here. InvalidEmailCount, InvalidSmsCount and TotalInvalidSeedCount are
                // not part of this total. For example, 2 + 1 + 4 gives 7, whatever the email and
                // SMS counts are.
                return InvalidRegistrationTokenCount + InvalidChannelTypeTokenCount + ExceededHundredCharactersCount;
            }
        }

        /// <summary>
        /// Total row count
        /// </summary>
        public int TotalRowCount { get; set; }

        /// <summary>
        /// Contains total invalid registration token count.
        /// </summary>
        public int InvalidRegistrationTokenCount { get; set; }

        /// <summary>
        /// Contains total invalid channel type token count.
        /// </summary>
        public int InvalidChannelTypeTokenCount { get; set; }

        /// <summary>
        /// Contains total exceeded 100 char count.
        /// </summary>
        public int ExceededHundredCharactersCount { get; set; }

        /// <summary>
        /// Invalid email count.
        /// </summary>
        public int InvalidEmailCount { get; set; }

        /// <summary>
        /// Invalid SMS count.
        /// </summary>
        public int InvalidSmsCount { get; set; }

        /// <summary>
        /// Invalid seed count.
        /// </summary>
        public int TotalInvalidSeedCount { get; set; }

        /// <summary>
        /// Total seed count.
        /// </summary>
        public int TotalSeedCount { get; set; }
    }
}
