using SearchField = Azure.Search.Documents.Indexes.Models.SearchField;
using System.Text;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Azure;
using Azure.AI.OpenAI;
using PelneRex.Shared;
using PelneRex.Azure.Shared;
using PelneRex.Resonance.Process.NaturalLanguageProcessing;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.ErrorCodes;
using System.Text.Json;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Azure.Search.Documents;
using Azure.Search.Documents.Models;
using Azure.Search.Documents.Indexes;
using Azure.Search.Documents.Indexes.Models;
using OpenAI;
using OpenAI.Chat;
using OpenAI.Embeddings;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.AI;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.ClientFramework.Helpers;
using ChatMessage = PelneRex.Resonance.AI.ChatMessage;

namespace PelneRex.Azure.Execution.AzureNLP
{

    /// <summary>
    /// Integrates with OpenAI services for natural language processing tasks.
    /// </summary>
    /// <remarks>This class provides methods for vectorizing text, querying models, and interacting with
    /// OpenAI's AI services. It supports tasks such as generating embeddings for search attributes, responding to
    /// prompts using OpenAI engines.</remarks>
    public class AzureProvider : NlpProviderBase, INLPProviderService
    {
        private AzureKeyCredential Credential;
        private AzureOpenAIClient OpenAIClient;

        public override string Name => "Azure";
        public override string ApiType => "azure";

        public string InitialisationError { get; private set; }
        public List<OpenAI.Chat.ChatMessage> ChatCompletionMessages { get; set; }
        /// <summary>
        /// Each read returns a new collection, so changes made to it are not reflected in
        /// ChatCompletionMessages.
        /// </summary>
        public ObservableCollection<OpenAI.Chat.ChatMessage> ChatMessages => new ObservableCollection<OpenAI.Chat.ChatMessage>(ChatCompletionMessages);
        private int ModelDimensions { get; set; }
        private string ConnectionString { get; set; }
        private string ContainerName { get; set; }
        private string BlobFolder { get; set; }
        private string NLPSettingsJson { get; set; }
        private Guid ClientID { get; set; }
        /// <summary>
        /// These limits apply to model building and to every chat request. Each wait doubles,
        /// starting from delayBetweenRetriesMilliseconds.
        /// </summary>
        private int maxRetryAttempts = 3;
        private int delayBetweenRetriesMilliseconds = 2000;

        /// <summary>
        /// Provides the singleton instance of the <see cref="AzureProvider"/> class.
        /// </summary>
        /// <remarks>The <see cref="AzureProvider"/> is preferably initialised using the cache service
        /// configuration, this will set the <see cref="NlpProviderBase.ApiKey"/> and <see cref="NlpProviderBase.ApiBase"/>
        /// configuration values. These values may also be explicitly set when initialising the
        /// <see cref="AzureProvider()"/> using the <see cref="AzureProvider(string, string)"/> constructor. This
        /// instance is required to interface with the corresponding Azure NLP provider to handle 
        /// handles natural language processing (NLP) tasks, including querying models and processing  input/output
        /// strings in the correct format.</remarks>
        public AzureProvider()
        {
        }

        public AzureProvider(string apiKey, string apiBase)
        {
            // This constructor does not check for missing values. ApiVersion stays unset, so the
            // SDK's default service version is used.
            ApiKey = CleanNlpValue(apiKey, ApiKeySettingName);
            ApiBase = CleanNlpValue(apiBase, ApiBaseSettingName);
            Credential = new AzureKeyCredential(ApiKey);
            OpenAIClient = CreateOpenAIClient();
        }

        private AzureOpenAIClient CreateOpenAIClient()
        {
            // Each provider instance gets its own HttpClient, built on the logging handler so that
            // every SDK request passes through it.
            HttpClient httpClient = new HttpClient(new RequestLoggingHandler(new HttpClientHandler()));
            
            AzureOpenAIClientOptions clientOptions;
            // An ApiVersion that is not recognised only produces a warning and falls back to the
            // SDK default. It never stops the client from being created.
            if (TryParseServiceVersion(ApiVersion, out AzureOpenAIClientOptions.ServiceVersion serviceVersion))
            {
                clientOptions = new AzureOpenAIClientOptions(serviceVersion);
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(ApiVersion))
                {
                    LoggerHelper.Log(
                        $"NLP ApiVersion '{ApiVersion}' is not recognised by the Azure OpenAI SDK; falling back to the SDK default service version.",
                        System.Diagnostics.TraceEventType.Warning,
                        "Business Error");
                }

                clientOptions = new AzureOpenAIClientOptions();
            }
            
            clientOptions.Transport = new System.ClientModel.Primitives.HttpClientPipelineTransport(httpClient);
            return new AzureOpenAIClient(new Uri(ApiBase), Credential, clientOptions);
        }

        private static bool TryParseServiceVersion(string apiVersion, out AzureOpenAIClientOptions.ServiceVersion serviceVersion)
        {
            serviceVersion = default;
            if (string.IsNullOrWhiteSpace(apiVersion))
            {
                return false;
            }

            // API versions are typically of the form "2024-10-21"; the SDK enum members use "V2024_10_21".
            string normalised = "V" + apiVersion.Trim().Replace("-", "_");
            // IsDefined keeps the result to a named member of the SDK enum, so a string that
            // parses but names no member is rejected.
            return Enum.TryParse(normalised, true, out serviceVersion) 
                && Enum.IsDefined(typeof(AzureOpenAIClientOptions.ServiceVersion), serviceVersion);
        }

        private class RequestLoggingHandler : DelegatingHandler
        {
            private static readonly HashSet<string> SensitiveHeaders = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                "api-key",
                "Authorization",
                "Ocp-Apim-Subscription-Key"
            };

            public RequestLoggingHandler(HttpMessageHandler innerHandler) : base(innerHandler) { }

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                // When the outgoing body has no known length, it is read once into memory and
                // replaced with a byte array whose length is set explicitly. The request then goes
                // out with a Content-Length header instead of a streamed body of unknown size. The
                // whole payload is buffered, so large requests cost their full size in memory
                // here.
                if (request.Content?.Headers is { } contentHeaders && !contentHeaders.ContentLength.HasValue)
                {
                    byte[] bytes = await request.Content.ReadAsByteArrayAsync();
                    request.Content = new ByteArrayContent(bytes);
                    request.Content.Headers.ContentLength = bytes.Length;
                }

                var logBuilder = new StringBuilder();
                logBuilder.AppendLine($"HTTP Request to {request.RequestUri}");
                logBuilder.AppendLine($"Method: {request.Method}");
                logBuilder.AppendLine($"Request Headers:");
                foreach (var header in request.Headers)
                {
                    // Only the request headers named in SensitiveHeaders are masked, and the
                    // comparison ignores case. Any other request header is logged with its full
                    // value. Add a name to the set before sending a new credential header through
                    // this client.
                    var headerValue = SensitiveHeaders.Contains(header.Key) ? "***" : string.Join(", ", header.Value);
                    logBuilder.AppendLine($" {header.Key}: {headerValue}");
                }
                if (request.Content != null)
                {
                    logBuilder.AppendLine($"Content Headers:");
                    foreach (var header in request.Content.Headers)
                    {
                        // Content headers are written without passing through the SensitiveHeaders
                        // check.
                        logBuilder.AppendLine($" {header.Key}: {string.Join(", ", header.Value)}");
                    }
                }

