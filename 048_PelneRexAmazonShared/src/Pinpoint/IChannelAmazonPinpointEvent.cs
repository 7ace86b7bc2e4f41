using PelneRex.Shared.ContentManagement;

namespace PelneRex.Amazon.Shared.Pinpoint
{
    /// <summary>
    /// A Pinpoint channel whose event stream is written to an S3 folder, from which the send's
    /// event states are imported.
    /// </summary>
    public interface IChannelAmazonPinpointEvent : IChannelAmazonPinpoint
    {
        ContentManagementFolderSerializor AmazonS3EventBucketFolder { get; set; }

        string AmazonS3EventBucketFolderId { get; set; }

        ContentManagementConnectorRoot AmazonS3EventBucketRootFolder { get; set; }
    }
}
