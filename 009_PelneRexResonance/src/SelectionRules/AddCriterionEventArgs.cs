using System.ComponentModel;

namespace PelneRex.Resonance.SelectionRules
{
    /// <summary>
    /// Raised before a criterion is added to a rule (the criterion is the event's source); a
    /// handler sets Cancel to refuse it.
    /// </summary>
    public class AddCriterionEventArgs : CancelEventArgs
    {
    }
}
