/*
 * Connects to the Writer REST service to generate text and to list models. ApiKey, BaseUrl and
 * IsEnabled are persisted and validated, while ModelName picks the model sent with each request.
 * GenerateContentAsync and GetModelsAsync first run Initialise, which builds the inherited HTTP
 * client if needed and sets the bearer header from the decrypted key. GenerateContentAsync then
 * posts a completions payload and returns the first choice's text. The classes at the end map the
 * service's JSON replies.
 */
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ContentCreation.Content;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.ContentCreation.Content.Writer
{
    public class WriterConnector : RestfulClientBase, IContentCreationConnector
    {
        #region Private Variables
        private PasswordEncryptor _apiKey;
        private string _baseUrl;
        private bool _isEnabled;
        private Model _model;
        private string _modelName;
        private string _promptText;
        #endregion
        #region Public Properties

        [SerializorProperty("aPKy")]
        public PasswordEncryptor ApiKey
        {
            get
            {
                // Same lazy creation as the ChatGPT connector. Reading ApiKey never yields null,
                // which the constructor relies on when it assigns ClearTextPassword.
                return _apiKey ?? (_apiKey = new PasswordEncryptor {Parent = this});
            }
            set
            {
                if (_apiKey == value)
                    return;
                if (_apiKey != null)
                    _apiKey.Parent = null;
                _apiKey = value;
                if (_apiKey != null)
                    _apiKey.Parent = this;
                RaisePropertyChanged(nameof (ApiKey));
            }
        }

        [SerializorProperty("bUrl")]
        public string BaseUrl 
        { 
            get => _baseUrl;
            set
            {
                if (_baseUrl == value)
                    return;
                _baseUrl = value;
                RaisePropertyChanged(nameof(BaseUrl));
            }
        }
        [SerializorProperty("isEn")]
        public bool IsEnabled 
        { 
            get => _isEnabled;
            set
            {
                if (_isEnabled == value)
                    return;
                _isEnabled = value;
                RaisePropertyChanged(nameof(IsEnabled));
            }
        }

        public ContentCreationConnectorType ConnectorType => ContentCreationConnectorType.Writer;

        public Model Model 
        {
            get => _model;
            set
            {
                // Model and ModelName change silently: unlike the other properties, they raise no
                // change notification.
                if (_model == value)
                    return;
                _model = value;
            }
        }

        public string ModelName
        {
            get => _modelName;
            set
            {
                if (_modelName == value)
                    return;
                _modelName = value;
            }
        }

        public string PromptText
        {
            get => _promptText;
            set
            {
                if (_promptText == value)
                    return;
                _promptText = value;
                RaisePropertyChanged(this, nameof(PromptText), false);
            }
        }
        #endregion

        #region ValidationIssues
        public override List<string> ValidationIssues
        {
            get
            {
                // The checks apply only while the connector is enabled. Because the ApiKey getter
                // always supplies an encryptor, the key passes when either text is present. A
                // blank clear-text password with secret name "kv" passes, while a blank password
                // with an empty secret name adds "API key is required".
                List<string> issues = base.ValidationIssues;
                if (IsEnabled)
                {
                    if (ApiKey == null || (string.IsNullOrWhiteSpace(ApiKey.ClearTextPassword) && string.IsNullOrEmpty(ApiKey.KeyVaultSecretName)))
                    {
                        issues.Add("API key is required");
                    }
                    if (string.IsNullOrWhiteSpace(BaseUrl))
                    {
                        issues.Add("Base URL is required");
                    }
                }
                return issues;
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Builds the HTTP client at once through the base constructor and sets the bearer header
        /// from the clear-text key. A null or empty model name falls back to
        /// palmyra-x-003-instruct.
        /// </summary>
        public WriterConnector(string apiKey, string baseUrl, string modelName) : base(baseUrl)
        {
            ApiKey.ClearTextPassword = apiKey;
            BaseUrl = baseUrl;
            ModelName = string.IsNullOrEmpty(modelName) ? "palmyra-x-003-instruct" : modelName;
            Description = "Uses Writer.io API to generate content";
            SetAuthorizationHeader(apiKey);
        }
        /// <summary>
        /// Leaves the HTTP client unbuilt; Initialise creates it from BaseUrl on the first request.
        /// The default model here differs from the other constructor's fallback.
        /// </summary>
        public WriterConnector() 
        {
            ModelName = "palmyra-x-004";
            BaseUrl = "https://api.writer.com/v1";
            Description = "Uses Writer.io API to generate content";
        }

        /// <summary>
        /// Order matters: the header lives on the client, so the client must exist first. The
        /// client is built only once, but the header is replaced whenever the decrypted key differs
        /// from the current one, so a changed key takes effect on the next call.
        /// </summary>
        private void Initialise()
        {
            InitialiseHttpClient(BaseUrl);
            SetAuthorizationHeader(ApiKey.GetDecryptedPassword());
        }
        public async Task<string> GenerateContentAsync(string prompt)
        {
            Initialise();
            // Requires the response to hold at least one choice; only the first choice's text is
            // returned.
            CompletionsResponse response = await PostCompletionsAsync(prompt);
            return response.Choices[0].Text;
        }

        private async Task<CompletionsResponse> PostCompletionsAsync(string prompt)
        {
            // The anonymous-type member names become the JSON field names exactly as written.
            // Setting stream to false asks for the whole completion in one response body, and
            // temperature is fixed at 0.7.
            var completionsPayload = new
            {
                model = ModelName,
                temperature = 0.7,
                stream = false,
                prompt = prompt
            };
            // The URL is absolute, so it uses the current BaseUrl even if the client was created
            // with an earlier one.
            return await PerformAPIWebRequestJSON<CompletionsResponse>($"{BaseUrl}/completions", Web.Shared.APIRequestVerb.Post, completionsPayload);
        }

        /// <summary>
        /// Runs Initialise first, so the client exists however the connector was built.
        /// </summary>
        public async Task<ModelsResponse> GetModelsAsync()
        {
            Initialise();
            return await PerformAPIWebRequestJSON<ModelsResponse>($"{BaseUrl}/models");
        }
        #endregion
    }
    #region Models

    /// <summary>
    /// The JsonPropertyName attributes map the service's lowercase field names, because the
    /// serializer matches names case-sensitively by default.
    /// </summary>
    public class CompletionsResponse
    {
        [JsonPropertyName("choices")]
        public List<Choice> Choices { get; set; }

        [JsonPropertyName("model")]
        public string Model { get; set; }
    }

    public class Choice
    {
        [JsonPropertyName("text")]
        public string Text { get; set; }

        [JsonPropertyName("log_probs")]
        public string LogProbs { get; set; }
    }

    public class ModelsResponse
    {
        [JsonPropertyName("models")]
        public List<Model> Models { get; set; }    
    }
    public class Model
    {
        [JsonPropertyName("id")]
        public string ID { get; set; }
        [JsonPropertyName("name")]
        public string Name { get; set; }
    }

    #endregion
}
