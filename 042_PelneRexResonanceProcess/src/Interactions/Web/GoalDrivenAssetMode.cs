/*
 * Chooses between A/B testing and machine learning for goal-driven assets; ABTesting is zero, so
 * it is the default.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.ContentManagement;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public enum GoalDrivenAssetMode
    {
        ABTesting,
        MachineLearning
    }
}
