/*
 * Two send outcomes: definitely not sent, or result unknown.
 */
namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

public enum SendOutcome
{
    NotSent,
    Unknown
}
