/*
 * Declares what a Google Cloud Storage provider offers: token checking and refreshing, folder
 * creation, object upload, download and deletion, object listing and lookup, metadata reading and
 * updating, bucket listing, and a public-access check. Initialize takes the storage connector. The
 * bucket and object operations take an access token, the kind CheckAccessTokenValidity returns or
 * GetAccessToken hands out. Each operation except GetAccessToken also takes a useDefaultProjectId
 * flag. CreateFolderIfNoExists also reports an out flag, folderExists.
 */
namespace PelneRex.Google.Shared.GoogleCloudStorage;

using Newtonsoft.Json;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.IO;

public interface IGoogleCloudStorageServiceProvider
{
    void Initialize(GoogleCloudStorageConnector connector);

    string CheckAccessTokenValidity(string accessToken, string refreshToken, bool useDefaultProjectId, out Exception error);

    void GetAccessToken(string refreshToken, out string newAccessToken, out Exception error);

    string CreateFolderIfNoExists(string accessToken, string bucketName, string folderName, bool useDefaultProjectId, out bool folderExists);

    StorageObject UploadObject(string accessToken, string bucketName, string fileName, Stream stream, bool useDefaultProjectId);

    void DeleteObject(string accessToken, string bucketName, string objectName, bool useDefaultProjectId);

    List<Bucket> GetRootBuckets(string accessToken, bool useDefaultProjectId);

    List<StorageObject> GetObjects(string accessToken, string bucketName, string folderPath, bool useDefaultProjectId);

    StorageObject GetObject(string accessToken, string bucketName, string fullQualifiedName, bool useDefaultProjectId);

    Dictionary<string, string> GetProperties(string accessToken, string bucketName, string objectName, bool useDefaultProjectId);

    Stream DownloadStorageObject(string accessToken, string bucketName, string objectName, bool useDefaultProjectId);

    void UpdateMetadata(string accessToken, string bucketName, string objectName, Dictionary<string, string> metadata, bool useDefaultProjectId);

    bool IsBucketPublicAccessible(string accessToken, string bucketName, bool useDefaultProjectId);
}
