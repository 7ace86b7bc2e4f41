/*
 * Keeps cached state as one blob per key in an Azure Storage container. The blob content is JSON
 * built by the base class. Each blob carries an expiryTime metadata entry, written in round-trip
 * format. Housekeeping lists the blobs and deletes those whose expiry has passed. All three
 * operations share one container client, built lazily on first use. It authenticates either with a
 * connection string or with the default Azure credential against the account's blob endpoint.
 */
using System;
using System.Globalization;
using PelneRex.Shared.Cache;
using PelneRex.Shared.Configuration.Security;
using PelneRex.Shared.Configuration.QueueService;
using PelneRex.Plugins.Helpers;
using Azure.Storage.Blobs;
using System.Collections.Generic;
using Azure.Storage.Blobs.Models;
using PelneRex.Shared;

namespace PelneRex.Azure.Execution.AzureStorage
{
    public class AzureStorageStatePersistenceCache : StatePersistenceCacheBase
    {
        private readonly AzureStateCacheSettings _config;
        private readonly AzureIdentitySettings _azureIdentity;

        /// <summary>
        /// Built once, under _lock, and reused for the lifetime of this instance; it stays null
        /// while configuration is missing.
        /// </summary>
        private BlobContainerClient _containerClient;
        private object _lock = new object();

        public AzureStorageStatePersistenceCache(CloudIdentitySettings identitySettings, AzureStateCacheSettings config)
        {
            _config = config;
            _azureIdentity = identitySettings?.Azure;
        }

        public override void CacheValue<T>(string keyName, T obj, TimeSpan keyLifetime)
        {
            try
            {
                // Key validation runs before a null value is checked, so an invalid key throws
                // even when there is nothing to store.
                if (!IsValidCacheKeyName(keyName))
                {
                    throw new ArgumentException("Invalid cache key name", nameof(keyName));
                }
                // A null value stores nothing and leaves any existing blob for this key in place.
                if (obj == null)
                {
                    return;
                }

                var container = GetContainerClient();
                if (container == null)
                {
                    throw new Exception("Azure container client is not configured for state caching");
                }
                var client = container.GetBlobClient(keyName);

                // Removes the previous value and its snapshots first. Between this delete and the
                // upload, readers see the key as missing.
                client.DeleteIfExists(DeleteSnapshotsOption.IncludeSnapshots);

                // The expiry is stored as metadata so housekeeping can read it without downloading
                // content. For example, a one-hour lifetime cached at 10:00 UTC is stamped 11:00
                // UTC.
                var options = new BlobUploadOptions()
                {
                    Metadata = new Dictionary<string, string>
                    {
                        { "expiryTime", (DateTime.UtcNow + keyLifetime).ToString("o") }
                    }
                };

                byte[] fileBytes = System.Text.Encoding.UTF8.GetBytes(GetJsonCacheObject(obj, keyLifetime));
                client.Upload(new BinaryData(fileBytes), options);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public override bool TryGetValue<T>(string keyName, out T result)
        {
            try
            {
                if (!IsValidCacheKeyName(keyName))
                {
                    throw new ArgumentException("Invalid cache key name.", nameof(keyName));
                }

                var container = GetContainerClient();
                if (container == null)
                {
                    throw new Exception("Azure container client is not configured for state caching");
                }

                var client = container.GetBlobClient(keyName);
                // A missing blob is a normal cache miss, not an error. If the blob is deleted
                // between this check and the download, the download throws, and the error is
                // logged and rethrown.
                if (!client.Exists())
                {
                    result = default(T)!;
                    return false;
                }

                byte[]? fileBytes = null;
                fileBytes = client.DownloadContent().Value?.Content?.ToArray();

                // Empty content is treated as a miss rather than passed to the parser.
                if (fileBytes == null || fileBytes.Length == 0)
                {
                    result = default(T)!;
                    return false;
                }

                string jsonResult = System.Text.Encoding.UTF8.GetString(fileBytes);
                return TryParseCachedObject(jsonResult, out result);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public override void PerformHousekeeping()
        {
            try
            {
                // Unlike the read and write paths, an unconfigured container here is not an error;
                // housekeeping just does nothing.
                var container = GetContainerClient();
                if (container == null)
                {
                    return;
                }

                // The Metadata trait is required; without it the listing returns no metadata and
                // no blob would ever be judged expired.
                foreach (var item in container.GetBlobs(new GetBlobsOptions() { Traits = BlobTraits.Metadata }))
                {
                    // RoundtripKind keeps the UTC kind from the "o" format, so the comparison with
                    // UtcNow is not shifted by local time. Blobs with no expiryTime, or one that
                    // cannot be parsed, are never deleted here.
                    if (item.Metadata.TryGetValue("expiryTime", out var expiryText) && DateTime.TryParse(expiryText, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var expiryTime))
                    {
                        if (expiryTime <= DateTime.UtcNow)
                        {
                            try
                            {
                                container.DeleteBlob(item.Name, DeleteSnapshotsOption.None);
                            }
                            catch (Exception ex)
                            {
                                // A failed delete is logged and the loop goes on to the remaining
                                // blobs.
                                LoggerHelper.LogException("Unable to delete cached state blob " + item.Name, ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        private BlobContainerClient GetContainerClient()
        {
            try
            {
                // Double-checked locking: the outer check skips the lock once the client exists,
                // and the inner check stops two threads that both saw null from each building a
                // client.
                if (_containerClient == null)
                {
                    lock (_lock)
                    {
                        if (_containerClient == null)
                        {
                            // The credential-based endpoint is used only when identity settings
                            // exist, config is present and UseCloudIdentity is set; otherwise the
                            // connection string is required.
                            if (_azureIdentity == null
                                || _config == null
                                || !_config.UseCloudIdentity)
                            {
                                if (string.IsNullOrWhiteSpace(_config?.ConnectionString))
                                {
                                    LoggerHelper.Log("The Azure Storage URL has not been configured", System.Diagnostics.TraceEventType.Error);
                                    // Returning null leaves _containerClient unset, so the next
                                    // call tries the configuration again.
                                    return null;
                                }

                                _containerClient = new BlobContainerClient(_config.ConnectionString, _config.ContainerName);
                            }
                            else
                            {
                                if (string.IsNullOrWhiteSpace(_config?.StorageAccount))
                                {
                                    LoggerHelper.Log("The Azure Storage Account Name has not been configured", System.Diagnostics.TraceEventType.Error);
                                    return null;
                                }

                                var credential = AzureIdentityHelper.GetDefaultCredential();
                                // Builds the endpoint from the trimmed account name plus the
                                // container name and signs in with the default Azure credential.
                                _containerClient = new BlobContainerClient(new Uri("https://" + _config.StorageAccount?.Trim() + ".blob.core.windows.net/" + _config.ContainerName), credential);
                            }
                        }
                    }
                }
                // Runs on every call, not only when the client is first built, so each cache
                // operation makes this extra request to the service.
                _containerClient.CreateIfNotExists();

                return _containerClient;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
