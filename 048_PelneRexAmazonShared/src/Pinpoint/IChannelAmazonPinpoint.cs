using System;
using PelneRex.Plugins.Enums;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

namespace PelneRex.Amazon.Shared.Pinpoint
{
    /// <summary>
    /// A channel that reaches Amazon Pinpoint (AWS End User Messaging): its credentials, region and
    /// service address, the Pinpoint application, the segment import role and the S3 folder its
    /// export files go to.
    /// </summary>
    public interface IChannelAmazonPinpoint
    {
        Guid ID { get; }

        string Name { get; }

        string AccessKey { get; set; }

        PasswordEncryptor SecretKey { get; set; }

        AwsRegionEndpoint Region { get; set; }

        /// <summary>
        /// Address of the service; when empty the region's public endpoint is used.
        /// </summary>
        string ServiceURL { get; set; }

        PinpointApplicationInfo PinpointApplication { get; set; }

        string SegmentRoleArn { get; set; }

        ContentManagementFolderSerializor AmazonS3BucketFolder { get; set; }

        string AmazonS3BucketFolderId { get; set; }

        ContentManagementConnectorRoot AmazonS3BucketRootFolder { get; set; }
    }
}
