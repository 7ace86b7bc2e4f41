using System.Collections.Generic;

namespace PelneRex.Shared.Audit.Telemetry
{
    /// <summary>
    /// Average response times of the client (milliseconds), 0 where nothing was recorded.
    /// </summary>
    public class ClientMetrics
    {
        public int SigninDuration { get; set; }

        public int ExecuteFileSystemSearch { get; set; }

        public int GetInteractionStatus { get; set; }

        /// <summary>
        /// One entry per file type opened.
        /// </summary>
        public List<OpenFileDuration> OpenFileFromClientDuration { get; set; } = new List<OpenFileDuration>();
    }
}
