/*
 * Inputs for uploading contacts: the Pinpoint channel, an operations connection string, the local
 * working directory, and the target segment name and role ARN.
 */
namespace PelneRex.Amazon.Shared.Pinpoint.Export
{
    public class UploadContactArgs
    {
        public IChannelAmazonPinpoint Channel { get; set; }
        public string OpsConnectionString { get; set; }
        public string WorkingDirectory { get; set; }

        public string SegmentName { get; set; }
        public string SegmentRoleArn { get; set; }
    }
}
