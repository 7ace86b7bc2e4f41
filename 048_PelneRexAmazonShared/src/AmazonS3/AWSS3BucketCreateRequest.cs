/*
 * Plain data carriers for S3 work: a file descriptor with metadata, list-object request and
 * response shapes, and an upload descriptor that adds a local path, a stream and a public-access
 * flag.
 */
namespace PelneRex.Amazon.Shared.AmazonS3;

public class FileObjectInfo
{
    public string? BucketName { get; set; }
    public string? FilePath { get; set; }
    public string? DomainName { get; set; }
    /// <summary>
    /// Starts as an empty list, so callers can add entries without checking for null.
    /// </summary>
    public List<PelneRex.Shared.ContentManagement.CustomMetaData> Metadata { get; set; } = [];
}

public class AWSListObjectRequest
{
    public string? BucketName { get; set; }
    public string? Prefix { get; set; }
    public int? MaxKeys { get; set; }
    public string? Delimiter { get; set; }
}

public class AWSListObjectResponse
{
    public List<string>? CommonPrefixes { get; set; }
    public List<AWSS3ObjectInfo>? S3Objects { get; set; }
}

public class AWSS3ObjectInfo
{
    public string? Key { get; set; }
    public DateTime? LastModified { get; set; }
}

public class UploadFileObjectInfo : FileObjectInfo
{
    public string? LocalFilePath { get; set; }

    public Stream? FileStream { get; set; }

    /// <summary>
    /// Defaults to false, so uploads are non-public unless a caller sets it.
    /// </summary>
    public bool IsPubliclyAccessible { get; set; } = false;
}
