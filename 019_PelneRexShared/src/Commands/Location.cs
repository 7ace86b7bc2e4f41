/*
 * Enumerates location kinds; None comes first, so it is the default value.
 */
namespace PelneRex.Shared.Commands;

public enum Location
{
    None,
    Local,
    Client,
    Immediate,
    Machine,
    ExecutionServer,
    Remote,
    Repository,
    SiteServer,
    Default,
    Resource
}
