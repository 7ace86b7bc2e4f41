using Google;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Auth.OAuth2.Flows;
using Google.Cloud.Storage.V1;
using HeyRed.Mime;
using PelneRex.Google.Shared.GoogleCloudStorage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using GcsObject = Google.Apis.Storage.v1.Data.Object;

namespace PelneRex.Google.Execution.GoogleCloudStorage;

/// <summary>
/// The provider GoogleCloudStorageConnector loads by name from the execution assembly: it
/// works on the Cloud Storage JSON API through the storage client library,
/// with the connector's OAuth access token, or with the host's default credentials and project when
/// the connector uses the default project ID.
/// </summary>
public class GoogleCloudStorageProvider : IGoogleCloudStorageServiceProvider
{
    private const string TokenInfoUrl = "https://oauth2.googleapis.com/tokeninfo?access_token=";

    /// <summary>A token with less time left than this is refreshed before it is used.</summary>
    private const int MinimumSecondsLeft = 60;

    private static readonly HttpClient TokenInfoClient = new();

    private GoogleCloudStorageConnector _connector;

    public void Initialize(GoogleCloudStorageConnector connector)
    {
        _connector = connector;
    }

    /// <summary>
    /// Keeps the given token while Google still accepts it for a while; else gets a new one with
    /// the refresh token. On an error the given token is returned with it.
    /// </summary>
    public string CheckAccessTokenValidity(string accessToken, string refreshToken, bool useDefaultProjectId, out Exception error)
    {
        error = null;

        if (useDefaultProjectId)
        {
            return string.Empty;
        }

        try
        {
            if (!string.IsNullOrWhiteSpace(accessToken))
            {
                using var response = TokenInfoClient.GetAsync(TokenInfoUrl + Uri.EscapeDataString(accessToken)).Result;

                // An unknown or expired token is answered with 400; any other failure is the caller's error.
                if (response.StatusCode != HttpStatusCode.BadRequest)
                {
                    response.EnsureSuccessStatusCode();
                    var info = Newtonsoft.Json.Linq.JObject.Parse(response.Content.ReadAsStringAsync().Result);

                    if ((int?)info["expires_in"] >= MinimumSecondsLeft)
                    {
                        return accessToken;
                    }
                }
            }

            GetAccessToken(refreshToken, out string newAccessToken, out error);

            return error == null ? newAccessToken : accessToken;
        }
        catch (Exception exception)
        {
            error = exception;

            return accessToken;
        }
    }

    /// <summary>
    /// Refreshes the authorization at Google's token endpoint with the connector's client ID and secret.
    /// </summary>
    public void GetAccessToken(string refreshToken, out string newAccessToken, out Exception error)
    {
        newAccessToken = null;
        error = null;

        try
        {
            var flow = new GoogleAuthorizationCodeFlow(new GoogleAuthorizationCodeFlow.Initializer
            {
                ClientSecrets = new ClientSecrets
                {
                    ClientId = _connector.ClientId,
                    ClientSecret = _connector.ClientSecret.GetDecryptedPassword()
                }
            });

            newAccessToken = flow.RefreshTokenAsync("user", refreshToken, CancellationToken.None).Result.AccessToken;
        }
        catch (Exception exception)
        {
            error = exception;
        }
    }

    /// <summary>
    /// A folder is the empty object named by its path, ending in "/". Returns that object's ID.
    /// </summary>
    public string CreateFolderIfNoExists(string accessToken, string bucketName, string folderName, bool useDefaultProjectId, out bool folderExists)
    {
        var client = CreateClient(accessToken, useDefaultProjectId);
        var folder = GetObjectOrNull(client, bucketName, folderName);

        folderExists = folder != null;

        return (folder ?? client.UploadObject(bucketName, folderName, null, new MemoryStream())).Id;
    }

    public StorageObject UploadObject(string accessToken, string bucketName, string fileName, Stream stream, bool useDefaultProjectId)
    {
        var client = CreateClient(accessToken, useDefaultProjectId);

        return ToStorageObject(client.UploadObject(bucketName, fileName, MimeTypesMap.GetMimeType(fileName), stream));
    }

    /// <summary>
    /// The connector hands some names in with their slashes percent-encoded ("a%2Fb.png"); the
    /// client library encodes the name itself, so it gets the plain name.
    /// </summary>
    public void DeleteObject(string accessToken, string bucketName, string objectName, bool useDefaultProjectId)
    {
        CreateClient(accessToken, useDefaultProjectId).DeleteObject(bucketName, Uri.UnescapeDataString(objectName));
    }

