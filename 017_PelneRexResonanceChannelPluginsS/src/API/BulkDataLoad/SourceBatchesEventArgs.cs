using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// Handed to the callback that lists a job's batches; the callback fills <see cref="Batches"/>.
    /// </summary>
    public class SourceBatchesEventArgs : EventArgs
    {
        public SourceBatchesEventArgs(string manipulatingObject)
        {
            ManipulatingObject = manipulatingObject;
        }

        public string ManipulatingObject { get; }

        public List<Batch> Batches { get; set; }
    }
}
