/*
 * One outgoing push message: its content and the address it goes to.
 */
namespace PelneRex.Azure.Shared.AzurePushDirect;

public sealed record AzurePushDirectMessage
{
    public string Content { get; set; }

    public string RecipientAddress { get; set; }
}
