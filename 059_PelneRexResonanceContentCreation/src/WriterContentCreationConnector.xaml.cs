/*
 * Registers the administration designer for the Writer connector and keeps its API key editor in
 * step with the connector's encrypted key. When the selected connector changes, the password, key
 * vault flag and secret name are copied into the editor. The editor's change handlers write each
 * value back to the WriterConnector found in DataContext. Errors while filling the editor go to
 * the application's UI exception handler.
 */
using PelneRex.Resonance.ClientFramework.ContentCreationConnectorAdmin;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ContentCreation.Content.Writer;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ContentCreation
{
    [ResonancePlugin("2ABB38AF-7A72-458D-AB33-4A49C507141D",
                TitleKey = "Writer Connector Admin",
                Description = "Uses Writer.io API to generate content",
                IsAdministrationRequired = false,
                Type = "ContentCreationConnectorAdminDesigner",
                Icon = "pack://application:,,,/PelneRex.Client;component/images/writer_logo.png",
                XAMLFileName = "/PelneRex.Client;component/WriterConnectorAdmin.xaml")]
    public partial class WriterConnectorAdmin : ContentCreationConnectorAdminBase
    {
        #region Constructors
        public WriterConnectorAdmin()
        {
            InitializeComponent();
        }
        #endregion
        #region Overriden Methods
        public override string DisplayName => "Writer";

        public override string Icon => "pack://application:,,,/PelneRex.Client;component/images/writer_logo.png";

        /// <summary>
        /// Requests the model list from the current connector; the returned ModelsResponse is not
        /// kept.
        /// </summary>
        private async void UpdateModelsAsync()
        {
            if (CurrentConnector is WriterConnector connector)
            {
                await connector.GetModelsAsync();
            }
        }

        /// <summary>
        /// Any constructor failure is replaced by a generic exception with a fixed message.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new WriterConnector();
            }
            catch (Exception)
            {
                throw new Exception("Unable to create content creation instance");
            }
        }
        #endregion
        #region Protected Methods
        public override Type ObjectType
        {
            get { return typeof(WriterConnector); }
        }

        protected override void OnCurrentConnectorChanged()
        {

            try
            {
                // Reads from CurrentConnector, whereas the handlers below write to whatever
                // WriterConnector is in DataContext.
                if (CurrentConnector is WriterConnector thisConnector)
                {
                    APIKeyPasswordEditor.Password = thisConnector.ApiKey.ClearTextPassword;
                    APIKeyPasswordEditor.UseSecret = thisConnector.ApiKey.UseKeyVaultSecret;
                    APIKeyPasswordEditor.SecretText = thisConnector.ApiKey.KeyVaultSecretName;
                }
            }
            catch (Exception e)
            {
                AppMessageExceptionHandler.HandleUIException(e, "UI Policy");
            }
        }

        #endregion

        private void APIKeyPasswordEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Each handler returns without changes while the designer is closing, or when
            // DataContext or sender is not of the expected type, so stray events during teardown
            // leave the connector untouched.
            if (IsClosing) { return; }
            if (!(DataContext is WriterConnector writerCOntentCreator)) return;
            if(!(sender is KeyVaultSecretEditor editor)) return;
            writerCOntentCreator.ApiKey.ClearTextPassword = editor.Password;
        }

        private void APIKeyPasswordEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            if (IsClosing) { return; }
            if (!(DataContext is WriterConnector writerCOntentCreator)) return;
            if (!(sender is KeyVaultSecretEditor editor )) return;
            writerCOntentCreator.ApiKey.UseKeyVaultSecret = editor.UseSecret;
        }

        private void APIKeyPasswordEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            if (IsClosing) { return; }
            if (!(DataContext is WriterConnector writerCOntentCreator)) return;
            if (!(sender is KeyVaultSecretEditor editor )) return;
            writerCOntentCreator.ApiKey.KeyVaultSecretName = editor.SecretText;
        }

        private void modelsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsClosing) { return; }
            if (!(DataContext is WriterConnector writerCOntentCreator)) return;
            if (!(sender is PopupPanelComboBox)) return;
            // Copies the selected model's name into ModelName, which is what the completions
            // request sends. Model must already hold the selection, or reading its Name fails.
            writerCOntentCreator.ModelName = writerCOntentCreator.Model.Name;
        }

    }
}
