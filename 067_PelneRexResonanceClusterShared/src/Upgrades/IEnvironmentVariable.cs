/*
 * One named setting with a Hierarchy list of strings, which can be written into both
 * environment-variable JSON and app settings JSON objects.
 */
namespace PelneRex.Resonance.ClusterShared.Upgrades;

using System.Text.Json.Nodes;

public interface IEnvironmentVariable
{
    string Name { get; set; }
    
    List<string> Hierarchy { get; set; }
    
    void AddToEnvVarsJson(JsonObject json);

    void AddToAppSettingsJson(JsonObject json);
}
