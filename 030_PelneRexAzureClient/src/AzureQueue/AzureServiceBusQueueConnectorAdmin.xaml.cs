/*
 * Registers the admin designer for Azure Service Bus queue connectors and tells the base class
 * which serializable type it edits. The same AzureServiceBusConnector type is returned by
 * ObjectType and built by CreateNewObjectInstance, so new connectors and edited connectors are one
 * type. The display name comes from the globalization resources and the icon is a pack URI into
 * the client assembly.
 */
namespace PelneRex.Azure.Client.AzureQueue;

using System;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Azure.Shared.AzureQueue;
using PelneRex.Azure.Client.AzureQueue.Converters;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.QueueConnectorAdmin;
using PelneRex.Resonance.Process;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

[ResonancePlugin("5930A451-ECF7-4622-B984-A6D73F3D6D4F", Type = "QueueConnectorAdminDesigner", Icon = "pack://application:,,,/PelneRex.Client;component/AzureQueue/images/azurestorage_64.png", IsAdministrationRequired = false, TitleKey = "PelneRex.Plugins.Globalization.Shared.AzureServiceBusQueueConnectorAdmin", XAMLFileName = "/PelneRex.Client;component/AzureQueue/AzureServiceBusQueueConnectorAdmin.xaml")]
public partial class AzureServiceBusQueueConnectorAdmin : QueueConnectorAdminBase
{
    public AzureServiceBusQueueConnectorAdmin()
    {
        InitializeComponent();
    }

    public override string DisplayName => PelneRex.Plugins.Globalization.Shared.AzureServiceBus;

    public override string Icon => "pack://application:,,,/PelneRex.Client;component/AzureQueue/images/azurestorage_64.png";

    public override ISerializor CreateNewObjectInstance()
    {
        // Any exception from the connector's constructor is wrapped in a plugin exception specific
        // to this connector, with the original kept as its cause.
        try
        {
            return new AzureServiceBusConnector();
        }
        catch (Exception ex)
        {
            throw PelneRex.Plugins.Exceptions.AzureQueuePelneRexException.FailedToCreateANewAzureServiceBusConnectorObject(ex);
        }
    }

    public override Type ObjectType => typeof(AzureServiceBusConnector);
}
