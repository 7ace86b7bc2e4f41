/*
 * Lets a channel be marked disabled through a settable flag.
 */
namespace PelneRex.Shared.HealthCheck;

public interface IChannelIsEnabled
{
    bool IsDisabled { get; set; }
}
