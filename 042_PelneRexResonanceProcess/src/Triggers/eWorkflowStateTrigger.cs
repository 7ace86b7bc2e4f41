/*
 * Conditions on workflow state for firing a trigger; OnAnyOneCompleted carries no Description
 * attribute.
 */
using System.ComponentModel;

namespace PelneRex.Resonance.Process.Triggers
{
    public enum eWorkflowStateTrigger
    {
        [Description("OnAnyCompleted")]
        OnAnyOnePlaying = 0,
        OnAnyOneCompleted = 1,
        [Description("OnAllCompleted")]
        OnAllCompleted = 2
    }
}
