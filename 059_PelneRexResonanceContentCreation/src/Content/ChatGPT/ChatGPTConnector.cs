/*
 * Holds the settings of the ChatGPT content-creation connector and passes generation requests on
 * to the configuration service. ApiKey, BaseUrl and IsEnabled carry the same short serializer keys
 * the Writer connector uses, and they raise change notifications when they change. ModelName and
 * PromptText carry no serializer key. Generation does not use the inherited HTTP client, so
 * BaseUrl and ApiKey are not read when content is generated.
 */
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ContentCreation.Content;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.ContentCreation.Content.ChatGPT
{
    public class ChatGPTConnector : RestfulClientBase, IContentCreationConnector
    {
        #region Private Variables
        private PasswordEncryptor _apiKey;
        private string _baseUrl;
        private bool _isEnabled;
        private string _promptText;
        #endregion
        #region Public Properties

        [SerializorProperty("aPKy")]
        public PasswordEncryptor ApiKey
        {
            get
            {
                // Creates an empty encryptor on first read and parents it to this connector, so
                // the getter never returns null.
                return _apiKey ?? (_apiKey = new PasswordEncryptor { Parent = this });
            }
            set
            {
                // Detaches the old encryptor before adopting the new one, so only the current key
                // points back to this connector. Assigning the same instance is a no-op and raises
                // no notification.
                if (_apiKey == value)
                    return;
                if (_apiKey != null)
                    _apiKey.Parent = null;
                _apiKey = value;
                if (_apiKey != null)
                    _apiKey.Parent = this;
                RaisePropertyChanged(nameof(ApiKey));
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

        public string ModelName { get; set; }

        public ContentCreationConnectorType ConnectorType => ContentCreationConnectorType.ChatGPT;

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

        #region Public Methods
        /// <summary>
        /// Calls the parameterless base constructor, so no HTTP client is created here.
        /// </summary>
        public ChatGPTConnector() : base()
        {
            Description = "Uses Azure AI to generate content";
        }

        /// <summary>
        /// Delegates entirely to ConfigurationService and passes none of this connector's own
        /// settings along.
        /// </summary>
        public async Task<string> GenerateContentAsync(string prompt)
        {
            return await ConfigurationService.GenerateOfferResponseAsync(prompt);
        }

        #endregion
    }
}
