namespace PelneRex.Resonance.WebAdapters.Rebrandly.Models;
/// <summary>
/// Description for creating links (not for the API)
/// </summary>
public record CreateLinkDto(Uri Destination, string DomainId, string WorkspaceId, bool ReuseProvisionedShortUrls, bool UseTestMode);
