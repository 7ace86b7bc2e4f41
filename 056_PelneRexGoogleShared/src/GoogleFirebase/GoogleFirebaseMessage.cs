/*
 * Pairs a message body with its recipient address; both are optional.
 */
namespace PelneRex.Google.Shared.GoogleFirebase;

public sealed record GoogleFirebaseMessage
{
    public string? Content { get; set; }

    public string? RecipientAddress { get; set; }
}
