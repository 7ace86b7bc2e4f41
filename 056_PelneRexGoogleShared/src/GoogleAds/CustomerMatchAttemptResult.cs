namespace PelneRex.Google.Shared.GoogleAds
{
    /// <summary>
    /// Outcome of one attempt, where Rejected means the data itself was refused.
    /// </summary>
    public enum CustomerMatchAttemptResult
    {
        /// <summary>
        /// Everything Was Check Out.
        /// </summary>
        Completed,

        /// <summary>
        /// Something Was Wrong With the Data
        /// </summary>
        Rejected,
    }
}
