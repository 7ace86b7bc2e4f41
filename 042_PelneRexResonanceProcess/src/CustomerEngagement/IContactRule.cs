/*
 * Contract for a contact rule that belongs to an engagement group and produces a selection filter
 * for a dataflow template definition. Like other process objects it is serialized, validated,
 * persisted and ordered.
 */
using System.ComponentModel;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.Order;

namespace PelneRex.Resonance.Process.CustomerEngagement;

public interface IContactRule : ISerializor, IValidation, IPersistanceObject, INotifyPropertyChanged, IFileMetaAssociation, IOrderedObject
{
    EngagementGroup ParentGroup { get; set; }
    bool ApplyToEventActivities { get; set; }
    bool IsEngagementGroupRule { get; set; }

    InclusionRule IncludeExclude { get; set; }

    /// <summary>
    /// Builds the selection rule this contact rule contributes, using the given dataflow template
    /// definition.
    /// </summary>
    SelectionRule GetFilter(DataflowTemplateDefinition definition);
}
