using System.ComponentModel;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;

namespace PelneRex.Resonance.Client.Builders;

/// <summary>
/// Raises property-change notifications. It is initialized from a host, optionally with a criterion
/// to edit, and GetUpdatedCriterion returns the result, which may be null.
/// </summary>
public interface ICriterionBuilder : INotifyPropertyChanged
{
    void Initialize(ICriterionBuilderHost host);

    void Initialize(ICriterionBuilderHost host, ICriterion criterion);

    ICriteria DestinationCriteria { get; }

    IAttribute? SourceAttribute { get; set; }

    ICriterion? ExistingCriterion { get; }

    bool IsResolutionRequired { get; }

    void UpdateCreateCriterion();

    ICriterion? GetUpdatedCriterion();
}
