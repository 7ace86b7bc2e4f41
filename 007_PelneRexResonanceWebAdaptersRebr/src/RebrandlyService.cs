namespace PelneRex.Resonance.WebAdapters.Rebrandly;

using PelneRex.Resonance.WebAdapters.Rebrandly.Models;
using System.Net.Http.Json;

/// <summary>
/// Service class to handle interactions with the Rebrandly API.
/// </summary>
public class RebrandlyService(HttpClient client) : IRebrandlyService
{
    private HttpClient Client { get; } = client;

    /// <summary>
    /// Shorten a URL using Rebrandly and return the details about the shortened URL.
    /// Please set Rebrandly's "Base URL" (available under Settings > Account > API) to match the domain your customers reference.
    /// </summary>
    /// <param name="model">The model which configures the link creation. Please refer to <see cref="CreateLinkDto" /> for required and optional properties</param>
    /// <param name="cancellationToken">A cancellation token</param>
    /// <returns>Details of the shortened link.</returns>
    public async Task<CreatedLinkDto> CreateLinkAsync(CreateLinkDto model, CancellationToken cancellationToken)
    {
        var response = await Client.PostAsJsonAsync("api/v1/link", model, cancellationToken);
        // Any non-2xx status throws HttpRequestException before the body is read.
        response.EnsureSuccessStatusCode();

        return await response.Content.ReadFromJsonAsync<CreatedLinkDto>(cancellationToken)
            ?? throw new InvalidOperationException($"Failed to deserialize {nameof(CreatedLinkDto)} in {nameof(CreateLinkAsync)}.");
    }

    /// <summary>
    /// Shorten URLs using Rebrandly's bulk API, returning the details about the shortened URLs.
    /// Up to <see cref="RebrandlyAdaptor.MaxBatchSize"/> destination URLs can be shortened in a single bulk request.
    /// Please set Rebrandly's "Base URL" (available under Settings > Account > API) to match the domain your customers reference.
    /// </summary>
    /// <param name="model">The bulk model which configures the link creation. Please refer to <see cref="CreateLinksDto" /> for required and optional properties</param>
    /// <param name="cancellationToken">A cancellation token</param>
    /// <returns>Details of the shortened links, in the same order as the destination URLs provided.</returns>
    public async Task<IReadOnlyList<CreatedLinkDto>> CreateLinksAsync(CreateLinksDto model, CancellationToken cancellationToken)
    {
        var response = await Client.PostAsJsonAsync("api/v1/link/bulk", model, cancellationToken);

        // A 403 from the bulk endpoint falls back to one single-link request per destination, so
        // up to 25 requests run at once. Task.WhenAll keeps the results in destination order, and
        // if any one request fails the whole call throws.
        if (response.StatusCode == System.Net.HttpStatusCode.Forbidden)
        {
            return await Task.WhenAll(model.Destinations.Select(destination =>
                CreateLinkAsync(new CreateLinkDto(destination, model.DomainId, model.WorkspaceId, model.ReuseProvisionedShortUrls, model.UseTestMode), cancellationToken)));
        }

        // Every other failure status throws here; only 403 takes the fallback.
        response.EnsureSuccessStatusCode();

        return await response.Content.ReadFromJsonAsync<IReadOnlyList<CreatedLinkDto>>(cancellationToken)
            ?? throw new InvalidOperationException($"Failed to deserialize IReadOnlyList<{nameof(CreatedLinkDto)}> in {nameof(CreateLinksAsync)}.");
    }

    /// <summary>
    /// Get a list of Rebrandly workspaces, each with an ID, name, and a boolean indicating if the workspace is the API key owner.
    /// </summary>
    /// <param name="cancellationToken">A cancellation token</param>
    /// <returns>Details of the Rebrandly workspaces available in a request context.</returns>
    public async Task<IReadOnlyList<WorkspaceDto>> GetWorkspacesAsync(CancellationToken cancellationToken)
    {
        // GetFromJsonAsync throws on a non-success status. A JSON null body yields null here.
        var workspaces = await Client.GetFromJsonAsync<IReadOnlyList<WorkspaceDto>>("api/v1/workspace", cancellationToken);

        return workspaces;
    }

    /// <summary>
    /// Get a JSON document of the available Rebrandly workspaces, which can be directly stored in the adaptor's configuration.
    /// </summary>
    /// <param name="cancellationToken">A cancellation token</param>
    /// <returns>Details of the Rebrandly workspaces available in a request context.</returns>
    public async Task<string> GetWorkspacesAsJsonAsync(CancellationToken cancellationToken)
    {
        var workspaces = await Client.GetStringAsync("api/v1/workspace", cancellationToken);

        return workspaces;
    }

    /// <summary>
    /// Get a list of Rebrandly domains, each with an ID, name, active flag, and DNS setup flag.
    /// </summary>
    /// <param name="workspaceId">To get domains that are not default for the current Request context, you can send the Workspaceid that you can retrieve from the current user profile.</param>
    /// <param name="cancellationToken">A cancellation token</param>
    /// <returns>Details of the Rebrandly domains available in the specified workspace.</returns>
    public async Task<IReadOnlyList<DomainDto>> GetDomainsAsync(string workspaceId, CancellationToken cancellationToken)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(workspaceId);

        // EscapeDataString keeps the id to a single path segment, so a '/' or '?' in it cannot
        // change the route.
        var domains = await Client.GetFromJsonAsync<IReadOnlyList<DomainDto>>(
            $"api/v1/domain/{Uri.EscapeDataString(workspaceId)}", cancellationToken);

        return domains
            ?? throw new InvalidOperationException($"Failed to deserialize IReadOnlyList<{nameof(DomainDto)}> in {nameof(GetDomainsAsync)}.");
    }

    /// <summary>
    /// Get a JSON document of the available Rebrandly domains, which can be directly stored in the adaptor's configuration.
    /// </summary>
    /// <param name="workspaceId">To get domains that are not default for the current Request context, you can send the Workspaceid that you can retrieve from the current user profile.</param>
    /// <param name="cancellationToken">A cancellation token</param>
    /// <returns>Details of the Rebrandly domains available in the specified workspace.</returns>
    public async Task<string> GetDomainsAsJsonAsync(string workspaceId, CancellationToken cancellationToken)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(workspaceId);

        // GetStringAsync throws on a non-success status and returns the body unparsed.
        var domains = await Client.GetStringAsync($"api/v1/domain/{Uri.EscapeDataString(workspaceId)}", cancellationToken);

        return domains
            ?? throw new InvalidOperationException($"Failed to deserialize IReadOnlyList<{nameof(DomainDto)}> in {nameof(GetDomainsAsync)}.");
    }

    public async Task<bool> HasConnectivityAsync()
    {
        try
        {
            // No cancellation token is passed, so only the client's timeout applies. A timeout
            // raises TaskCanceledException, which is caught here and maps to false.
            var response = await Client.GetAsync("health/ready");

            return response.IsSuccessStatusCode;
        }
        catch (HttpRequestException)
        {
            // Connection and DNS failures surface as HttpRequestException and map to false.
            return false;
        }
        catch (TaskCanceledException)
        {
            return false;
        }
    }
}
