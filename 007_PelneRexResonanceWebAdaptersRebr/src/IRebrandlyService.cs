/*
 * Contract for a short-link client: lists workspaces and a workspace's domains as records or raw
 * JSON, and creates single or batched links.
 */
using PelneRex.Resonance.WebAdapters.Rebrandly.Models;

namespace PelneRex.Resonance.WebAdapters.Rebrandly;

public interface IRebrandlyService
{
    Task<IReadOnlyList<WorkspaceDto>> GetWorkspacesAsync(CancellationToken cancellationToken);
    Task<string> GetWorkspacesAsJsonAsync(CancellationToken cancellationToken);
    Task<IReadOnlyList<DomainDto>> GetDomainsAsync(string workspaceId, CancellationToken cancellationToken);
    Task<string> GetDomainsAsJsonAsync(string workspaceId, CancellationToken cancellationToken);
    Task<CreatedLinkDto> CreateLinkAsync(CreateLinkDto model, CancellationToken cancellationToken);
    Task<IReadOnlyList<CreatedLinkDto>> CreateLinksAsync(CreateLinksDto model, CancellationToken cancellationToken);

    /// <summary>
    /// Takes no cancellation token, unlike every other member here.
    /// </summary>
    Task<bool> HasConnectivityAsync();
}
