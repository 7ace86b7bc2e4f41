/*
 * Builds the client exceptions for the EngagementGroupDesigner area. The constructors stamp
 * fallback tags, and WithMessage keeps the caller's text under the "DynamicMessage" key. Each
 * keyed factory reads its localized message from PelneRexExceptions.EngagementGroupDesigner and
 * replaces code and key in an initializer. It adds the invariant-culture text when that resource
 * class's Culture is not invariant, then returns AddMetadata's result. All four keyed factories
 * here take an inner exception.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Declares no fields. All tags and InvariantMessage are assigned on the PelneRexException
    /// base.
    /// </summary>
    public class EngagementGroupDesignerPelneRexException : PelneRexException
    {
        /// <summary>
        /// Sets fallback tags with no message: file "EngagementGroupDesigner", group "Client", key
        /// "DynamicMessage", and a code ending in "0000000".
        /// </summary>
        public EngagementGroupDesignerPelneRexException()
        {
            ResourceFileName = "EngagementGroupDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-EngagementGroupDesigner-0000000";
        }
        public EngagementGroupDesignerPelneRexException(string message) : base(message)
        {
            ResourceFileName = "EngagementGroupDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-EngagementGroupDesigner-0000000";
        }
        /// <summary>
        /// Passes inner to the base as the inner cause. The fallback tags written here are replaced
        /// by the keyed factories' initializers, which run after this body.
        /// </summary>
        public EngagementGroupDesignerPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "EngagementGroupDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-EngagementGroupDesigner-0000000";
        }

        /// <summary>
        /// Leaves ResourceKey as "DynamicMessage" and the code suffix as "0000000", and never sets
        /// InvariantMessage, because the text comes from the caller rather than a resource.
        /// </summary>
        [ExceptionDisplay("Client-EngagementGroupDesigner-0000000", "0000000", "Client", "EngagementGroupDesigner", "WithMessage", "EngagementGroupDesignerPelneRexException")]
        public static EngagementGroupDesignerPelneRexException WithMessage(string message)
        {
            return new EngagementGroupDesignerPelneRexException(message).AddMetadata();
        }
        /// <summary>
        /// Same as the one-argument WithMessage with exception kept as the inner cause. This
        /// overload has no ExceptionDisplay attribute.
        /// </summary>
        public static EngagementGroupDesignerPelneRexException WithMessage(string message, Exception exception)
        {
            return new EngagementGroupDesignerPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Wraps exception as the inner cause. The code "Client-EngagementGroupDesigner-F83415FD"
        /// joins the group, the resource file and the attribute's suffix argument "F83415FD" with
        /// hyphens.
        /// </summary>
        [ExceptionDisplay("Client-EngagementGroupDesigner-F83415FD", "F83415FD", "Client", "EngagementGroupDesigner", "FailedToAddNewContactRuleBasedOnItemProvided", "EngagementGroupDesignerPelneRexException")]
        public static EngagementGroupDesignerPelneRexException FailedToAddNewContactRuleBasedOnItemProvided(Exception exception)
        {
            string message = Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.FailedToAddNewContactRuleBasedOnItemProvided;
            // The initializer overwrites the constructor's "DynamicMessage" key and "0000000"
            // code. This is why Message comes from the resource property but the tags name this
            // specific failure.
            var ex = new EngagementGroupDesignerPelneRexException(message, exception){ExceptionCode = "Client-EngagementGroupDesigner-F83415FD", ResourceKey = "FailedToAddNewContactRuleBasedOnItemProvided", ResourceFileName = "EngagementGroupDesigner", ResourceGroupName = "Client"};
            // The invariant-culture lookup is skipped when the resource class's Culture is the
            // invariant UI culture, leaving InvariantMessage as the base sets it.
            if (!Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.Culture.IsInvariantUICulture())
            {
                // GetString yields null if the invariant resources hold no entry for this key, and
                // that null is stored as is.
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.ResourceManager.GetString("FailedToAddNewContactRuleBasedOnItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps exception as the inner cause under key "FailedToInitialiseContactRuleTypeTasks"
        /// and code suffix "4988883D".
        /// </summary>
        [ExceptionDisplay("Client-EngagementGroupDesigner-4988883D", "4988883D", "Client", "EngagementGroupDesigner", "FailedToInitialiseContactRuleTypeTasks", "EngagementGroupDesignerPelneRexException")]
        public static EngagementGroupDesignerPelneRexException FailedToInitialiseContactRuleTypeTasks(Exception exception)
        {
            string message = Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.FailedToInitialiseContactRuleTypeTasks;
            var ex = new EngagementGroupDesignerPelneRexException(message, exception){ExceptionCode = "Client-EngagementGroupDesigner-4988883D", ResourceKey = "FailedToInitialiseContactRuleTypeTasks", ResourceFileName = "EngagementGroupDesigner", ResourceGroupName = "Client"};
            if (!Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.ResourceManager.GetString("FailedToInitialiseContactRuleTypeTasks", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps exception as the inner cause under key "FailedToSetupSelectedChannelsConverter"
        /// and code suffix "E85C3496".
        /// </summary>
        [ExceptionDisplay("Client-EngagementGroupDesigner-E85C3496", "E85C3496", "Client", "EngagementGroupDesigner", "FailedToSetupSelectedChannelsConverter", "EngagementGroupDesignerPelneRexException")]
        public static EngagementGroupDesignerPelneRexException FailedToSetupSelectedChannelsConverter(Exception exception)
        {
            string message = Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.FailedToSetupSelectedChannelsConverter;
            var ex = new EngagementGroupDesignerPelneRexException(message, exception){ExceptionCode = "Client-EngagementGroupDesigner-E85C3496", ResourceKey = "FailedToSetupSelectedChannelsConverter", ResourceFileName = "EngagementGroupDesigner", ResourceGroupName = "Client"};
            if (!Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.ResourceManager.GetString("FailedToSetupSelectedChannelsConverter", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps exception as the inner cause under key "FailedToShowAddNewContactRulePanel" and
        /// code suffix "4EA497D4".
        /// </summary>
        [ExceptionDisplay("Client-EngagementGroupDesigner-4EA497D4", "4EA497D4", "Client", "EngagementGroupDesigner", "FailedToShowAddNewContactRulePanel", "EngagementGroupDesignerPelneRexException")]
        public static EngagementGroupDesignerPelneRexException FailedToShowAddNewContactRulePanel(Exception exception)
        {
            string message = Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.FailedToShowAddNewContactRulePanel;
            var ex = new EngagementGroupDesignerPelneRexException(message, exception){ExceptionCode = "Client-EngagementGroupDesigner-4EA497D4", ResourceKey = "FailedToShowAddNewContactRulePanel", ResourceFileName = "EngagementGroupDesigner", ResourceGroupName = "Client"};
            if (!Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.ResourceManager.GetString("FailedToShowAddNewContactRulePanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns AddMetadata's result rather than ex itself, as every other factory in both
            // classes does.
            return ex.AddMetadata();
        }
    }
}
