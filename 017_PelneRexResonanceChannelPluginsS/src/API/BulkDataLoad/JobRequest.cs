
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// A job to create: the operation (insert, update, upsert, query), the object it works on and the batches' content type.
    /// </summary>
    public class JobRequest
    {
        public string Operation { get; set; }

        public string ManipulatingObject { get; set; }

        public string ContentType { get; set; }
    }
}
