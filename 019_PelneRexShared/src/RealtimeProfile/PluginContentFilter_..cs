/*
 * Whether a plugin content filter includes or excludes matching items.
 */
namespace PelneRex.Shared.RealtimeProfile;

public enum PluginContentFilter
{
    Include,
    Exclude
}
