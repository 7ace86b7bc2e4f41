namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI
{
    /// <summary>
    /// One component's outcome of a metadata create or update.
    /// </summary>
    public class SfSoapMetaDataResponseResult
    {
        public string FullName { get; set; }

        public bool Success { get; set; }

        /// <summary>
        /// The first error; empty (never null) when there is none.
        /// </summary>
        public SfSoapMetaDataError Errors { get; set; } = new SfSoapMetaDataError();
    }
}
