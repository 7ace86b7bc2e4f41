/*
 * String constants identifying the two operation kinds: loading workspaces and loading domains.
 */
namespace PelneRex.Resonance.WebAdapters.Rebrandly.Models.Configuration;
public static class OfflineConfigurationOperationType
{
    public const string LoadWorkspaces = "load_workspaces";
    public const string LoadDomains = "load_domains";
}
