namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

using System;
using System.ComponentModel;

/// <summary>
/// One address of the user's suppression list, or a spam (fbl) complaint to be suppressed.
/// </summary>
[Localizable(false)]
public class UserSuppression
{
    public string? Email { get; set; }

    public DateTime DateTimeCreated { get; set; }

    /// <summary>
    /// How the address was unsubscribed ("Spam" for complaints).
    /// </summary>
    public string? UnsubscribeMethod { get; set; }
}
