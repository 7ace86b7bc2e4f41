/*
 * Two contracts for workflow activities fed by data. IDataFlowActivity holds an audience template,
 * embedded action activities, block outputs, metadata with overrides, seed groups and rule
 * metadata, and it can inherit its dataflow outputs from another activity. IDataflowInputs, which
 * both IDataFlowActivity and IActionActivity extend, holds the input samples, metadata inputs and
 * fulfillment inputs. It also holds the input type, a wave number and the activity's input
 * sources.
 */
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Validation;
using PelneRex.Shared;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Interactions;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public interface IDataFlowActivity : IInteractionActivity, IDataflowInputs
    {
        IAudience DataflowTemplate { get; set; }
        ObservableCollection<IActionActivity> ActionActivities { get; set; }
        void AddEmbeddedActionActivity(IActionActivity activity);
        void DetachEmbeddedActionActivity(IActionActivity activity);
        void DeleteEmbeddedActionActivity(IActionActivity activity);
        /// <summary>
        /// BlockOutputs is a plain settable List with no change notification, unlike OutputMetaData
        /// below, which is observable and read-only.
        /// </summary>
        List<IBlockOutput> BlockOutputs { get; set; }
        MetaItems MetaData { get; }
        MetaItems MetadataOverides { get; set; }
        ObservableCollection<MetadataInput> MetadataOutputs { get; }
        PelneRex.Shared.Serialization.UndoRedoCollection<PelneRex.Resonance.Shared.Seeds.SeedGroup> GlobalSeedGroups { get; set; }
        OutputSeedGroupDistributionMode SeedGroupDistributionMode { get; set; }
        /// <summary>
        /// Pairs with InheritDataflowOutputsActivity below, which names the activity the outputs
        /// come from.
        /// </summary>
        bool IsInheritingDataflowOutputsFromAncestor { get; set; }
        IDataFlowActivity InheritDataflowOutputsActivity { get; set; }

        ObservableCollection<IBlockOutput> OutputMetaData { get; } // Custom attributes are not exposed through this collection
        bool HasRuleMetaData { get; }

        /// <summary>
        /// The base rule metadata is read-only; overrides are set through RuleMetadataOverrides or
        /// SilentSetRuleMetadataOverrides.
        /// </summary>
        MetaItems BaseRuleMetadata { get; }
        MetaItems RuleMetadataOverrides { get; set; }
        void SilentSetRuleMetadataOverrides(MetaItems overrides);
    }

    public interface IDataflowInputs
    {
        ObservableCollection<DataflowInput> InputSamples { get; set; }
        ObservableCollection<MetadataInput> InputMeta { get; set; }
        ObservableCollection<FulfillmentInput> FulfillmentInputs { get; set; }

        DataflowInputType InputType { get; }

        void UpdateInputSamples(ObservableCollection<DataflowInput> newSamples);
        void UpdateMetaSamples(ObservableCollection<MetadataInput> newMetaList);
        void UpdateFulfillmentInputs(ObservableCollection<FulfillmentInput> selectedfulfillmentInputs);

        /// <summary>
        /// These overloads add a raiseUndo flag to the three Update methods above, so the caller
        /// decides on each call.
        /// </summary>
        void UpdateInputSamples(ObservableCollection<DataflowInput> newSamples, bool raiseUndo);
        void UpdateMetaSamples(ObservableCollection<MetadataInput> newMetaList, bool raiseUndo);
        void UpdateFulfillmentInputs(ObservableCollection<FulfillmentInput> selectedfulfillmentInputs, bool raiseUndo);

        int Wave { get; set; }

        bool IsFulfillmentActivity { get; }

        ActivityInputSource ActivityInput { get; set; }
        ObservableCollection<ActivityInputSourceBinding> AdditionalInputSources { get; set; }

        void RaiseInputCollectionChange();

        void OnParentDataflowSave();
    }
}
