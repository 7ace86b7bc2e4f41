namespace PelneRex.Shared.Configuration.Core;

/// <summary>
/// Both values may be null and nothing here requires one to be set, so whatever reads these
/// settings must handle neither being present.
/// </summary>
public record AzurePubSubConfiguration
{
    /// <summary>
    /// The connection string for the Azure Web PubSub instance. You can obtain this from
    /// the Azure Portal. If specified, the Endpoint is ignored.
    /// </summary>
    public string? ConnectionString { get; set; }

    /// <summary>
    /// The endpoint for the Azure Web PubSub instance. This can be obtained from the Azure
    /// Portal. If the Connection String is specified, then this is ignored and not necessary.
    /// This currently requires that the system is using Managed Identity to authenticate with
    /// Azure Web PubSub.
    /// </summary>
    public string? Endpoint { get; set; }
}
