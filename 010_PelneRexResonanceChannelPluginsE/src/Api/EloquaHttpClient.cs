/*
 * Wraps the remote service's REST and bulk APIs in a synchronous client. Each public method builds
 * one HTTP request, sends it through the inherited ProcessRequestAsync, blocks on the result, and
 * turns the JSON reply into a data contract, an id string or null. Every request built through the
 * instance CreateHttpRequestMessage chain first calls RequestAccessToken. That method asks the
 * APIAccessTokenPool for a bearer token and passes GenerateAccessToken as the callback for getting
 * one. The pool's operations database comes from the client id given at creation, or from the
 * thread's client id, and construction throws if neither resolves. Ids returned by one call feed
 * the next: a list id goes into segments and into import and export definitions, a definition id
 * into uploads, and a sync id into the paged readers.
 */
using System.Collections.Specialized;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Export;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Security;
using System.ComponentModel;
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json.Nodes;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api
{
    /// <summary>
    /// Adds endpoint paths, a set of transient status codes, token handling and one method per
    /// remote operation to RetryableHttpClient. Instances come only from the two Create factories,
    /// because the constructor is private.
    /// </summary>
    public class EloquaHttpClient : RetryableHttpClient
    {
        /// <summary>
        /// Media type given to StringContent for JSON bodies, and the default mediaType of every
        /// CreateHttpRequestMessage overload that takes one.
        /// </summary>
        public const string ApplicationJsonMediaType = "application/json";
        /// <summary>
        /// Content type put on the file part in UploadImageContent, whatever extension the file
        /// name has.
        /// </summary>
        public const string ImagePngMediaType = "image/png";

        /// <summary>
        /// The token and account-id paths are joined to LoginUrl, and every other path below is
        /// joined to ServiceUrl. In both cases the path replaces any path the configured URL had.
        /// </summary>
        public const string AccessTokenEndPoint = "/auth/oauth2/token";
        public const string AccountIdEndPoint = "/id";
        /// <summary>
        /// REST 1.0 asset and data paths. The paged calls against them use page and count query
        /// values.
        /// </summary>
        public const string ContentImageEndPoint ="/api/rest/1.0/assets/image/content";
        public const string ContentImagesEndPoint = "/api/rest/1.0/assets/images";
        public const string EmailGroupsEndPoint = "/api/rest/1.0/assets/email/groups";

        public const string ContactFieldEndPoint = "/api/rest/1.0/assets/contact/field";
        public const string ContactListEndPoint = "/api/rest/1.0/assets/contact/list";
        public const string ContactListsEndPoint = "/api/rest/1.0/assets/contact/lists";
        public const string ContactsEndPoint = "/api/rest/1.0/data/contacts";
        public const string ContactEndPoint = "/api/rest/1.0/data/contact";
        public const string EmailFoldersEndPoint = "/api/rest/1.0/assets/email/folders";
        public const string CampaignFoldersEndPoint = "/api/rest/1.0/assets/campaign/folders";
        public const string DynamicContentFoldersEndPoint = "/api/rest/1.0/assets/dynamiccontent/folders";

        /// <summary>
        /// REST 2.0 paths. Paths with {0} are filled with string.Format, and the others get an id
        /// after a slash: EmailEndPoint with id 17 becomes /api/rest/2.0/assets/email/17.
        /// </summary>
        public const string ContactSegmentEndPoint = "/api/rest/2.0/assets/contact/segment";
        public const string EmailEndPoint = "/api/rest/2.0/assets/email";
        public const string EmailsEndPoint = "/api/rest/2.0/assets/emails";
        public const string EmailDeploymentEndPoint = "/api/rest/2.0/assets/email/deployment";
        public const string FieldMergesEndPoint = "/api/rest/2.0/assets/fieldMerges";
        public const string FieldMergeEndPoint = "/api/rest/2.0/assets/fieldMerge"; 
        public const string CampaignEndPoint = "/api/rest/2.0/assets/campaign";
        public const string CampaignActivateEndPoint = "/api/rest/2.0/assets/campaign/active";
        public const string GetContactListEndPoint = "/api/rest/2.0/assets/contact/list/{0}"; 
        public const string CustomObjectsEndPoint = "/api/rest/2.0/assets/customObjects";
        public const string CustomObjectEndPoint = "/api/rest/2.0/assets/customObject";
        public const string CustomObjectDataInstancesEndPoint = "/api/rest/2.0/data/customObject/{0}/instances";
        public const string CustomObjectDataInstanceEndPoint = "/api/rest/2.0/data/customObject/{0}/instance";

        public const string DynamicContentsEndPoint = "/api/rest/2.0/assets/dynamicContents";
        public const string DynamicContentEndPoint = "/api/rest/2.0/assets/dynamicContent";

        /// <summary>
        /// Bulk 2.0 paths, paged with limit and offset rather than page and count. Where both
        /// placeholders appear, {0} is the custom object id and {1} the import id:
        /// ImportCustomObjectDataEndPoint with 5 and 9 gives
        /// /api/bulk/2.0/customObjects/5/imports/9/data.
        /// </summary>
        public const string CustomObjectFieldsEndPoint = "/api/bulk/2.0/customObjects/{0}/fields";
        public const string CustomObjectImportDefinitionEndPoint = "/api/bulk/2.0/customObjects/{0}/imports/{1}";
        public const string ImportCustomObjectDataEndPoint = "/api/bulk/2.0/customObjects/{0}/imports/{1}/data";
        public const string CustomImportDefinitionEndPoint = "/api/bulk/2.0/customObjects/{0}/imports";
        public const string ContactDataFieldsEndPoint = "/api/bulk/2.0/contacts/fields";
        public const string ContactDataFieldEndPoint = "/api/bulk/2.0/contact/field/{0}";
        public const string ImportDefinitionEndPoint = "/api/bulk/2.0/contacts/imports";
        public const string GetImportDefinitionEndPoint = "/api/bulk/2.0/contacts/imports/{0}";
        public const string ImportDataEndPoint = "/api/bulk/2.0/contacts/imports/{0}/data";
        /// <summary>
        /// Sync jobs are created and read at DataSyncEndPoint. Their rows are read from
        /// DataSynchItemsEndPoint, which GetContacts and GetEmailActivities share.
        /// </summary>
        public const string DataSyncEndPoint = "/api/bulk/2.0/syncs";
        public const string DataSynchItemsEndPoint = "/api/bulk/2.0/syncs/{0}/data";

        /// <summary>
        /// Export definitions are posted here: CreateExportContactDefinition uses the contacts path
        /// and CreateEmailActivitiesExportDefinition the activities path.
        /// </summary>
        public const string ExportContactsEndPoint = "/api/bulk/2.0/contacts/exports";
        public const string ExportActivitiesEndPoint = "/api/bulk/2.0/activities/exports";
    
        /// <summary>
        /// Overrides the base class's list of response codes counted as transient with seven codes:
        /// 504, 502, 417, 408, 503, 500 and 429. 401 is not among them, and RequestAccessToken
        /// handles 401 on its own.
        /// </summary>
        protected override IReadOnlyList<HttpStatusCode> HttpResponseTransientErrorCodes => new List<HttpStatusCode>{
            HttpStatusCode.GatewayTimeout,
            HttpStatusCode.BadGateway,
            HttpStatusCode.ExpectationFailed,
            HttpStatusCode.RequestTimeout,
            HttpStatusCode.ServiceUnavailable,
            HttpStatusCode.InternalServerError,
            HttpStatusCode.TooManyRequests
        };

        /// <summary>
        /// Base64 of "ClientId:decrypted secret" in UTF-8, which is the form of an HTTP Basic
        /// credential. It is sent as the Basic header when tokens are requested. It is also the key
        /// under which the pool and the APIAccessTokens table hold this channel's token.
        /// </summary>
        private readonly string _accessTokenKey;
        /// <summary>
        /// Channel settings read on each call: ServiceUrl for API requests, LoginUrl and
        /// RedirectUrl for the token and account calls, and RefreshToken for the default grant.
        /// </summary>
        private readonly IEloquaChannel _channel;

        /// <summary>
        /// The key and channel are set before the pool is built. GetConnectionStrings runs before
        /// the pool exists, so a missing client id throws here and no client is returned. The
        /// factories never pass defaultRequestTimeout, so the base constructor gets null from them.
        /// </summary>
        private EloquaHttpClient(
            ChannelEloqua channel,
            Guid? clientId = null,
            TimeSpan? defaultRequestTimeout = null)
            : base(channel, defaultRequestTimeout)
        {
            // Example: ClientId "abc" and secret "xyz" give "abc:xyz", whose UTF-8 bytes are
            // Base64-encoded on the next line.
            var token = $"{channel.ClientId}:{channel.ClientSecret.GetDecryptedPassword()}";
            _accessTokenKey = Convert.ToBase64String(Encoding.UTF8.GetBytes(token));
            _channel = channel;
            this.ClientID = clientId;
            // With a null clientId this falls back to ClientDetails.ThreadClientID, so
            // Create(channel) works only on a thread whose client id is set.
            var connection = GetConnectionStrings(clientId);
            // Each instance gets its own pool object, backed by the client's operations database.
            this.AccessTokenPoolInstance = new APIAccessTokenPool(connection.OperationDatabase);
        }

        /// <summary>
        /// ClientID stays null here. Later lookups in RequestAccessToken therefore read
        /// ThreadClientID again, on whichever thread makes the call.
        /// </summary>
        public static EloquaHttpClient Create(ChannelEloqua channel)
        {
            return new EloquaHttpClient(channel);
        }

        /// <summary>
        /// Stores clientId in ClientID, so later database lookups no longer depend on the calling
        /// thread.
        /// </summary>
        public static EloquaHttpClient Create(ChannelEloqua channel, Guid clientId)
        {
            return new EloquaHttpClient(channel, clientId);
        }

        /// <summary>
        /// Null when the client was built by Create(channel). GetConnectionStrings then falls back
        /// to the thread's client id each time it runs.
        /// </summary>
        internal Guid? ClientID { get; private set; }

        /// <summary>
        /// Replaces ClientID and checks that it, or the thread's id, resolves to connection
        /// strings, throwing if not. The constructor has already set the pool, so ??= keeps it. The
        /// new id affects later lookups, such as the token-row deletion in RequestAccessToken, but
        /// not the pool's database.
        /// </summary>
        internal void SetClientId(Guid? clientId)
        {
            this.ClientID = clientId;
            var connection = GetConnectionStrings(ClientID);
            this.AccessTokenPoolInstance ??= new APIAccessTokenPool(connection.OperationDatabase);
        }

        /// <summary>
        /// Token cache for this instance. RequestAccessToken is its only user in this class.
        /// </summary>
        internal APIAccessTokenPool AccessTokenPoolInstance { get; private set; }

        /// <summary>
        /// GET with no query and no body, used by the single-resource reads.
        /// </summary>
        private HttpRequestMessage CreateHttpRequestMessage(string endpoint, string mediaType = ApplicationJsonMediaType)
        {
            return CreateHttpRequestMessage(endpoint, queryStrings: null, mediaType);
        }

        /// <summary>
        /// GET with query values. The body is always null on this path.
        /// </summary>
        private HttpRequestMessage CreateHttpRequestMessage(string endpoint, NameValueCollection queryStrings, string mediaType = ApplicationJsonMediaType)
        {
            return CreateHttpRequestMessage(endpoint, HttpMethod.Get, content: null, queryStrings, mediaType);
        }

        /// <summary>
        /// Request with a body and no query, used by the PUT and POST methods and by
        /// ActivateCampaign.
        /// </summary>
        private HttpRequestMessage CreateHttpRequestMessage(string endpoint, HttpMethod method, string content, string mediaType = ApplicationJsonMediaType)
        {
            return CreateHttpRequestMessage(endpoint, method, content, queryStrings: null, mediaType);
        }

        /// <summary>
        /// Central builder for JSON requests. It wraps non-empty content in UTF-8 StringContent,
        /// asks for a bearer token, and hands both to the static builder. Null or empty content
        /// leaves the request with no body. Because the token is fetched here, every request built
        /// through these overloads calls RequestAccessToken first, and a token failure throws
        /// before anything is sent.
        /// </summary>
        private HttpRequestMessage CreateHttpRequestMessage(string endpoint, HttpMethod method, string content, NameValueCollection queryStrings, string mediaType = ApplicationJsonMediaType)
        {
            StringContent stringContent = null;
            if (!string.IsNullOrEmpty(content))
            {
                stringContent = new StringContent(content, Encoding.UTF8, mediaType);
            }
            var accessToken = RequestAccessToken();
            return CreateHttpRequestMessage(_channel, accessToken, endpoint, method, stringContent, queryStrings);
        }

        /// <summary>
        /// Joins endpoint to ServiceUrl as the path. It adds a query only for GET with at least one
        /// value, and attaches content only for POST or PUT, so content passed with any other
        /// method is dropped. Any exception, such as one from a malformed ServiceUrl, is logged and
        /// rethrown unchanged.
        /// </summary>
        private static HttpRequestMessage CreateHttpRequestMessage(IEloquaChannel channel, string accessToken, string endpoint, HttpMethod method, HttpContent content, NameValueCollection queryStrings)
        {
            try
            {
                var uriBuilder = new UriBuilder(new Uri(channel.ServiceUrl))
                {
                    Path = endpoint
                };
                // Queries on POST are not added here, which is why ActivateCampaign sets its query
                // on the finished request.
                if (method == HttpMethod.Get && queryStrings?.Count > 0)
                {
                    uriBuilder.Query = GetQueryStringParameters(queryStrings);
                }
                var httpMessage = new HttpRequestMessage(method, uriBuilder.Uri)
                {
                    Headers = { Authorization = new AuthenticationHeaderValue("Bearer", accessToken) }
                };
                if (method == HttpMethod.Post || method == HttpMethod.Put)
                {
                    if (content != null)
                    {
                        httpMessage.Content = content;
                    }
                }
                return httpMessage;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds key=value pairs joined by '&amp;' in the collection's key order: limit 50 and
        /// offset 100 give limit=50&amp;offset=100. Keys and values are written as given. A key
        /// added twice appears once, with the values comma-joined by the collection's indexer. Null
        /// or empty input gives an empty string.
        /// </summary>
        private static string GetQueryStringParameters(NameValueCollection queryStrings)
        {
            if (queryStrings == null || queryStrings.Count == 0)
            {
                return string.Empty;
            }

            var queryStringBuilder = new StringBuilder(128);
            foreach (var key in queryStrings.AllKeys)
            {
                if (queryStringBuilder.Length > 0)
                {
                    queryStringBuilder.Append('&');
                }

                queryStringBuilder.Append($"{key}={queryStrings[key]}");
            }
            return queryStringBuilder.ToString();
        }

        /// <summary>
        /// Login uses LoginUrl, not ServiceUrl, and reads the account behind the current access
        /// token. A non-JSON body that contains "Not authenticated." is turned into an
        /// EloquaPelneRexException. Any other body is deserialized as a UserAccount.
        /// </summary>
        public UserAccount Login()
        {
            // The token is fetched first, so a token failure throws before the account request is
            // made.
            var accessToken = RequestAccessToken();
            var uriBuilder = new UriBuilder(new Uri(_channel.LoginUrl))
            {
                Path = AccountIdEndPoint
            };
            var httpMessage = new HttpRequestMessage(HttpMethod.Get, uriBuilder.Uri)
            {
                Headers = { Authorization = new AuthenticationHeaderValue("Bearer", accessToken) }
            };
            // The response is copied into memory because it is read twice: once as text to spot
            // the error reply, and again for deserialization. Position is reset to 0 before each
            // read.
            using (httpMessage)
            using (var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult())
            using (var bufferedStream = new MemoryStream())
            {
                stream.CopyTo(bufferedStream);
                bufferedStream.Position = 0;
                var message = new StreamReader(bufferedStream).ReadToEnd();
                // Only a body that does not start with '{' and mentions "Not authenticated."
                // counts as a failed login. Any other non-JSON body goes on to deserialization.
                if(!message.StartsWith("{")
                    && message.Contains("Not authenticated."))
                {
                    // Trim strips quote marks at both ends, so a JSON string body appears as bare
                    // text in the message.
                    throw new EloquaPelneRexException($"Login failed. {message.Trim('"')}");
                }
                bufferedStream.Position = 0;
                return EloquaHelper.Deserialize<UserAccount>(bufferedStream);
            }
        }

        /// <summary>
        /// Callback handed to AccessTokenPoolInstance.Get, accepting only AccessTokenArgs and
        /// throwing for anything else. It posts to LoginUrl plus AccessTokenEndPoint with the Basic
        /// credential and returns the new tokens under the same TokenKey. It builds its own request
        /// instead of using the instance builders, because those call RequestAccessToken
        /// themselves. The request goes out through the ClientService in args.
        /// </summary>
        [Localizable(false)]
        private static AccessTokenInfo GenerateAccessToken(ITokenArgs args)
        {
            if (args is not AccessTokenArgs accessTokenArgs)
            {
                throw new EloquaPelneRexException("Invalid access token parameters");
            }
            var uriBuilder = new UriBuilder(new Uri(accessTokenArgs.ClientService._channel.LoginUrl))
            {
                Path = AccessTokenEndPoint
            };
            var httpMessage = new HttpRequestMessage(HttpMethod.Post, uriBuilder.Uri)
            {
                Headers = { Authorization = new AuthenticationHeaderValue("Basic", args.TokenKey) }
            };
            using (httpMessage)
            {
                // redirect_uri is sent for both grant types.
                var json = new JObject
                {
                    ["redirect_uri"] = accessTokenArgs.ClientService._channel.RedirectUrl
                };

                // An authorization-code grant sends the value as code. Any other grant type is
                // sent as a refresh grant with scope full and the value in refresh_token.
                if (accessTokenArgs.GrantType == AccessTokenGrantType.AuthorizationCode)
                {
                    json["grant_type"] = "authorization_code";
                    json["code"] = accessTokenArgs.Code;
                }
                else
                {
                    json["grant_type"] = "refresh_token";
                    json["scope"] = "full";
                    json["refresh_token"] = accessTokenArgs.Code;
                }

                var body = json.ToString();
                httpMessage.Content = new StringContent(body, Encoding.UTF8, ApplicationJsonMediaType);
                // Blocks on the async call. The response stream is disposed when the method
                // returns.
                using var stream = accessTokenArgs.ClientService.ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
                var result = EloquaHelper.Deserialize<AccessTokenResult>(stream);
                // TokenKey is copied from args, so the returned info carries the key it was
                // requested under.
                return new AccessTokenInfo
                {
                    TokenKey = accessTokenArgs.TokenKey,
                    RefreshToken = result.RefreshToken,
                    AccessToken = result.AccessToken,
                };
            }
        }

        /// <summary>
        /// An explicit id wins; otherwise the thread's id is used. If the result is null or
        /// Guid.Empty the method throws, so a client with no id, on a thread with none, cannot
        /// reach its database.
        /// </summary>
        private static ConnectionStrings GetConnectionStrings(Guid? clientId)
        {
            clientId ??= ClientDetails.ThreadClientID;
            if (clientId == null || clientId == Guid.Empty)
            {
                throw new EloquaPelneRexException("Client id not found");
            }
            return ClientAccessHelper.GetConnectionStrings(clientId.Value);
        }

        /// <summary>
        /// Default path for every API call: a refresh grant using the channel's stored
        /// RefreshToken.
        /// </summary>
        private string RequestAccessToken()
        {
            return RequestAccessToken(_channel.RefreshToken, AccessTokenGrantType.RefreshToken);
        }

        /// <summary>
        /// Discards the refresh token from the full overload. Its grant type defaults to
        /// AuthorizationCode, not RefreshToken.
        /// </summary>
        private string RequestAccessToken(string code, AccessTokenGrantType grantType = AccessTokenGrantType.AuthorizationCode)
        {
            return RequestAccessToken(code, out _, grantType);
        }

        /// <summary>
        /// Public entry for token requests. Only a RetryableHttpClientPelneRexException with status
        /// 401 on a refresh grant is retried; authorization-code grants and every other failure are
        /// rethrown at once. Retries call this method again with no delay and the same code.
        /// Attempt runs 0, 1, 2, 3, 4, so there are at most five calls before the last 401 is
        /// rethrown.
        /// </summary>
        public string RequestAccessToken(string code, out string refreshToken, AccessTokenGrantType grantType = AccessTokenGrantType.AuthorizationCode, int attempt = 0)
        {
            var newCode = string.Empty;
            try
            {
                refreshToken = null;
                // An empty key leaves no credential to send, so this fails before any database or
                // network call.
                if (string.IsNullOrEmpty(_accessTokenKey))
                {
                    throw new PelneRexException("Access token key not found");
                }

                // A new authorization code replaces whatever token this key had. The stored
                // APIAccessTokens row for the key is deleted and saved before the pool is asked
                // for a token with the new code.
                if (grantType == AccessTokenGrantType.AuthorizationCode)
                {
                    // Opened writable because a row may be deleted. The database comes from
                    // ClientID or, when that is null, from the current thread's client id.
                    using var opDb = ContextHelper.GetClientOpsContext(GetConnectionStrings(ClientID).OperationDatabase, readOnly: false);
                    var token = opDb.APIAccessTokens.FirstOrDefault(x => x.TokenKey == _accessTokenKey);
                    if (token != null)
                    {
                        opDb.APIAccessTokens.Remove(token);
                        opDb.SaveChanges();
                    }
                }
                // ClientService lets the static GenerateAccessToken send its request through this
                // instance.
                var args = new AccessTokenArgs
                {
                    TokenKey = _accessTokenKey,
                    Code = code,
                    GrantType = grantType,
                    ClientService = this
                };
                // The pool is keyed by _accessTokenKey, so instances built from channels with the
                // same client id and secret use the same key.
                var result = AccessTokenPoolInstance.Get(_accessTokenKey, GenerateAccessToken, args);
                refreshToken = result.RefreshToken;
                return result.AccessToken;
            }
            catch (RetryableHttpClientPelneRexException rex)
            {
                // Every RetryableHttpClientPelneRexException is logged, including those that are
                // then rethrown.
                LoggerHelper.HandleException(rex, "Business Error");
                // Rethrows when attempt is above 3, when the status is not 401, or when the grant
                // is an authorization code. Other exception types never reach this block and
                // propagate directly.
                if (attempt > 3 || rex.StatusCode != HttpStatusCode.Unauthorized || grantType == AccessTokenGrantType.AuthorizationCode)
                {
                    throw;
                }
                attempt++;
                if (!string.IsNullOrWhiteSpace(newCode))
                {
                    code = newCode;
                }
                // Each retry is a fresh recursive call with the incremented attempt, and its out
                // refreshToken becomes this call's value.
                return RequestAccessToken(code, out refreshToken, grantType, attempt);
            }
        }
        /// <summary>
        /// Posts the contact JSON and returns the new record's id. Both a missing id key and a null
        /// id value yield null.
        /// </summary>
        public string CreateContact(Contact contact)
        {
            var json = contact.GetContactJson();
            using var httpMessage = CreateHttpRequestMessage(ContactEndPoint, HttpMethod.Post, json, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = JObject.Load(new JsonTextReader(new StreamReader(stream)));
            return result.ContainsKey("id") ? result["id"]?.Value<string>() : null;
        }

        /// <summary>
        /// Reads one page of a sync's rows and keeps the ID column of each, skipping rows that lack
        /// it or have it blank. hasMoreResults stays false unless the reply says otherwise, so a
        /// missing hasMore ends the caller's paging. The ID key matches the field name that
        /// CreateExportContactDefinition asks for. Example: synchId 12, limit 1000 and offset 0
        /// request /api/bulk/2.0/syncs/12/data?limit=1000&amp;offset=0.
        /// </summary>
        [Localizable(false)]
        public IEnumerable<string> GetContacts(string synchId, int limit, int offset, out bool hasMoreResults)
        {
            hasMoreResults = false;
            var results = new List<string>();
            var queryStrings = new NameValueCollection {
                { "limit", limit.ToString() },
                { "offset", offset.ToString() }
            };
            var endPoint = string.Format(DataSynchItemsEndPoint, synchId);
            using var httpMessage = CreateHttpRequestMessage(endPoint, queryStrings, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = JObject.Load(new JsonTextReader(new StreamReader(stream)));
            if (result.ContainsKey("hasMore"))
            {
                hasMoreResults = result["hasMore"]?.Value<bool>() ?? false;
            }
            if (result.ContainsKey("items") && result["items"] is JArray contacts)
            {
                if (contacts != null && contacts.Any())
                {
                    foreach (var contactObj in contacts)
                    {
                        if (contactObj is JObject json && json.ContainsKey("ID"))
                        {
                           // Value<string> also turns a numeric ID into its text form.
                           var contactId = json["ID"]?.Value<string>() ?? string.Empty;
                           if (!string.IsNullOrWhiteSpace(contactId))
                           {
                               results.Add(contactId);
                           }
                        }
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Searches contacts with search=field=value and returns the first match's id. A zero or
        /// missing total returns null before elements are read, and with several matches only the
        /// first is used. The value is sent without quotes, unlike the name searches further down.
        /// </summary>
        [Localizable(false)]
        public string GetContact(string fieldName, string fieldValue)
        {
            var queryStrings = new NameValueCollection {
                { "search", fieldName + "=" + fieldValue }
            };
            using var httpMessage = CreateHttpRequestMessage(ContactsEndPoint, queryStrings, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = JObject.Load(new JsonTextReader(new StreamReader(stream)));
            var total = 0;
            if (result.ContainsKey("total"))
            {
                total = result["total"]?.Value<int>() ?? 0;
            }
            if (total == 0)
            {
                return null;
            }
            if (result.ContainsKey("elements") && result["elements"] is JArray contacts)
            {
                if (contacts != null && contacts.Any() && contacts.FirstOrDefault() is JObject json
                    && json.ContainsKey("id"))
                {
                    return json["id"]?.Value<string>();
                }
            }
            return null;
        }

        /// <summary>
        /// Posts the rows to the data endpoint of an existing contact import. importId takes the
        /// form that CreateContactImportDefinition returns.
        /// </summary>
        public DataImportResult UploadData(Contacts contacts, string importId)
        {
            var endPoint = string.Format(ImportDataEndPoint, importId);
            var content = contacts.ToJson();
            using var httpMessage = CreateHttpRequestMessage(endPoint, HttpMethod.Post, content, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<DataImportResult>(stream);
        }

        /// <summary>
        /// PUTs to contact/{id}, with the id also passed into the JSON. The reply body is not read.
        /// </summary>
        public void UpdateContact(Contact contact, string id)
        {
            var endPoint = ContactEndPoint + '/' + id;
            var json = contact.GetContactJson(id);
            using var httpMessage = CreateHttpRequestMessage(endPoint, HttpMethod.Put, json, ApplicationJsonMediaType);
            ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Rejects an unsupported data type before any request. Every created field gets the fixed
        /// description, updateType always and displayType text; only name and dataType vary.
        /// </summary>
        public NewContactField CreateContactField(string name, string dataType)
        {
            ContactFieldDataType.ThrowIfDataTypeNotSupported(dataType);
            var json = new JObject
            {
                ["name"] = name,
                ["description"] = "Pelnerex-generated contact field",
                ["updateType"] = "always",
                ["dataType"] = dataType,
                ["displayType"] = "text"
            }.ToString();
            using var httpMessage = CreateHttpRequestMessage(ContactFieldEndPoint, HttpMethod.Post, json, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<NewContactField>(stream);
        }

        /// <summary>
        /// Returns one page of contact fields with the read-only ones removed. Filtering happens
        /// after paging, so a page may hold fewer than limit fields, even none, while
        /// hasMoreResults is still true. Page by hasMoreResults, not by count.
        /// </summary>
        [Localizable(false)]
        public IEnumerable<ContactField> GetContactFields(int limit, int offset, out bool hasMoreResults)
        {
            hasMoreResults = false;
            var contactFields = new List<ContactField>();
            var queryStrings = new NameValueCollection {
                { "limit", limit.ToString() },
                { "offset", offset.ToString() }
            };
            using var httpMessage = CreateHttpRequestMessage(ContactDataFieldsEndPoint, queryStrings, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = EloquaHelper.Deserialize<ContactFieldResult>(stream);
            hasMoreResults = result.HasMoreRecords;
            contactFields.AddRange(result.ContactDataFields.Where(c => !c.IsReadOnly));
            return contactFields;
        }

        /// <summary>
        /// Reads one contact field by id through the bulk path.
        /// </summary>
        [Localizable(false)]
        public ContactField GetContactField(string id)
        {
            var endPoint = string.Format(ContactDataFieldEndPoint, id);
            using var httpMessage = CreateHttpRequestMessage(endPoint, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<ContactField>(stream);
        }

        /// <summary>
        /// Get-or-create by the name "NORTALIA-ContactList-{channelExecutionId}". A later call with the
        /// same execution id returns the list found by name instead of creating another. The lookup
        /// and the creation are separate requests.
        /// </summary>
        [Localizable(false)]
        public ContactList CreateContactList(int channelExecutionId)
        {
            // Example: execution id 305 gives the name NORTALIA-ContactList-305, which is looked
            // up with GetContactListByName.
            var contactListName = $"NORTALIA-ContactList-{channelExecutionId}";
            var contactList = GetContactListByName(contactListName);
            if(contactList != null)
            {
                return contactList;
            }
            contactList = CreateContactList(contactListName);
            return contactList;
        }

        /// <summary>
        /// Always creates a new list. The int overload is the one that looks for an existing list
        /// first.
        /// </summary>
        [Localizable(false)]
        public ContactList CreateContactList(string name)
        {
            var json = new JObject
            {
                ["name"] = name,
                ["description"] = "Pelnerex-generated contact list",
            }.ToString();
            using var httpMessage = CreateHttpRequestMessage(ContactListEndPoint, HttpMethod.Post, json, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<ContactList>(stream);
        }

        /// <summary>
        /// Searches with name='value' and returns the first list, or null when ContactLists is null
        /// or empty.
        /// </summary>
        [Localizable(false)]
        public ContactList GetContactListByName(string name)
        {
            var queryStrings = new NameValueCollection {
                { "search", "name='" + name + "'" }
            };
            using var httpMessage = CreateHttpRequestMessage(ContactListsEndPoint, queryStrings, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var contactList = EloquaHelper.Deserialize<ContactListResult>(stream);
            return contactList.ContactLists?.FirstOrDefault();
        }

        /// <summary>
        /// Reads one list through the REST 2.0 path, with the id placed by string.Format.
        /// </summary>
        [Localizable(false)]
        public ContactList GetContactList(string id)
        {
            var endPoint = string.Format(GetContactListEndPoint, id);
            using var httpMessage = CreateHttpRequestMessage(endPoint, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<ContactList>(stream);
        }

        /// <summary>
        /// Creates a segment with one element that includes the given list, referenced by its Id
        /// and Name as given. The name comes from channelExecutionId, but there is no lookup first
        /// as in CreateContactList, so a second call with the same id posts another segment.
        /// </summary>
        [Localizable(false)]
        public ContactSegment CreateContactSegment(ContactList contactList, int channelExecutionId)
        {
            var json = new JObject
            {
                ["name"] = $"NORTALIA-ContactSegment-{channelExecutionId}",
                ["elements"] = new JArray
                {
                    new JObject
                    {
                        // isIncluded is sent as the string "true", not as a JSON boolean.
                        ["type"] = "ContactListSegmentElement",
                        ["isIncluded"] = "true",
                        ["list"] = new JObject
                        {
                            ["type"] = "ContactList",
                            ["id"] = contactList.Id,
                            ["name"] = contactList.Name,
                        }
                    }
                }
            }.ToString();
            using var httpMessage = CreateHttpRequestMessage(ContactSegmentEndPoint, HttpMethod.Post, json, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<ContactSegment>(stream);
        }

        /// <summary>
        /// Reads one segment by id appended after a slash.
        /// </summary>
        public ContactSegment GetContactSegment(string id)
        {
            var endPoint = $"{ContactSegmentEndPoint}/{id}";
            using var httpMessage = CreateHttpRequestMessage(endPoint, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<ContactSegment>(stream);
        }

        /// <summary>
        /// The four public definition builders differ only in how FieldMappingManager builds the
        /// JSON. All of them post through the private CreateContactImportDefinition to the contacts
        /// import endpoint.
        /// </summary>
        public string CreateContactImportDefinition(DataFieldMapping.FieldMappingManager fieldMappingManager, int channelExecutionId, string contactListId)
        {
            var json = fieldMappingManager.GetContactImportDefinitionJson(channelExecutionId, contactListId);
            return CreateContactImportDefinition(json);
        }

        public string CreateContactImportDefinition(DataFieldMapping.FieldMappingManager fieldMappingManager, string name, string contactListId)
        {
            var json = fieldMappingManager.GetContactImportDefinitionJson(name, contactListId);
            return CreateContactImportDefinition(json);
        }

        /// <summary>
        /// Email group subscriptions are also created as contact import definitions and posted to
        /// the same endpoint.
        /// </summary>
        public string CreateContactEmailGroupSubscriptionDefinition(DataFieldMapping.FieldMappingManager fieldMappingManager, int channelExecutionId)
        {
            var json = fieldMappingManager.GetContactEmailGroupSubscriptionDefinitionJson(channelExecutionId);
            return CreateContactImportDefinition(json);
        }

        public string CreateContactEmailGroupSubscriptionDefinition(DataFieldMapping.FieldMappingManager fieldMappingManager, string name, string emailGroupId)
        {
            var json = fieldMappingManager.GetContactEmailGroupSubscriptionDefinitionJson(name, emailGroupId);
            return CreateContactImportDefinition(json);
        }

        /// <summary>
        /// Posts the definition and returns the last path segment of the reply's uri: uri
        /// "/contacts/imports/1234" gives "1234". A missing, null or blank uri throws, with the
        /// full reply in the message.
        /// </summary>
        private string CreateContactImportDefinition(string content)
        {
            using var httpMessage = CreateHttpRequestMessage(ImportDefinitionEndPoint, HttpMethod.Post, content, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = JObject.Load(new JsonTextReader(new StreamReader(stream)));
            var definitionId = string.Empty;
            if (result.ContainsKey("uri"))
            {
                definitionId = result["uri"]?.Value<string>()?.Split('/').LastOrDefault();
            }
            if (string.IsNullOrWhiteSpace(definitionId))
            {
                throw new EloquaPelneRexException($"Contact import definition was not created successfully. The actual JSON response: {result}");
            }
            return definitionId;
        }
        
        /// <summary>
        /// Reads a definition back and applies the same uri parsing. It returns the id when the
        /// reply has a uri and throws with the reply otherwise.
        /// </summary>
        public string GetContactImportDefinition(string importId)
        {
            var endPoint = string.Format(GetImportDefinitionEndPoint, importId);
            using var httpMessage = CreateHttpRequestMessage(endPoint, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = JObject.Load(new JsonTextReader(new StreamReader(stream)));
            var definitionId = string.Empty;
            if (result.ContainsKey("uri"))
            {
                definitionId = result["uri"]?.Value<string>()?.Split('/').LastOrDefault();
            }
            if (string.IsNullOrWhiteSpace(definitionId))
            {
                throw new EloquaPelneRexException($"Contact import definition was not created successfully. The actual JSON response: {result}");
            }
            return definitionId;
        }

        /// <summary>
        /// Reads a sync job by id appended after a slash.
        /// </summary>
        public DataSyncJob GetDataSyncJob(string id)
        {
            var endPoint = $"{DataSyncEndPoint}/{id}";
            using var httpMessage = CreateHttpRequestMessage(endPoint, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<DataSyncJob>(stream);
        }

        /// <summary>
        /// Starts a sync for a definition uri. The body is built with System.Text.Json's JsonObject
        /// instead of the Newtonsoft JObject used elsewhere; either way it is JSON text with the
        /// single syncedInstanceUri field.
        /// </summary>
        public DataSyncJob CreateDataSyncJob(string syncedInstanceUri)
        {
            var json = new JsonObject
            {
                ["syncedInstanceUri"] = syncedInstanceUri
            }.ToString();
            using var httpMessage = CreateHttpRequestMessage(DataSyncEndPoint, HttpMethod.Post, json, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<DataSyncJob>(stream);
        }
        /// <summary>
        /// Posts the email asset JSON. GetEmailAssetJson gets false here and true in UpdateEmail.
        /// </summary>
        public Email CreateEmail(EmailObject email)
        {
            var json = email.GetEmailAssetJson(false);
            using var httpMessage = CreateHttpRequestMessage(EmailEndPoint, HttpMethod.Post, json, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<Email>(stream);
        }
        /// <summary>
        /// Reads one email by id appended after a slash.
        /// </summary>
        public Email GetEmail(string id)
        {
            var endPoint = $"{EmailEndPoint}/{id}"; 
            using var httpMessage = CreateHttpRequestMessage(endPoint, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<Email>(stream);
        }

        /// <summary>
        /// Quoted name search like GetContactListByName, returning the first match or null.
        /// </summary>
        public Email GetEmailByName(string name)
        {
            var queryStrings = new NameValueCollection {
                { "search", "name='" + name + "'" }
            };
            using var httpMessage = CreateHttpRequestMessage(EmailsEndPoint, queryStrings, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var email = EloquaHelper.Deserialize<EmailAssetResult>(stream);
            return email.EmailAssets?.FirstOrDefault();
        }

        /// <summary>
        /// Asset list calls are paged by page and count: page 2 with count 100 sends
        /// page=2&amp;count=100.
        /// </summary>
        public IEnumerable<EmailGroup> GetEmailGroups(int page, int count)
        {
            var queryStrings = new NameValueCollection {
                { "page", page.ToString() },
                { "count", count.ToString() }
            };
            using var httpMessage = CreateHttpRequestMessage(EmailGroupsEndPoint, queryStrings, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = EloquaHelper.Deserialize<EmailGroupResult>(stream);
            return result.Items;
        }

        /// <summary>
        /// PUTs to email/{EmailId}, so the EmailObject must carry the id of the email to change.
        /// </summary>
        public Email UpdateEmail(EmailObject email)
        {
            var endPoint = $"{EmailEndPoint}/{email.EmailId}";
            var json = email.GetEmailAssetJson(true);

            using var httpMessage = CreateHttpRequestMessage(endPoint, HttpMethod.Put, json, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<Email>(stream);
        }

        /// <summary>
        /// Same page and count pattern. The email, campaign and dynamic content folder readers
        /// differ only in endpoint.
        /// </summary>
        public IEnumerable<Folder> GetEmailFolders(int page, int count)
        {
            var queryStrings = new NameValueCollection {
                    { "page", page.ToString() },
                    { "count", count.ToString() }
                };
            using var httpMessage = CreateHttpRequestMessage(EmailFoldersEndPoint, queryStrings, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = EloquaHelper.Deserialize<FolderResult>(stream);
            return result.Folders;
        }

        public IEnumerable<Folder> GetCampaignFolders(int page, int count)
        {
            var queryStrings = new NameValueCollection {
                { "page", page.ToString() },
                { "count", count.ToString() }
            };
            using var httpMessage = CreateHttpRequestMessage(CampaignFoldersEndPoint, queryStrings, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = EloquaHelper.Deserialize<FolderResult>(stream);
            return result.Folders;
        }

        /// <summary>
        /// Posts the JSON built by EmailDeploymentObject.ToJson and returns the deployment from the
        /// reply.
        /// </summary>
        public EmailDeploymentResult CreateEmailDeployment(EmailDeploymentObject emailDeploymentObject)
        {
            var json = emailDeploymentObject.ToJson();
            using var httpMessage = CreateHttpRequestMessage(EmailDeploymentEndPoint, HttpMethod.Post, json, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<EmailDeploymentResult>(stream);
        }

        /// <summary>
        /// Reads a deployment by id appended after a slash.
        /// </summary>
        public EmailDeploymentResult GetEmailDeployment(string id)
        {
            var endPoint = $"{EmailDeploymentEndPoint}/{id}";
            using var httpMessage = CreateHttpRequestMessage(endPoint, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<EmailDeploymentResult>(stream);
        }

        public IEnumerable<Folder> GetDynamicContentFolders(int page, int count)
        {
            var queryStrings = new NameValueCollection {
                { "page", page.ToString() },
                { "count", count.ToString() }
            };
            using var httpMessage = CreateHttpRequestMessage(DynamicContentFoldersEndPoint, queryStrings, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = EloquaHelper.Deserialize<FolderResult>(stream);
            return result.Folders;
        }

        /// <summary>
        /// Name search without quotes, unlike GetContactListByName. A zero or missing total returns
        /// null. Otherwise the first element with an id is deserialized with JsonConvert directly
        /// from that element.
        /// </summary>
        public DynamicContentAsset GetDynamicContent(string name)
        {
            var queryStrings = new NameValueCollection {
                { "search", "name=" + name }
            };
            using var httpMessage = CreateHttpRequestMessage(DynamicContentsEndPoint, queryStrings, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = JObject.Load(new JsonTextReader(new StreamReader(stream)));
            var total = 0;
            if (result.ContainsKey("total"))
            {
                total = result["total"]?.Value<int>() ?? 0;
            }
            if (total == 0)
            {
                return null;
            }
            if (result.ContainsKey("elements") && result["elements"] is JArray emails)
            {
                if (emails != null && emails.Any() && emails.FirstOrDefault() is JObject json
                    && json.ContainsKey("id"))
                {
                    return JsonConvert.DeserializeObject<DynamicContentAsset>(json.ToString());
                }
            }
            return null;
        }

        /// <summary>
        /// content must already be the dynamic content JSON, and it is posted unchanged.
        /// </summary>
        public DynamicContentAsset CreateDynamicContent(string content)
        {
            using var httpMessage = CreateHttpRequestMessage(DynamicContentEndPoint, HttpMethod.Post, content, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<DynamicContentAsset>(stream);
        }

        /// <summary>
        /// PUTs pre-built JSON to dynamicContent/{id}.
        /// </summary>
        public DynamicContentAsset UpdateDynamicContent(string id, string content)
        {
            var endPointA = $"{DynamicContentEndPoint}/{id}";
            using var httpMessage = CreateHttpRequestMessage(endPointA, HttpMethod.Put, content, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<DynamicContentAsset>(stream);
        }

        /// <summary>
        /// Serialises the FieldMerge with JsonConvert, posts it, and returns the reply as a new
        /// FieldMerge.
        /// </summary>
        public FieldMerge CreateFieldMerge(FieldMerge fieldMerge)
        {
            var content = JsonConvert.SerializeObject(fieldMerge);
            using var httpMessage = CreateHttpRequestMessage(FieldMergeEndPoint, HttpMethod.Post, content, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<FieldMerge>(stream);
        }

        /// <summary>
        /// totalRecords is set to 0 first and then to the reply's count, so a caller can work out
        /// the paging: 250 records at count 100 need three pages.
        /// </summary>
        public IEnumerable<FieldMerge> GetFieldMerges(int page, int count, out int totalRecords)
        {
            totalRecords = 0;
            var queryStrings = new NameValueCollection {
                { "page", page.ToString() },
                { "count", count.ToString() }
            };
            using var httpMessage = CreateHttpRequestMessage(FieldMergesEndPoint, queryStrings, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = EloquaHelper.Deserialize<FieldMergeResult>(stream);
            totalRecords = result.TotalRecords;
            return result.FieldMerges;
        }

        /// <summary>
        /// Posts the serialised campaign and returns the one in the reply.
        /// </summary>
        public Campaign CreateCampaign(Campaign campaign)
        {
            var json = JsonConvert.SerializeObject(campaign);
            using var httpMessage = CreateHttpRequestMessage(CampaignEndPoint, HttpMethod.Post, json, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<Campaign>(stream);
        }
        public Campaign GetCampaign(string id)
        {
            var endPoint = $"{CampaignEndPoint}/{id}";
            using var httpMessage = CreateHttpRequestMessage(endPoint, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<Campaign>(stream);
        }
        /// <summary>
        /// Posts to campaign/active/{id} with no body, because the empty string makes the builder
        /// attach none. The query is set on the built request because the builder adds queries only
        /// for GET. With a schedule the query is scheduledFor= plus
        /// EloquaHelper.DateTimeToUnixTimestamp of it. Without one it is activateNow=1, with the
        /// char '1' appended as text.
        /// </summary>
        public Campaign ActivateCampaign(string campaignId, DateTime? schedule)
        {
            var endPoint = $"{CampaignActivateEndPoint}/{campaignId}";
            var query = schedule.HasValue ? "scheduledFor=" + EloquaHelper.DateTimeToUnixTimestamp(schedule.Value) : "activateNow=" + '1';
            using var httpMessage = CreateHttpRequestMessage(endPoint, HttpMethod.Post, string.Empty, ApplicationJsonMediaType);
            httpMessage.RequestUri = new UriBuilder(httpMessage.RequestUri) { Query = query }.Uri;
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<Campaign>(stream);
        }

        /// <summary>
        /// Defines an export of one column, ID from {{Contact.Id}}, for contacts in the given list:
        /// list id 42 gives the filter EXISTS('{{ContactList[42]}}'). Returns the last uri segment
        /// and throws with the reply when it is missing or blank. GetContacts reads the ID column
        /// this names.
        /// </summary>
        [Localizable(false)]
        public string CreateExportContactDefinition(string name, string contactListId)
        {
            var json = new JObject
            {
                ["name"] = name,
                ["fields"] = new JObject
                {
                    ["ID"] = "{{Contact.Id}}",
                },
                ["filter"] = "EXISTS('{{ContactList[" + contactListId + "]}}')"
            }.ToString();
            using var httpMessage = CreateHttpRequestMessage(ExportContactsEndPoint, HttpMethod.Post, json, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = JObject.Load(new JsonTextReader(new StreamReader(stream)));
            string definitionId = string.Empty;
            if (result.ContainsKey("uri"))
            {
                definitionId = result["uri"]?.Value<string>()?.Split('/').LastOrDefault();
            }
            if (string.IsNullOrWhiteSpace(definitionId))
            {
                throw new EloquaPelneRexException($"Contact export definition was not created successfully. The actual JSON response: {result}");
            }
            return definitionId;
        }

        /// <summary>
        /// Posts the serialised custom object and returns the one in the reply.
        /// </summary>
        public CustomObject CreateCustomObject(CustomObject customObject)
        {
            var json = JsonConvert.SerializeObject(customObject);
            using var httpMessage = CreateHttpRequestMessage(CustomObjectEndPoint, HttpMethod.Post, json, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<CustomObject>(stream);
        }

        /// <summary>
        /// Quoted name search that also sends depth=Complete, returning the first match or null.
        /// </summary>
        public CustomObject GetCustomObject(string name)
        {
            var queryStrings = new NameValueCollection {
                { "search", "name='" + name + "'" },
                { "depth", "Complete" }
            };
            using var httpMessage = CreateHttpRequestMessage(CustomObjectsEndPoint, queryStrings, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var customObject = EloquaHelper.Deserialize<CustomObjectResult>(stream);
            return customObject.CustomObjects?.FirstOrDefault();
        }

        /// <summary>
        /// PUTs to customObject/{Id}, taking the path id from the object itself.
        /// </summary>
        public CustomObject UpdateCustomObject(CustomObject customObject)
        {
            var json = JsonConvert.SerializeObject(customObject);
            var endPoint = CustomObjectEndPoint + '/' + customObject.Id;
            using var httpMessage = CreateHttpRequestMessage(endPoint, HttpMethod.Put, json, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<CustomObject>(stream);
        }

        /// <summary>
        /// Like GetContactFields, but with no read-only filter, so each page holds what the reply
        /// returned. Id 7 requests /api/bulk/2.0/customObjects/7/fields.
        /// </summary>
        [Localizable(false)]
        public IEnumerable<CustomObjectField> GetCustomObjectFields(string id, int limit, int offset, out bool hasMoreResults)
        {
            hasMoreResults = false;
            var customObjectFields = new List<CustomObjectField>();
            var queryStrings = new NameValueCollection {
                { "limit", limit.ToString() },
                { "offset", offset.ToString() }
            };
            var endPoint = string.Format(CustomObjectFieldsEndPoint, id);
            using var httpMessage = CreateHttpRequestMessage(endPoint, queryStrings, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = EloquaHelper.Deserialize<CustomObjectFieldResult>(stream);
            hasMoreResults = result.HasMoreRecords;
            customObjectFields.AddRange(result.CustomObjectFields);
            return customObjectFields;
        }

        /// <summary>
        /// Posts rows to a custom object import. contacts.ToJson gets false here, while UploadData
        /// uses the default argument.
        /// </summary>
        public DataImportResult UploadCustomObjectData(Contacts contacts, string customObjectId, string importId)
        {
            var endPoint = string.Format(ImportCustomObjectDataEndPoint, customObjectId, importId);
            var content = contacts.ToJson(false);
            using var httpMessage = CreateHttpRequestMessage(endPoint, HttpMethod.Post, content, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            return EloquaHelper.Deserialize<DataImportResult>(stream);
        }

        /// <summary>
        /// Finds the instance linked to a contact by search=contactId=value and returns its id, or
        /// null when the total is zero; only the first match is used. The id returned is the form
        /// that UpdateCustomObjectData takes as id.
        /// </summary>
        public string GetCustomObjectData(string customObjectId, string contactId)
        {
            var queryStrings = new NameValueCollection {
                { "search", "contactId=" + contactId }
            };
            var endPoint = string.Format(CustomObjectDataInstancesEndPoint, customObjectId);
            using var httpMessage = CreateHttpRequestMessage(endPoint, queryStrings, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = JObject.Load(new JsonTextReader(new StreamReader(stream)));
            var total = 0;
            if (result.ContainsKey("total"))
            {
                total = result["total"]?.Value<int>() ?? 0;
            }
            if (total == 0)
            {
                return null;
            }
            if (result.ContainsKey("elements") && result["elements"] is JArray contacts)
            {
                if (contacts != null && contacts.Any() && contacts.FirstOrDefault() is JObject json && json.ContainsKey("id"))
                {
                    return json["id"]?.Value<string>();
                }
            }
            return null;
        }

        /// <summary>
        /// PUTs to customObject/{customObjectId}/instance/{id}. The reply body is not read.
        /// </summary>
        public void UpdateCustomObjectData(Contact contact, string customObjectId, string id)
        {
            var endPoint = string.Format(CustomObjectDataInstanceEndPoint, customObjectId) + '/' + id;
            var json = contact.GetCustomObjectDataJson(id);
            using var httpMessage = CreateHttpRequestMessage(endPoint, HttpMethod.Put, json, ApplicationJsonMediaType);
            ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Creates an instance for the contact, passing contactId as both arguments of
        /// GetCustomObjectDataJson. Returns the new id, or null when the reply has none.
        /// </summary>
        public string CreateCustomObjectData(Contact contact, string customObjectId, string contactId)
        {
            var endPoint = string.Format(CustomObjectDataInstanceEndPoint, customObjectId);
            var json = contact.GetCustomObjectDataJson(contactId, contactId);
            using var httpMessage = CreateHttpRequestMessage(endPoint, HttpMethod.Post, json, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = JObject.Load(new JsonTextReader(new StreamReader(stream)));
            if (!result.ContainsKey("id"))
            {
                return null;
            }
            return result["id"]?.Value<string>();
        }

        /// <summary>
        /// The custom object id comes from the same FieldMappingManager that builds the JSON, so
        /// both refer to one object.
        /// </summary>
        public string CreateCustomObjectImportDefinition(DataFieldMapping.FieldMappingManager fieldMappingManager, int channelExecutionId)
        {
            var json = fieldMappingManager.GetCustomObjectImportDefinitionJson(channelExecutionId);
            return CreateCustomObjectImportDefinition(fieldMappingManager.CustomObjectId, json);
        }

        /// <summary>
        /// Unlike the contact version, this reads the id from the reply's id field, not from uri. A
        /// missing or blank id throws with the full reply.
        /// </summary>
        private string CreateCustomObjectImportDefinition(string customObjectId, string content)
        {
            var endPoint = string.Format(CustomImportDefinitionEndPoint, customObjectId);
            using var httpMessage = CreateHttpRequestMessage(endPoint, HttpMethod.Post, content, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = JObject.Load(new JsonTextReader(new StreamReader(stream)));
            var definitionId = string.Empty;
            if(result.ContainsKey("id"))
            {
                definitionId = result["id"].Value<string>(); 
            }
            if (string.IsNullOrWhiteSpace(definitionId))
            {
                throw new EloquaPelneRexException($"Custom object import definition was not created successfully. The actual JSON response: {result}");
            }
            return definitionId;
        }

        /// <summary>
        /// Reads the definition back and returns its id, throwing with the reply when id is missing
        /// or blank.
        /// </summary>
        public string GetCustomObjectImportDefinition(string customObjectId, string importId)
        {
            var endPoint = string.Format(CustomObjectImportDefinitionEndPoint, customObjectId, importId);
            using var httpMessage = CreateHttpRequestMessage(endPoint, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = JObject.Load(new JsonTextReader(new StreamReader(stream)));
            var definitionId = string.Empty;
            if (result.ContainsKey("id"))
            {
                definitionId = result["id"].Value<string>();
            }
            if (string.IsNullOrWhiteSpace(definitionId))
            {
                throw new EloquaPelneRexException($"Custom object import definition was not created successfully. The actual JSON response: {result}");
            }
            return definitionId;
        }

        /// <summary>
        /// content is the definition JSON, posted unchanged. The method returns the whole uri
        /// value, not just its last segment as CreateExportContactDefinition does.
        /// </summary>
        public string CreateEmailActivitiesExportDefinition(string content)
        {
            using var httpMessage = CreateHttpRequestMessage(ExportActivitiesEndPoint, HttpMethod.Post, content, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = JObject.Load(new JsonTextReader(new StreamReader(stream)));
            var definitionId = string.Empty;
            if (result.ContainsKey("uri"))
            {
                definitionId = result["uri"].Value<string>();
            }
            if (string.IsNullOrWhiteSpace(definitionId))
            {
                throw new EloquaPelneRexException($"Email activities export definition was not created successfully. The actual JSON response: {result}");
            }
            return definitionId;
        }

        /// <summary>
        /// Reads one page of a sync's rows as email activities. It uses the same endpoint and limit
        /// and offset query as GetContacts, but deserializes the rows as a typed result and takes
        /// hasMoreResults straight from it.
        /// </summary>
        [Localizable(false)]
        public IEnumerable<EmailActivity> GetEmailActivities(string synchId, int limit, int offset, out bool hasMoreResults)
        {
            var queryStrings = new NameValueCollection
            {
                { "limit", limit.ToString() },
                { "offset", offset.ToString() }  
            };
            var endPoint = string.Format(DataSynchItemsEndPoint, synchId);
            using var httpMessage = CreateHttpRequestMessage(endPoint, queryStrings, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = EloquaHelper.Deserialize<EmailActivityResult>(stream);
            hasMoreResults = result.HasMore;
            return result.EmailActivities;
        }

        /// <summary>
        /// Quoted name search over image assets with depth=Complete. A zero or missing total
        /// returns null; otherwise the first element with an id is returned.
        /// </summary>
        [Localizable(false)]
        public ImageContent GetImageContent(string fileName)
        {
            var queryStrings = new NameValueCollection {
                { "search", "name='" + fileName + "'" },
                { "depth", "Complete" }
            };
            using var httpMessage = CreateHttpRequestMessage(ContentImagesEndPoint, queryStrings, ApplicationJsonMediaType);
            using var stream = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var result = JObject.Load(new JsonTextReader(new StreamReader(stream)));
            var total = 0;
            if (result.ContainsKey("total"))
            {
                total = result["total"]?.Value<int>() ?? 0;
            }
            if (total == 0)
            {
                return null;
            }
            if (result.ContainsKey("elements") && result["elements"] is JArray images)
            {
                if (images != null && images.Any() && images.FirstOrDefault() is JObject json
                    && json.ContainsKey("id"))
                {
                    return JsonConvert.DeserializeObject<ImageContent>(json.ToString());
                }
            }
            return null;
        }

        /// <summary>
        /// Uploads bytes as multipart form data, and null or empty bytes throw before any token
        /// request. The body is not a string, so the JSON overloads are skipped: the token is
        /// fetched here, and the static builder attaches the multipart content to the POST.
        /// </summary>
        public ImageContent UploadImageContent(string fileName, byte[] imagesBytes)
        {
            if (imagesBytes == null || !imagesBytes.Any())
            {
                throw new EloquaPelneRexException("Image content is not valid");
            }
            // A fixed boundary string separates the parts of the multipart body.
            using var content = new MultipartFormDataContent("NORTALIAFormBoundary");
            using var stream = new StreamContent(new MemoryStream(imagesBytes));
            // The part is labelled image/png whatever fileName says, and is sent under the form
            // field name file.
            stream.Headers.ContentType = MediaTypeHeaderValue.Parse(ImagePngMediaType);
            stream.Headers.ContentDisposition = new ContentDispositionHeaderValue(@"form-data") { FileName = fileName, Name = "file" };
            content.Add(stream);
            var accessToken = RequestAccessToken();
            using var httpMessage = CreateHttpRequestMessage(_channel, accessToken, ContentImageEndPoint, HttpMethod.Post, content, queryStrings: null);
            // Adds an Accept header asking for a JSON reply, which the next lines deserialize into
            // ImageContent.
            httpMessage.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(ApplicationJsonMediaType));
            using var httpResponse = ProcessRequestAsync(httpMessage).ConfigureAwait(false).GetAwaiter().GetResult();
            var assets = EloquaHelper.Deserialize<ImageContent>(httpResponse);
            return assets;
        }
    }
}
