namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

using System;
using System.Collections.Generic;

/// <summary>
/// MailMergeResult
/// </summary>
public class MailMergeResult
{
    /// <summary>
    /// InvalidContact
    /// </summary>
    public int InvalidContact { get; set; }

    /// <summary>
    /// InvalidSender
    /// </summary>
    public int InvalidSender { get; set; }

    /// <summary>
    /// NoEmailsToSend
    /// </summary>
    public bool NoEmailsToSend { get; set; }

    /// <summary>
    /// IsCompleted
    /// </summary>
    public bool IsCompleted { get; set; }

    /// <summary>
    /// Exception
    /// </summary>
    public Exception? Exception { get; set; }

    /// <summary>
    /// SkipSeedContacts
    /// </summary>
    public List<string> SkipSeedContacts { get; set; } = [];

    /// <summary>
    /// InvalidContacts
    /// </summary>
    public List<ContactTarget> InvalidContacts { get; set; } = [];
}
