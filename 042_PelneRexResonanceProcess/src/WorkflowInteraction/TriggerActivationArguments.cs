/*
 * A record holding one switch, off by default, for using test results.
 */
using PelneRex.Shared.DataModels;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public record TriggerActivationArguments
    {
        public bool UseTestResults { get; set; } = false;
    }
}
