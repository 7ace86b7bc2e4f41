namespace PelneRex.Resonance.WebAdapters.Rebrandly.Models;

/// <summary>
/// Description for creating links (not for the API)
/// </summary>
public record CreateLinksDto(List<Uri> Destinations, string DomainId, string WorkspaceId, bool ReuseProvisionedShortUrls, bool UseTestMode);
