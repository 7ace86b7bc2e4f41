namespace PelneRex.Shared.Audit.Telemetry
{
    /// <summary>
    /// Average time (milliseconds) to open files of one type from the client.
    /// </summary>
    public class OpenFileDuration
    {
        public string FileType { get; set; }

        public int TimeToOpen { get; set; }
    }
}
