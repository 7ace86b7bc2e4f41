namespace PelneRex.Resonance.ClusterShared.Upgrades;

using System.Text.Json.Nodes;

/// <summary>
/// The settings of one service (General, ExecutionService, ...), written either as environment
/// variables or into an appsettings JSON document. A path added again replaces the earlier value.
/// </summary>
public class EnvironmentVariables
{
    public List<IEnvironmentVariable> Variables { get; set; } = new List<IEnvironmentVariable>();

    /// <summary>
    /// names is the path of the setting: its parent keys, then its own name last.
    /// </summary>
    public void Add<T>(List<string> names, T value)
    {
        var hierarchy = names.Take(names.Count - 1).ToList();
        var name = names[names.Count - 1];
        this.Variables.RemoveAll(v => v.Name == name && v.Hierarchy.SequenceEqual(hierarchy));
        this.Variables.Add(new EnvironmentVariable<T> { Name = name, Hierarchy = hierarchy, Value = value });
    }

    public JsonObject GetEnvVarsJson()
    {
        var json = new JsonObject();
        foreach (var variable in this.Variables)
        {
            variable.AddToEnvVarsJson(json);
        }
        return json;
    }

    public void GetAppSettingsJson(JsonObject json)
    {
        foreach (var variable in this.Variables)
        {
            variable.AddToAppSettingsJson(json);
        }
    }
}
