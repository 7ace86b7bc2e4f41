/*
 * Counts of failed and successful uploads plus the last error message, which stays null unless it
 * is set.
 */
namespace PelneRex.Amazon.Shared.Pinpoint.Export
{

    public class UploadFileResult
    {
        public int TotalErrors { get; set; }

        public int TotalSuccess { get; set; }

        public string? LastErrorMessage { get; set; }
    }
}
