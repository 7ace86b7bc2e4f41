using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Acoustic.MailingList;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using System.Collections.Concurrent;
using System.Collections.Generic;
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.MailMerge
{
    /// <summary>
    /// Record equality compares every property, and the list and sequence properties compare by
    /// reference, so two instances with equal contents are unequal unless they share the same
    /// collections.
    /// </summary>
    public sealed record MailMergeParameters : IPersonalizeContentConfigurationOptions
    {
        /// <summary>
        /// The null-forgiving default leaves this null until the caller assigns it.
        /// </summary>
        public IEnumerable<CustomFormattingFunc> FormattingFunctions { get; set; } = default!;

        public IEnumerable<PersonalizeContentTemplate> Templates { get; set; } = default!;

        /// <summary>
        /// On value types the default is simply zero or false, so an unassigned execution id reads
        /// as 0.
        /// </summary>
        public int ChannelExecutionId { get; set; } = default!;

        public string ChannelName { get; set; } = default!;
        public string ClientId { get; set; } = default!;

        public bool IsTest { get; set; } = default!;

        /// <summary>
        /// Number of rows that have been processed and send to Acoustic.
        /// </summary>
        public int ProcessedRows { get; set; } = default!;

        /// <summary>
        /// Total number of batch files that have been send to acoustic.
        /// </summary>
        public int BatchCount { get; set; } = default!;

        public List<string> TableAssetsAttributeNames { get; set; } = default!;

        /// <summary>
        /// This is used to retrieve the RpContactId from the data for use creating a subscriber in Acoustic.
        /// </summary>
        public IAttribute RpContactIdAttribute { get; set; } = default!;

        /// <summary>
        /// This will be used when creating the mailing list data
        /// </summary>
        public EmailTemplate EmailOfferEmailTemplate { get; set; } = default!;

        /// <summary>
        /// This is channel associated with this mail merge.
        /// </summary>
        public ChannelAcoustic Channel { get; set; } = default!;
        /// <summary>
        /// Left null unless assigned.
        /// </summary>
        public MailingListGenerator MailingListGeneratorInstance { get; set; } = default!;
    }
}
