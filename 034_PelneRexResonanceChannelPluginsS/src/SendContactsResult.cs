/*
 * Mutable class pairing an error count with the last error message text.
 */
namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

public class SendContactsResult
{
    public int TotalErrors { get; set; }

    public string? LastErrorMessage { get; set; }
}
