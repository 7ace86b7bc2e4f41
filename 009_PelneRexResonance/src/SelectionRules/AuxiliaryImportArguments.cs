/*
 * Bundles import inputs into one object of settable properties, with no checks or defaults beyond
 * the type's own.
 */
namespace PelneRex.Resonance.SelectionRules
{
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
    using PelneRex.Resonance.DataSampler;
    using System.Data;

    public class AuxiliaryImportArguments
    {
        public IDatabaseSampler DataSampler { get; set; }

        public DatabaseAdapterObjects AuxiliaryDatabase { get; set; }

        public IDocumentDefinition DocDBDefinition { get; set; }

        public DataTable ImportTemplate { get; set; }

        /// <summary>
        /// Plain int with no range check, so zero or negative counts are stored as given.
        /// </summary>
        public int ImportBatchCount { get; set; }

        public EVBEBEXDataExportImportProject DMProject { get; set; }
    }
}
