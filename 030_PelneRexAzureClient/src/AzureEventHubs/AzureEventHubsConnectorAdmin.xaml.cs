namespace PelneRex.Azure.Client.AzureEventHubs
{
    using PelneRex.Azure.Shared.AzureEventHubs;
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Resonance.ClientFramework.QueueConnectorAdmin;
    using PelneRex.Shared;
    using PelneRex.Shared.Plugins;
    using PelneRex.Shared.Serialization;
    using System;
    using Plugins;
    using Plugins.Globalization;

    /// <summary>
    /// An Azure event hubs connector admin.
    /// </summary>
    [ResonancePlugin(
        "D4369360-6F04-4E6F-99DE-01788297FBE4",
        Title = "Azure event hubs connector admin",
        IsAdministrationRequired = false,
        Type = "QueueConnectorAdminDesigner",
        Icon = "pack://application:,,,/PelneRex.Client;component/AzureEventHubs/images/event_hubs _64.png",
        XAMLFileName = "/PelneRex.Client;component/AzureEventHubs/AzureEventHubsConnectorAdmin.xaml")]
    public partial class AzureEventHubsConnectorAdmin : QueueConnectorAdminBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AzureEventHubsConnectorAdmin"/> class.
        /// </summary>
        public AzureEventHubsConnectorAdmin()
        {
            // The XAML defines only the authentication check box. The remaining connector settings
            // come from QueueConnectorAdminBase.
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets a readable name for the <see cref="QueueConnectorAdminBase"/> Windows plug-in that can be 
        /// shown to users. This should match the deployment target value.
        /// </summary>
        public override string DisplayName => Shared.AzureEventHubs;

        /// <summary>
        ///  Event hubs image.
        /// </summary>
        public override string Icon
        {
            get
            {
                // This path contains a space before "_64" and must stay identical to the resource
                // name and to the Icon path in the ResonancePlugin attribute.
                return "pack://application:,,,/PelneRex.Client;component/AzureEventHubs/images/event_hubs _64.png";
            }
        }

        /// <summary>
        /// Gets the object type this <see cref="QueueConnectorAdminBase"/> implementation 
        /// administrates for.
        /// </summary>
        public override Type ObjectType
        {
            get
            {
                return typeof(AzureEventHubsConnector);
            }
        }

        /// <summary>
        /// We need to create a new <see cref="ISerializor"/> object based on what this 
        /// <see cref="QueueConnectorAdminBase"/> implementation will be administrating.
        /// </summary>
        /// <returns>A new <see cref="ISerializor"/> object.</returns>
        public override ISerializor CreateNewObjectInstance()
        {
            // Construction failures are wrapped so the host reports a connector-creation error
            // rather than a raw one.
            try
            {
                return new AzureEventHubsConnector();
            }
            catch (Exception ex)
            {
                throw AzureEventHubsPelneRexException.FailedToCreateANewAzureEventHubsConnectorObject(ex);
            }
        }
    }
}
