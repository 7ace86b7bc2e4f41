using System;
using System.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// A subscription group, serialisable and self-validating.
    /// </summary>
    public interface ISubscriptionGroup : ISerializor, IValidation
    {
        /// <summary>
        /// Deliver Method name..eg. "Publish/Send"
        /// </summary>
        string DeliveryMethod { get; }

        /// <summary>
        /// When using Subscription Groups, we can use a group that is external from the channel.
        /// </summary>
        bool IsUsingExternalSubscriberGroup { get; set; }

        /// <summary>
        /// When true, SubscriptionStartDate and SubscriptionEndDate apply to the external
        /// subscriber group.
        /// </summary>
        bool IsSubscriptionDateFilterSupported { get; }

        /// <summary>
        /// The start date that is used to filter the external subscriber group.
        /// </summary>
        DateTime? SubscriptionStartDate { get; set; }

        /// <summary>
        /// The end date that is used to filter the external subscriber group.
        /// </summary>
        DateTime? SubscriptionEndDate { get; set; }

        /// <summary>
        /// The subscriber group name.  Normally sed for notification of localised information.
        /// </summary>
        string ExternalSubscriberGroupName { get; set; }

        /// <summary>
        /// The ID to the external subscriber group.
        /// </summary>
        string ExternalSubscriberGroupID { get; set; }

        /// <summary>
        /// A label for this subscription group from the subscription group source, e.g. "Subscription Type".
        /// </summary>
        string SubscriptionGroupLabel { get; }

        /// <summary>
        /// If the subscription group is based on channels, this is the channel that the subscription group is based on.
        /// </summary>
        Guid? LinkedChannelID { get; set; }
    }
}
