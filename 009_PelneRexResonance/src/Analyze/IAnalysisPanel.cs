using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Analyze;

/// <summary>
/// Interface defining an analysis
/// </summary>
public interface IAnalysisPanel : ISerializor, IValidation, IWidget
{
    /// <summary>
    /// Indicates what kind of panel this is.
    /// </summary>
    bool IsDocumentDBPanel { get; set; }

    /// <summary>
    /// The resolution of application of the analysis filter
    /// </summary>
    ResolutionLevel ResolutionLevel { get; set; }

    /// <summary>
    /// Contains the information required to properly execute this kind of analysis
    /// </summary>
    DocumentDatabaseDefinition DocDBDefinition { get; set; }

    /// <summary>
    /// Executes the analysis and creates results.
    /// </summary>
    IClientJobResults ExecuteAnalysis(DatabaseConnectionDetails connectionDetails);

    /// <summary>
    /// Raised each time job results are updated.
    /// </summary>
    event EventHandler<ClientJobResultsUpdateEventArgs> OnClientJobResultsUpdate;
}
