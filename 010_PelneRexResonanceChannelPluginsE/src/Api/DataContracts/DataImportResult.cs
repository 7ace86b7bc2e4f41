using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// The answer to an upload of import data: the sync that loads it.
    /// </summary>
    public class DataImportResult : DataSyncJob
    {
        [JsonIgnore]
        public string SynchId => SyncId;
    }
}
