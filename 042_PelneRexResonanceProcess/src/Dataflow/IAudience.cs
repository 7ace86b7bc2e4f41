using System.Collections.Generic;
using System.Collections.ObjectModel;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared.Personalization;
using System;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;

namespace PelneRex.Resonance.Process.Dataflow;

/// <summary>
/// Audience process with metadata, outputs and an audience definition.
/// </summary>
public interface IAudience : IProcess
{
    /// <summary>
    /// Instance version string.
    /// </summary>
    string InstanceVersion { get; set; }
    /// <summary>
    /// Validation issues that do not come from metadata.
    /// </summary>
    List<string> NonMetaValidationIssues { get; }
    /// <summary>
    /// Metadata held by the audience.
    /// </summary>
    MetaItems MetaData { get; }
    /// <summary>
    /// Visualization widget override.
    /// </summary>
    PagePartContainer VisualizationWidgetOverride { get; }
    /// <summary>
    /// Finds an output by block ID and sample name.
    /// </summary>
    IBlockOutput GetProcesOutput(Guid blockID, string sampleName);
    /// <summary>
    /// Set through SetAudienceDefinition, since the property is read-only.
    /// </summary>
    IAudienceDefinition AudienceDefinition { get; }
    /// <summary>
    /// Outputs produced by the process.
    /// </summary>
    ObservableCollection<IBlockOutput> ProcessOutputs { get; }
    /// <summary>
    /// Overrides applied on top of the base metadata.
    /// </summary>
    MetaItems MetadataOverides { get; set; }
    /// <summary>
    /// Outputs that carry metadata.
    /// </summary>
    ObservableCollection<IBlockOutput> OutputMetaData { get; }

    /// <summary>
    /// Lists the outputs as summaries.
    /// </summary>
    List<DataflowOutputSummary> GetOutputSummaryList();

    /// <summary>
    /// This method identifies the filter relationships betweeen embedded Data Flows and the main Audience
    /// Process, ensuring that the prerequisite filters are performed before the input in question.
    /// 
    /// The first instance of the process associated with the ProcessAssociationID will be returned.
    /// 
    /// This has been added for Dataflows initially, but could/should be moved to the Workflow instance
    /// </summary>
    WorkflowAssociation GetDataflowAssociation(DataflowSampleParameters sampleParameters);

    /// <summary>
    /// This method identifies the filter relationships betweeen embedded Data Flows and the main Audience
    /// Process, ensuring that the prerequisite filters are performed before the input in question.
    /// 
    /// The first instance of the process associated with the ProcessAssociationID will be returned
    /// 
    /// This has been added for Dataflows initially, but could/should be moved to the Workflow instance
    /// </summary>
    WorkflowAssociation GetDataflowAssociation(DataflowSampleParameters sampleParameters, List<VizMeta> visualizationMeta);
    /// <summary>
    /// Sets the audience definition.
    /// </summary>
    void SetAudienceDefinition(IAudienceDefinition audienceDefinition);
    /// <summary>
    /// Whether the audience is only used embedded.
    /// </summary>
    bool IsEmbeddedAudienceOnly { get; set; }
    /// <summary>
    /// Audience database in use.
    /// </summary>
    Guid AudienceDatabaseID { get; }
    /// <summary>
    /// Whether rule metadata exists.
    /// </summary>
    bool HasRuleMetaData { get; }
    /// <summary>
    /// Whether there is more than one output.
    /// </summary>
    bool HasMultipleOutputs { get; }
    /// <summary>
    /// Base, overrides and combined rule metadata are kept as separate properties.
    /// </summary>
    MetaItems BaseRuleMetadata { get; }
    MetaItems RuleMetadataOverrides { get; set; }
    MetaItems RuleMetaData { get; }
    /// <summary>
    /// Sets overrides without the notifications the RuleMetadataOverrides setter may raise.
    /// </summary>
    void SilentSetRuleMetadataOverrides(MetaItems overrides);
}
