namespace PelneRex.Resonance.ClusterShared.Upgrades;

using System.Text.Json.Nodes;

/// <summary>
/// One setting of a service: its value under Name, below the parent keys of Hierarchy. As an
/// environment variable the path is joined by "__" (the configuration section separator, as in
/// Authentication__OpenIdProviders__0__Name); in appsettings JSON it is nested objects.
/// </summary>
public class EnvironmentVariable<T> : IEnvironmentVariable
{
    public string Name { get; set; }

    public List<string> Hierarchy { get; set; } = new List<string>();

    public T Value { get; set; }

    public void AddToEnvVarsJson(JsonObject json)
    {
        json[string.Join("__", this.Hierarchy.Append(this.Name))] = JsonValue.Create(this.Value);
    }

    public void AddToAppSettingsJson(JsonObject json)
    {
        var parent = json;
        foreach (var key in this.Hierarchy)
        {
            if (parent[key] is not JsonObject child)
            {
                child = new JsonObject();
                parent[key] = child;
            }
            parent = child;
        }
        parent[this.Name] = JsonValue.Create(this.Value);
    }
}
