/*
 * Specializes StateImportData for mPulse. The constructor passes every argument unchanged to the
 * base, with the address key override and suppression table defaulting to empty strings. The only
 * change is that the offer history state temp table always reports collection mode.
 */
namespace PelneRex.Resonance.ChannelPlugins.mPulse;

using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Shared.DataModels.Client;

using System.Collections.Generic;

public class MPulseStateImport : StateImportData
{
    public MPulseStateImport(
        DatabaseAdapterObjects dbObjects,
        string opsConnection,
        List<ChannelExecution> activeFulfillmentActivities,
        bool isAddressKeyMatch,
        IChannelDataflow channel,
        string addressKeyOverride = "",
        string suppressionTable = "") : base(dbObjects, opsConnection, activeFulfillmentActivities, isAddressKeyMatch, channel, addressKeyOverride, suppressionTable)
    {
    }

    protected override bool IsOfferHistoryStateTempTableInCollectionMode
    {
        get
        {
            return true;
        }
    }
}
