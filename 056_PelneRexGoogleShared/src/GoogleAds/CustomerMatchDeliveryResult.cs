namespace PelneRex.Google.Shared.GoogleAds
{
    /// <summary>
    /// Reports how much of a list reached the Ads API. NothingUploaded covers both invalid data and
    /// an unavailable API.
    /// </summary>
    public enum CustomerMatchDeliveryResult
    {
        /// <summary>
        /// Everything It Was Sent.
        /// </summary>
        Succeeded,

        /// <summary>
        /// Partially Uploaded Something.
        /// </summary>
        PartiallyUploaded,

        /// <summary>
        /// Everything Is Invalid OR
        /// Google Api Is Not Available.
        /// </summary>
        NothingUploaded,
    }
}
