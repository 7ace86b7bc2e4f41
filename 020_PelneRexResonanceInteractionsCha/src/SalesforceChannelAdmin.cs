using System.Collections.Generic;
using PelneRex.Resonance.ChannelPlugins.Salesforce;

namespace PelneRex.Resonance.Interactions.Channels.Salesforce
{
    /// <summary>
    /// The Salesforce channel's administration screen: it holds the display texts
    /// of the channel's update behaviours, which <see cref="Converters.UpdateBehaviorTypeConverter"/> shows and reads back.
    /// </summary>
    public partial class SalesforceChannelAdmin
    {
        public static readonly Dictionary<UpdateBehaviorType, string> UpdateBehaviorTypeModes = new Dictionary<UpdateBehaviorType, string>
        {
            { UpdateBehaviorType.SalesforceToNORTALIADatawarehouse, PelneRex.Plugins.Globalization.Shared.SyncFromSalesforceToNORTALIADataWarehouse },
            { UpdateBehaviorType.NORTALIADatawarehouseToSalesforce, PelneRex.Plugins.Globalization.Shared.SyncFromNORTALIADataWarehouseToSalesforce },
        };
    }
}
