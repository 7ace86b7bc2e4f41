/*
 * Registers the designer for push-direct channel objects as a channel admin plugin and supplies
 * the base class with its display values. ObjectType and CreateNewObjectInstance both point at
 * ChannelAzurePushDirect, so new channels and edited channels share one serializable type.
 * DisplayName and Category come from the shared globalization resources, while the contact key
 * names are fixed English strings.
 */
namespace PelneRex.Azure.Client.AzurePushDirect;

using System;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Azure.Shared.AzurePushDirect;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;

[ResonancePlugin(
    "51fbd14d-7ea3-40e2-b546-1b4059b1c175",
    Type = "ChannelAdminDesigner",
    Icon = "pack://application:,,,/PelneRex.Client;component/AzurePushDirect/images/azure_64.png",
    TitleKey = "PelneRex.Plugins.Globalization.Shared.AzurePushDirectChannelAdmin",
    DescriptionKey = "PelneRex.Plugins.Globalization.Shared.AzurePushDirect",
    XAMLFileName = "/PelneRex.Client;component/AzurePushDirect/AzurePushDirectChannelAdmin.xaml",
    IsAdministrationRequired = false)]
public partial class AzurePushDirectChannelAdmin : ChannelAdminBase
{
    public AzurePushDirectChannelAdmin()
    {
        this.InitializeComponent();
    }

    public override string DisplayName => PelneRex.Plugins.Globalization.Shared.AzurePushDirectNotification;

    public override string Icon => "pack://application:,,,/PelneRex.Client;component/AzurePushDirect/images/azure_64.png";

    public override string ContactKeyName => "Recipient Address Key";

    public override string ContactKeyPluralName => "Recipient Address Keys";

    public override string Category => PelneRex.Plugins.Globalization.Shared.Mobile;

    public override Type ObjectType => typeof(ChannelAzurePushDirect);

    /// <summary>
    /// Returns a fresh ChannelAzurePushDirect with its default values; nothing on it is set here.
    /// </summary>
    public override ISerializor CreateNewObjectInstance()
    {
        return new ChannelAzurePushDirect();
    }
}
