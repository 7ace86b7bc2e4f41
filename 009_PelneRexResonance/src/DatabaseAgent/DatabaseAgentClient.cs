/*
 * Client for a remote database agent reached over HTTP. It parses a semicolon-separated connection
 * string into settings, then turns connection, command, reader, upload and catalog operations into
 * calls to relative api/... paths on a lazily created HttpClient. Command and connection calls go
 * through ExecutionRequest, which retries failed sends with growing delays and keeps polling while
 * the agent reports a command as Running. Reader, upload and catalog calls block on async helpers
 * that exchange Deflate-compressed bodies, with optional encryption for reader and upload data.
 * Every request carries either a static token header or, in OIDC mode, a bearer token that is
 * fetched, cached in the instance's fields and renewed shortly before it expires.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Web.Shared.Security;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.DatabaseAgent
{
    /// <summary>
    /// Settings are filled from the connection string at construction. The HttpClient and OIDC
    /// token fields are then filled lazily on the first request and shared by every later call on
    /// the same instance.
    /// </summary>
    public class DatabaseAgentClient
    {
        private readonly string _connectionString;

        /// <summary>
        /// Created by the first GetClient call and kept for the life of the instance, so its
        /// BaseAddress reflects Server and UseSSL as they were at that moment; later changes to
        /// either have no effect.
        /// </summary>
        private HttpClient _client;

        /// <summary>
        /// Bearer token for OIDC mode, set by GetTokenAsync and reused until SetAccessTokenAsync
        /// finds it within 2 seconds of _accessTokenExpires.
        /// </summary>
        private string _accessToken;

        /// <summary>
        /// While this is set, GetTokenAsync asks for a refresh_token grant instead of client
        /// credentials; it is cleared when the auth server rejects it.
        /// </summary>
        private string _refreshToken;

        /// <summary>
        /// Set to the time just before the token request plus expires_in seconds; null means no
        /// token has been obtained yet.
        /// </summary>
        private DateTime? _accessTokenExpires;

        /// <summary>
        /// Sent as the waitTimeout query value on the command endpoints; the agent's answer may
        /// then carry Running status, which ExecutionRequest keeps polling.
        /// </summary>
        private const int _waitTimeout = 20; // 20 seconds

        /// <summary>
        /// Initialize an instance of the DatabaseAgentClient object.
        /// </summary>
        /// <param name="connectionString">
        /// The connection string.
        /// </param>
        public DatabaseAgentClient(string connectionString)
        {
            // Defaults are assigned before parsing so that any matching connection-string setting
            // overrides them; for example "Server=host:443;FetchSize=500;UseSSL=no" gives
            // FetchSize 500, while UseSSL stays true because "no" fails bool.TryParse.
            this._connectionString = connectionString;
            this.Mode = AuthenticationMode.Token;
            this.UseSSL = true;
            this.FetchSize = 1000;
            this.InitializeFromConnectionString(connectionString);
        }
        public string ConnectionString => this._connectionString;
        public string Database { get; set; }
        public string Server { get; set; }
        public bool UseSSL { get; set; }
        public AuthenticationMode Mode { get; set; }
        public string Token { get; set; }
        public string ClientID { get; set; }
        public string ClientSecret { get; set; }
        public string AuthServerURL { get; set; }
        public string EncryptionKey { get; set; }
        /// <summary>
        /// Sent as the batchSize query value by Reader_Read.
        /// </summary>
        public int FetchSize { get; set; }

        #region Private Methods

        /// <summary>
        /// Splits on ';' and then on the first '=' of each piece. Keys are trimmed and compared in
        /// lower case, values are stored untrimmed, and unknown keys and pieces without '=' are
        /// ignored. A later duplicate key overwrites an earlier one.
        /// </summary>
        private void InitializeFromConnectionString(string connectionString)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(connectionString))
                {
                    var connectionSettings = connectionString.Split(';');

                    foreach (var setting in connectionSettings)
                    {
                        var values = setting.Split(new[] { '=' }, 2);

                        // Only the first '=' separates key from value, so a value may contain '=',
                        // for example a key or secret ending in '=' padding. A
                        // ';' inside a value also splits the setting.
                        if (values.Length == 2)
                        {
                            // Because of the ToLower, "SERVER", "Server" and " server " all match;
                            // the value keeps any surrounding spaces.
                            switch (values[0].Trim().ToLower())
                            {
                                case "database":
                                    this.Database = values[1];
                                    break;
                                case "server":
                                    this.Server = values[1];
                                    break;
                                case "usessl":
                                    // An unparsable value leaves the default set in the
                                    // constructor, and no error is raised.
                                    if (bool.TryParse(values[1], out bool useSSL))
                                    {
                                        this.UseSSL = useSSL;
                                    }
                                    break;
                                case "authmode":
                                    // This Enum.TryParse overload is case-sensitive, so "OIDC"
                                    // selects OIDC mode while "oidc" leaves Mode at Token; numeric
                                    // strings are accepted as well.
                                    if (Enum.TryParse(values[1], out AuthenticationMode authenticationMode))
                                    {
                                        this.Mode = authenticationMode;
                                    }
                                    break;
                                case "token":
                                    this.Token = values[1];
                                    break;
                                case "clientid":
                                    this.ClientID = values[1];
                                    break;
                                case "clientsecret":
                                    this.ClientSecret = values[1];
                                    break;
                                case "authserverurl":
                                    this.AuthServerURL = values[1];
                                    break;
                                // The connection-string key is encryptkey, while the property is
                                // EncryptionKey.
                                case "encryptkey":
                                    this.EncryptionKey = values[1];
                                    break;
                                case "fetchsize":
                                    // A non-numeric value keeps the default of 1000; zero or
                                    // negative numbers are stored as given.
                                    if (int.TryParse(values[1], out int fetchSize))
                                    {
                                        this.FetchSize = fetchSize;
                                    }
                                    break;


                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown unchanged, so construction fails with
                // the original error.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

        #region Private Data Access Methods

        /// <summary>
        /// Goes through ExecutionRequest, so a failing GET is retried up to five times before the
        /// last error is thrown; the returned result is ignored.
        /// </summary>
        internal void Connection_Open(Guid connectionID)
        {
            try
            {
                this.ExecutionRequest(HttpMethod.Get, $"api/connection/{this.Database}/{connectionID}");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same retrying path as Connection_Open, using DELETE on the same URI.
        /// </summary>
        internal void Connection_Close(Guid connectionID)
        {
            try
            {
                this.ExecutionRequest(HttpMethod.Delete, $"api/connection/{this.Database}/{connectionID}");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends CommandText and CommandTimeout as a JSON body; the agent's Result must be an int
        /// or a long, and a null Result or any other type raises "Unexpected response".
        /// </summary>
        internal int Command_ExecuteNonQuery(Guid connectionID, string query, int commandTimeout)
        {
            try
            {
                var messageBody = new JObject
                {
                    { "CommandText", query },
                    { "CommandTimeout", commandTimeout }
                };

                var response = this.ExecutionRequest(HttpMethod.Post, $"api/command/{this.Database}/{connectionID}/execute-non-query?waitTimeout={_waitTimeout}", messageBody: messageBody.ToString());

                // A long outside the Int32 range makes Convert.ToInt32 throw OverflowException
                // rather than truncate.
                if (!(response.Result is int) && !(response.Result is long))
                {
                    throw PelneRexException.WithMessage("Unexpected response");
                }

                // Accommodate Long results
                return Convert.ToInt32(response.Result);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns whatever Result the agent reported, or null when ExecutionRequest returns null,
        /// such as for a success response whose body did not deserialize.
        /// </summary>
        internal object Command_ExecuteScalar(Guid connectionID, string query, int commandTimeout)
        {
            try
            {
                var messageBody = new JObject
                {
                    { "CommandText", query },
                    { "CommandTimeout", commandTimeout }
                };

                var response = this.ExecutionRequest(HttpMethod.Post, $"api/command/{this.Database}/{connectionID}/execute-scalar?waitTimeout={_waitTimeout}", messageBody: messageBody.ToString());

                return response?.Result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only starts the reader on the agent and discards the response; Reader_Read,
        /// Reader_Layout and Reader_Close address that reader by the same connectionID.
        /// </summary>
        internal void Command_ExecuteReader(Guid connectionID, string query, int commandTimeout)
        {
            try
            {
                var messageBody = new JObject
                {
                    { "CommandText", query },
                    { "CommandTimeout", commandTimeout }
                };

                // ExecutionRequest keeps polling while the status is Running, so this call returns
                // only once the agent reports another status.
                this.ExecutionRequest(HttpMethod.Post, $"api/command/{this.Database}/{connectionID}/execute-reader?waitTimeout={_waitTimeout}", messageBody: messageBody.ToString());
            }
            catch (Exception)
            {
                throw;
            }
        }

        internal void Reader_Close(Guid connectionID)
        {
            try
            {
                // Unlike the connection and command endpoints, the reader path carries no database
                // segment.
                this.ExecutionRequest(HttpMethod.Delete, $"api/reader/{connectionID}");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Requests one batch, with batchSize taken from FetchSize, as an octet stream; returns
        /// null when the agent sends an empty body or the inflated text is blank.
        /// </summary>
        internal JArray Reader_Read(Guid connectionID)
        {
            try
            {
                // Task.Run runs the async helper on a pool thread and WaitAll blocks the caller. A
                // faulted task surfaces from WaitAll as an AggregateException, which the catch
                // below rethrows flattened so nested aggregates become a single level.
                var task = Task.Run(() => this.GetStreamRequestAsync($"api/reader/{connectionID}?batchSize={this.FetchSize}"));

                Task.WaitAll(task);

                if (task.Exception != null)
                {
                    throw task.Exception;
                }

                return task.Result;
            }
            catch (AggregateException ex)
            {
                throw ex.Flatten();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The layout is deserialized with System.Text.Json rather than Newtonsoft, so ReaderColumn
        /// properties are matched by that library's case-sensitive default.
        /// </summary>
        internal List<ReaderColumn> Reader_Layout(Guid connectionID)
        {
            try
            {
                var task = Task.Run(() => this.GetResultObjectAsync<List<ReaderColumn>>($"api/reader/{connectionID}/layout"));

                Task.WaitAll(task);

                if (task.Exception != null)
                {
                    throw task.Exception;
                }

                return task.Result;
            }
            catch (AggregateException ex)
            {
                throw ex.Flatten();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// There is no retry here: a single POST of the compressed, and optionally encrypted,
        /// payload either succeeds or its error is rethrown flattened.
        /// </summary>
        internal void Upload(JObject uploadPayload)
        {
            try
            {
                var task = this.PostStreamRequestAsync("api/writer/" + this.Database, uploadPayload);

                Task.WaitAll(task);

                if (task.Exception != null)
                {
                    throw task.Exception;
                }
            }
            catch (AggregateException ex)
            {
                throw ex.Flatten();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// isTable chooses between the .../tables and .../columns endpoints. The returned XML root
        /// element is handed to Deserializor.Deserialize&lt;T&gt;, and an empty response body
        /// becomes a "Method returned null result" exception.
        /// </summary>
        internal T GetCatalogList<T>(CatalogRequest request, bool isTable) where T : ISerializor
        {
            try
            {
                var task = this.GetCatalogStreamRequestAsync(isTable ? "api/catalog/" + this.Database + "/tables" : "api/catalog/" + this.Database + "/columns", request);

                Task.WaitAll(task);

                if (task.Exception != null)
                {
                    throw task.Exception;
                }
                if (task.Result == null)
                {
                    throw PelneRexException.WithMessage("Method returned null result");
                }

                return Deserializor.Deserialize<T>(task.Result);
            }
            catch (AggregateException ex)
            {
                throw ex.Flatten();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Index and primary-key lookups call ExecuteRequestAsync directly, so unlike command calls
        /// they are sent once, with no retry.
        /// </summary>
        internal List<DatabaseIndexInfo> GetCatalogIndexes(ColumnIndexRequest indexRequest)
        {
            try
            {
                var task = Task.Run(() => this.ExecuteRequestAsync<List<DatabaseIndexInfo>>(HttpMethod.Post, "api/catalog/" + this.Database + "/indexes", messageBody: JsonConvert.SerializeObject(indexRequest)));

                Task.WaitAll(task);

                if (task.Exception != null)
                {
                    throw task.Exception;
                }

                return task.Result;
            }
            catch (AggregateException ex)
            {
                throw ex.Flatten();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same pattern as GetCatalogIndexes, with the CatalogRequest serialized by Newtonsoft as
        /// the POST body.
        /// </summary>
        internal List<PrimaryKeyColumn> GetCatalogPrimaryKeys(CatalogRequest catalogRequest)
        {
            try
            {
                var task = Task.Run(() => this.ExecuteRequestAsync<List<PrimaryKeyColumn>>(HttpMethod.Post, "api/catalog/" + this.Database + "/primarykeys", messageBody: JsonConvert.SerializeObject(catalogRequest)));

                Task.WaitAll(task);

                if (task.Exception != null)
                {
                    throw task.Exception;
                }

                return task.Result;
            }
            catch (AggregateException ex)
            {
                throw ex.Flatten();
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Private Data Access Support Methods

        /// <summary>
        /// Sends a GET that accepts JSON and deserializes a success body into T. Any other status
        /// throws the exception built by HandleErrorResponseAsync, which the catch logs before
        /// rethrowing.
        /// </summary>
        private async Task<T> GetResultObjectAsync<T>(string endpointUri)
        {
            try
            {
                var request = await this.GetRequestAsync(HttpMethod.Get, endpointUri);

                var response = await this.GetClient().SendAsync(request);

                if (response.IsSuccessStatusCode)
                {
                    var content = await response.Content.ReadAsStringAsync();

                    return System.Text.Json.JsonSerializer.Deserialize<T>(content);
                }

                throw await this.HandleErrorResponseAsync(response);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The body is Deflate-compressed JSON, encrypted over the compressed bytes when
        /// EncryptionKey is set, so the steps run as decrypt and then inflate. The inflated text
        /// must parse as a JSON array, or JArray.Parse throws.
        /// </summary>
        private async Task<JArray> GetStreamRequestAsync(string endpointUri)
        {
            try
            {
                var request = await this.GetRequestAsync(HttpMethod.Get, endpointUri, acceptType: "application/octet-stream");

                var response = await this.GetClient().SendAsync(request);

                if (response.IsSuccessStatusCode)
                {
                    var jsonString = string.Empty;

                    using (var result = await response.Content.ReadAsStreamAsync())
                    {
                        if (result != null && result.Length > 0)
                        {
                            // We need to check if the encryption key is setup for this connection.
                            // If it is, we need to decrypt the incoming data first, and then decompress it. 
                            // Otherwise, we only decompress it.

                            if (!string.IsNullOrWhiteSpace(this.EncryptionKey))
                            {
                                // Decrypt
                                using (var decryptedResult = await EncryptionHelper.DecryptStreamAsync(result, this.EncryptionKey))
                                {
                                    // Inflation reads from the current position, so the decrypted
                                    // stream is rewound to its start first.
                                    decryptedResult.Position = 0;

                                    // Decompress

                                    // The raw JSON is sent via a DeflateStream from the server to this client.
                                    // Inflate and prevent the DeflateStream from closing the output stream until this process is complete.
                                    using (var decompressorStream = new DeflateStream(decryptedResult, CompressionMode.Decompress, true))
                                    {
                                        // Format the JSON for return
                                        using (var decompressedStream = new MemoryStream())
                                        {
                                            // The whole inflated batch is buffered in memory
                                            // before it is decoded as UTF-8, so memory use grows
                                            // with FetchSize.
                                            await decompressorStream.CopyToAsync(decompressedStream);

                                            var decompressedBytes = decompressedStream.ToArray();

                                            jsonString = Encoding.UTF8.GetString(decompressedBytes);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Without encryption, the response stream itself is inflated from
                                // its start.
                                result.Position = 0;

                                // Decompress

                                // The raw JSON is sent via a DeflateStream from the server to this client.
                                // Inflate and prevent the DeflateStream from closing the output stream until this process is complete.
                                using (var decompressorStream = new DeflateStream(result, CompressionMode.Decompress, true))
                                {
                                    // Format the JSON for return
                                    using (var decompressedStream = new MemoryStream())
                                    {
                                        await decompressorStream.CopyToAsync(decompressedStream);

                                        var decompressedBytes = decompressedStream.ToArray();

                                        jsonString = Encoding.UTF8.GetString(decompressedBytes);
                                    }
                                }
                            }

                            // A blank inflated text falls through to the null return instead of
                            // failing JSON parsing.
                            if (!string.IsNullOrWhiteSpace(jsonString))
                            {
                                return JArray.Parse(jsonString);
                            }
                        }
                    }

                    return null;
                }

                throw await this.HandleErrorResponseAsync(response);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// POSTs the CatalogRequest as JSON and reads back Deflate-compressed XML with no
        /// decryption step, even when EncryptionKey is set. An empty body gives null.
        /// </summary>
        private async Task<XElement> GetCatalogStreamRequestAsync(string endpointUri, CatalogRequest catalogRequest)
        {
            try
            {
                var request = await this.GetRequestAsync(HttpMethod.Post, endpointUri, acceptType: "application/octet-stream", messageBody: JsonConvert.SerializeObject(catalogRequest));

                var response = await this.GetClient().SendAsync(request);

                if (response.IsSuccessStatusCode)
                {
                    var xmlString = string.Empty;

                    using (var result = await response.Content.ReadAsStreamAsync())
                    {
                        if (result != null && result.Length > 0)
                        {
                            result.Position = 0;

                            // The raw XML is sent via a DeflateStream from the server to this client.
                            // Inflate and prevent the DeflateStream from closing the output stream until this process is complete.
                            using (var decompressorStream = new DeflateStream(result, CompressionMode.Decompress, true))
                            {
                                // Format the XML for return
                                using (var decompressedStream = new MemoryStream())
                                {
                                    await decompressorStream.CopyToAsync(decompressedStream);

                                    decompressorStream.Close();

                                    // Rewound after the copy so that XmlReader starts at the first
                                    // inflated byte.
                                    decompressedStream.Position = 0;

                                    using (var xmlReader = XmlReader.Create(decompressedStream))
                                    {
                                        // MoveToContentAsync skips the XML declaration, comments
                                        // and whitespace, so ReadFrom reads the root element,
                                        // which is then cast to XElement.
                                        await xmlReader.MoveToContentAsync();

                                        return (XElement)XNode.ReadFrom(xmlReader);
                                    }
                                }
                            }
                        }
                    }

                    return null;
                }

                throw await this.HandleErrorResponseAsync(response);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Serializes the payload to JSON in memory, deflates it at the Fastest level, optionally
        /// encrypts the compressed bytes with EncryptionKey, and POSTs the result as an octet
        /// stream. This is the reverse order of GetStreamRequestAsync. Any non-success status
        /// throws the HandleErrorResponseAsync exception.
        /// </summary>
        private async Task PostStreamRequestAsync(string endpointUri, JObject payload)
        {
            try
            {
                using (var uncompressedstream = new MemoryStream())
                {
                    using (var file = new StreamWriter(uncompressedstream))
                    using (var writer = new JsonTextWriter(file))
                    {
                        payload.WriteTo(writer);

                        // Both flushes are needed before rewinding: the JSON writer's buffer goes
                        // into the StreamWriter, whose buffer then reaches the MemoryStream;
                        // without them the copy below would see a truncated payload.
                        await writer.FlushAsync();
                        await file.FlushAsync();

                        uncompressedstream.Position = 0;

                        // The raw JSON is sent via a DeflateStream to the server from this client.
                        // Deflate and prevent the DeflateStream from closing the output stream until this process is complete.
                        var resultStream = new MemoryStream();
                        // leaveOpen is true, so resultStream stays usable after the compressor is
                        // closed.
                        var compressorStream = new DeflateStream(resultStream, CompressionLevel.Fastest, true);

                        // Compressing the writer stream.
                        await uncompressedstream.CopyToAsync(compressorStream);

                        // Closing writes the final Deflate block into resultStream; reading
                        // resultStream before this would give incomplete compressed data.
                        compressorStream.Close();

                        // if the client is configured to use encryption, encrypt the stream contents before transmitting to the agent
                        StreamContent content = null;

                        if (!string.IsNullOrWhiteSpace(this.EncryptionKey))
                        {
                            // encrypt the stream contents and pass the encrypted stream to the agent
                            var encryptedResult = new MemoryStream(EncryptionHelper.EncryptToBytes(resultStream.ToArray(), this.EncryptionKey, false));

                            await resultStream.DisposeAsync();

                            resultStream = null;

                            encryptedResult.Position = 0;

                            content = new StreamContent(encryptedResult);
                        }
                        else
                        {
                            // Rewound so StreamContent sends the compressed bytes from the start.
                            resultStream.Position = 0;

                            content = new StreamContent(resultStream);
                        }

                        // Sending the compressed data to the server.
                        var request = await this.GetRequestWithContentAsync(HttpMethod.Post, endpointUri, mediaType: "application/octet-stream", content: content);

                        var response = await this.GetClient().SendAsync(request);

                        if (!response.IsSuccessStatusCode)
                        {
                            throw await this.HandleErrorResponseAsync(response);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This method sends http requests to the agent service and implements retry logic i case the request fails.
        /// </summary>
        private CommandExecutionResult ExecutionRequest(HttpMethod httpMethod, string endpointUri, string mediaType = "application/json", string acceptType = "application/json", string messageBody = "")
        {
            try
            {
                // Allows up to five attempts per request. After each failed attempt the thread
                // sleeps 50 ms after attempt 1, 500 ms after 2, 10 s after 3, 30 s after 4 and 50
                // ms after 5, about 40.6 s in all, before the loop ends and the last flattened
                // exception is thrown.
                var attempts = 0;

                // Counts polls of a Running command across the whole call. Unlike attempts it is
                // never reset, which is what makes the poll interval grow.
                var startCounter = 0;

                Exception resultEx = null;

                while (attempts < 5)
                {
                    attempts++;

                    // Each attempt sends the current endpointUri, httpMethod and messageBody,
                    // which the Running branch below rewrites for polling; WaitAll blocks the
                    // calling thread until the attempt finishes.
                    var task = Task.Run(() => this.ExecuteRequestAsync<CommandExecutionResult>(httpMethod, endpointUri, mediaType, acceptType, messageBody));

                    try
                    {
                        Task.WaitAll(task);
                    }
                    catch (AggregateException)
                    {
                        // The failure is inspected through task.Exception below.
                    }

                    if (task.Exception != null)
                    {
                        // An AgentSQLException, built by SendRequest from a 500 response with a
                        // command-result body, ends the call at once, with no retry and no logging
                        // at this point.
                        foreach (var innerException in task.Exception.InnerExceptions)
                        {
                            if (innerException is AgentSQLException)
                            {
                                throw innerException;
                            }
                        }

                        resultEx = task.Exception.Flatten();

                        LoggerHelper.HandleException(resultEx, "Business Error");

                        var waitTime = 50;

                        switch (attempts)
                        {

                            case 2:
                                waitTime = 500;
                                break;
                            case 3:
                                waitTime = 10000;
                                break;
                            case 4:
                                waitTime = 30000;
                                break;

                        }

                        Thread.Sleep(waitTime);

                        continue;
                    }
                    else
                    {
                        var taskResult = task.Result;

                        // A null result, for example from a success response whose body did not
                        // deserialize, ends the call with null and no retry.
                        if (taskResult == null)
                        {
                            return null;
                        }

                        // For 'execute-reader' the command could still be running after the given timeout.
                        // Keep checking execution periodically, with increasing intervals, until completion.
                        if (taskResult.Status == CommandStatus.Running)
                        {
                            // Polling switches to a GET on api/command/{ConnectionID} with no
                            // body, because GetRequestAsync sends no content for a null body.
                            // Resetting attempts gives each poll its own five tries.
                            endpointUri = $"api/command/{taskResult.ConnectionID}";
                            httpMethod = HttpMethod.Get;
                            messageBody = null;
                            attempts = 0; // reset attempts for each run attempt
                            startCounter++;

                            // Worked timeline: polls 1 to 11 wait 5 s each (55 s), polls 12 to 23
                            // wait 10 s each (120 s), and every later poll waits 30 s; the loop
                            // keeps polling for as long as Running is returned.
                            if (startCounter < 12)
                            {
                                // wait 5" for the first minute

                                Thread.Sleep(5000);
                            }
                            else if (startCounter < 24)
                            {
                                // wait 10" for the second minute

                                Thread.Sleep(10000);
                            }
                            else
                            {
                                // wait 30" thereafter

                                Thread.Sleep(30000);
                            }

                            continue;
                        }

                        return taskResult;
                    }

                }
                // Reached only after five consecutive failed attempts, when resultEx holds the
                // last flattened AggregateException.
                throw resultEx;

            }
            catch (AgentSQLException)
            {
                // Rethrown without logging, so a SQL error from the agent reaches the caller
                // unchanged and unlogged here.
                throw;
            }
            catch (Exception ex)
            {
                // Every other failure is logged again here before being rethrown, so a final
                // transport failure is logged once per attempt and once more at this point.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the request with its auth headers and sends it through SendRequest; no retry
        /// happens at this level.
        /// </summary>
        private async Task<T> ExecuteRequestAsync<T>(HttpMethod httpMethod, string endpointUri, string mediaType = "application/json", string acceptType = "application/json", string messageBody = "")
        {
            try
            {
                var request = await this.GetRequestAsync(httpMethod, endpointUri, mediaType, acceptType, messageBody);

                return await this.SendRequest<T>(request);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private HttpClient GetClient()
        {
            if (string.IsNullOrEmpty(this.Server))
            {
                throw PelneRexException.WithMessage("Database Agent Server (Server) not provided in the connection string");
            }

            if (this._client == null)
            {
                this._client = new HttpClient
                {
                    BaseAddress = new Uri("http" + (this.UseSSL ? "s" : string.Empty) + "://" + this.Server)
                };
            }

            return this._client;
        }

        /// <summary>
        /// A null, empty or whitespace body produces no content at all, which is how GET, DELETE
        /// and polling requests are sent; otherwise the body goes as UTF-8 text with mediaType as
        /// its content type.
        /// </summary>
        private async Task<HttpRequestMessage> GetRequestAsync(HttpMethod httpMethod, string endpointUri, string mediaType = "application/json", string acceptType = "application/json", string messageBody = "")
        {
            try
            {
                HttpContent content = null;

                if (!string.IsNullOrWhiteSpace(messageBody))
                {
                    content = new StringContent(messageBody, Encoding.UTF8, mediaType);
                }

                return await this.GetRequestWithContentAsync(httpMethod, endpointUri, mediaType, acceptType, content);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private async Task<HttpRequestMessage> GetRequestWithContentAsync(HttpMethod httpMethod, string endpointUri, string mediaType = "application/json", string acceptType = "application/json", HttpContent content = null)
        {
            try
            {
                var request = new HttpRequestMessage(httpMethod, endpointUri)
                {
                    Content = content
                };

                // Accept is always set from acceptType; the reader and catalog calls ask for
                // application/octet-stream.
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptType));

                // Only OIDC uses a bearer token. Every other Mode value sends Token in the
                // rpiauthkey header and requires it to be non-empty, or throws before anything is
                // sent.
                if (this.Mode == AuthenticationMode.OIDC)
                {
                    await this.SetAccessTokenAsync();

                    request.Headers.Add("Authorization", "Bearer " + this._accessToken);
                }
                else
                {
                    if (string.IsNullOrEmpty(this.Token))
                    {
                        throw PelneRexException.WithMessage("Database Agent Authentication Token (Token) not provided in the connection string");
                    }

                    request.Headers.Add("rpiauthkey", this.Token);
                }

                return request;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The body is read and deserialized with Newtonsoft before the status is checked. A parse
        /// failure leaves default(T) and is ignored, so a success status can return null.
        /// </summary>
        private async Task<T> SendRequest<T>(HttpRequestMessage request)
        {
            try
            {
                var response = await this.GetClient().SendAsync(request);

                // CommandExecutionResult is a class
                var commandResult = default(T);

                try
                {
                    using (var result = await response.Content.ReadAsStreamAsync())
                    {
                        using (var reader = new StreamReader(result))
                        {
                            commandResult = JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync());
                        }
                    }
                }
                catch (Exception)
                {
                    // If response does not return properly expected data object, pass it.
                }

                // A 500 whose body deserialized to a non-null CommandExecutionResult is turned
                // into an AgentSQLException below; any other failing status, or a 500 for another
                // T, goes on to HandleErrorResponseAsync.
                if (response.IsSuccessStatusCode)
                {
                    return commandResult;
                }

                // Case of Response 500 and the Response has an inner Request 200.
                if (commandResult != null && (int)response.StatusCode == 500)
                {
                    // If its the case, it's a SQL Exception
                    if (commandResult is CommandExecutionResult cxR)
                    {
                        // Newtonsoft turns any JSON object into a non-null instance, so for
                        // CommandExecutionResult calls every 500 response with an object body
                        // ends here as an AgentSQLException. ErrorMessage may be null, and
                        // ExecutionRequest never retries this exception.
                        throw new AgentSQLException(cxR.ErrorMessage);
                    }
                }

                // Reached for every non-success status except a 500 whose body yielded a
                // CommandExecutionResult.
                throw await this.HandleErrorResponseAsync(response);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the exception rather than throwing it, so callers write throw await. It starts
        /// with ReasonPhrase as the message and replaces that only if the body parses:
        /// {"Message":"Invalid","ModelState":{"id":["Required","Too long"]}} gives "Required. Too
        /// long", and Message is ignored whenever ModelState is present.
        /// </summary>
        private async Task<Exception> HandleErrorResponseAsync(HttpResponseMessage response)
        {
            var newEx = new PelneRexException(response.ReasonPhrase);

            try
            {
                var errorMessage = new StringBuilder(256);

                var responseContents = await response.Content.ReadAsStringAsync();

                var dummyType = new
                {
                    Message = string.Empty,
                    ModelState = new Dictionary<string, string[]>()
                };

                var modelStateResponse = JsonConvert.DeserializeAnonymousType(responseContents, dummyType);

                if (modelStateResponse?.ModelState != null)
                {
                    foreach (var entry in modelStateResponse.ModelState.Select(kvp => string.Join(". ", kvp.Value)))
                    {
                        errorMessage.AppendLine(entry);
                    }
                }
                else
                {
                    // The fallback lists every top-level property, so {"Error":"x"} becomes
                    // "Error: x". An empty body deserializes to null here, the foreach then
                    // throws, and the catch keeps the ReasonPhrase exception.
                    var responseDictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseContents);

                    foreach (var entry in responseDictionary)
                    {
                        errorMessage.AppendFormat("{0}: {1}", entry.Key, entry.Value);
                        errorMessage.AppendLine();
                    }
                }

                // Only trailing line breaks are trimmed, so a message with several entries keeps
                // its inner line breaks.
                var errorString = errorMessage.ToString().TrimEnd('\n', '\r');

                newEx = new PelneRexException(errorString);
            }
            catch (Exception)
            {
                // In the event we don't receive a properly formatted error response, pass the original exception
            }

            return newEx;
        }

        /// <summary>
        /// A token is fetched when none is cached, when no expiry is known, or when fewer than 2
        /// seconds remain; a token with expires_in 3600 requested at time t is reused until about
        /// t+3598 s. The three settings are checked only when a fetch is needed.
        /// </summary>
        private async Task SetAccessTokenAsync()
        {
            try
            {
                if (string.IsNullOrEmpty(_accessToken) || _accessTokenExpires == null || _accessTokenExpires.Value.Subtract(DateTime.Now).TotalMilliseconds < 2000)
                {
                    // Get Access Token
                    if (string.IsNullOrEmpty(this.AuthServerURL))
                    {
                        throw PelneRexException.WithMessage("Database Agent Authentication Server URL (AuthServerURL) not provided in the connection string");
                    }
                    if (string.IsNullOrEmpty(this.ClientID))
                    {
                        throw PelneRexException.WithMessage("Database Agent Authentication Tenant ID (ClientID) not provided in the connection string");
                    }
                    if (string.IsNullOrEmpty(this.ClientSecret))
                    {
                        throw PelneRexException.WithMessage("Database Agent Authentication Client Secret (ClientSecret) not provided in the connection string");
                    }

                    await this.GetTokenAsync();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Posts a form to AuthServerURL through a separate, short-lived HttpClient rather than the
        /// agent client. On success it stores the access token, the refresh token when one is
        /// present, and the expiry; an empty access_token throws.
        /// </summary>
        private async Task<bool> GetTokenAsync()
        {
            using var httpClient = new HttpClient();

            httpClient.DefaultRequestHeaders.Add("Accept", "application/json");

            var parameters = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("client_id", this.ClientID)
            };

            // Once a refresh token has been received, it is used in place of the client secret
            // until the auth server rejects it. client_id is sent on both grants.
            if (string.IsNullOrWhiteSpace(this._refreshToken))
            {
                parameters.Add(new KeyValuePair<string, string>("grant_type", "client_credentials"));
                parameters.Add(new KeyValuePair<string, string>("client_secret", this.ClientSecret));
            }
            else
            {
                parameters.Add(new KeyValuePair<string, string>("grant_type", "refresh_token"));
                parameters.Add(new KeyValuePair<string, string>("refresh_token", this._refreshToken));
            }

            // Taken before the request, so the stored expiry falls early by the request's
            // round-trip time.
            var tokenStartTime = DateTime.Now;

            httpClient.DefaultRequestHeaders.ExpectContinue = false;

            var response = await httpClient.PostAsync(this.AuthServerURL, new FormUrlEncodedContent(parameters)).ConfigureAwait(false);

            if (response.IsSuccessStatusCode)
            {
                using (var result = await response.Content.ReadAsStreamAsync())
                {
                    using (var reader = new StreamReader(result))
                    {
                        var successResponse = JsonConvert.DeserializeObject<TokenResponseSuccess>(await reader.ReadToEndAsync());

                        if (!string.IsNullOrWhiteSpace(successResponse.access_token))
                        {
                            this._accessToken = successResponse.access_token;

                            // A response without a refresh_token keeps any refresh token stored
                            // earlier.
                            if (!string.IsNullOrWhiteSpace(successResponse.refresh_token))
                            {
                                this._refreshToken = successResponse.refresh_token;
                            }

                            this._accessTokenExpires = tokenStartTime.AddSeconds(successResponse.expires_in);
                        }
                        else
                        {
                            throw PelneRexException.WithMessage("Unable to login. Unexpected token response");
                        }
                    }
                }
            }
            else
            {
                // A rejected refresh token is discarded and the method calls itself once more with
                // client credentials; since _refreshToken is then null, that second call cannot
                // recurse again.
                if (!string.IsNullOrWhiteSpace(this._refreshToken))
                {
                    this._refreshToken = null;
                    return await this.GetTokenAsync();
                }

                try
                {
                    using (var result = await response.Content.ReadAsStreamAsync())
                    {
                        using (var reader = new StreamReader(result))
                        {
                            var failureResponse = JsonConvert.DeserializeObject<TokenResponseFailure>(await reader.ReadToEndAsync());

                            // This exception is caught by the catch below, so the thrown exception
                            // always has the status code and reason in its message, with the auth
                            // server's error text kept as the inner exception; an unparsable body
                            // puts the parse error there instead.
                            throw PelneRexException.WithMessage("Unable to login. " + failureResponse.error + " - " + failureResponse.error_description);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw PelneRexException.WithMessage($"Unable to login. {response.StatusCode} {response.ReasonPhrase}", ex);
                }
            }

            // True is the only value returned; failures are reported only by exceptions.
            return true;
        }

        #endregion
    }
}
