/*
 * Registers the administration designer for the ChatGPT content-creation connector as a plugin,
 * with its display name, icon and the connector type it edits. The host calls
 * CreateNewObjectInstance to build a fresh ChatGPTConnector, and ObjectType tells it which type
 * this designer handles.
 */
using PelneRex.Resonance.ClientFramework.ContentCreationConnectorAdmin;
using PelneRex.Resonance.ContentCreation.Content.ChatGPT;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.ContentCreation 
{
    [ResonancePlugin("3E9A9065-34B1-4BDB-AF17-799F32F060C3",
                TitleKey = "ChatGPT Connector Admin",
                Description = "Uses Azure AI to generate content",
                IsAdministrationRequired = false,
                Type = "ContentCreationConnectorAdminDesigner",
                Icon = "pack://application:,,,/PelneRex.Client;component/images/chatgpt_logo.png",
                XAMLFileName = "/PelneRex.Client;component/ChatGPTConnectorAdmin.xaml")]
    public partial class ChatGPTConnectorAdmin : ContentCreationConnectorAdminBase
    {
        #region Constructors

        public ChatGPTConnectorAdmin()
        {
            InitializeComponent();
        }

        #endregion 

        
        #region Overriden Methods

        public override string DisplayName => "ChatGPT";

        public override string Icon => "pack://application:,,,/PelneRex.Client;component/images/chatgpt_logo.png";

        /// <summary>
        /// Any failure while constructing the connector is replaced by a generic exception with a
        /// fixed message, so the caller never sees the original exception type.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new ChatGPTConnector();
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
            get { return typeof(ChatGPTConnector); }
        }

        /// <summary>
        /// Unlike the Writer designer, no values are copied into the view when the selected
        /// connector changes.
        /// </summary>
        protected override void OnCurrentConnectorChanged()
        {
        }

        #endregion
    }
}
