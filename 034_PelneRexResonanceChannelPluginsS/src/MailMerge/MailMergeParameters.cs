/*
 * A mutable record that carries everything one mail-merge run needs: the personalization
 * formatting functions and templates, the channel execution identity and test flag, row and batch
 * counters, category and attribute names, and the SendGrid channel and mailing-list generator.
 * Reference properties start as null despite their non-nullable types, so callers must assign them
 * before reading.
 */
using System.Collections.Generic;
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailingList;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Attribute;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;

public sealed record MailMergeParameters : IPersonalizeContentConfigurationOptions
{
    public IEnumerable<CustomFormattingFunc> FormattingFunctions { get; set; } = null!;

    public IEnumerable<PersonalizeContentTemplate> Templates { get; set; } = null!;

    public int ChannelExecutionId { get; set; }

    public string ChannelName { get; set; } = null!;

    public string ClientId { get; set; } = null!;

    public bool IsTest { get; set; }

    public int ProcessedRows { get; set; }
    /// <summary>
    /// GenerateBatchName writes BatchCount + 1 into file names, so a value of 0 produces batch
    /// number 1.
    /// </summary>
    public int BatchCount { get; set; }
    public string[] CategoryNames { get; set; } = null!;

    public List<string> TableAssetsAttributeNames { get; set; } = null!;

    public IAttribute RpContactIdAttribute { get; set; } = null!;
    public Process.Interactions.Offers.EmailTemplate EmailOfferEmailTemplate { get; set; } = null!;
    public ChannelSendGrid Channel { get; set; } = null!;

    public MailingListGenerator MailingListGeneratorInstance { get; set; } = null!;
}
