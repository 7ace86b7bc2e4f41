using System.Threading.Tasks;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid
{
    /// <summary>
    /// Outcome of one send task. As a record, it compares equal only when all five properties
    /// match.
    /// </summary>
    public record CampaignSendResult
    {
        // Task number this send was for
        public int TaskNumber { get; set; }

        // Total number of emails sent.
        public int TotalSent { get; set; }

        // Total number of emails we could not send.
        public int TotalError { get; set; }

        // Path of the error file. Valid only if TotalError > 0
        public string ErrorFolderPath { get; set; }

        // This task was cancelled.
        public bool IsCancelled { get; set; }
    };
}
