/*
 * Service endpoint choices: Standard, S4, S6, or Custom.
 */
namespace PelneRex.Resonance.ChannelPlugins.ExactTarget;

public enum ExactTargetAPIProxy
{
    Standard,
    S4,
    S6,
    Custom
}
