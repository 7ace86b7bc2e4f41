/*
 * Groups a sampler selection, reader options, auxiliary database adapter objects, a document
 * definition and a template DataTable into one settable bundle; it holds no logic and checks none
 * of its values.
 */
using PelneRex.Resonance.DataSampler;
using System.Data;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// Auxiliary import arguments.
    /// </summary>
    public class AuxiliaryImportArguments
    {
        public DataSamplerSelect DataSampler { get; set; }
        public DataReaderOptions DocDBReaderArgs { get; set; }

        public DatabaseAdapterObjects AuxiliaryDatabase { get; set; }

        public IDocumentDefinition DocDBDefinition { get; set; }
        public DataTable ImportTemplate { get; set; }
    }
}
