/*
 * Names mock service scenarios; None is the zero value and so the enum's default.
 */
namespace PelneRex.Resonance.ChannelPlugins.mPulse.Api.MockService
{
    public enum MockServiceScenarioEnum
    {
        None,
        ResponseNotAvailable,
        PendingStatus,
    }
}
