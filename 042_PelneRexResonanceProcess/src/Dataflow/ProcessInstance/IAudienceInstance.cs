namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Interactions.Workflow;

    /// <summary>
    /// Represents IAudienceInstance.
    /// </summary>
    public interface IAudienceInstance : IProcessInstanceDataflow
    {
        /// <summary>
        /// Gets or Sets IterationNumber.
        /// </summary>
        int IterationNumber { get; set; }

        /// <summary>
        /// Gets or Sets IsInteractive.
        /// </summary>
        bool IsInteractive { get; set; }

        /// <summary>
        /// When false, a contact is selected only once across the iterations of this audience.
        /// </summary>
        bool TargetContactsMoreThanOnce { get; set; }

        /// <summary>
        /// Caps how many iterations one contact may take part in. Null sets no cap.
        /// </summary>
        int? MaximumIterationsPerContact { get; set; }

        /// <summary>
        /// Gets or Sets ReEvaluateAudienceOnReEntry.
        /// </summary>
        bool ReEvaluateAudienceOnReEntry { get; set; }

        /// <summary>
        /// Gets or sets a flag value indicating whether or not to include all final outputs of the dataflow as inputs to the audience.
        /// This flag serves as an override on the block level of the audience tree.
        /// </summary>
        bool InheritDataflowOutputs { get; set; }

        /// <summary>
        /// Gets or sets the instance ID of the dataflow activity selected to be the inherited dataflow.
        /// </summary>
        int? InheritedDataflowOutputInstanceID { get; set; }

        /// <summary>
        /// Gets or sets the GUID of the dataflow activity selected to be the inherited dataflow.
        /// </summary>
        Guid? InheritedDataflowOutputActivityID { get; set; }

        /// <summary>
        /// Gets or sets MinBatchLimit.
        /// </summary>
        long? MinBatchLimit { get; set; }

        /// <summary>
        /// Gets or sets MaxBatchLimit.
        /// </summary>
        long? MaxBatchLimit { get; set; }

        /// <summary>
        /// Gets or sets MaxRecurringLimit.
        /// </summary>
        long? MaxRecurringLimit { get; set; }

        /// <summary>
        /// Gets or sets a flag that indicates if the sandbox data and queries should be used to evaluate this audience.
        /// </summary>
        bool UseSandboxData { get; set; }

        /// <summary>
        /// Gets or sets a flag that indicates if the sandbox data should be preserved.
        /// </summary>
        bool PreserveSandboxData { get; set; }

        /// <summary>
        /// Gets or sets SampleParameters.
        /// </summary>
        DataflowSampleParameters SampleParameters { get; set; }

        /// <summary>
        /// Gets or sets the visualization metadata used to store previous and target top-level coordinates
        /// </summary>
        List<VizMeta> VisualizationMeta { get; set; }

        /// <summary>
        /// Counts the records the audience outputs for the given input samples and metadata inputs.
        /// </summary>
        long GetOutputCount(ObservableCollection<DataflowInput> inputSamples, ObservableCollection<MetadataInput> inputMeta);

        /// <summary>
        /// Returns the IDs of the output records for the same inputs that GetOutputCount takes.
        /// </summary>
        List<long> GetOutputIDs(ObservableCollection<DataflowInput> inputSamples, ObservableCollection<MetadataInput> inputMeta);
    }
}
