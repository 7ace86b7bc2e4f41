/*
 * Gathers the settings for one mail merge run into a sealed property bag that satisfies
 * IPersonalizeContentConfigurationOptions, covering the sampler and template sources, the channel,
 * execution and client identifiers, test and batching options, and a progress sink for log text;
 * it holds no logic of its own.
 */
using PelneRex.Resonance.ChannelPlugins.LuxSci.MailMerge;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

using System;
using System.Collections.Generic;
using Model;
using Attribute;

/// <summary>
/// MailMergeParameters
/// </summary>
public sealed class MailMergeParameters : IPersonalizeContentConfigurationOptions
{
    /// <summary>
    /// OfferDataSamplerInstance
    /// </summary>
    public OfferDataSampler? OfferDataSamplerInstance { get; set; }

    /// <summary>
    /// EmailOfferEmailTemplate
    /// </summary>
    public EmailTemplate? EmailOfferEmailTemplate { get; set; }

    public ChannelLuxSci? Channel { get; set; }

    public IEnumerable<CustomFormattingFunc>? FormattingFunctions { get; set; }

    public IEnumerable<PersonalizeContentTemplate>? Templates { get; set; }
    /// <summary>
    /// Typed as this same class, so one parameters object can point to another.
    /// </summary>
    public MailMergeParameters? MailMergeTemplateParameters { get; set; }
    public int ChannelExecutionId { get; set; }
    public string? ChannelName { get; set; }
    public string? ClientId { get; set; }
    public bool IsTest { get; set; }
    public int ProcessedRows { get; set; }
    /// <summary>
    /// Starts as an empty list, but the setter still accepts null.
    /// </summary>
    public List<string>? SeedContacts { get; set; } = new();
    public string[]? TableAssetsAttributeNames { get; set; }
    public IAttribute? RpContactIdAttribute { get; set; }
    public int MaxSendBatchSize { get; set; }
    public bool IsOperationalActivity { get; set; }
    public Guid CurrentClientId { get; set; }
    public IProgress<string>? UpdateLog { get; set; }
}
