/*
 * Immutable id and name pair describing one workspace in listings.
 */
namespace PelneRex.Resonance.WebAdapters.Rebrandly.Models;

public record WorkspaceDto(string Id, string Name);
