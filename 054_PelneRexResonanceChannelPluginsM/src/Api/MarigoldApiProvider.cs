using Newtonsoft.Json.Linq;
using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api
{
    /// <summary>
    /// This class provides functions for interfacing with the Marigold API.
    /// </summary>
    [Localizable(false)]
    public class MarigoldApiProvider
    {
        /// <summary>
        /// This is the bearer authentication string in the authorization header in http reqeuest.
        /// </summary>
        public const string BearerAuthenticationScheme = "Bearer";

        /// <summary>
        /// This static object is used for locking operations for thread safety.
        /// </summary>
        private static readonly object Locker = new object();

        /// <summary>
        /// The retryable HTTP client is used as current channel.
        /// </summary>
        private MarigoldRetryableHttpClient? _httpClient;

        #region Constants

        /// <summary>
        /// Url-encoded mime type string for form url encoded contents.
        /// </summary>
        private const string ContentTypeFormUrlEncoded = "application/x-www-form-urlencoded";

        /// <summary>
        /// Mime type string for json contents.
        /// </summary>
        private const string ContentTypeJson = "application/json";

        /// <summary>
        /// This is the relative endpoint of api to get the access token.
        /// </summary>
        private const string EndPointAuthorization = "services/authorization/oauth2/token";

        /// <summary>
        /// This is the relative endpoint of api to get available database entity names.
        /// </summary>
        private const string EndPointDatabaseEntities = "services2/api/Table";

        /// <summary>
        /// This is the relative endpoint of api to get available property map names.
        /// </summary>
        private const string EndPointGenericObject = "services2/api/Object";

        /// <summary>
        /// This is the relative endpoint of api to get information about data map.
        /// </summary>
        private const string EndPointDataMap = "services2/api/DataMap";

        /// <summary>
        /// This is the relative endpoint of api to batch upload contacts and get batch import report.
        /// </summary>
        private const string EndPointImport = "services2/api/Import";

        /// <summary>
        /// This is the relative endpoint of api to get available from addresses.
        /// </summary>
        private const string EndPointFromAddress = "services2/api/FromAddress";

        /// <summary>
        /// This is the relative endpoint of api to manage email campaigns.
        /// </summary>
        private const string EndPointCampaign = "services2/api/EmailCampaign";

        /// <summary>
        /// This is the relative endpoint of api to manage sms campaigns.
        /// </summary>
        private const string EndPointSmsCampaign = "services2/api/SmsCampaign";

        /// <summary>
        /// This is the relative endpoint of api to manage push campaigns.
        /// </summary>
        private const string EndPointPushCampaign = "services2/api/PushCampaign";

        /// <summary>
        /// This is the relative endpoint of api to manage campaign stats.
        /// </summary>
        private const string EndPointCampaignStat = "services2/api/CampaignStat";

        /// <summary>
        /// This is the relative endpoint of api to start campaign via trigger.
        /// </summary>
        private const string EndPointCampaignTrigger = "services2/api/campaign";

        /// <summary>
        /// This is the relative endpoint of api upload media.
        /// </summary>
        private const string EndPointMediaUpload = "services2/api/MediaUpload";

        /// <summary>
        /// This is the relative endpoint of api to get hosted folder items.
        /// </summary>
        private const string EndPointHostedFolderItem = "services2/api/HostedItem";

        /// <summary>
        /// This is the relative endpoint of api to get merge symbols.
        /// </summary>
        private const string EndPointMergeSymbol = "services2/api/MergeSymbol";

        /// <summary>
        /// This is the relative endpoint of api to manage content blocks.
        /// </summary>
        private const string EndPointContentBlock = "services2/api/ContentBlock";

        /// <summary>
        /// This is the relative endpoint of api to manage dynamic content blocks.
        /// </summary>
        private const string EndPointDynamicContentBlock = "services2/api/DynamicBlock";

        /// <summary>
        /// This is the relative endpoint of api for seed lists.
        /// </summary>
        private const string EndPointSeedLists = "services2/api/SeedLists";

        /// <summary>
        /// This is the relative endpoint of api for filters.
        /// </summary>
        private const string EndPointFilter = "services2/api/Filter";

        /// <summary>
        /// This is the relative endpoint of api for search records.
        /// </summary>
        private const string EndPointSearchRecords = "services2/api/SearchRecords";

        #endregion

        #region Properties

        /// <summary>
        /// Request URL of Marigold service.
        /// </summary>
        private Uri ApiServiceUrl { get; }

        /// <summary>
        /// Client ID of Marigold service.
        /// </summary>
        private Guid? ClientId { get; }

        /// <summary>
        /// Interface of channel to Marigold.
        /// This property can be updated dynamically for multiple execution.
        /// </summary>
        public IChannelMarigold Channel { get; private set; }

        /// <summary>
        /// The retry client instance used as main http client.
        /// </summary>
        private MarigoldRetryableHttpClient ClientInstance
        {
            get
            {
                // The lock is static, so creating the client is serialized across all provider
                // instances even though each provider keeps its own client.
                lock (Locker)
                {
                    if (_httpClient != null)
                    {
                        return _httpClient;
                    }

                    // The channel must be a ChannelDataflowBase or this cast throws. The client is
                    // made once and keeps the channel and timeout from that moment, so a later
                    // UpdateChannel does not reach it.
                    var channel = (ChannelDataflowBase)Channel;
                    _httpClient = new MarigoldRetryableHttpClient(channel, DefaultRequestTimeout) { ClientId = ClientId };
                    _httpClient.Initialize(OperationalConnectionString);
                    return _httpClient;
                }
            }
        }

        /// <summary>
        /// Default time span for request timeout.
        /// Only set for email channels.
        /// </summary>
        private TimeSpan? DefaultRequestTimeout { get; }

        /// <summary>
        /// Operational database connection.
        /// </summary>
        private string OperationalConnectionString { get; }

        /// <summary>
        /// Retry summary to be displayed during the execution.
        /// </summary>
        internal string ApiRetrySummary => ClientInstance.ApiRetrySummary;

        #endregion

        /// <summary>
        /// Initialize the api provider class object.
        /// </summary>
        /// <param name="channel">Interface of channel to Marigold.</param>
        /// <param name="operationalConnectionString">Operational database connection.</param>
        /// <param name="clientId">Client ID of Marigold service.</param>
        private MarigoldApiProvider(IChannelMarigold channel, string operationalConnectionString, Guid? clientId)
        {
            Channel = channel;
            OperationalConnectionString = operationalConnectionString;
            ClientId = clientId;

            // Only email channels set a timeout; for other channels it stays null and the client
            // uses its own default. RequestTimeout is read as minutes.
            if (channel is IChannelEmail marigolEmmai)
            {
                DefaultRequestTimeout = TimeSpan.FromMinutes(marigolEmmai.RequestTimeout);
            }

            var url = channel.ServiceUrl;
            // The trailing slash gives the service url a directory path.
            if (!url.EndsWith('/'))
            {
                url += @"/";
            }
            ApiServiceUrl = new Uri(url);
        }

        /// <summary>
        /// Create an instance of Marigold API provider client.
        /// </summary>
        /// <param name="channel">Interface of channel to Marigold.</param>
        /// <param name="operationalConnectionString">Operational database connection.</param>
        /// <param name="clientId">Client Id of Marigold service.</param>
        /// <returns>MarigoldApiProvider instance.</returns>
        public static MarigoldApiProvider Create(IChannelMarigold channel, string operationalConnectionString, Guid? clientId = null)
        {
            return new MarigoldApiProvider(channel, operationalConnectionString, clientId);
        }

        #region Private methods

        /// <summary>
        /// Get access token from the API provider with specified connections.
        /// </summary>
        /// <returns>Access token.</returns>
        private string GetAccessToken()
        {
            var args = new AccessTokenArgs
            {
                ClientService = ClientInstance,
                Channel = Channel,
                TokenKey = GenerateCredentialHash(Channel),
                AccessTokenEndpoint = BuildRequestUri(ApiServiceUrl, EndPointAuthorization),
            };

            // Tokens are pooled under a hash of the credentials, so providers with the same
            // username, client id and password share one cached token. GenerateAccessToken only
            // runs when the pool has no usable entry for that key.
            var token = ClientInstance.AccessTokenPoolInstance.Get(args.TokenKey, GenerateAccessToken, args);
            // A missing pool result or one without an access token is treated as a failure rather
            // than sending requests with an empty bearer token.
            if (token?.HasAccessToken == true)
            {
                return token.AccessToken;
            }
            throw new MarigoldPelneRexException("Access token could not be generated");
        }

        /// <summary>
        /// Generate access token information from the given api methods.
        /// </summary>
        /// <param name="args">Access token arguments.</param>
        /// <returns>Access token object.</returns>
        /// <exception cref="MarigoldPelneRexException">Exception instance when generated wrong.</exception>
        private static AccessTokenInfo GenerateAccessToken(ITokenArgs args)
        {
            if (args is not AccessTokenArgs tArgs)
            {
                throw new MarigoldPelneRexException("Invalid access token parameters");
            }

            // The token request is sent straight to the client without the token callback, since
            // there is no token yet to attach or refresh.
            using var request = new HttpRequestMessage(HttpMethod.Post, tArgs.AccessTokenEndpoint);
            var content = new StringContent(GetRequestAccessTokenContent(tArgs.Channel), Encoding.UTF8);
            content.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeFormUrlEncoded);
            request.Content = content;

            // This blocks on the async call because the token pool expects a synchronous factory.
            var response = tArgs.ClientService.ProcessRequestAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();

            using (response)
            {
                // Deserializes the object.
                var marigoldAccessToken = Deserialize<AccessTokenResult>(response);
                return new AccessTokenInfo
                {
                    TokenKey = tArgs.TokenKey,
                    RefreshToken = marigoldAccessToken.RefreshToken,
                    AccessToken = marigoldAccessToken.AccessToken,
                    TokenExpiry = marigoldAccessToken.AccessTokenExpiryDateTime
                };
            }
        }

        /// <summary>
        /// Generate hash string from the given credential.
        /// </summary>
        /// <returns>Hex string of the SHA-256 hash of the url encoded credential.</returns>
        private static string GenerateCredentialHash(IChannelMarigold channel)
        {
            // The fields are added in a fixed order, so the same credentials always give the same
            // hash and therefore the same pool key. The order differs from the request body, which
            // does not matter because only this string is hashed.
            var queryStrings = HttpUtility.ParseQueryString(string.Empty);
            queryStrings.Add("username", channel.Username);
            // A blank client id is left out of both the hash and the token request, so it makes
            // the same key as having no client id at all.
            if (!string.IsNullOrWhiteSpace(channel.ClientId))
            {
                queryStrings.Add("client_id", channel.ClientId);
            }
            queryStrings.Add("grant_type", "password");
            queryStrings.Add("password", channel.Password);
            // Only the hex hash is kept as the key, so the password itself is never stored in the
            // pool.
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(queryStrings.ToString() ?? string.Empty)));
        }

        /// <summary>
        /// Get the cotnet of request for access token.
        /// </summary>
        /// <param name="channel">Current channel of message.</param>
        /// <returns>Query string for content.</returns>
        [Localizable(false)]
        private static string GetRequestAccessTokenContent(IChannelMarigold channel)
        {
            var queryStrings = HttpUtility.ParseQueryString(string.Empty);
            queryStrings.Add("password", channel.Password);
            queryStrings.Add("username", channel.Username);
            if (!string.IsNullOrWhiteSpace(channel.ClientId))
            {
                queryStrings.Add("client_id", channel.ClientId);
            }
            queryStrings.Add("grant_type", "password");
            return queryStrings.ToString();
        }

        /// <summary>
        /// Encode the given value to url encoded string.
        /// </summary>
        /// <param name="value">Text value.</param>
        /// <returns>Encoded url.</returns>
        private static string UrlEncode(string value)
        {
            // Characters outside the unreserved set are written as %XX of their UTF-16 code value,
            // so a space becomes %20. A code above 0xFF produces more than two hex digits and is
            // not UTF-8 encoded.
            var result = new StringBuilder(128);

            for (int i = 0; i < value.Length; i++)
            {
                var symbol = value[i];
                if ("abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789-_.~".IndexOf(symbol) != -1)
                {
                    result.Append(symbol);
                }
                else
                {
                    result.Append('%' + $"{(int)symbol:X2}");
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// ReThrow the given exception after converting somee annotation errors.
        /// </summary>
        /// <param name="exception">Original exception.</param>
        /// <exception cref="MarigoldPelneRexException">Conveted exception.</exception>
        private static PelneRexException ReThrowException(RetryableHttpClientPelneRexException exception)
        {
            // With no response content there is nothing to add, so the original exception is
            // thrown from here instead of being returned.
            if (exception?.Content == null)
            {
                if (exception != null)
                {
                    throw exception;
                }
                throw new MarigoldPelneRexException("Unknown error");
            }

            var message = new StringBuilder(exception.Message);
            var serverMessage = string.Empty;

            using var ms = new MemoryStream();
            try
            {
                // The body is copied into memory so that it can be read twice: once to deserialize
                // the fault and again as raw text.
                exception.Content.CopyTo(ms);
                if (ms.CanSeek)
                {
                    ms.Position = 0;
                }

                var error = Deserialize<FaultMessage>(ms);
                if (error != null)
                {
                    // Message takes precedence; ErrorMessage is used only when Message is null.
                    serverMessage = error.Message ?? error.ErrorMessage;
                }

                if (!string.IsNullOrWhiteSpace(serverMessage))
                {
                    message.AppendLine(serverMessage);
                }
                if (ms.CanSeek)
                {
                    ms.Position = 0;
                }
                // The raw body is always appended after the server message, so the text from the
                // fault appears twice when the body parses.
                message.AppendLine(new StreamReader(ms).ReadToEnd());
            }
            catch (Exception)
            {
                if (ms.CanSeek)
                {
                    ms.Position = 0;
                }
                message.AppendLine(new StreamReader(ms).ReadToEnd());
            }

            return MarigoldPelneRexException.WithMessage(message.ToString(), exception);
        }

        /// <summary>
        /// Build request url from the given base url with relative url.
        /// </summary>
        /// <param name="apiServiceUrl">Root service url.</param>
        /// <param name="endpoint">Relative endpoint url.</param>
        /// <param name="queryStrings">Query string parameters.</param>
        /// <returns>Request uri for api access.</returns>
        private static Uri BuildRequestUri(Uri apiServiceUrl, string endpoint, string? queryStrings = null)
        {
            var result = new UriBuilder(apiServiceUrl)
            {
                Path = endpoint
            };
            // A blank query leaves any query that was already on the service url in place.
            if (!string.IsNullOrWhiteSpace(queryStrings))
            {
                result.Query = queryStrings;
            }

            return result.Uri;
        }

        /// <summary>
        /// Callback method for acquiring access token.
        /// </summary>
        /// <param name="provider">API provider class.</param>
        /// <returns>Access token used for HTTP access.</returns>
        private static string AcquireAccessTokenFunc(MarigoldApiProvider provider)
        {
            return provider.GetAccessToken();
        }

        /// <summary>
        /// Create http request message from given parameters.
        /// </summary>
        /// <param name="method">Http request method.</param>
        /// <param name="endpoint">Endpoint relative url.</param>
        /// <param name="queryStrings">Query string parameters.</param>
        /// <returns>Http request message.</returns>
        private HttpRequestMessage CreateHttpRequestMessage(HttpMethod method, string endpoint, string? queryStrings = null)
        {
            var request = new HttpRequestMessage(method, BuildRequestUri(
                ApiServiceUrl,
                endpoint,
                queryStrings
                ));

            // Adds the authorization header with access token (must be logged in).
            var token = AcquireAccessTokenFunc(this);
            request.Headers.Authorization = new AuthenticationHeaderValue(BearerAuthenticationScheme, token);

            return request;
        }

        #endregion

        /// <summary>
        /// Updates the channel object.
        /// </summary>
        internal void UpdateChannel(IChannelMarigold channel)
        {
            Channel = channel;
        }

        /// <summary>
        /// Method for parsing source data to specific data model.
        /// </summary>
        /// <typeparam name="T">Result data model.</typeparam>
        /// <param name="sourceStream">Source data stream.</param>
        /// <returns>Data object.</returns>
        private static T? Deserialize<T>(Stream sourceStream) where T : class
        {
            // A null stream gives null instead of an exception; callers that use ! assume the
            // response is never null.
            if (sourceStream == null)
            {
                return null;
            }

            // The stream is rewound so that a body that was already read can still be parsed from
            // the start.
            if (sourceStream.CanSeek)
            {
                sourceStream.Position = 0;
            }

            var serializerType = typeof(T);
            var serializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(serializerType);
            return serializer.ReadObject(sourceStream) as T;
        }

        #region Database methods

        /// <summary>
        /// Get available database entity names by an API access.
        /// </summary>
        /// <returns>Array of database entity name.</returns>
        public DatabaseEntityName[]? GetDatabaseEntityNames()
        {
            try
            {
                using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointDatabaseEntities);
                using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);

                // Deserializes the object.
                return Deserialize<DatabaseEntityName[]>(response);
            }
            catch (RetryableHttpClientPelneRexException ex)
            {
                var converted = ReThrowException(ex);
                if (converted != null)
                {
                    throw converted;
                }
                throw;
            }
        }

        /// <summary>
        /// Get available database entity fields by an API access with specific entity name and property map information.
        /// </summary>
        /// <param name="entityName">Name of database entity.</param>
        /// <returns>Array of database entity field.</returns>
        /// <exception cref="MarigoldPelneRexException">Thrown when error.</exception>
        public DatabaseEntityField[]? GetDatabaseEntityFields(string entityName)
        {
            // The property map is needed because only fields that appear in the data map are
            // returned.
            if (Channel.SelectedPropertyMapInfo == null)
            {
                throw MarigoldPelneRexException.PropertyMapInfoNotFound();
            }

            // Ensures the sequence by the property selection.
            List<DatabaseEntityField> additionalFields;
            {
                using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointDatabaseEntities, @"tableName=" + UrlEncode(entityName));
                using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
                var fields = Deserialize<DatabaseEntityField[]>(response)!;
                additionalFields = new List<DatabaseEntityField>();
                var dataMap = GetDataMap(Channel.SelectedPropertyMapInfo.PropertyMapId);

                // Fields that have no matching property in the data map are dropped, and each
                // field takes the sequence of the first matching property. This is a nested scan,
                // so its cost is fields × properties.
                foreach (var field in fields)
                {
                    foreach (var prop in dataMap.Properties)
                    {
                        if (field.PropId == prop.Id)
                        {
                            field.DisplaySequence = prop.Sequence;
                            additionalFields.Add(field);
                            break;
                        }
                    }
                }

                // OrderBy is stable, so fields with equal sequence keep the order the API returned
                // them in.
                return additionalFields.OrderBy(x => x.DisplaySequence).ToArray();
            }
        }

        /// <summary>
        /// Get available property map names by an API access.
        /// </summary>
        /// <returns>Array of property map name.</returns>
        public PropertyMapName[]? GetPropertyMapNames()
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointGenericObject, @"type=PropertyMap");
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return Deserialize<PropertyMapName[]>(response);
        }

        /// <summary>
        /// Get all forwarding handler lookup items.
        /// </summary>
        /// <returns>List of forwarding handler.</returns>
        public ForwardingHandlerItem[]? GetForwardingHandlers()
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointGenericObject, @"type=CustForwardProfile");
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return Deserialize<ForwardingHandlerItem[]>(response);
        }

        /// <summary>
        /// Get all auto reply lookup items.
        /// </summary>
        /// <returns>List of auto reply handler.</returns>
        public AutoReplyHandlerItem[]? GetAutoReplyHandlers()
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointGenericObject, @"type=CustReplyProfile");
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return Deserialize<AutoReplyHandlerItem[]>(response);
        }

        /// <summary>
        /// Gets database entity detail informaiton from Marigold with data about deleted fields.
        /// </summary>
        /// <param name="lookupTableName">Lookup table name for search.</param>
        /// <param name="databaseEntityName">Name of database entity.</param>
        /// <param name="pageCount">Maximum count for retrieving.</param>
        /// <returns>Detail information for given table name.</returns>
        /// <exception cref="MarigoldPelneRexException">Thrown when error.</exception>
        [Localizable(false)]
        public DatabaseEntitySchema? GetDatabaseEntitySchema(string lookupTableName, string databaseEntityName, int pageCount = 50)
        {
            try
            {
                var allProperties = new List<DatabaseEntitySchemaPropertyInfo>();
                var hasMoreItems = true;
                var tmpPage = 1;
                // Pages are requested from 1 upwards until one comes back null or empty, so
                // fetching all N items costs one extra request. A short page that is not empty
                // does not stop the loop.
                while (hasMoreItems)
                {
                    var props = string.Join(",", new[] {
                "table_system_name",
                "field_system_name",
                "table_display_name",
                "field_display_name",
                "field_data_type",
            });
                    var queryStrings = HttpUtility.ParseQueryString(string.Empty);
                    queryStrings.Add("viewName", lookupTableName);
                    queryStrings.Add("prop", props);
                    queryStrings.Add("columnName", "table_system_name");
                    // The LIKE match means a table name can also match other tables when the API
                    // treats it as a pattern; all rows that match are collected.
                    queryStrings.Add("operation", "LIKE");
                    queryStrings.Add("param", databaseEntityName);
                    queryStrings.Add("page", tmpPage.ToString());
                    queryStrings.Add("count", pageCount.ToString());
                    using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointSearchRecords, queryStrings.ToString());
                    using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
                    var items = Deserialize<DatabaseEntitySchemaPropertyInfo[]>(response);

                    if (items == null || !items.Any())
                    {
                        hasMoreItems = false;
                        continue;
                    }

                    allProperties.AddRange(items);
                    tmpPage++;
                }
                return DatabaseEntitySchema.Create(allProperties.ToArray());
            }
            catch (RetryableHttpClientPelneRexException ex)
            {
                var converted = ReThrowException(ex);
                if (converted != null)
                {
                    throw converted;
                }
                throw;
            }
        }

        /// <summary>
        /// Get property map information by Id.
        /// </summary>
        /// <param name="propertyMapId">Id of property map.</param>
        public DataMap GetDataMap(long propertyMapId)
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointDataMap, $"id={propertyMapId}");
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return Deserialize<DataMap>(response)!;
        }
        #endregion

        #region From address CRUD methods

        /// <summary>
        /// Get available from addresses by an API access.
        /// </summary>
        /// <returns>Array of from address.</returns>
        public FromAddress[]? GetFromAddresses()
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointFromAddress);
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return Deserialize<FromAddress[]>(response);
        }

        /// <summary>
        /// Get available from sender profile from lookup items.
        /// </summary>
        /// <returns>Array of sender profile items.</returns>
        public SenderProfileItem[]? GetSenderProfileItems()
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointGenericObject, @"type=SenderProfile");
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return Deserialize<SenderProfileItem[]>(response);
        }


        /// <summary>
        /// Get available folder items to save batch import files.
        /// </summary>
        /// <returns>Array of folder items.</returns>
        public BatchImportFolder[]? GetBatchImportFolders()
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointGenericObject, @"type=Folder");
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return Deserialize<BatchImportFolder[]>(response);
        }

        /// <summary>
        /// Gets the FolderId used to create an object. When no folder id is stored, the folder is looked up by its display name and
        /// parent folder in the live folder list from Marigold. If it cannot be resolved, the parent folder is used and a warning is logged.
        /// </summary>
        /// <param name="folderInfo">Folder information. Can be null if no folder selected.</param>
        /// <returns>FolderId, or 0 if no folder info; folderInfo.ParentObjectId when the folder cannot be resolved.</returns>
        internal long GetFolderId(BatchImportFolderInfo? folderInfo)
        {
            if (folderInfo == null)
            {
                return 0;
            }

            // If FolderId is already set (non-zero), use it directly.
            if (folderInfo.FolderId != 0)
            {
                return folderInfo.FolderId;
            }

            // Resolve the folder from the live folder tree, cached per parent folder and display name.
            lock (_folderLocker)
            {
                var cacheKey = (folderInfo.ParentObjectId, folderInfo.DisplayName);
                if (_resolvedFolderIds.TryGetValue(cacheKey, out var cached))
                {
                    return cached;
                }

                // Unresolvable: fall back to the parent folder and log a warning.
                var resolvedId = folderInfo.ParentObjectId;
                try
                {
                    if (_folders == null)
                    {
                        // An empty result is stored as an empty array, so a null reply is not
                        // fetched again on later calls.
                        _folders = GetBatchImportFolders() ?? Array.Empty<BatchImportFolder>();
                    }
                    resolvedId = ResolveFolderId(folderInfo, _folders, out var resolved);
                    if (!resolved)
                    {
                        LoggerHelper.Log($"Marigold channel '{ChannelName}': folder '{folderInfo.DisplayName}' could not be found in Marigold, so objects will be created in its parent folder. Select the folder again on the channel's Channel Specific tab. (#31700)", TraceEventType.Warning, "Business Error");
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.Log($"Marigold channel '{ChannelName}': could not read the folder list from Marigold to locate folder '{folderInfo.DisplayName}', so objects will be created in its parent folder. {ex.Message} (#31700)", TraceEventType.Warning, "Business Error");
                }

                // Failures are cached as well, so the warning is logged only once per parent and
                // name, and the folder list is not fetched again. Because of this, a folder
                // created after the first lookup is not found until a new provider is made.
                _resolvedFolderIds[cacheKey] = resolvedId;
                return resolvedId;
            }
        }

        /// <summary>
        /// Resolves the id of a folder by matching its display name and its parent folder in the live folder tree.
        /// Only an unambiguous match resolves; an empty or ambiguous match does not.
        /// </summary>
        /// <param name="folderInfo">Folder information.</param>
        /// <param name="folders">Live folder tree from Marigold.</param>
        /// <param name="resolved">Receives true only when the folder id was resolved unambiguously.</param>
        /// <returns>Resolved folder id, or folderInfo.ParentObjectId if unresolved.</returns>
        internal static long ResolveFolderId(BatchImportFolderInfo folderInfo, IReadOnlyCollection<BatchImportFolder> folders, out bool resolved)
        {
            // resolved stays true when a stored id is returned, because no lookup is needed then.
            resolved = true;

            // If FolderId is already set (non-zero), use it directly.
            if (folderInfo.FolderId != 0)
            {
                return folderInfo.FolderId;
            }

            // Prefer an exact, unambiguous sibling path (same display name and same parent folder).
            var matches = folders
                .Where(folder => folder.FolderId != 0
                    && folder.ParentObjectId == folderInfo.ParentObjectId
                    && string.Equals(folder.DisplayName, folderInfo.DisplayName, StringComparison.Ordinal))
                .Take(2)
                .ToList();
            // Two or more folders with the same name under the same parent count as unresolved,
            // just like no match at all.
            if (matches.Count == 1)
            {
                return matches[0].FolderId;
            }

            // Ambiguous or unresolvable: do not guess.
            resolved = false;
            return folderInfo.ParentObjectId;
        }

        #endregion

        /// <summary>
        /// The display name of the channel, used in diagnostic messages.
        /// </summary>
        private string? ChannelName => (Channel as ChannelDataflowBase)?.Name;

        #region Folder lookup

        /// <summary>
        /// Locker used while resolving the live folder tree.
        /// </summary>
        private readonly object _folderLocker = new();

        /// <summary>
        /// The live folder tree from Marigold, fetched at most once per API provider. Null until first needed.
        /// </summary>
        private IReadOnlyCollection<BatchImportFolder>? _folders;

        /// <summary>
        /// Folder ids resolved per (parent folder id, display name), so each folder only resolves once.
        /// </summary>
        private readonly Dictionary<(long ParentObjectId, string DisplayName), long> _resolvedFolderIds = new();

        #endregion

        /// <summary>
        /// Upload the given contacts.
        /// </summary>
        /// <param name="uploadContent">Create batch import from file content.</param>
        /// <param name="maximumDuration">Maximum duration time specified at the adding batch method.</param>
        /// <param name="isTimed">Flag shows whether the upload is limited by the maximum duration.</param>
        /// <exception cref="MarigoldPelneRexException">Thrown when error.</exception>
        /// <returns>Batch import report.</returns>
        public BatchImportReport? UploadContacts(Stream uploadContent, int maximumDuration = 0, bool isTimed = false)
        {
            if (!isTimed)
            {
                using var request = CreateHttpRequestMessage(HttpMethod.Post, EndPointImport);
                var content = new StreamContent(uploadContent);
                content.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeJson);
                request.Content = content;
                using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
                return Deserialize<BatchImportReport>(response);
            }

            var stopwatch = new Stopwatch();
            stopwatch.Start();
            // maximumDuration is in minutes; 60000 turns it into milliseconds, so 5 minutes gives
            // a limit of 300000 ms. The multiplication is done in int.
            var maxMS = maximumDuration * 60000;
            var runTooLong = false;

            using var postRequest = CreateHttpRequestMessage(HttpMethod.Post, EndPointImport);
            var postContent = new StreamContent(uploadContent);
            postContent.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeJson);
            postRequest.Content = postContent;
            // This request goes through ProcessRequestAsync without the token callback, so the
            // bearer token set when the message was created is the only one used.
            var task = ClientInstance.ProcessRequestAsync(postRequest).ConfigureAwait(false).GetAwaiter();
            // This loop polls the pending upload without sleeping, so the calling thread stays
            // busy until the request finishes or the limit passes. A maximumDuration of 0 makes
            // the limit pass on the first check that sees the request still running.
            while (stopwatch.IsRunning && !task.IsCompleted)
            {
                if (stopwatch.ElapsedMilliseconds > maxMS)
                {
                    stopwatch.Stop();
                    runTooLong = true;
                }
            }
            // The timed-out request is not cancelled here; the exception only stops this method
            // from waiting on it.
            if (runTooLong)
            {
                throw MarigoldPelneRexException.MaximumDurationForFileImportReached();
            }
            if (stopwatch.IsRunning)
            {
                stopwatch.Stop();
            }
            // The request has completed by this point, so GetResult returns at once or rethrows
            // the request's failure.
            using var postResponse = task.GetResult();
            return Deserialize<BatchImportReport>(postResponse);
        }

        /// <summary>
        /// Get report information of batch import by specified id.
        /// </summary>
        /// <param name="importId">Specific id of the batch import report.</param>
        /// <returns>Batch import report.</returns>
        public BatchImportReport? GetBatchImportReport(long importId)
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointImport, @"id=" + importId);
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return Deserialize<BatchImportReport>(response);
        }

        /// <summary>
        /// Get audience filter by batch import name.
        /// </summary>
        /// <param name="batchImportName">Batch import name to search.</param>
        /// <returns>Result filter details.</returns>
        public AudienceFilter? GetAudienceFilter(string batchImportName)
        {
            var queryStrings = HttpUtility.ParseQueryString(string.Empty);
            queryStrings.Add("name", batchImportName);
            using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointGenericObject, queryStrings.ToString());
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return Deserialize<AudienceFilter[]>(response)?.FirstOrDefault();
        }

        /// <summary>
        /// Get hosted folder items, used for reading folders and uploading assets.
        /// </summary>
        /// <returns>Hosted folder items array.</returns>
        public HostedFolderItem[]? GetHostedFolderItems()
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointHostedFolderItem);
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return Deserialize<HostedFolderItem[]>(response);
        }

        /// <summary>
        /// Read objects of webfiles under specified hosted folder by Marigold API access.
        /// </summary>
        /// <param name="folderId">Id of hosted folder item.</param>
        /// <returns>List of object items.</returns>
        public ObjectItem[]? GetObjectWebFiles(long folderId)
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointGenericObject, $"folderId={folderId}&type=WebFiles");
            // This request goes through ProcessRequestAsync without the token callback, so the
            // bearer token set when the message was created is the only one used.
            using var response = ClientInstance.ProcessRequestAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();
            return Deserialize<ObjectItem[]>(response);
        }

        /// <summary>
        /// Upload media asset to Marigold and get result asset object.
        /// The file name must have a correct file extension recognized by Marigold.
        /// </summary>
        /// <param name="imageBytes">Image content in byte content.</param>
        /// <param name="fileName">File name.</param>
        /// <param name="folderId">Id of destination folder.</param>
        /// <returns>Media asset object.</returns>
        public MediaAsset[]? UploadMediaAsset(byte[] imageBytes, string fileName, long folderId)
        {
            // The stream is built from the array, so it is already positioned at 0.
            using var imageMemoryStream = new MemoryStream(imageBytes);
            if (imageMemoryStream.CanSeek)
            {
                imageMemoryStream.Position = 0;
            }

            var content = new JObject()
            {
                ["cust_id"] = Channel.SelectedDataMap!.CustomerId,
                ["filename"] = fileName,
                ["parent_obj_id"] = folderId,
                ["encoding"] = "base64",
                ["data"] = Convert.ToBase64String(imageMemoryStream.ToArray()),
            };
            using var request = CreateHttpRequestMessage(HttpMethod.Post, EndPointMediaUpload);
            var postContent = new StringContent(content.ToString(), Encoding.UTF8);
            postContent.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeJson);
            request.Content = postContent;
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return Deserialize<MediaAsset[]>(response);
        }

        /// <summary>
        /// Gets the public accessible url of a specified media asset.
        /// </summary>
        /// <param name="mediaId">Id of the uploaded media.</param>
        /// <returns>Public url address.</returns>
        public string GetMediaAssetPublicAccessibleUrl(long mediaId)
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointMediaUpload, $"id={mediaId}");
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            // The reply is a JSON string, so the surrounding quotes are removed and then
            // whitespace is trimmed.
            return new StreamReader(response).ReadToEnd().Trim('"').Trim();
        }

        /// <summary>
        /// Get unsubscribe merge symbols by objectId.
        /// </summary>
        /// <param name="optOutMessageId">Opt out message id for objId parameter.</param>
        /// <returns>Merge symbol object items.</returns>
        public UnsubMergeSymbol? GetUnsubMergeSymbol(string optOutMessageId)
        {
            // optOutMessageId is put into the query as it is, without encoding.
            using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointMergeSymbol, @"objId=" + optOutMessageId);
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return Deserialize<UnsubMergeSymbol>(response);
        }

        /// <summary>
        /// Get sms keyword groups object names.
        /// </summary>
        /// <returns>Object name result array.</returns>
        public SmsKeywordGroupName[]? GetSmsKeywordGroupsNames()
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointGenericObject, @"type=SmsKeywordGroup");
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return Deserialize<SmsKeywordGroupName[]>(response);
        }

        /// <summary>
        /// Get campaign stat object information.
        /// </summary>
        /// <param name="campaignId">Id of campaign from lookup item object name result.</param>
        /// <param name="notFound">A flag to indicate whether is not found.</param>
        /// <returns>Campaign stat object result.</returns>
        public CampaignStat? GetCampaignStat(long campaignId, out bool notFound)
        {
            // notFound is set for any exception, including token and network failures, and not
            // only when the API reports that the campaign is missing.
            notFound = false;
            try
            {
                using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointCampaignStat, $"campId={campaignId}");
                using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);

                // Deserializes the object.
                return Deserialize<CampaignStat>(response);
            }
            catch (Exception)
            {
                // Ignore if API web error.
                notFound = true;
            }
            return null;
        }

        /// <summary>
        /// Get object items by given name.
        /// </summary>
        /// <param name="name">Name to find object.</param>
        public ObjectItem[]? GetObjectItemName(string name)
        {
            // The name is percent-encoded by UrlEncode, so spaces and & inside a name cannot split
            // the query.
            using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointGenericObject, @"name=" + UrlEncode(name));
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return Deserialize<ObjectItem[]>(response);
        }

        /// <summary>
        /// Create content block.
        /// </summary>
        /// <param name="rawContent">Raw content contains contentBlock object.</param>
        /// <return>Content result as string.</return>
        public string? CreateContentBlock(string rawContent)
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Post, EndPointContentBlock);
            var postContent = new StringContent(rawContent, Encoding.UTF8);
            postContent.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeJson);
            request.Content = postContent;
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return new StreamReader(response).ReadToEnd();
        }

        /// <summary>
        /// Create dynamic content block.
        /// </summary>
        /// <param name="rawContent">Raw content contains dynamic block object.</param>
        /// <return>Content result as string.</return>
        public string? CreateDynamicContentBlock(string rawContent)
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Post, EndPointDynamicContentBlock);
            var postContent = new StringContent(rawContent, Encoding.UTF8);
            postContent.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeJson);
            request.Content = postContent;
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return new StreamReader(response).ReadToEnd();
        }

        /// <summary>
        /// Create seed lists.
        /// </summary>
        /// <param name="rawContent">Raw content of seed laist.</param>
        /// <return>Result of api response.</return>
        public CampaignSeed? CreateSeedLists(string rawContent)
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Post, EndPointSeedLists);
            var postContent = new StringContent(rawContent, Encoding.UTF8);
            postContent.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeJson);
            request.Content = postContent;
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return Deserialize<CampaignSeed>(response);
        }

        /// <summary>
        /// Adds recipients to seed list.
        /// Existing recipients in the seed list are cleared if you utilize the HTTP PUT method.
        /// </summary>
        /// <param name="seedListId">Id of existing seed list.</param>
        /// <param name="rawContent">Raw content of seed laist.</param>
        public void AddRecipientsToSeedList(long seedListId, string rawContent)
        {
            // PUT replaces the whole recipient list; the content must hold every recipient that
            // should stay.
            using var request = CreateHttpRequestMessage(HttpMethod.Put, EndPointSeedLists + "/" + seedListId + "/" + "Recipients");
            var postContent = new StringContent(rawContent, Encoding.UTF8);
            postContent.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeJson);
            request.Content = postContent;
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
        }

        /// <summary>
        /// Create sms campaign.
        /// </summary>
        /// <param name="rawContent">Raw content of message in content.</param>
        /// <returns>Result campDetail object.</returns>
        public Campaign? CreateSmsCampaign(string rawContent)
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Post, EndPointSmsCampaign);
            var postContent = new StringContent(rawContent, Encoding.UTF8);
            postContent.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeJson);
            request.Content = postContent;
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);

            // Deserializes the object.
            return Deserialize<Campaign>(response);
        }

        /// <summary>
        /// Create push campaign.
        /// </summary>
        /// <param name="rawContent">Raw content of message in content.</param>
        /// <returns>Result campDetail object.</returns>
        public Campaign? CreatePushCampaign(string rawContent)
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Post, EndPointPushCampaign);
            var postContent = new StringContent(rawContent, Encoding.UTF8);
            postContent.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeJson);
            request.Content = postContent;
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);

            // Deserializes the object.
            return Deserialize<Campaign>(response);
        }

        /// <summary>
        /// Create campaign by given api methods on the description of Marigold API documents.
        /// </summary>
        /// <param name="rawContent">Raw content of message in content.</param>
        /// <returns>Object result after creation.</returns>
        public Campaign? CreateEmailCampaign(string rawContent)
        {
            try
            {
                using var request = CreateHttpRequestMessage(HttpMethod.Post, EndPointCampaign);
                var postContent = new StringContent(rawContent, Encoding.UTF8);
                postContent.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeJson);
                request.Content = postContent;
                using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);

                // Deserializes the object.
                return Deserialize<Campaign>(response);
            }
            catch (RetryableHttpClientPelneRexException ex)
            {
                var converted = ReThrowException(ex);
                if (converted != null)
                {
                    throw converted;
                }
                throw;
            }
        }

        /// <summary>
        /// Update campaign by given api methods on the description of Marigold API documents.
        /// </summary>
        /// <param name="rawContent">Raw content of message in content.</param>
        /// <param name="campaignId">Campaign Id to update.</param>
        /// <returns>Object result after creation.</returns>
        public Campaign? UpdateEmailCampaign(string rawContent, long campaignId)
        {
            try
            {
                using var request = CreateHttpRequestMessage(HttpMethod.Put, EndPointCampaign, $"id={campaignId}");
                var postContent = new StringContent(rawContent, Encoding.UTF8);
                postContent.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeJson);
                request.Content = postContent;
                using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);

                // Deserializes the object.
                return Deserialize<Campaign>(response);
            }
            catch (RetryableHttpClientPelneRexException ex)
            {
                var converted = ReThrowException(ex);
                if (converted != null)
                {
                    throw converted;
                }
                throw;
            }
        }

        /// <summary>
        /// Launch email campaign by given campaign Id.
        /// </summary>
        /// <param name="campaignId">Campaign Id to update.</param>
        /// <param name="action">Action type.</param>
        /// <returns>Object result after creation.</returns>
        [Localizable(false)]
        public Campaign? LaunchEmailCampaign(long campaignId, CampaignActionType action)
        {
            try
            {
                // Any action other than Approve or Proof, including values added later, sends
                // LAUNCH.
                var campAction = action switch
                {
                    CampaignActionType.Approve => "APPROVE",
                    CampaignActionType.Proof => "PROOF",
                    _ => "LAUNCH",
                };

                var content = new JObject()
                {
                    ["CampId"] = campaignId.ToString(),
                    ["CampAction"] = campAction,
                };
                using var request = CreateHttpRequestMessage(HttpMethod.Put, EndPointCampaign, $"id={campaignId}");
                var postContent = new StringContent(content.ToString(), Encoding.UTF8);
                postContent.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeJson);
                request.Content = postContent;
                using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);

                // Deserializes the object.
                return Deserialize<Campaign>(response);
            }
            catch (RetryableHttpClientPelneRexException ex)
            {
                var converted = ReThrowException(ex);
                if (converted != null)
                {
                    throw converted;
                }
                throw;
            }
        }

        /// <summary>
        /// Launch SMS campaign by given campaign Id.
        /// </summary>
        /// <param name="campaignId">Campaign Id to update.</param>
        /// <param name="action">Action type.</param>
        /// <returns>Object result after creation.</returns>
        [Localizable(false)]
        public Campaign? LaunchSmsCampaign(long campaignId, CampaignActionType action)
        {
            var campAction = action switch
            {
                CampaignActionType.Approve => "APPROVE",
                CampaignActionType.Proof => "PROOF",
                _ => "LAUNCH",
            };

            var content = new JObject()
            {
                ["CampId"] = campaignId.ToString(),
                ["CampAction"] = campAction,
            };
            using var request = CreateHttpRequestMessage(HttpMethod.Put, EndPointSmsCampaign, $"id={campaignId}");
            var postContent = new StringContent(content.ToString(), Encoding.UTF8);
            postContent.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeJson);
            request.Content = postContent;
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);

            // Deserializes the object.
            return Deserialize<Campaign>(response);
        }

        /// <summary>
        /// Launch push notification campaign by given campaign Id.
        /// </summary>
        /// <param name="campaignId">Campaign Id to update.</param>
        /// <param name="action">Action type.</param>
        /// <returns>Object result after creation.</returns>
        [Localizable(false)]
        public Campaign? LaunchPushNotificationCampaign(long campaignId, CampaignActionType action)
        {
            var campAction = action switch
            {
                CampaignActionType.Approve => "APPROVE",
                CampaignActionType.Proof => "PROOF",
                _ => "LAUNCH",
            };

            JObject content;
            using (var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointPushCampaign, $"id={campaignId}"))
            using (var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this))
            {
                // The push campaign is read in full first so that the PUT sends back every field
                // with only CampAction changed.
                content = JObject.Parse(new StreamReader(response).ReadToEnd());
            }
            content["CampAction"] = campAction;
            using (var request = CreateHttpRequestMessage(HttpMethod.Put, EndPointPushCampaign, $"id={campaignId}"))
            {
                var postContent = new StringContent(content.ToString(), Encoding.UTF8);
                postContent.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeJson);
                request.Content = postContent;
                using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);

                // Deserializes the object.
                return Deserialize<Campaign>(response);
            }
        }

        /// <summary>
        /// Run campaign trigger by given campaignStatId (campStatId in API documents).
        /// </summary>
        /// <param name="campaignStatId">Campaign stat Id to run. This value is used as campaign endpoint path.</param>
        /// <param name="rawContent">Raw JSON body sent to the campaign trigger endpoint.</param>
        /// <param name="retryManager">Retry manager that sends the trigger request; a default one is used when null.</param>
        /// <param name="cancellationToken">Cancellation token passed to the retry manager.</param>
        [Localizable(false)]
        public void RunCampaignTrigger(
            long campaignStatId,
            string rawContent,
            MarigoldCampaignTriggerRetryManager? retryManager = null,
            CancellationToken cancellationToken = default)
        {
            // Retries happen inside the manager, which hands back the final exception instead of
            // throwing it; null means the trigger succeeded.
            var retryHandler = retryManager ?? new MarigoldCampaignTriggerRetryManager();
            var exception = retryHandler.Send(this, campaignStatId, rawContent, cancellationToken);
            if (exception == null)
            {
                return;
            }

            // A retryable HTTP failure is turned into a Marigold exception that carries the server
            // message. Any other exception is thrown as it is.
            if (exception is RetryableHttpClientPelneRexException retryableException)
            {
                var converted = ReThrowException(retryableException);
                if (converted != null)
                {
                    throw converted;
                }
                throw retryableException;
            }

            throw exception;
        }

        /// <summary>
        /// Sends one campaign trigger request.
        /// </summary>
        /// <param name="campaignStatId">Campaign stat Id used in the trigger endpoint path.</param>
        /// <param name="rawContent">JSON body to send.</param>
        [Localizable(false)]
        internal void PostCampaignTrigger(long campaignStatId, string rawContent)
        {
            // The id goes into the path, for example campaignStatId 42 gives
            // services2/api/campaign/42/trigger.
            var endpoint = EndPointCampaignTrigger + $"/{campaignStatId}/trigger";
            using var request = CreateHttpRequestMessage(HttpMethod.Post, endpoint);
            var content = new StringContent(rawContent, Encoding.UTF8);
            content.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeJson);
            request.Content = content;
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
        }

        /// <summary>
        /// Create filter for audience list.
        /// </summary>
        /// <param name="rawContent">Raw content contains filter object.</param>
        /// <return>Content result as string.</return>
        public string? CreateFilter(string rawContent)
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Post, EndPointFilter);
            var postContent = new StringContent(rawContent, Encoding.UTF8);
            postContent.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeJson);
            request.Content = postContent;
            using var response = ClientInstance.ProcessRequest(request, AcquireAccessTokenFunc, this);
            return new StreamReader(response).ReadToEnd();
        }
    }
}
