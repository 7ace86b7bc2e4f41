namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Result of testing a link; NotTested is the first value.
    /// </summary>
    public enum eLinkTestStatus
    {
        /// <summary>
        /// Link has not been tested
        /// </summary>
        NotTested,

        /// <summary>
        /// The link is alive and is returning an active status code
        /// </summary>
        LinkActive,

        /// <summary>
        /// The link as failed to be discovered
        /// </summary>
        LinkFailed,

        /// <summary>
        /// The URL is not valid
        /// </summary>
        InvalidURL,

        /// <summary>
        /// The link test returned an error
        /// </summary>
        TestReturnedError,

        /// <summary>
        /// The link test was redirected to a different URL and therefore is indeterminent
        /// </summary>
        RedirectedOrMissingPage,

        /// <summary>
        /// The link test is not able to be verified (for file or network paths)
        /// </summary>
        UnableToVerify
    }
}
