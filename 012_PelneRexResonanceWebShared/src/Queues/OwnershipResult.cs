/*
 * Reports whether ownership was obtained and, as text, an offset position.
 */
namespace PelneRex.Resonance.Web.Shared.Queues;

public record OwnershipResult
{
    public bool HasOwnership { get; set; }

    public string? OffsetPoisition { get; set; }
}
