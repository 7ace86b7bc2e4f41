
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// A batch to send: the CSV file that holds its rows.
    /// </summary>
    public class Batch
    {
        public string Filename { get; set; }
    }
}
