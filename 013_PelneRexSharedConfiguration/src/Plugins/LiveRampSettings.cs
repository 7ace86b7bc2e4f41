using System;

namespace PelneRex.Shared.Configuration.Plugins
{
    /// <summary>
    /// Settings required for LiveRamp on Boarding online uploads, such as Data Studio, Boarding and Boarding-IDL uploads etc.
    /// </summary>
    public record LiveRampSettings
    {
        public static readonly Uri ApiBaseUrl = new Uri("https://api.liveramp.com");
        public const string DefaultFolder = "pelnerex_onboarding_pii_us";
        public const string IdlDefaultFolder = "onboard-idl";
        /// <summary>
        /// Lower bound on the number of records a single upload may hold; 25 itself is allowed.
        /// </summary>
        public const int MinimumRecords = 25;
        /// <summary>
        /// Upper bound of five hundred million records per upload; it fits within the range of an
        /// int.
        /// </summary>
        public const int MaximumRecords = 500000000;
        public const int RequestPerPage = 100;
    }
}
