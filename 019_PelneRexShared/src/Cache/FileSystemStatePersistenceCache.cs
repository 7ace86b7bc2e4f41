/*
 * Keeps cache entries as one JSON file per key, named after the key plus ".rpc", in a folder
 * chosen at construction. CacheValue validates the key, writes the envelope built by the base
 * class, and overwrites any earlier file for that key. TryGetValue reads the file and leaves
 * expiry checks and decoding to the base class. Expired files stay on disk, and reads merely
 * report them absent, until PerformHousekeeping deletes them. Every method logs and rethrows
 * unexpected errors.
 */
using PelneRex.Shared.Cache;
using PelneRex.Shared.Configuration.QueueService;
using System.Text.Json.Nodes;
using System.Text.Json;
using System;
using System.IO;

namespace PelneRex.Shared.Cache
{
    public class FileSystemStatePersistenceCache : StatePersistenceCacheBase
    {
        public readonly string _folderPath;
        private const string _fileExtension = ".rpc"; // Cache file

        public FileSystemStatePersistenceCache(StateTrackingStoreConfiguration config)
        {
            // Both the override flag and a non-blank path are needed. If the flag is set but the
            // path is blank, the cache falls back to the default folder.
            if (config.FileSystem?.OverrideDirectoryPath ?? false)
            {
                if (!string.IsNullOrWhiteSpace(config.FileSystem.DirectoryPathOverride))
                {
                    _folderPath = config.FileSystem.DirectoryPathOverride;
                    return;
                }
            }

            // Defaults to a "StateCache" subfolder of the cluster file output directory.
            // Path.Combine throws if that directory is null.
            _folderPath = Path.Combine(AppSettingsConfig.ClusterConfiguration.FileOutput?.Directory,
                "StateCache");
        }

        public override void CacheValue<T>(string keyName, T obj, TimeSpan keyLifetime)
        {
            try
            {
                if (!IsValidCacheKeyName(keyName))
                {
                    throw new ArgumentException("Invalid cache key name", nameof(keyName));
                }

                // A null value writes nothing, so any file written earlier for this key is left
                // untouched and can still be returned.
                if(obj == null)
                {
                    // Nothing to cache
                    return;
                }
                // The folder is created lazily on the first write, so reads and housekeeping must
                // cope with it not existing.
                if (!Directory.Exists(_folderPath))
                {
                    Directory.CreateDirectory(_folderPath);
                }

                File.WriteAllText(
                    FilePathForKey(keyName), 
                    GetJsonCacheObject<T>(obj, keyLifetime));
            }
            catch(Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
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

                string filePath = FilePathForKey(keyName);

                // A missing file counts as a cache miss, not an error.
                if (!File.Exists(filePath))
                {
                    result = default(T);
                    return false;
                }

                string cachedValue = File.ReadAllText(filePath);

                return TryParseCachedObject<T>(cachedValue, out result);
            }
            catch(Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override void PerformHousekeeping()
        {
            try
            {
                if(!Directory.Exists(_folderPath))
                {
                    return;
                }

                // Get all RPC files
                string[] files = Directory.GetFiles(_folderPath, $"*{_fileExtension}");

                foreach(string file in files)
                {
                    try
                    {
                        string fileContents = File.ReadAllText(file);

                        // Blank files are skipped, so they are never deleted here.
                        if(!string.IsNullOrWhiteSpace(fileContents))
                        {
                            JsonNode jsonNode = JsonNode.Parse(fileContents);
                            // A file without an expiry property is treated as never expiring and
                            // is kept.
                            DateTime expiresAt = jsonNode[_expiresAtName]?.GetValue<DateTime>() ?? DateTime.MaxValue;

                            if (expiresAt < DateTime.UtcNow)
                            {
                                // This has expired. Purge it.
                                File.Delete(file);
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        // A failure on one file, such as unparsable JSON or a locked file, is
                        // logged and the loop moves on to the next file.
                        LoggerHelper.LogException($"Unable to delete cached state file {file}", ex);
                    }
                }

                return;
            }
            catch(Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Callers validate the key first, so the resulting path stays inside the cache folder.
        /// </summary>
        private string FilePathForKey(string keyName)
        {
            return Path.Combine(_folderPath, $"{keyName}{_fileExtension}");
        }
    }
}
