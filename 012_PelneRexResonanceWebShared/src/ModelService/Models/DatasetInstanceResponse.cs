namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    /// <summary>
    /// The two ids serve different calls, so one cannot stand in for the other.
    /// </summary>
    public class DatasetInstanceResponse
    {
        /* An ID to use when creating a
         * project with this dataset instance as input.
         */
        public string instanceId { get; set; }

        /* An ID to use when uploading data for processing.
         */
        public string configId { get; set; }
    }
}