    public List<Bucket> GetRootBuckets(string accessToken, bool useDefaultProjectId)
    {
        return CreateClient(accessToken, useDefaultProjectId)
            .ListBuckets(GetProjectId(useDefaultProjectId))
            .Select(bucket => new Bucket
            {
                ID = bucket.Id,
                SelfLink = bucket.SelfLink,
                ProjectNumber = bucket.ProjectNumber?.ToString(),
                BucketName = bucket.Name,
                TimeCreated = bucket.TimeCreatedRaw,
                Updated = bucket.UpdatedRaw
            })
            .ToList();
    }

    /// <summary>
    /// Every object whose name starts with folderPath, at any depth.
    /// </summary>
    public List<StorageObject> GetObjects(string accessToken, string bucketName, string folderPath, bool useDefaultProjectId)
    {
        return CreateClient(accessToken, useDefaultProjectId)
            .ListObjects(bucketName, folderPath, new ListObjectsOptions { Projection = Projection.Full })
            .Select(ToStorageObject)
            .ToList();
    }

    /// <summary>
    /// Null when no object has that name.
    /// </summary>
    public StorageObject GetObject(string accessToken, string bucketName, string fullQualifiedName, bool useDefaultProjectId)
    {
        var found = GetObjectOrNull(CreateClient(accessToken, useDefaultProjectId), bucketName, fullQualifiedName);

        return found == null ? null : ToStorageObject(found);
    }

    /// <summary>
    /// The object's custom metadata; null when it has none.
    /// </summary>
    public Dictionary<string, string> GetProperties(string accessToken, string bucketName, string objectName, bool useDefaultProjectId)
    {
        var metadata = CreateClient(accessToken, useDefaultProjectId).GetObject(bucketName, objectName).Metadata;

        return metadata == null ? null : new Dictionary<string, string>(metadata);
    }

    public Stream DownloadStorageObject(string accessToken, string bucketName, string objectName, bool useDefaultProjectId)
    {
        var content = new MemoryStream();

        CreateClient(accessToken, useDefaultProjectId).DownloadObject(bucketName, objectName, content);
        content.Position = 0;

        return content;
    }

    /// <summary>
    /// The object is written back whole, so keys missing from metadata are removed from it.
    /// </summary>
    public void UpdateMetadata(string accessToken, string bucketName, string objectName, Dictionary<string, string> metadata, bool useDefaultProjectId)
    {
        var client = CreateClient(accessToken, useDefaultProjectId);
        var storedObject = client.GetObject(bucketName, objectName);

        storedObject.Metadata = metadata;
        client.UpdateObject(storedObject);
    }

    /// <summary>
    /// True when the bucket's IAM policy grants a role to everyone.
    /// </summary>
    public bool IsBucketPublicAccessible(string accessToken, string bucketName, bool useDefaultProjectId)
    {
        var policy = CreateClient(accessToken, useDefaultProjectId).GetBucketIamPolicy(bucketName);

        return policy.Bindings?.Any(binding => binding.Members?.Contains("allUsers") == true) == true;
    }

    private static StorageClient CreateClient(string accessToken, bool useDefaultProjectId)
    {
        return useDefaultProjectId
            ? StorageClient.Create()
            : StorageClient.Create(GoogleCredential.FromAccessToken(accessToken));
    }

    /// <summary>
    /// The connector's project; with the default project ID and none set, the project of the
    /// host's default service account.
    /// </summary>
    private string GetProjectId(bool useDefaultProjectId)
    {
        if (!useDefaultProjectId || !string.IsNullOrWhiteSpace(_connector.ProjectId))
        {
            return _connector.ProjectId;
        }

        return (GoogleCredential.GetApplicationDefault().UnderlyingCredential as ServiceAccountCredential)?.ProjectId;
    }

    private static GcsObject GetObjectOrNull(StorageClient client, string bucketName, string objectName)
    {
        try
        {
            return client.GetObject(bucketName, objectName, new GetObjectOptions { Projection = Projection.Full });
        }
        catch (GoogleApiException exception) when (exception.HttpStatusCode == HttpStatusCode.NotFound)
        {
            return null;
        }
    }

    /// <summary>
    /// An object is publicly accessible when its access list gives everyone a role.
    /// </summary>
    private static StorageObject ToStorageObject(GcsObject storedObject)
    {
        return new StorageObject
        {
            ID = storedObject.Id,
            SelfLink = storedObject.SelfLink,
            ObjectName = storedObject.Name,
            ContentType = storedObject.ContentType,
            TimeCreated = storedObject.TimeCreatedRaw,
            Updated = storedObject.UpdatedRaw,
            MediaLink = storedObject.MediaLink,
            IsPubliclyAccessible = storedObject.Acl?.Any(entry => entry.Entity == "allUsers") == true
        };
    }
}
