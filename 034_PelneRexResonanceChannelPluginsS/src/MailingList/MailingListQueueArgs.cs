using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.MailingList;

/// <summary>
/// The arguments for the queue for mailing list
/// </summary>
public record MailingListQueueArgs
{
    /// <summary>
    /// Gets or sets a value indicating whether to know is generating mailing list completed or not yet.
    /// </summary>
    public bool IsCompleted { get; set; }

    /// <summary>
    /// Gets or sets mailing list result.
    /// </summary>
    public List<MailingListResult> Results { get; set; } = new List<MailingListResult>();
}
