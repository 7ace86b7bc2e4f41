/*
 * Builds exceptions for customer-engagement errors about offer history settings, using the same
 * pattern as the other PelneRexException subclasses. The constructors set the default resource
 * file, group, DynamicMessage key and zero-suffixed code, and static factories build configured
 * instances. The two specific factories differ only in resource key and code. Each reads its
 * message from PelneRexExceptions.CustomerEngagement in the current culture, adds the invariant
 * text when that culture is not invariant, and returns through AddMetadata.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using System;
#nullable enable
namespace PelneRex.Shared.Exceptions
{
    public class CustomerEngagementException : PelneRexException
    {
        /// <summary>
        /// The constructor defaults describe a caller-supplied message; the factories below
        /// override them whenever a fixed resource entry is used instead.
        /// </summary>
        public CustomerEngagementException()
        {
            ResourceFileName = "CustomerEngagement";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-CustomerEngagement-0000000";
        }

        public CustomerEngagementException(string message) : base(message)
        {
            ResourceFileName = "CustomerEngagement";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-CustomerEngagement-0000000";
        }

        public CustomerEngagementException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "CustomerEngagement";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-CustomerEngagement-0000000";
        }

        [ExceptionDisplay("Shared-CustomerEngagement-0000000", "0000000", "Shared", "CustomerEngagement", "WithMessage", "CustomerEngagementException")]
        public static CustomerEngagementException WithMessage(string message)
        {
            var ret = new CustomerEngagementException(message);
            return ret.AddMetadata();
        }

        /// <summary>
        /// Passes the given exception to the base constructor as the inner exception while still
        /// reporting under the generic zero-suffixed code.
        /// </summary>
        public static CustomerEngagementException WithMessage(string message, System.Exception exception)
        {
            var ret = new CustomerEngagementException(message, exception);
            return ret.AddMetadata();
        }

        [ExceptionDisplay("Shared-CustomerEngagement-716A6F25", "716A6F25", "Shared", "CustomerEngagement", "OfferHistoryFieldIsNotSet", "CustomerEngagementException")]
        public static CustomerEngagementException OfferHistoryFieldIsNotSet()
        {
            // ExceptionCode and ResourceKey here must match the ExceptionDisplay attribute above
            // and the resource name read for InvariantMessage, because the three are written
            // separately and nothing ties them together.
            var ret = new CustomerEngagementException(PelneRexExceptions.CustomerEngagement.OfferHistoryFieldIsNotSet)
            {
                ExceptionCode = "Shared-CustomerEngagement-716A6F25",
                ResourceKey = "OfferHistoryFieldIsNotSet",
                ResourceFileName = "CustomerEngagement",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.CustomerEngagement.Culture))
            {
                // ResourceManager.GetString with InvariantCulture returns the neutral-resource
                // text, so InvariantMessage holds that wording alongside the localized message.
                ret.InvariantMessage = PelneRexExceptions.CustomerEngagement.ResourceManager.GetString("OfferHistoryFieldIsNotSet", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata();
        }

        [ExceptionDisplay("Shared-CustomerEngagement-43E70C69", "43E70C69", "Shared", "CustomerEngagement", "OfferHistoryTableIsNotSet", "CustomerEngagementException")]
        public static CustomerEngagementException OfferHistoryTableIsNotSet()
        {
            // This is identical to OfferHistoryFieldIsNotSet except for the resource key and code.
            // Copying either method for a new error means updating every occurrence of the key and
            // of the code, or the attribute, code and text will disagree.
            var ret = new CustomerEngagementException(PelneRexExceptions.CustomerEngagement.OfferHistoryTableIsNotSet)
            {
                ExceptionCode = "Shared-CustomerEngagement-43E70C69",
                ResourceKey = "OfferHistoryTableIsNotSet",
                ResourceFileName = "CustomerEngagement",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.CustomerEngagement.Culture))
            {
                ret.InvariantMessage = PelneRexExceptions.CustomerEngagement.ResourceManager.GetString("OfferHistoryTableIsNotSet", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata();
        }
    }
}