                LoggerHelper.Log(logBuilder.ToString(), System.Diagnostics.TraceEventType.Information, "Business Error");
                return await base.SendAsync(request, cancellationToken);
            }
        }

        /// <summary>
        /// Asynchronously retrieves the timestamp of the last successful run for a specified indexer.
        /// </summary>
        /// <remarks>The method queries the indexer's execution history and returns the most recent
        /// successful run's timestamp. If no successful runs are found, the method returns <see
        /// cref="DateTimeOffset.MinValue"/>. This method may throw exceptions if the indexer client cannot be created
        /// or if the execution results cannot be fetched.</remarks>
        /// <param name="sqlDefinitionKey">The unique name of the indexer for which to retrieve the last run time. Must not be null or empty.</param>
        /// <returns>A <see cref="DateTimeOffset"/> representing the end time of the most recent successful run. Returns <see
        /// cref="DateTimeOffset.MinValue"/> if there are no successful runs.</returns>
        public async Task<DateTimeOffset> GetIndexerLastRunDateTimeAsync(string sqlDefinitionKey)
        {
            // This token source is never cancelled, so the status call can only end on its own or
            // by throwing.
            var lastResult = await GetIndexerLatestExecutionResultAsync(sqlDefinitionKey, new CancellationTokenSource().Token);

            // When the latest run did not succeed, or there has been no run, the most recent
            // successful run is looked up in the execution history (newest first).
            if (lastResult?.Status != IndexerExecutionStatus.Success)
            {
                var indexerClient = new SearchIndexerClient(new Uri(SearchEndpoint), new AzureKeyCredential(SearchKey));
                var status = await indexerClient.GetIndexerStatusAsync(sqlDefinitionKey + "-indexer");
                lastResult = status.Value.ExecutionHistory?.FirstOrDefault(r => r.Status == IndexerExecutionStatus.Success);
            }

            // EndTime is null while a run has not finished, and DateTimeOffset.MinValue is
            // returned in that case.
            return lastResult?.EndTime ?? DateTimeOffset.MinValue;
        }

        private async Task<IndexerExecutionResult> GetIndexerLatestExecutionResultAsync(string sqlDefinitionKey, CancellationToken cancellationToken)
        {
            try
            {
                var indexerClient = new SearchIndexerClient(new Uri(SearchEndpoint), new AzureKeyCredential(SearchKey));
                // The "-indexer" suffix must match the name built in CreateIndexerAsync. That
                // means sqlDefinitionKey has to be the same model name that was passed to
                // BuildModelAsync.
                var lastResult = await indexerClient.GetIndexerStatusAsync(sqlDefinitionKey + "-indexer", cancellationToken);

                return lastResult.Value.LastResult;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Asynchronously builds an Azure Cognitive Search model by uploading a file, setting up a data source, and creating an indexer and index.
        /// </summary>
        /// <remarks>This method uploads a file to Azure Blob Storage, sets up a data source, and creates an indexer and index
        /// with a specified vector search configuration. It retries the operation up to three times with exponential backoff in case of
        /// transient errors. The method logs exceptions and rethrows them if all retry attempts fail.</remarks>
        /// <param name="modelName">The name of the model to deploy. This is used to name the index and data source.</param>
        /// <param name="content">The content to be uploaded as the model file. This should be a JSON formatted aggregation of content to be used to build the chat response engine.</param>
        public async Task<Response> BuildModelAsync(string modelName, string content)
        {
            try
            {
                var searchCredential = new AzureKeyCredential(SearchKey);
                var searchIndexEndpoint = new Uri(SearchEndpoint);
                var indexClient = new SearchIndexClient(searchIndexEndpoint, searchCredential);
                var indexerClient = new SearchIndexerClient(searchIndexEndpoint, searchCredential);
                var containerClient = new BlobContainerClient(ConnectionString, ContainerName);
                // Path.Combine uses the host's directory separator. The data source query later
                // swaps backslashes for forward slashes so that it matches blob names.
                var directoryPath = Path.Combine(BlobFolder, modelName);
                var fileName = $"{modelName}.json";

                using var cts = CreateTimeoutToken(UpdateModelTimeOut);
                var token = cts.Token;

                var delayMilliseconds = delayBetweenRetriesMilliseconds;
                // The three attempts share one timeout token from UpdateModelTimeOut, so the time
                // limit covers the whole build, not each attempt. With the defaults the waits
                // between attempts are 2000 ms and then 4000 ms, about 6 s in all before the third
                // attempt. If the timeout fires during a wait, Task.Delay throws and the retry
                // loop ends early.
                for (int attempt = 1; attempt <= maxRetryAttempts; attempt++)
                {
                    try
                    {
                        // The blob is written to BlobFolder/modelName/modelName.json and replaces
                        // any blob with the same name. The data source takes the folder as its
                        // query, so every blob under that folder is indexed, not just this file.
                        var uploadResponse = await UploadBlobFileAsync(containerClient, Path.Combine(directoryPath, fileName), content, token);
                        if (!IsUploadSuccessful(uploadResponse))
                        {
                            throw new Exception("Failed to upload file to Azure Blob Storage");
                        }

                        // The data source and the index do not depend on each other, so they are
                        // created at the same time. The indexer needs both names and is only
                        // created after both have succeeded.
                        var dataSourceTask = CreateDataSourceAsync(indexerClient, modelName, directoryPath, token);
                        var indexTask = CreateIndexAsync(indexClient, modelName, token);

                        await Task.WhenAll(dataSourceTask, indexTask);
                        var dataSource = await dataSourceTask;
                        var index = await indexTask;

                        if (dataSource is null || index is null)
                        {
                            throw new Exception("Failed to create data source or index");
                        }

                        var indexer = await CreateIndexerAsync(indexerClient, modelName, dataSource, index, token);
                        var response = await RunIndexerAsync(indexerClient, indexer, token);

                        // The retry loop ends here once the indexer leaves the InProgress and
                        // Reset states. A null result from the wait is returned as it is and is
                        // not retried.
                        return await WaitForIndexerCompletionAsync(modelName, token, response);
                    }
                    catch (Exception)
                    {
                        if (attempt == maxRetryAttempts)
                        {
                            throw;
                        }
                        await Task.Delay(delayMilliseconds, cts.Token);
                        delayMilliseconds *= 2; // exponential backoff
                    }
                }

                // This line is reached only when maxRetryAttempts is below 1, because every
                // attempt either returns or throws on its last pass.
                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private bool IsUploadSuccessful(Response<BlobContentInfo> uploadResponse)
        {
            // Only HTTP 201 Created counts as a successful upload. Any other status throws inside
            // the retry loop, so the upload is attempted again.
            return uploadResponse != null && uploadResponse.GetRawResponse().Status == 201;
        }

        private async Task<Response> WaitForIndexerCompletionAsync(string modelName, CancellationToken token, Response response)
        {
            // The poll delay doubles each round and is capped at 60000 ms: 100, 200, 400, 800 and
            // so on up to 60 s. It takes about 102 s of total waiting to reach the cap. The
            // caller's timeout token is the only limit on how long polling goes on.
            var delay = 100;
            IndexerExecutionResult executionResult;

            do
            {
                await Task.Delay(delay, token);
                executionResult = await GetIndexerLatestExecutionResultAsync(modelName, token);
                delay = Math.Min(delay * 2, 60000);
            }
            while (executionResult.Status == IndexerExecutionStatus.InProgress || executionResult.Status == IndexerExecutionStatus.Reset);

            // A TransientFailure is treated like Success and returns the run response. Every other
            // final status gives null.
            return executionResult.Status is IndexerExecutionStatus.TransientFailure or IndexerExecutionStatus.Success ? response : null;
        }

        /// <summary>
        /// Uploads a file to the specified blob container.
        /// </summary>
        /// <remarks>The content is uploaded as JSON to the hot access tier.</remarks>
        /// <param name="containerClient">The client for the blob container where the file will be uploaded.</param>
        /// <param name="fileName">The name of the file to be uploaded.</param>
        /// <param name="content">The content to be uploaded to the blob in the form of a single serialised JSON object.</param>
        private async Task<Response<BlobContentInfo>> UploadBlobFileAsync(BlobContainerClient containerClient, string fileName, string content, CancellationToken cancellationToken)
        {
            try
            {
                var blobClient = containerClient.GetBlobClient(fileName);
                var uploadOptions = new BlobUploadOptions()
                {
                    AccessTier = AccessTier.Hot,
                    HttpHeaders = new BlobHttpHeaders { ContentType = "application/json" }
                };

                var response = await blobClient.UploadAsync(BinaryData.FromString(content), uploadOptions, cancellationToken);
                LogAPICall(nameof(blobClient.UploadAsync), content, response);
                return response;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }


        /// <summary>
        /// Creates a data source for the specified blob container and index using Azure Search.
        /// </summary>
        /// <param name="indexerClient">The SearchIndexerClient used to create the data source.</param>
        /// <param name="dataSourceName">The name used to build the data source name.</param>
        /// <param name="filePath">The path to the file within the container to be indexed.</param>
        /// <returns>A SearchIndexerDataSourceConnection object representing the created data source.</returns>
        private async Task<SearchIndexerDataSourceConnection> CreateDataSourceAsync(SearchIndexerClient indexerClient, string dataSourceName, string filePath, CancellationToken cancellationToken)
        {
            try
            {
                var dataSource = new SearchIndexerDataSourceConnection(
                                                                    name: $"{dataSourceName}-datasource",
                                                                    type: SearchIndexerDataSourceType.AzureBlob,
                                                                    connectionString: ConnectionString,
                                                                    container: new SearchIndexerDataContainer(ContainerName) { Query = filePath.Replace("\\", "/") });

                var response = await indexerClient.CreateOrUpdateDataSourceConnectionAsync(dataSource, onlyIfUnchanged: false, cancellationToken);
                LogAPICall(nameof(indexerClient.CreateOrUpdateDataSourceConnectionAsync), dataSource, response);

                if (response is not null &&
                    (response.GetRawResponse().Status == 200 || response.GetRawResponse().Status == 201))
                { 
                    return dataSource;
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Asynchronously creates a search index using the specified index client and index name.
        /// </summary>
        /// <remarks>This method deletes any existing index with the specified name before creating a
        /// new one. If the deletion fails because the index does not exist, the exception is ignored. The created index
        /// includes fields for storing JSON array data with vector search capabilities enabled.</remarks>
        /// <param name="indexClient">The client used to interact with the search index service.</param>
        /// <param name="indexName">The name of the index to be created.</param>
        /// <returns>The created SearchIndex object.</returns>
        private async Task<SearchIndex> CreateIndexAsync(SearchIndexClient indexClient, string indexName, CancellationToken cancellationToken)
        {
            // The profile and algorithm names include the index name, so each model's index has
            // its own vector configuration.
            var vectorProfileName = $"vector-profile-{indexName}";
            var vectorAlgorithmName = $"vector-config-{indexName}";
            // These field names must match the property names of the objects in the uploaded JSON
            // array. The indexer maps properties to fields by name, and attribute_id is the
            // document key, so it must be unique within the upload.
            var fields = new List<SearchField>
            {
                new SimpleField("attribute_id", SearchFieldDataType.String) { IsKey = true },
                new SearchableField("attribute_name"),
                new SearchableField("attribute_description"),
                new SimpleField("attribute_group_id", SearchFieldDataType.String),
                new SimpleField("attribute_datatype", SearchFieldDataType.String),
                new SearchableField("attribute_sample_values"),
                new SearchField("attribute_name_vector", SearchFieldDataType.Collection(SearchFieldDataType.Single))
                {
                    IsSearchable = true,
                    IsHidden = true,
                    VectorSearchDimensions = ModelDimensions,
                    VectorSearchProfileName = vectorProfileName
                },
                new SearchField("attribute_description_vector", SearchFieldDataType.Collection(SearchFieldDataType.Single))
                {
                    IsSearchable = true,
                    IsHidden = true,
                    VectorSearchDimensions = ModelDimensions,
                    VectorSearchProfileName = vectorProfileName
                },
                new SearchField("attribute_sample_values_vector", SearchFieldDataType.Collection(SearchFieldDataType.Single))
                {
                    IsSearchable = true,
                    IsHidden = true,
                    VectorSearchDimensions = ModelDimensions,
                    VectorSearchProfileName = vectorProfileName
                }
            };

            var index = new SearchIndex($"{indexName}-index")
            {
                VectorSearch = new VectorSearch
                {
                    Profiles =
                        {
                            new VectorSearchProfile(vectorProfileName, vectorAlgorithmName)
                        },
                    Algorithms =
                        {
                            new HnswAlgorithmConfiguration(vectorAlgorithmName)
                            {
                                // The metric is cosine similarity, with a small graph degree (M =
                                // 4) and wide candidate lists for building (400) and searching
                                // (500). This trades memory for recall on what are expected to be
                                // small attribute sets.
                                Parameters = new HnswParameters
                                {
                                    Metric = VectorSearchAlgorithmMetric.Cosine,
                                    M = 4,
                                    EfConstruction = 400,
                                    EfSearch = 500
                                }
                            }
                        }
                },
                Fields = fields
            };

            try
            {
                // Any existing index with this name is deleted first, so the index always reflects
                // the current field definition and starts empty. A 404 only means there was
                // nothing to delete. Any other failure stops the build.
                await indexClient.DeleteIndexAsync(index.Name, cancellationToken);
            }
            catch (RequestFailedException ex) when (ex.Status == 404)
            {
                // Index does not exist, so no need to delete it
            }

            try
            {
                var response = await indexClient.CreateIndexAsync(index, cancellationToken);
                LogAPICall(nameof(indexClient.CreateIndexAsync), index, response);
            }
            catch (RequestFailedException ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }

            return index;
        }

        /// <summary>
        /// Asynchronously creates an indexer for the specified indexer client.
        /// </summary>
        /// <param name="indexerClient">The client used to interact with the indexer service.</param>
        /// <param name="indexerName">The name used to build the indexer name.</param>
        /// <param name="dataSource">The data source to be used by the indexer.</param>
        /// <param name="index">The index to be populated by the indexer.</param>
        /// <returns>Returns a <see cref="SearchIndexer"/> object representing the created indexer.</returns>
        private async Task<SearchIndexer> CreateIndexerAsync(SearchIndexerClient indexerClient,  string indexerName, SearchIndexerDataSourceConnection dataSource, SearchIndex index, CancellationToken cancellationToken)
        {
            try
            {
                // JsonArray parsing turns each element of the blob's top-level array into one
                // search document. The uploaded content must therefore be a JSON array, not a
                // single object.
                var indexer = new SearchIndexer(indexerName + "-indexer", dataSource.Name, index.Name)
                {
                    Parameters = new IndexingParameters()
                    {
                        IndexingParametersConfiguration = new()
                        {
                            ParsingMode = BlobIndexerParsingMode.JsonArray
                        }
                    }
                };

                var response = await indexerClient.CreateOrUpdateIndexerAsync(indexer, onlyIfUnchanged: false, cancellationToken);
                LogAPICall(nameof(indexerClient.CreateOrUpdateIndexerAsync), indexer, response);

                return response;
            }
            catch (RequestFailedException ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs the specified search indexer and returns the response from the operation.
        /// </summary>
        /// <param name="indexerClient">The client used to interact with the search indexer service.</param>
        /// <param name="searchIndexer">The search indexer to be run.</param>
        /// <returns>A response from the indexing operation indicating the result of the run action.</returns>
        private async Task<Response> RunIndexerAsync(SearchIndexerClient indexerClient, SearchIndexer searchIndexer, CancellationToken cancellationToken)
        {
            try
            {
                // GetIndexerAsync throws a 404 RequestFailedException when the indexer does not
                // exist. The null return below happens only if the service answers with no value.
                var indexerResponse = await indexerClient.GetIndexerAsync(searchIndexer.Name, cancellationToken);
                if (indexerResponse?.Value != null)
                {
                    // Resetting clears the indexer's change tracking so that every blob is read
                    // again. Without this, an unchanged blob could be skipped and the recreated,
                    // empty index would stay empty.
                    await indexerClient.ResetIndexerAsync(searchIndexer.Name, cancellationToken); // Reset the indexer to reindex from scratch
                    try
                    {
                        return await indexerClient.RunIndexerAsync(searchIndexer.Name, cancellationToken);
                    }
                    // Errors are typically produced because the client is attempting to run the indexer when it's already running
                    // It's the job of the client to handle because the underlying source of truth is unknown
                    catch (RequestFailedException ex) when (ex.Status == 429)
                    {
                        throw;
                    }
                    catch (RequestFailedException ex) when (ex.Status == 409)
                    {
                        throw;
                    }
                }

                return null;

            }
            catch (RequestFailedException ex) when (ex.Status == 404)
            {
                throw;
            }
        }


        /// <summary>
        /// Asynchronously generates a response for a "Basic Selection Rule" prompt based on the provided input.
        /// </summary>
        /// <remarks>This method processes the input query to generate a response for a "Select Where Clause" prompt
        /// type. It is typically used in scenarios where a user is building criteria rule conditions.</remarks>
        /// <param name="query">The input query string used to generate the response.</param>
        /// <param name="modelIndexName">The name of the model index used for response generation.</param>
        /// <param name="chatMessages">The chat history, whose leading message is carried into the response.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains the generated response as a
        /// <see cref="string"/>.</returns>
        public async Task<ChatCompletionResponse> GenerateBasicSelectionRuleJSONAsync(string query, string modelIndexName, List<ChatMessage> chatMessages)
        {
            return await GenerateResponseJSONAsync(query, modelIndexName, PromptType.BasicSelectionRule, chatMessages);
        }

        /// <summary>
        /// Asynchronously generates an interaction workflow JSON representation based on the provided input query.
        /// </summary>
        /// <remarks>This method leverages a model indexed by the provided name to process the input query
        /// and determine the required workflow steps. The result is a JSON string that can be used to define automated
        /// workflows.</remarks>
        /// <param name="query">The input query string that defines the interaction to be processed. This should be a valid text input
        /// describing the desired interaction.</param>
        /// <param name="modelIndexName">The name of the model index used to generate the workflow. This should correspond to a valid index in the
        /// available models.</param>
        /// <returns>A task representing the asynchronous operation. The result contains a string in JSON format representing the
        /// generated interaction workflow. The JSON structure includes details such as the search criteria relating to
        /// those defined in the input <paramref name="query"/>.</returns>
        public async Task<ChatCompletionResponse> GenerateInteractionWorkflowJSONAsync(string query, string modelIndexName)
        {
            return await GenerateResponseJSONAsync(query, modelIndexName, PromptType.Interaction, null);
        }

        /// <summary>
        /// Asynchronously generates a response in JSON format based on the provided offer response prompt.
        /// </summary>
        /// <remarks>This method sends the prompt directly to the chat model through GenerateGPTResponse,
        /// without retrieving any matching attributes.</remarks>
        /// <param name="prompt">The input prompt used to generate the response. This prompt is sent to the OpenAI API with instructions
        /// to generate content or suggestions based on an Offer.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains the generated content.</returns>
        public async Task<ChatCompletionResponse> GenerateOfferResponseJSONAsync(string prompt)
        {
            return await GenerateGPTResponse(prompt);
        }

        /// <summary>
        /// Asynchronously generates a JSON response based on the provided query and model index, options, prompt type, and session id.
        /// </summary>
        /// <remarks>This method utilises a combination of the Microsoft model and the OpenAI API to
        /// generate responses. It retrieves the closest matching attributes for the provided query and incorporates
        /// chat history into the response.</remarks>
        /// <param name="query">The input query string for which the response is generated.</param>
        /// <param name="modelIndexName">The name of the model index used for attribute retrieval.</param>
        /// <param name="promptType">The type of prompt to be used for generating the attributes.</param>
        /// <param name="chatMessages">The chat history, whose leading message is carried into the response.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a string representing the
        /// generated JSON output with details about the workflow.</returns>
        private async Task<ChatCompletionResponse> GenerateResponseJSONAsync(string query, string modelIndexName, PromptType promptType, List<ChatMessage> chatMessages)
        {
            try
            {
                var chatClient = OpenAIClient.GetChatClient(ChatGptEngine);
                var matchingAttributes = await GetAttributesAsync(modelIndexName, query);

                // If the search finds no attributes, the chat model is not called and the method
                // returns null.
                if (matchingAttributes.Any())
                {
                    var prompt = PromptBuilder.BuildAttributesToPrompt(matchingAttributes, promptType);
                    var requestMessages = new List<OpenAI.Chat.ChatMessage>
                    {
                        new SystemChatMessage(prompt),
                        new UserChatMessage(query)
                    };
                    ChatCompletionMessages = requestMessages;

                    // The timeout from BuildCriteriaTimeOut covers every attempt and wait
                    // together, not each call on its own.
                    using var cts = CreateTimeoutToken(BuildCriteriaTimeOut);
                    var delayMilliseconds = delayBetweenRetriesMilliseconds;
                    for (int attempt = 1; attempt <= maxRetryAttempts; attempt++)
                    {
                        try
                        {
                            // The request sends this call's own message list, so other calls
                            // that replace ChatCompletionMessages do not affect it.
                            ChatCompletion response = await chatClient.CompleteChatAsync(requestMessages, cancellationToken: cts.Token);
                            if (response != null && response.Content.Any())
                            {
                                var chatCompletionResponse = new ChatCompletionResponse
                                {
                                    Content = response.Content[0].Text,
                                    Attributes = matchingAttributes
                                };

                                if (chatMessages != null && chatMessages.Count > 0)
                                {
                                    // FirstOrDefault gives null when the history has no Tool
                                    // message, and that null still becomes the first list entry.
                                    // The system prompt and the user query follow it, converted
                                    // back to the caller's message type.
                                    chatCompletionResponse.ChatMessages = new List<ChatMessage> { chatMessages.FirstOrDefault(c => c.Role == ChatRole.Tool) };
                                    chatCompletionResponse.ChatMessages.AddRange(ConvertChatRequestMessagesToChatMessages(requestMessages));
                                }

                                return chatCompletionResponse;
                            }
                            // A response with no content parts is not retried. The loop ends and
                            // the method returns null.
                            break;
                        }
                        catch (Exception)
                        {
                            if (attempt == maxRetryAttempts)
                            {
                                throw;
                            }
                            // If the timeout fires during this wait, an OperationCanceledException
                            // is thrown and reaches the outer handler, where it is logged and
                            // rethrown.
                            await Task.Delay(delayMilliseconds, cts.Token);
                            delayMilliseconds *= 2;
                        }
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Asynchronously generates a response based on the provided prompt using a GPT model.
        /// </summary>
        /// <param name="prompt">The input prompt for the GPT model to generate a response.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a string with a JSON package of the generated response.</returns>
        private async Task<ChatCompletionResponse> GenerateGPTResponse(string prompt)
        {
            var chatClient = OpenAIClient.GetChatClient(ChatGptEngine);
            var requestMessages = new List<OpenAI.Chat.ChatMessage>
                {
                    new UserChatMessage(prompt)
                };
            ChatCompletionMessages = requestMessages;

            using var cts = CreateTimeoutToken(BuildCriteriaTimeOut);
            var delayMilliseconds = delayBetweenRetriesMilliseconds;
            for (int attempt = 1; attempt <= maxRetryAttempts; attempt++)
            {
                try
                {
                    // Only the single user prompt is sent, with no system message and no attribute
                    // lookup.
                    ChatCompletion response = await chatClient.CompleteChatAsync(requestMessages, cancellationToken: cts.Token);
                    if (response != null && response.Content.Any())
                    {
                        return new ChatCompletionResponse
                        {
                            Content = response.Content[0].Text
                        };
                    }
                    break;
                }
                catch (Exception)
                {
                    if (attempt == maxRetryAttempts)
                    {
                        throw;
                    }
                    await Task.Delay(delayMilliseconds, cts.Token);
                    delayMilliseconds *= 2;
                }
            }
            return null;
        }

        /// <summary>
        /// Asynchronously refines a response in JSON format based on the provided user feedback, model index, and option.
        /// </summary>
        /// <remarks>This method utilises an iterative approach to refine responses by first retrieving matching
        /// attributes based on user feedback and a model index.  The retrieved attributes are then used in conjunction with
        /// the prompt builder to generate JSON criteria that should then be used to regenerate search parameters based on
        /// user feedback.</remarks>
        /// <param name="feedback">The user feedback that serves as the basis for refining the response. This input should be a string containing
        /// the feedback provided by the user.</param>
        /// <param name="modelIndexName">The name of the model index used for retrieving matching attributes. This parameter ensures the correct model
        /// index is referenced during the refinement process.</param>
        /// <param name="chatMessages">A collection of chat messages representing the chat history so far.</param>
        /// <returns>A task representing the asynchronous operation. The task result contains a string representing the refined
        /// response in JSON format.  This JSON response encapsulates the iteratively refined output based on the
        /// provided feedback and model index.</returns>
        public async Task<ChatCompletionResponse> RefineResponseJSONAsync(string feedback, string modelIndexName, List<ChatMessage> chatMessages)
        {
            try
            {
                var chatClient = OpenAIClient.GetChatClient(ChatGptEngine);
                // Only User, Assistant and System messages are carried over. Messages with any
                // other role, such as Tool, are dropped from the request.
                var requestMessages = ConvertChatMessagesToChatRequestMessages(chatMessages);
                var completionMessages = new List<OpenAI.Chat.ChatMessage>(requestMessages);
                ChatCompletionMessages = completionMessages;
                var matchingAttributes = await GetAttributesAsync(modelIndexName, feedback);

                // With no matching attributes, the existing history is sent without a new system
                // prompt.
                if (matchingAttributes.Count > 0)
                {
                    var iterativePrompt = new SystemChatMessage(PromptBuilder.BuildAttributesToPrompt(matchingAttributes, PromptType.Refine));
                    completionMessages.Add(iterativePrompt);
                    // The refine prompt is also appended to the caller's own list, which is then
                    // returned as ChatMessages. The assistant reply, however, is added only to
                    // ChatCompletionMessages.
                    chatMessages.Add(new ChatMessage(iterativePrompt.Content[0].Text, ChatRole.System));
                }

                using var cts = CreateTimeoutToken(BuildCriteriaTimeOut);
                var delayMilliseconds = delayBetweenRetriesMilliseconds;
                for (int attempt = 1; attempt <= maxRetryAttempts; attempt++)
                {
                    try
                    {
                        ChatCompletion iterativeResponse = await chatClient.CompleteChatAsync(completionMessages, cancellationToken: cts.Token);
                        if (iterativeResponse != null && iterativeResponse.Content?.Count > 0)
                        {
                            var responseMessage = iterativeResponse.Content[0].Text;
                            completionMessages.Add(new AssistantChatMessage(responseMessage));

                            return new ChatCompletionResponse
                            {
                                Content = responseMessage,
                                ChatMessages = chatMessages,
                                Attributes = matchingAttributes
                            };
                        }
                        break;
                    }
                    catch (Exception)
                    {
                        if (attempt == maxRetryAttempts)
                        {
                            throw;
                        }
                        await Task.Delay(delayMilliseconds, cts.Token);
                        delayMilliseconds *= 2;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private List<ChatMessage> ConvertChatRequestMessagesToChatMessages(IList<OpenAI.Chat.ChatMessage> chatRequestMessages)
        {
            var chatMessages = new List<ChatMessage>();
            foreach (var chatRequestMessage in chatRequestMessages)
            {
                if (chatRequestMessage is UserChatMessage userMessage)
                {
                    // Only the first content part of each message is kept. A message without
                    // content parts would throw here.
                    chatMessages.Add(new ChatMessage(userMessage.Content[0].Text, ChatRole.User));
                }
                else if (chatRequestMessage is AssistantChatMessage assistantMessage)
                {
                    chatMessages.Add(new ChatMessage(assistantMessage.Content[0].Text, ChatRole.Assistant));
                }
                else if (chatRequestMessage is SystemChatMessage systemMessage)
                {
                    chatMessages.Add(new ChatMessage(systemMessage.Content[0].Text, ChatRole.System));
                }
            }

            return chatMessages;
        }

        private List<OpenAI.Chat.ChatMessage> ConvertChatMessagesToChatRequestMessages(List<ChatMessage> chatMessages)
        {
            var chatRequestMessages = new List<OpenAI.Chat.ChatMessage>();
            foreach (var chatMessage in chatMessages)
            {
                if (chatMessage.Role == ChatRole.User)
                {
                    chatRequestMessages.Add(new UserChatMessage(chatMessage.Content));
                }
                else if (chatMessage.Role == ChatRole.Assistant)
                {
                    chatRequestMessages.Add(new AssistantChatMessage(chatMessage.Content));
                }
                else if (chatMessage.Role == ChatRole.System)
                {
                    chatRequestMessages.Add(new SystemChatMessage(chatMessage.Content));
                }
            }
            return chatRequestMessages;
        }

        /// <summary>
        /// Asynchronously builds a list of vectorised attributes from a list of SQL definition attributes.
        /// </summary>
        /// <remarks>This method builds a list of vectorised attributes from the provided SQL attributes.
        /// Each attribute is processed to determine if it should be vectorised and the attribute will then generate and store the vectors for it's name, description and samples. Samples are only
        /// included for string attributes that have values available.</remarks>
        /// <param name="sqlAttributes">A list of SQL definition attributes to be vectorised.</param>
        /// <param name="attributeValues">A dictionary mapping attribute IDs to their corresponding value attributes. This parameter is used to retrieve
        /// the value attributes for each attribute.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a list of vectorised attributes.</returns>
        public async Task<List<VectorisedAttribute>> BuildVectorisedAttributeList(List<ISQLDefinitionAttribute> sqlAttributes, Dictionary<Guid, List<PelneRex.Resonance.Attribute.ValueAttribute>> attributeValues)
        {
            var vectorisedAttributes = new List<VectorisedAttribute>();
            foreach (var attribute in sqlAttributes)
            {
                // Attributes flagged ExcludeInNLModel are skipped and never embedded.
                if (!attribute.ExcludeInNLModel)
                {
                    // Retrieve the value attributes for the current attribute
                    var values = "No samples available for this attribute";
                    var attributeID = attribute.Attribute.ID;

                    // Samples are looked up only for String attributes that have an entry in
                    // attributeValues. Every other attribute keeps the placeholder text.
                    if (attribute.Attribute.DataType == Resonance.DatabaseObjects.ColumnDataType.String &&
                        attributeValues.TryGetValue(attributeID, out List<PelneRex.Resonance.Attribute.ValueAttribute>? sqlValueAttributes))
                    {
                        // The values are joined with " | ". SearchAttributesAsync later splits on
                        // '|' and trims, which turns this string back into a list.
                        values = sqlValueAttributes!.TrimAndJoin(" | ");
                    } 

                    // Embedding runs one attribute at a time, so n attributes make up to 2n
                    // sequential rounds of API calls.
                    var vectorisedAttribute = await VectoriseAttribute(attributeID, attribute, values);

                    vectorisedAttributes.Add(vectorisedAttribute);
                }
            }

            return vectorisedAttributes;
        }

        /// <summary>
        /// Asynchronously builds a list of vectorised attributes for a list of workflow AI attributes, this includes a mixture of activities such as triggers, fulfillments, delays etc, with associated attribute objects.
        /// </summary>
        /// <param name="interactionToolbox">A list of workflow AI attributes to be vectorised. These attributes represent the activities within a workflow.</param>
        /// <param name="activityObjects">A list of workflow AI attributes representing the objects used by workflow activities.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a list of vectorised attributes.</returns>
        public async Task<List<VectorisedAttribute>> BuildVectorisedInteractionAttributeList(List<WorkflowAIAttribute>? interactionToolbox, List<WorkflowAIAttribute>? activityObjects)
        {
            var attributes = new List<VectorisedAttribute>();

            if (interactionToolbox != null)
            {
                foreach (var toolboxObject in interactionToolbox)
                {
                    var attribute = new PelneRex.Resonance.Process.NaturalLanguageProcessing.Attribute
                    {
                        ID = toolboxObject.AttributeID,
                        Name = toolboxObject.Name,
                        Description = GetInteractionActivityTypeDescription(toolboxObject.InteractionActivityType),
                        DataType = toolboxObject.InteractionActivityType,
                        IsValid = true
                    };

                    var vectorisedAttribute = await VectoriseAttribute(attribute);

                    attributes.Add(vectorisedAttribute);
                }
            }

            if (activityObjects != null)
            {
                foreach (var activityObject in activityObjects)
                {
                    var attribute = new PelneRex.Resonance.Process.NaturalLanguageProcessing.Attribute
                    {
                        ID = activityObject.AttributeID,
                        Name = activityObject.Name,
                        Description = activityObject.Description,
                        DataType = activityObject.InteractionActivityType,
                        IsValid = true
                    };

                    var vectorisedAttribute = await VectoriseAttribute(attribute);

                    attributes.Add(vectorisedAttribute);
                }
            }

            return attributes;
        }

        /// <summary>
        /// Asynchronously vectorises a SQL attribute. This method is used when the attribute is a valid candidate for vectorisation, such as a string or number attribute.
        /// </summary>
        /// <param name="attributeID">The unique identifier of the attribute.</param>
        /// <param name="sqlAttribute">The SQL definition attribute to be vectorised.</param>
        /// <param name="samples">A string containing sample values for the attribute</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a vectorised attribute.</returns>
        private async Task<VectorisedAttribute> VectoriseAttribute(Guid attributeID, ISQLDefinitionAttribute sqlAttribute, string samples)
        {
            var attribute = new VectorisedAttribute
            {
                ID = attributeID,
                Name = sqlAttribute.Name,
                DataType = sqlAttribute.Attribute.DataType.ToString(),
                GroupID = sqlAttribute.Parent.ID,
                Description = sqlAttribute.Attribute.Description,
                SampleValues = samples
            };

            attribute = await GenerateEmbeddings(attribute);

            // For some attributes, we generate an embedding but can't supply sample values for e.g. text attributes
            if (!string.IsNullOrEmpty(samples))
            {
                attribute.IsValid = true;
            }

            return attribute;
        }

        /// <summary>
        /// Asynchronously vectorises an attribute. This method is used when the attribute is a valid candidate for vectorisation, such as an interaction activity attribute, which makes use of well defined descriptions.
        /// </summary>
        /// <param name="attribute">The attribute to be vectorised.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a vectorised attribute.</returns>
        private async Task<VectorisedAttribute> VectoriseAttribute(PelneRex.Resonance.Process.NaturalLanguageProcessing.Attribute attribute)
        {
            var vectorisedAttribute = new VectorisedAttribute()
            {
                ID = attribute.ID,
                Name = attribute.Name,
                Description = attribute.Description,
                DataType = attribute.DataType,
                IsValid = !string.IsNullOrEmpty(attribute.Name)
            };

            vectorisedAttribute = await GenerateEmbeddings(vectorisedAttribute);

            return vectorisedAttribute;
        }

        /// <summary>
        /// Asynchronously creates vector embeddings for an attribute that includes a name, description, and sample values.
        /// </summary>
        /// <remarks>The method processes the attribute name and description to generate embeddings. The sample
        /// values vector is generated from an empty string. The generated embeddings are stored in the respective vector
        /// properties of the attribute.</remarks>
        /// <param name="vectorisedAttribute">The attribute containing a name, description, and sample values to be processed.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains the updated attribute with
        /// generated embeddings for its name, description, and sample values.</returns>
        private async Task<VectorisedAttribute> GenerateEmbeddings(VectorisedAttribute vectorisedAttribute)
        {
            // List to hold all async tasks to get embeddings
            var nameEmbeddingsTask = GenerateEmbeddings(vectorisedAttribute.Name);
            // The sample-values vector is always a zero vector of ModelDimensions length and makes
            // no API call. It exists so that all three vector fields in the index are filled.
            var sampleValuesEmbeddingsTask = GenerateEmbeddings(string.Empty); // Not used as not all attributes will have samples.
            var descriptionEmbeddingsTask = GenerateEmbeddings(vectorisedAttribute.Description);

            // Await all the embeddings tasks
            var embeddingTasks = new List<Task<ReadOnlyMemory<float>>>
            {
                nameEmbeddingsTask,
                sampleValuesEmbeddingsTask,  // Not used
                descriptionEmbeddingsTask
            };

            await Task.WhenAll(embeddingTasks);

            // Assign the results to the vectorised attribute
            vectorisedAttribute.NameVector = await nameEmbeddingsTask;
            // Awaiting tasks that have already finished only unwraps their results. The
            // Task.WhenAll above is what makes the three requests run at the same time.
            vectorisedAttribute.SampleValuesVector = await sampleValuesEmbeddingsTask;
            vectorisedAttribute.DescriptionVector = await descriptionEmbeddingsTask;

            return vectorisedAttribute;
        }

        /// <summary>
        /// Returns a string that provides a description for a given workflow activity type.
        /// </summary>
        /// <param name="activityTypeStr">The name of the interaction activity type.</param>
        /// <returns>Returns a string containing a description of the activity.</returns>
        private string GetInteractionActivityTypeDescription(string activityTypeStr)
        {
            // The parse is case-sensitive. An unknown activity type gets an empty description,
            // which later becomes a zero description vector.
            if (Enum.TryParse(activityTypeStr, out InteractionActivityType activityType))
            {
                switch (activityType)
                {
                    case InteractionActivityType.TriggerManual:
                        return "A manual trigger is used to manually initiate activity within a workflow.";
                    case InteractionActivityType.TriggerScheduled:
                        return "A scheduled trigger is used to initiate activity within a workflow at a specified date and time.";
                    case InteractionActivityType.TriggerRecurring:
                        return "Essentially an extension of the scheduled trigger, not only does a recurring trigger allow you to specify the date and time at which a workflow will start, but also the number of instances of the workflow that will execute, in addition to a wealth of recurrence options. As a simple example, you could use a recurring trigger to initiate regular, monthly campaigning activity across a whole year.";
                    case InteractionActivityType.TriggerActivityState:
                        return "An activity state trigger is used to initiate workflow activity when one or more activities within a preceding workflow start or complete. The activities contained in the activity state’s workflow can optionally act upon the data set output by the preceding workflow.";
                    case InteractionActivityType.WorkflowDelay:
                        return "A delay is simply used to cease activity within a workflow for a defined period of time.";
                    case InteractionActivityType.WorkflowWaitForTrigger:
                        return "A wait for event activity is used to cease activity within a workflow until a specific event occurs. In many respects, a wait for event can be thought of as a trigger inserted mid-stream within a workflow; indeed, each wait for event is associated either with a manual or a scheduled trigger. When a workflow containing a wait for event configured with a manual trigger is run, upon reaching the wait for event, execution ceases until the trigger is fired manually. When a workflow containing a wait for event configured with a scheduled trigger is run, upon reaching the wait for event, execution ceases until the scheduled trigger’s configured date and time are reached.";
                    case InteractionActivityType.QueueListener:
                        return "A queue listener allows you to monitor a ‘listener queue’ for the arrival of data. Data arrives in the form of JSON packages – placed on the queue either by an external system, or at submission of a web form. Downstream queue activities can then use this data to execute offers. You might typically use a queue listener for the sending of an email e.g. after a customer makes a purchase, or when a web form is submitted in a landing page.";
                    case InteractionActivityType.Queue:
                        return "A queue activity allows for the execution of an offer following its upstream queue listener’s receipt of data via a JSON package arriving on the listener queue (and the optional customization of the content therein based on the data thus received, using parameter attributes). You can only attach a queue activity to a queue listener. A queue activity cannot be attached to more than one queue listener. You cannot add a queue activity downstream from another queue activity. You also cannot add any other activities downstream from a queue activity.";
                    case InteractionActivityType.DataFlowBatch:
                        return "A batch audience is used to retrieve a set of records from the data warehouse. Having done so, typically you will then undertake some form of fulfillment activity in respect of the data set thus created (for example, sending an email). The rules used to determine which records are to form the dataset are defined by the audience file with which the batch audience is configured.";
                    case InteractionActivityType.DataFlowInteractive:
                        return "An interactive activity serves two purposes. 1. It can be configured with an audience and be used to retrieve a set of records from the data warehouse that can then be acted upon by downstream activities within the workflow. Note that, in contrast to the batch audience , which executes once to retrieve a data set, an interactive activity can execute a number of times in accordance with its defined frequency settings, retrieving records all the while as they satisfy the rules defined in its audience and cumulatively building a dataset. 2.If not configured with an audience, it can be placed downstream of an existing fulfillment activity (such as an offer or export) and can then be used to control the frequency at which another fulfillment activity, further downstream, will execute. For more details, please see Downstream Post-Fulfillment Activities.";
                    case InteractionActivityType.SubscriptionGroup:
                        return "A subscription group activity allows you to create a subscription group (supporting only the Alchemer survey provider at present).";
                    case InteractionActivityType.DataManagementProject:
                        return "A data process activity allows you to invoke the execution of a Pelnerex Data Management project from within an interaction workflow.";
                    case InteractionActivityType.DataTransfer:
                        return "A data transfer activity allows you to execute an offer in Production mode without writing records to offer history.";
                    case InteractionActivityType.Broadcast:
                        return "A broadcast activity disseminates a message to a non-targeted audience via a broadcast channel such as Twitter, Facebook or LinkedIn. In contrast to other fulfillment activities, a broadcast may not be followed by any further downstream activities. Accordingly, the broadcast icon is accompanied by a ‘dead end’ indicator.";
                    case InteractionActivityType.Control:
                        return "When a control executes, data is written to NORTALIA’s history tables, but no actual fulfillment occurs. Messages are not sent and potential recipients are not contacted";
                    case InteractionActivityType.Export:
                        return "An export activity is used to generate a flat file containing a list of records identified by execution of a workflow. The format of the file thus generated is determined by the export template with which the export activity is configured.";
                    case InteractionActivityType.Offer:
                        return "An offer activity is the principal medium by which fulfillment (generation of lists, sending of emails, etc.) occurs during workflow execution. An offer activity is configured with an offer, which can define content suitable for delivery across multiple channels.";
                    case InteractionActivityType.OfferDecision:
                        return "A decision offer activity is used to decide which of a series of previously-executed test offers is to be treated as the ‘winner’ and sent to a target audience.";
                    case InteractionActivityType.DesignerNote:
                        return "Can annotate a workflow within the Interaction Designer by adding a note to the workspace";
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Asynchronously generates an embedding for the specified text using the configured OpenAI embedding client.
        /// </summary>
        /// <remarks>This method uses the configured OpenAI embedding client to generate embeddings of the
        /// specified text. The embedding is returned as a <see cref="ReadOnlyMemory{T}"/> of <see cref="float"/>,
        /// which represents the numerical vector.</remarks>
        /// <remarks>If an empty string is sent to the API it will not be accepted. An empty array is returned instead of calling the API.</remarks>
        /// <param name="text">The text for which to generate the embedding.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a <see cref="ReadOnlyMemory{T}"/> of
        /// <see cref="float"/> representing the embedding vector for the specified text.</returns>
        public override async Task<ReadOnlyMemory<float>> GenerateEmbeddings(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                var embeddingClient = OpenAIClient.GetEmbeddingClient(EmbeddingsModel);
                var texts = new List<string>() { text };
                var response = await embeddingClient.GenerateEmbeddingsAsync(texts);

                // A single text is sent, so the response holds exactly one embedding, at index 0.
                var embedding = response.Value[0].ToFloats();

                return embedding;
            }
            else
            {
                // For some sample_values we will not have any samples so we cannot vectorise it.
                return new ReadOnlyMemory<float>(new float[ModelDimensions]);
            }
        }

        /// <summary>
        /// Asynchronously queries a model index to find attributes that closely match the specified query.
        /// </summary>
        /// <remarks>The method creates a search client for the model index and searches it for attributes
        /// matching the query.</remarks>
        /// <param name="modelIndexName">The name of the model index to query.</param>
        /// <param name="query">The query string used to find matching attributes.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains the attributes matching the query.</returns>
        private async Task<List<Resonance.Process.NaturalLanguageProcessing.Attribute>> GetAttributesAsync(string modelIndexName, string query)
        {
            var searchCredential = new AzureKeyCredential(SearchKey);
            var searchIndexEndpoint = new Uri(SearchEndpoint);
            var searchIndexClient = new SearchIndexClient(searchIndexEndpoint, searchCredential);
            var searchClient = searchIndexClient.GetSearchClient(modelIndexName);
            return await SearchAttributesAsync(searchClient, query);
        }

        /// <summary>
        /// Asynchronously searches for attributes that closely match the specified query using a search client.
        /// </summary>
        /// <remarks>This method constructs search options with vector search capabilities, enabling
        /// similarity searches based on the provided query. It processes the search results and extracts attribute
        /// names, IDs, data types, and sample values.</remarks>
        /// <param name="searchClient">The client used to perform the search operation, specific to Azure Cognitive Search service.</param>
        /// <param name="query">The search query string used to find matching attributes.</param>
        /// <param name="k">The number of nearest neighbors to return in the vector search. Defaults to 4 if not specified.</param>
        /// <returns>A task that represents the asynchronous operation, containing a list of <see cref="PelneRex.Resonance.Process.NaturalLanguageProcessing.Attribute"/> objects populated from the search result.</returns>
        private async Task<List<PelneRex.Resonance.Process.NaturalLanguageProcessing.Attribute>> SearchAttributesAsync(SearchClient searchClient, string query, int k = 4)
        {
            try
            {
                // The query is embedded with the same model as the documents. Vectors from a
                // different model or with different dimensions would not compare meaningfully.
                var index = await GenerateEmbeddings(query);
                var searchOptions = new SearchOptions
                {
                    SearchMode = SearchMode.All,
                    QueryType = SearchQueryType.Simple,
                    VectorSearch = new()
                    {
                        Queries =
                        {
                            new VectorizedQuery(index.ToArray())
                            {
                                KNearestNeighborsCount = k,
                                Fields = { "attribute_name_vector" ,  "attribute_description_vector", "attribute_sample_values_vector" }
                            }
                        }
                    },
                    Select = { "attribute_name", "attribute_id", "attribute_datatype", "attribute_sample_values" },
                    Size = 25
                };

                // The raw query is also sent as keyword text alongside the vector query, so the
                // results are a hybrid of both.
                var response = await searchClient.SearchAsync<SearchDocument>(query, searchOptions);
                var matchingAttributes = new List<PelneRex.Resonance.Process.NaturalLanguageProcessing.Attribute>();
                await foreach (var result in response.Value.GetResultsAsync())
                {
                    var searchDocument = result.Document;
                    var attribute = new PelneRex.Resonance.Process.NaturalLanguageProcessing.Attribute
                    {
                        Name = searchDocument["attribute_name"] as string,
                        DataType = searchDocument["attribute_datatype"] as string,
                        ID = new Guid(searchDocument["attribute_id"] as string),
                        SampleValues = (searchDocument["attribute_sample_values"] as string).SplitAndTrim('|')
                    };

                    matchingAttributes.Add(attribute);
                }
                return matchingAttributes;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The caller owns the returned source and must dispose of it. Every caller in this class
        /// does so with using.
        /// </summary>
        private CancellationTokenSource CreateTimeoutToken(TimeSpan timeout)
        {
            var tokenSource = new CancellationTokenSource();
            tokenSource.CancelAfter(timeout);
            return tokenSource;
        }

        /// <summary>
        /// Logs the API call details, including the endpoint name, payload sent, and response received.
        /// </summary>
        /// <param name="endpointName">The name of the API endpoint being called.</param>
        /// <param name="payloadSent">The payload that was sent to the API endpoint.</param>
        /// <param name="responseReceived">The response that was received from the API endpoint.</param>
        private void LogAPICall(string endpointName, object payloadSent, object responseReceived)
        {
            if (EnableTrace)
            {
                // The client ID is set on the current thread before tracing so that the trace
                // entry is recorded against that client.
                ClientDetails.ThreadClientID = ClientID;
                TraceLogHelper.LogAPICall("Azure Provider Trace Log - " + endpointName, endpointName, payloadSent, responseReceived, NLPSettingsJson);
            }
        }

        /// <summary>
        /// Initialises the Azure NLP provider from the populated secure and non-secure NLP configuration.
        /// </summary>
        /// <param name="settings">The populated NLP configuration settings.</param>
        /// <param name="clientID">The client ID to use for tracing purposes.</param>
        /// <returns>True if the provider was initialised successfully, false otherwise.</returns>
        public bool Initialise(NLPSettings settings, Guid clientID)
        {
            // The error from an earlier call is cleared, so a successful call leaves
            // InitialisationError null.
            InitialisationError = null;

            if (settings == null)
            {
                InitialisationError = "No NLP settings were supplied. Populate the NORTALIA:NLP configuration.";
                LoggerHelper.Log("Cannot initialise the Azure NLP provider: " + InitialisationError, System.Diagnostics.TraceEventType.Error, "Business Error");
                return false;
            }

            // Required settings - these form the foundation of the NLP implementation.
            ApiKey = CleanNlpValue(settings.ApiKey, ApiKeySettingName);
            ApiBase = CleanNlpValue(settings.ApiBase, ApiBaseSettingName);

            // Both missing names are collected so that a single error message lists every gap at
            // once.
            var missingSettings = GetMissingRequiredSettings(ApiKey, ApiBase);
            if (missingSettings.Count > 0)
            {
                InitialisationError = $"Required setting(s) missing or blank: {string.Join(", ", missingSettings)}. Populate the NORTALIA:NLP configuration.";
                LoggerHelper.Log("Cannot initialise the Azure NLP provider: " + InitialisationError, System.Diagnostics.TraceEventType.Error, "Business Error");
                return false;
            }

            // Optional settings - normal to have missing values here.
            ApiVersion = CleanNlpValue(settings.ApiVersion, ApiVersionSettingName);
            ChatGptTemp = settings.ChatGptTemp;
            ChatGptEngine = CleanNlpValue(settings.ChatGptEngine, ChatGptEngineSettingName);
            SearchEndpoint = CleanNlpValue(settings.SearchEndpoint, SearchEndpointSettingName);
            SearchKey = CleanNlpValue(settings.SearchKey, SearchKeySettingName);
            EmbeddingsModel = CleanNlpValue(settings.EmbeddingsModel, EmbeddingsModelSettingName);
            UpdateModelTimeOut = settings.UpdateModelTimeOut;
            BuildCriteriaTimeOut = settings.BuildCriteriaTimeOut;
            EnableTrace = settings.EnableTrace;

            // Without a Model section, ModelDimensions and the blob settings keep their earlier
            // values. On a new instance those are 0 and null.
            if (settings.Model != null)
            {
                ModelDimensions = settings.Model.ModelDimensions;
                ConnectionString = settings.Model.ConnectionString;
                ContainerName = settings.Model.ContainerName;
                BlobFolder = settings.Model.BlobFolder;
            }

            NLPSettingsJson = TraceLogHelper.ConvertNLPSettingsToJson(settings);
            ClientID = clientID;
            // The client is created last because CreateOpenAIClient reads ApiVersion and ApiBase,
            // which are only set above.
            Credential = new AzureKeyCredential(ApiKey);
            OpenAIClient = CreateOpenAIClient();

            return true;
        }

        /// <summary>
        /// Trims leading and trailing whitespace from an NLP setting value, logging a warning if the raw value
        /// was unclean. Untrimmed values provoke garbled authentication errors from the underlying client.
        /// </summary>
        internal static string CleanNlpValue(string value, string settingName)
        {
            // Null or empty values are returned unchanged, so the required-settings check can
            // report them.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            var cleaned = value.Trim();
            // A change in length means whitespace was removed, and only in that case is a warning
            // logged.
            if (cleaned.Length != value.Length)
            {
                LoggerHelper.Log(
                    $"NLP setting '{settingName}' had leading or trailing whitespace, which has been trimmed. Correct the source secret or configuration value.",
                    "Business Error",
                    System.Diagnostics.TraceEventType.Warning);
            }

            return cleaned;
        }

        /// <summary>
        /// Identifies the required NLP settings which are not populated with a non-blank value.
        /// </summary>
        internal static List<string> GetMissingRequiredSettings(string apiKey, string apiBase)
        {
            var missing = new List<string>();

            // IsNullOrWhiteSpace treats null, empty and blank values alike as missing.
            if (string.IsNullOrWhiteSpace(apiKey))
            {
                missing.Add(ApiKeySettingName);
            }

            if (string.IsNullOrWhiteSpace(apiBase))
            {
                missing.Add(ApiBaseSettingName);
            }

            return missing;
        }

        internal const string ApiKeySettingName = "NLP:ApiKey";
        internal const string ApiBaseSettingName = "NLP:ApiBase";
        internal const string ApiVersionSettingName = "NLP:ApiVersion";
        internal const string ChatGptEngineSettingName = "NLP:ChatGptEngine";
        internal const string SearchEndpointSettingName = "NLP:SearchEndpoint";
        internal const string SearchKeySettingName = "NLP:SearchKey";
        internal const string EmbeddingsModelSettingName = "NLP:EmbeddingsModel";
    }
}
