using System.ComponentModel;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;

namespace PelneRex.Resonance.Client.Builders;

/// <summary>
/// Host side of criterion building: it supplies the source attribute, the target criteria and any
/// criterion being edited. It holds the output criterion and lets the builder finish, expand or
/// contract.
/// </summary>
public interface ICriterionBuilderHost : INotifyPropertyChanged
{
    IAttribute? SourceAttribute { get; set; }

    ICriteria DestinationCriteria { get; }

    ICriterion? ExistingCriterion { get; }

    ICriterion? OutputCriterion { get; set; }

    void FinishBuilder();

    void ExpandBuilder();

    void ContractBuilder();
}
