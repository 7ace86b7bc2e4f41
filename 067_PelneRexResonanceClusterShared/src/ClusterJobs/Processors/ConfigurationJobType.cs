/*
 * Configuration job phases: install and upgrade each have a pre and post step, and uninstall has
 * one.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;

public enum ConfigurationJobType
{
    PreInstall,
    Install,
    PostInstall,
    PreUpgrade,
    Upgrade,
    PostUpgrade,
    Uninstall
}
