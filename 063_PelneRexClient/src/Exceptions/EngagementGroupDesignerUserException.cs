/*
 * Builds user-facing exceptions for the engagement group designer, each tagged with an exception
 * code, a resource key, a resource file name and a resource group. The constructors set generic
 * values: the key DynamicMessage and a code ending in 0000000. The named factories overwrite those
 * four values after construction, take their message from the localised resource class, and, when
 * that class's culture is not the invariant one, also store the invariant-culture text in
 * InvariantMessage. Every factory returns the result of AddMetadata. Most factories carry an
 * ExceptionDisplay attribute that repeats the same code, suffix, group, file and key that the body
 * assigns.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// User exception base type for EngagementGroupDesigner.
    /// </summary>
    public class EngagementGroupDesignerUserException : UserException
    {
        /// <summary>
        /// Create a basic instance of the object with no custom message.
        /// </summary>
        public EngagementGroupDesignerUserException()
        {
            // The parameterless constructor gives a generic entry. All three constructors assign
            // these same four values, so an instance built directly always starts with the
            // DynamicMessage key.
            ResourceFileName = "EngagementGroupDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-EngagementGroupDesigner-0000000";
        }

        /// <summary>
        /// Create a basic instance of the object with a custom message.
        /// </summary>
        public EngagementGroupDesignerUserException(String message) : base(message)
        {
            // The caller's text is passed to the base as the message, and the resource metadata
            // stays generic.
            ResourceFileName = "EngagementGroupDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-EngagementGroupDesigner-0000000";
        }

        /// <summary>
        /// Create a basic instance of the object with a custom message and inner exception.
        /// </summary>
        public EngagementGroupDesignerUserException(String message, Exception inner) : base(message, inner)
        {
            // The inner exception is handed to the base with the message, so the original failure
            // is kept alongside the generic metadata.
            ResourceFileName = "EngagementGroupDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-EngagementGroupDesigner-0000000";
        }

        /// <summary>
        /// Create a <see cref="EngagementGroupDesignerUserException"/> with the specified exception message.
        /// </summary>
        [ExceptionDisplay("Client-EngagementGroupDesigner-0000000", "0000000", "Client", "EngagementGroupDesigner", "WithMessage", "EngagementGroupDesignerUserException")]
        public static EngagementGroupDesignerUserException WithMessage(String message)
        {
            // Keeps the constructor's DynamicMessage key and 0000000 code, so the caller's text is
            // used as the message rather than a resource lookup.
            return new EngagementGroupDesignerUserException(message).AddMetadata();
        }

        /// <summary>
        /// Create a <see cref="EngagementGroupDesignerUserException"/> with the specified exception message and
        /// source exception.
        /// </summary>
        public static EngagementGroupDesignerUserException WithMessage(String message, Exception exception)
        {
            // Same as the overload above, but the source exception becomes the inner exception.
            // Unlike that overload, this one has no ExceptionDisplay attribute.
            return new EngagementGroupDesignerUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// EngagementGroupDesigner.FailedToRemoveSelectedContactFilter
        /// </summary>
        [ExceptionDisplay("Client-EngagementGroupDesigner-935347D3", "935347D3", "Client", "EngagementGroupDesigner", "FailedToRemoveSelectedContactFilter", "EngagementGroupDesignerUserException")]
        public static EngagementGroupDesignerUserException FailedToRemoveSelectedContactFilter(Exception exception)
        {
            // The text comes from the resource class property with this key, so it follows that
            // class's Culture setting.
            var __localisation = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.FailedToRemoveSelectedContactFilter;

            // The caught exception becomes the inner exception. The constructor's generic code and
            // key are replaced on the next lines.
            var __e = new EngagementGroupDesignerUserException(__localisation, exception);
            // The suffix 935347D3 also appears in the ExceptionDisplay attribute above; change
            // both together or they will disagree.
            __e.ExceptionCode = @"Client-EngagementGroupDesigner-935347D3";
            __e.ResourceKey = @"FailedToRemoveSelectedContactFilter";
            __e.ResourceFileName = @"EngagementGroupDesigner";
            __e.ResourceGroupName = @"Client";
            // If Culture is reported as the invariant UI culture, InvariantMessage is not assigned
            // here.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.Culture))
            {
                // GetString with the invariant culture returns the neutral resources' text; the
                // key passed here must equal ResourceKey set above.
                __e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.ResourceManager
                    .GetString("FailedToRemoveSelectedContactFilter", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata runs only after every property has been set. Its return value, not __e
            // itself, is what the caller gets.
            return __e.AddMetadata();
        }

        /// <summary>
        /// EngagementGroupDesigner.FailedToShowAddContactFilterDialog
        /// </summary>
        [ExceptionDisplay("Client-EngagementGroupDesigner-BB090B40", "BB090B40", "Client", "EngagementGroupDesigner", "FailedToShowAddContactFilterDialog", "EngagementGroupDesignerUserException")]
        public static EngagementGroupDesignerUserException FailedToShowAddContactFilterDialog(Exception exception)
        {
            // Follows the same steps as the factory above, using the key
            // FailedToShowAddContactFilterDialog and the code suffix BB090B40.
            var __localisation = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.FailedToShowAddContactFilterDialog;

            var __e = new EngagementGroupDesignerUserException(__localisation, exception);
            __e.ExceptionCode = @"Client-EngagementGroupDesigner-BB090B40";
            __e.ResourceKey = @"FailedToShowAddContactFilterDialog";
            __e.ResourceFileName = @"EngagementGroupDesigner";
            __e.ResourceGroupName = @"Client";
            // Same culture check as above. The invariant text is looked up under this factory's
            // own key.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.Culture))
            {
                __e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.ResourceManager
                    .GetString("FailedToShowAddContactFilterDialog", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Returned through AddMetadata, as in every other factory.
            return __e.AddMetadata();
        }

        /// <summary>
        /// EngagementGroupDesigner.OnlySelectionRulesDataflowsOffersAndInteractionsCanBeUsedToCreateNewContactRules
        /// </summary>
        [ExceptionDisplay("Client-EngagementGroupDesigner-82A360FB", "82A360FB", "Client", "EngagementGroupDesigner", "OnlySelectionRulesDataflowsOffersAndInteractionsCanBeUsedToCreateNewContactRules", "EngagementGroupDesignerUserException")]
        public static EngagementGroupDesignerUserException OnlySelectionRulesDataflowsOffersAndInteractionsCanBeUsedToCreateNewContactRules()
        {
            // This factory takes no exception argument, so the result has no inner exception.
            var __localisation = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.OnlySelectionRulesDataflowsOffersAndInteractionsCanBeUsedToCreateNewContactRules;

            // Uses the single-argument constructor, with the localised text as the only input.
            var __e = new EngagementGroupDesignerUserException(__localisation);
            __e.ExceptionCode = @"Client-EngagementGroupDesigner-82A360FB";
            __e.ResourceKey = @"OnlySelectionRulesDataflowsOffersAndInteractionsCanBeUsedToCreateNewContactRules";
            __e.ResourceFileName = @"EngagementGroupDesigner";
            __e.ResourceGroupName = @"Client";
            // As in the other factories, the invariant copy is fetched only for a non-invariant
            // Culture.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.Culture))
            {
                __e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.ResourceManager
                    .GetString("OnlySelectionRulesDataflowsOffersAndInteractionsCanBeUsedToCreateNewContactRules", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The code suffix 82A360FB set above matches this method's ExceptionDisplay attribute.
            return __e.AddMetadata();
        }
    }
}
