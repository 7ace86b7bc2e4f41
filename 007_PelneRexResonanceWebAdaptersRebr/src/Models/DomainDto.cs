/*
 * Immutable id and name pair returned for a domain lookup.
 */
namespace PelneRex.Resonance.WebAdapters.Rebrandly.Models;

public record DomainDto(string Id, string Name);
