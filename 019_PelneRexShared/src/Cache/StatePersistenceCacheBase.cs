/*
 * Holds the logic shared by state caches: key validation, plus writing and reading a JSON
 * envelope. The envelope has an absolute UTC "expiresAt" and either "stringData" for string values
 * or "data" for any other type. Subclasses choose where the envelope text is stored, and they call
 * GetJsonCacheObject on write and TryParseCachedObject on read. The two methods must agree on the
 * property names.
 */
using PelneRex.Resonance.Web.Shared.Cache;
using System.Text.Json.Nodes;
using System.Text.Json;
using System;

namespace PelneRex.Shared.Cache
{
    public abstract class StatePersistenceCacheBase : IStatePersistenceCache
    {
        protected const string _expiresAtName = "expiresAt";
        protected const string _stringName = "stringData";
        protected const string _dataName = "data";

        public abstract void CacheValue<T>(string keyName, T obj, TimeSpan keyLifetime);

        public abstract bool TryGetValue<T>(string keyName, out T result);

        public abstract void PerformHousekeeping();

        /// <summary>
        /// Rejects keys that could act as a path or an invalid file name. For example, "user/42"
        /// and "a..b" are both refused, while "user42" passes.
        /// </summary>
        protected bool IsValidCacheKeyName(string keyName)
        {
            // Don't allow blanks
            if (string.IsNullOrWhiteSpace(keyName))
            {
                return false;
            }

            // Don't allow any path characters
            if (keyName.Contains(Path.DirectorySeparatorChar) ||
                keyName.Contains(Path.AltDirectorySeparatorChar) ||
                keyName.Contains(".."))
            {
                return false;
            }

            // Don't allow anything that is invalid for a file name
            var invalidChars = Path.GetInvalidFileNameChars();
            if (keyName.Any(c => invalidChars.Contains(c)))
            {
                return false;
            }

            return true;
        }

        protected string GetJsonCacheObject<T>(T obj, TimeSpan keyLifetime)
        {
            try
            {
                JsonObject cacheObject = new JsonObject();

                // Expiry is absolute. A one-day lifetime written at 10:00 UTC expires at 10:00 UTC
                // the next day.
                cacheObject[_expiresAtName] = DateTime.UtcNow.Add(keyLifetime);

                // Strings are stored as-is. Other types are serialised and parsed back into a
                // node, so they nest as JSON rather than as an escaped string.
                if (typeof(T) == typeof(string))
                {
                    cacheObject[_stringName] = obj as string;
                }
                else
                {
                    cacheObject[_dataName] = JsonNode.Parse(JsonSerializer.Serialize(obj));
                }

                return cacheObject.ToJsonString();
            }
            catch(Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected bool TryParseCachedObject<T>(string cachedObject, out T result)
        {
            try
            {
                // Empty or blank text is a plain miss, with no exception.
                if (string.IsNullOrWhiteSpace(cachedObject))
                {
                    result = default(T);
                    return false;
                }

                JsonNode jsonNode = null;

                try
                {
                    jsonNode = JsonNode.Parse(cachedObject);
                }
                catch (Exception ex)
                {
                    LoggerHelper.LogException("Unable to parse cached state object", ex);
                    // Parse failures surface as CacheValueMalformedException. The outer catch then
                    // reports it again and rethrows it.
                    throw new CacheValueMalformedException("Unable to parse cached state object", ex);
                }

                // This is a substring test on the raw text. Entries whose text never mentions
                // "expiresAt" skip the expiry check entirely.
                if (cachedObject.Contains(_expiresAtName))
                {
                    DateTime expiresAt = jsonNode[_expiresAtName]?.GetValue<DateTime>() ?? DateTime.UtcNow;

                    // An expired entry reads as a miss, returning false and the default value.
                    if (expiresAt < DateTime.UtcNow)
                    {
                        //This is expired, return default value and false
                        result = default(T);
                        return false;
                    }
                }

                // For string results the "stringData" text must appear somewhere in the entry,
                // otherwise the entry counts as malformed.
                if (typeof(T) == typeof(string))
                {
                    //We are a string, the value is there

                    if (cachedObject.Contains(_stringName))
                    {
                        // A missing or JSON-null value yields an empty string rather than null.
                        string stringResult = jsonNode[_stringName]?.GetValue<string>() ?? string.Empty;

                        result = (T)(object)stringResult;

                        return true;
                    }
                    else
                    {
                        throw new CacheValueMalformedException("Cached state object missing expected string data");
                    }
                }

                if (cachedObject.Contains(_dataName))
                {
                    //We are an object type

                    try
                    {
                        // If "data" appears only in the text but not as a property, the node is
                        // null and the resulting exception becomes CacheValueMalformedException.
                        // Deserialisation errors end the same way.
                        result = JsonSerializer.Deserialize<T>(jsonNode[_dataName].ToJsonString());
                        return true;
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.LogException("Unable to deserialize cached state object", ex);
                        throw new CacheValueMalformedException("Unable to deserialize cached state object", ex);
                    }
                }

                // Reached when neither marker text is found, for example a non-string type read
                // from a string entry, and treated as a miss.
                result = default(T);
                return false;
            }
            catch(Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
