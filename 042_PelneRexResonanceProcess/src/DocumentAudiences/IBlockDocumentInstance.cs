/*
 * Audience block contract for the document-database path, with block filters applied per output
 * name.
 */
namespace PelneRex.Resonance.Process.DocumentAudiences
{
    using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
    using PelneRex.Resonance.Process.Dataflow.ProcessInstance;

    /// <summary>
    /// Represents IBlockDocumentInstance.
    /// </summary>
    public interface IBlockDocumentInstance : IBlockInstanceAudience
    {
        /// <summary>
        /// IExecutionContext is the type that
        /// IProcessInstanceDataflow.GetDocumentDatabaseExecutionContext returns.
        /// </summary>
        void AddAllBlockFilters(IExecutionContext executionContext, string outputName);

        bool IsPendingJoinOperation { get; }
    }
}
