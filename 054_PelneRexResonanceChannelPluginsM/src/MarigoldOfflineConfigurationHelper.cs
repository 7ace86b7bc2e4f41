/*
 * Runs named offline configuration operations against one shared API provider and returns each
 * result as a JSON envelope with a "results" member and an optional "errors" member; GetResults
 * and GetSingleResult read such envelopes back. Execute creates the provider lazily under a lock,
 * or hands the current channel to the existing one, then switches on the operation type to a
 * private method. That method calls MarigoldHelper or the provider, serializes the result and
 * wraps it with PackResultsJson. Every private operation method relies on Execute having set the
 * static provider first.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api;

namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.Json;
    using System.Text.Json.Nodes;
    using PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts;
    using PelneRex.Resonance.ChannelPlugins.Marigold.Model;

    public static class MarigoldOfflineConfigurationHelper
    {
        /// <summary>
        /// Operation type names that Execute matches exactly, with case-sensitive string comparison
        /// in its switch.
        /// </summary>
        public const string OperationTypeGetDatabaseLookupTables = "GetDatabaseLookupTables";

        public const string OperationTypeGetDatabaseEntities = "GetDatabaseEntities";

        public const string OperationTypeGetDatabaseFields = "GetDatabaseFields";

        public const string OperationTypeGetPropertyMaps = "GetPropertyMaps";

        public const string OperationTypeGetImportBatchFolders = "GetImportBatchFolders";

        public const string OperationTypeGetHostedFolderItems = "GetHostedFolderItems";

        public const string OperationTypeGetSenderProfiles = "GetSenderProfiles";

        public const string OperationTypeGetDataMap = "GetDataMap";

        public const string OperationTypeGetObjectWebFiles = "GetObjectWebFiles";

        public const string OperationTypeGetAutoReplyHandlers = "GetAutoReplyHandlers";

        public const string OperationTypeGetForwardingHandlers = "GetForwardingHandlers";

        /// <summary>
        /// Guards creating the shared provider and passing it a new channel.
        /// </summary>
        private static readonly object Locker = new object();
        /// <summary>
        /// Shared by all calls and channels for the process lifetime. It is built from the first
        /// call's connection string, and the connection strings passed on later calls are not used.
        /// </summary>
        private static MarigoldApiProvider? _apiProvider;

        public static string Execute(
            IChannelMarigold channel,
            string operationConnectionString,
            string operationType,
            string args)
        {
            try
            {
                // Read before the lock is taken. A call that saw null only creates the provider
                // and skips UpdateChannel, even if another thread created it in the meantime.
                bool hasApiProvider = _apiProvider != null;
                lock (Locker)
                {
                    if (_apiProvider == null)
                    {
                        _apiProvider = MarigoldApiProvider.Create(channel, operationConnectionString);
                    }

                    if (hasApiProvider)
                    {
                        // A reused provider is given the channel of the current call, so later
                        // operations work with that channel rather than the first one.
                        _apiProvider.UpdateChannel(channel);
                    }
                }

                switch (operationType)
                {
                    case OperationTypeGetDatabaseLookupTables:
                        return GetDatabaseLookupTables(args);
                    case OperationTypeGetDatabaseEntities:
                        return GetDatabaseEntities();
                    case OperationTypeGetDatabaseFields:
                        return GetDatabaseFields(args);
                    case OperationTypeGetPropertyMaps:
                        return GetPropertyMaps();
                    case OperationTypeGetImportBatchFolders:
                        return GetImportBatchFolders();
                    case OperationTypeGetHostedFolderItems:
                        return GetHostedFolderItems();
                    case OperationTypeGetObjectWebFiles:
                        return GetObjectWebFiles(args);
                    case OperationTypeGetSenderProfiles:
                        return GetSenderProfiles();
                    case OperationTypeGetDataMap:
                        return GetDataMap(args);
                    case OperationTypeGetAutoReplyHandlers:
                        return GetAutoReplyHandlers();
                    case OperationTypeGetForwardingHandlers:
                        return GetForwardingHandlers();
                }

                // An unrecognised operation type gives an empty string rather than an envelope.
                // Readers then fail in JsonNode.Parse, which surfaces as
                // MarigoldPelneRexException.
                return string.Empty;
            }
            catch (Plugins.Extensions.RetryableHttpClientPelneRexException e)
            {
                // ReThrowError returns an exception that is thrown here. Any other exception type
                // passes out of Execute unchanged.
                throw MarigoldHelper.ReThrowError(e);
            }
        }

        /// <summary>
        /// Deserializes "results" as an array of T, and returns null when that member is absent or
        /// JSON null. errorMessages stays null unless "errors" is present. An "errors" array is
        /// treated as an array of string arrays and flattened, so {"errors":[["a","b"],["c"]]}
        /// gives ["a","b","c"]. A non-array "errors" becomes one message holding its JSON text.
        /// </summary>
        public static T[]? GetResults<T>(string json, out string[]? errorMessages)
            where T : class
        {
            try
            {
                errorMessages = null;
                T[]? values = null;
                JsonNode? jsonNode = JsonNode.Parse(json);
                if (jsonNode?["results"] != null)
                {
                    // The node is turned back into text so that JsonSerializer can bind it to T[].
                    // A shape mismatch throws JsonException, which is wrapped below.
                    values = JsonSerializer.Deserialize<T[]>(jsonNode?["results"]!.ToString()!);
                }

                if (jsonNode?["errors"] != null)
                {
                    var errors = new List<string>();
                    if (jsonNode?["errors"] is JsonArray ja)
                    {
                        // Each outer element must itself be an array, because AsArray throws
                        // otherwise. The selector keeps only the inner string values.
                        errors.AddRange(
                            ja.SelectMany(
                                knownErrors => knownErrors?.AsArray(),
                                (_, knownError) => knownError?.GetValue<string>()));
                    }
                    else
                    {
                        errors.Add(jsonNode?["errors"]!.ToString()!);
                    }

                    errorMessages = errors.ToArray();
                }

                return values;
            }
            catch (JsonException ex)
            {
                // Malformed JSON, including the empty string Execute returns for an unknown
                // operation, surfaces as this exception with the parser error as its inner
                // exception.
                throw new MarigoldPelneRexException("Invalid JSON results", ex);
            }
        }

        /// <summary>
        /// Works the same way as GetResults, except that "results" is bound to a single T instead
        /// of an array.
        /// </summary>
        public static T? GetSingleResult<T>(string json, out string[]? errorMessages)
            where T : class
        {
            try
            {
                errorMessages = null;

                T? value = null;
                JsonNode? jsonNode = JsonNode.Parse(json);
                if (jsonNode?["results"] != null)
                {
                    value = JsonSerializer.Deserialize<T>(jsonNode?["results"]!.ToString()!);
                }

                if (jsonNode?["errors"] != null)
                {
                    var errors = new List<string>();
                    if (jsonNode?["errors"] is JsonArray ja)
                    {
                        errors.AddRange(
                            ja.SelectMany(
                                knownErrors => knownErrors?.AsArray(),
                                (_, knownError) => knownError?.GetValue<string>()));
                    }
                    else
                    {
                        errors.Add(jsonNode?["errors"]!.ToString()!);
                    }

                    errorMessages = errors.ToArray();
                }

                return value;
            }
            catch (JsonException ex)
            {
                throw new MarigoldPelneRexException("Invalid JSON results", ex);
            }
        }

        /// <summary>
        /// The only operation whose helper returns error messages, and so the only one that can
        /// produce an "errors" member.
        /// </summary>
        private static string GetDatabaseLookupTables(string args)
        {
            var result = MarigoldHelper.GetDatabaseLookupTables(_apiProvider!, args, out var errorMessages);
            return PackResultsJson(JsonSerializer.Serialize(result), errorMessages);
        }

        private static string GetDatabaseEntities()
        {
            var result = MarigoldHelper.GetDatabaseEntities(_apiProvider!);
            return PackResultsJson(JsonSerializer.Serialize(result));
        }

        private static string GetDatabaseFields(string args)
        {
            var result = MarigoldHelper.GetDatabaseFields(_apiProvider!, args, false);
            return PackResultsJson(JsonSerializer.Serialize(result));
        }

        private static string GetPropertyMaps()
        {
            var result = MarigoldHelper.GetPropertyMaps(_apiProvider!);
            return PackResultsJson(JsonSerializer.Serialize(result));
        }

        private static string GetImportBatchFolders()
        {
            var result = MarigoldHelper.GetImportBatchFolders(_apiProvider!);
            return PackResultsJson(JsonSerializer.Serialize(result));
        }

        private static string GetHostedFolderItems()
        {
            // Taken straight from the provider rather than through MarigoldHelper.
            var result = _apiProvider!.GetHostedFolderItems();
            return PackResultsJson(JsonSerializer.Serialize(result));
        }

        private static string GetObjectWebFiles(string? args)
        {
            var result = MarigoldHelper.GetObjectWebFiles(_apiProvider!, args);
            return PackResultsJson(JsonSerializer.Serialize(result));
        }

        private static string GetSenderProfiles()
        {
            var result = MarigoldHelper.GetSenderProfiles(_apiProvider!);
            return PackResultsJson(JsonSerializer.Serialize(result));
        }

        private static string GetDataMap(string args)
        {
            var result = MarigoldHelper.GetDataMap(_apiProvider!, args);
            return PackResultsJson(JsonSerializer.Serialize(result));
        }

        private static string GetAutoReplyHandlers()
        {
            var result = MarigoldHelper.GetAutoReplyHandlerInfos(_apiProvider!);
            return PackResultsJson(JsonSerializer.Serialize(result));
        }

        private static string GetForwardingHandlers()
        {
            var result = MarigoldHelper.GetForwardHandlerInfos(_apiProvider!);
            return PackResultsJson(JsonSerializer.Serialize(result));
        }

        /// <summary>
        /// Builds the envelope by parsing the serialized result back into a node. A null result
        /// serializes to "null", which becomes "results":null and reads back as null in GetResults.
        /// An empty resultJson omits "results" entirely. A null or empty errorMessages omits
        /// "errors".
        /// </summary>
        private static string PackResultsJson(string resultJson, string[]? errorMessages = null)
        {
            var result = new JsonObject();
            if (!string.IsNullOrEmpty(resultJson))
            {
                JsonNode? json = JsonNode.Parse(resultJson);
                result["results"] = json;
            }

            if (errorMessages != null && errorMessages.Any())
            {
                // The collection initializer adds the whole string array as one element, so the
                // output nests it: ["x","y"] is written as "errors":[["x","y"]]. This nesting
                // matches the flattening that GetResults and GetSingleResult perform.
                result["errors"] = new JsonArray { errorMessages };
            }

            // Serialized compactly with default options, which is the string that Execute returns
            // to its caller.
            return result.ToJsonString();
        }
    }
}
