namespace PelneRex.Resonance.WebAdapters.Rebrandly.Models;

/// <summary>
/// Lightweight projection of a Rebrandly link used by the adaptor. Additional fields returned by the Rebrandly API can be added later without affecting callers.
/// </summary>
public record CreatedLinkDto(
    string? Id,
    Uri Destination,
    string? ShortUrl);
