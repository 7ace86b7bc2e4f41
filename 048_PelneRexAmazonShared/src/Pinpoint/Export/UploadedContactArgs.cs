/*
 * Repeats the upload inputs, adds a list of S3 file names, and provides slots for an error and a
 * completion flag.
 */
namespace PelneRex.Amazon.Shared.Pinpoint.Export
{
    public class UploadedContactArgs
    {
        public IChannelAmazonPinpoint Channel { get; set; }
        public string OpsConnectionString { get; set; }
        public List<string> AwsS3Files { get; set; }

        public string SegmentName { get; set; }
        public string SegmentRoleArn { get; set; }
        public string WorkingDirectory { get; set; }

        public Exception? Error { get; set; }
        public bool IsCompleted { get; set; }
    }
}
