using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DataSampler;
using PelneRex.Shared.Commands;
using System.Collections.Generic;
using System.Data.Common;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// Reads document database results in batches.
    /// </summary>
    public interface IDocumentDatabaseReader
    {
        bool SupportsReadAsJson { get; }

        /// <summary>
        /// Reads data from document database
        /// </summary>
        /// <param name="nextBatch">will contain data as list of DataReaderAttribute</param>
        /// <returns></returns>
        bool ReadNext(out List<List<DataReaderAttribute>>? nextBatch);

        /// <summary>
        /// Reads data from document database as list of JSON objects
        /// </summary>
        /// <param name="nextBatch">will contain data as list of JSON</param>
        /// <returns></returns>
        bool ReadNextAsJson(out List<string>? nextBatch);

        /// <summary>
        /// Call this once the read loop ends.
        /// </summary>
        void FinalizeRead();

        string OperationalConnectionString { get; set; }
    }
}
