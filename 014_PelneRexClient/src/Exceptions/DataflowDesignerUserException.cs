/*
 * Provides the UserException type for the dataflow designer, built the same way as its page
 * counterpart. The constructors give every instance the DynamicMessage identifiers, and
 * WithMessage wraps arbitrary text. Each named factory builds an instance from a DataflowDesigner
 * resource string, replaces its code and resource key in an object initializer, adds the
 * invariant-culture text when the resource culture is not invariant, and returns it through
 * AddMetadata. Three of the named factories take an exception and pass it on as the inner
 * exception; the other five take no arguments.
 */
using PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public class DataflowDesignerUserException : UserException
    {
        /// <summary>
        /// Whichever overload is used, the body overwrites the four identifiers. A bare new
        /// DataflowDesignerUserException() therefore reports Client-DataflowDesigner-0000000 unless
        /// a factory initializer changes it.
        /// </summary>
        public DataflowDesignerUserException() : base()
        {
            ResourceFileName = "DataflowDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataflowDesigner-0000000";
        }

        public DataflowDesignerUserException(string message) : base(message)
        {
            ResourceFileName = "DataflowDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataflowDesigner-0000000";
        }

        public DataflowDesignerUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "DataflowDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataflowDesigner-0000000";
        }

        /// <summary>
        /// ResourceKey stays DynamicMessage here because no initializer replaces it, and the
        /// message is whatever text the caller passed.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-0000000", "0000000", "Client", "DataflowDesigner", "WithMessage", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException WithMessage(
            string message)
        {
            return new DataflowDesignerUserException(
                 message)
                .AddMetadata<DataflowDesignerUserException>();
        }

        /// <summary>
        /// This two-argument variant wraps an exception together with caller-supplied text. Unlike
        /// the named factories, it performs no invariant-culture lookup.
        /// </summary>
        public static DataflowDesignerUserException WithMessage(
            string message,
            Exception exception)
        {
            return new DataflowDesignerUserException(
                 message,
                 exception)
                .AddMetadata<DataflowDesignerUserException>();
        }

        /// <summary>
        /// You are trying to connect this audience block under another audience block that already has a parent.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-BF54982D", "BF54982D", "Client", "DataflowDesigner", "AudienceBlockYouAreTryingToConnectToAlreadyHasParent", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException AudienceBlockYouAreTryingToConnectToAlreadyHasParent()
        {
            // Trace: the constructor sets ExceptionCode to Client-DataflowDesigner-0000000 and
            // ResourceKey to DynamicMessage. The initializer then replaces them with
            // Client-DataflowDesigner-BF54982D and
            // AudienceBlockYouAreTryingToConnectToAlreadyHasParent before any other code sees the
            // instance.
            var userException = new DataflowDesignerUserException(
                DataflowDesigner.AudienceBlockYouAreTryingToConnectToAlreadyHasParent)
                { ExceptionCode = "Client-DataflowDesigner-BF54982D", ResourceKey = "AudienceBlockYouAreTryingToConnectToAlreadyHasParent", ResourceFileName = "DataflowDesigner", ResourceGroupName = "Client" };
            // The check reads the resource class's Culture property, so whether an invariant copy
            // is stored depends on that setting, not on anything passed to the factory.
            if (!ExceptionExtensions.IsInvariantUICulture(DataflowDesigner.Culture))
            {
                // Looks up the same resource name with CultureInfo.InvariantCulture, so the text
                // from the neutral resources sits alongside the localized Message.
                userException.InvariantMessage = DataflowDesigner.ResourceManager.GetString("AudienceBlockYouAreTryingToConnectToAlreadyHasParent", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is the last step in each factory and runs after both messages and all
            // identifiers are in place.
            return userException.AddMetadata<DataflowDesignerUserException>();
        }

        /// <summary>
        /// Failed to show metadata editor to configure parameters for audience activity.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-3C4339C2", "3C4339C2", "Client", "DataflowDesigner", "FailedToShowMetadataEditorToConfigureParametersForAudienceActivity", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException FailedToShowMetadataEditorToConfigureParametersForAudienceActivity(Exception exception)
        {
            // The exception is passed as the inner argument, so the constructor taking a string
            // and an Exception runs. It still sets the generic identifiers, which the initializer
            // then overrides with code Client-DataflowDesigner-3C4339C2.
            var userException = new DataflowDesignerUserException(
                DataflowDesigner.FailedToShowMetadataEditorToConfigureParametersForAudienceActivity, exception)
                { ExceptionCode = "Client-DataflowDesigner-3C4339C2", ResourceKey = "FailedToShowMetadataEditorToConfigureParametersForAudienceActivity", ResourceFileName = "DataflowDesigner", ResourceGroupName = "Client" };
            // The exception-wrapping factories handle the invariant text the same way, and the
            // inner exception plays no part in the check.
            if (!ExceptionExtensions.IsInvariantUICulture(DataflowDesigner.Culture))
            {
                // Only this class's message is copied for the invariant culture; the inner
                // exception's own message is not touched.
                userException.InvariantMessage = DataflowDesigner.ResourceManager.GetString("FailedToShowMetadataEditorToConfigureParametersForAudienceActivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<DataflowDesignerUserException>();
        }

        /// <summary>
        /// Failed to show metadata editor to configure test parameters for selection rule.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-742D25B9", "742D25B9", "Client", "DataflowDesigner", "FailedToShowMetadataEditorToConfigureTestParametersForSelectionRule", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException FailedToShowMetadataEditorToConfigureTestParametersForSelectionRule(Exception exception)
        {
            // Parallel to the audience-activity factory, but uses code suffix 742D25B9 and the
            // selection-rule resource name. The exception argument is forwarded unchanged as the
            // inner exception.
            var userException = new DataflowDesignerUserException(
                DataflowDesigner.FailedToShowMetadataEditorToConfigureTestParametersForSelectionRule, exception)
                { ExceptionCode = "Client-DataflowDesigner-742D25B9", ResourceKey = "FailedToShowMetadataEditorToConfigureTestParametersForSelectionRule", ResourceFileName = "DataflowDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(DataflowDesigner.Culture))
            {
                userException.InvariantMessage = DataflowDesigner.ResourceManager.GetString("FailedToShowMetadataEditorToConfigureTestParametersForSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<DataflowDesignerUserException>();
        }

        /// <summary>
        /// Failed to show the metadata editor to configure test placeholders for the selection rule panel provided.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-D4100604", "D4100604", "Client", "DataflowDesigner", "FailedToShowTheMetadataEditorToConfigureTestPlaceholdersForTheSelectionRulePanelProvided", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException FailedToShowTheMetadataEditorToConfigureTestPlaceholdersForTheSelectionRulePanelProvided(Exception exception)
        {
            // The GetString literal must name an existing resource entry. If it does not,
            // ResourceManager.GetString returns null and InvariantMessage is set to null.
            var userException = new DataflowDesignerUserException(
                DataflowDesigner.FailedToShowTheMetadataEditorToConfigureTestPlaceholdersForTheSelectionRulePanelProvided, exception)
                { ExceptionCode = "Client-DataflowDesigner-D4100604", ResourceKey = "FailedToShowTheMetadataEditorToConfigureTestPlaceholdersForTheSelectionRulePanelProvided", ResourceFileName = "DataflowDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(DataflowDesigner.Culture))
            {
                userException.InvariantMessage = DataflowDesigner.ResourceManager.GetString("FailedToShowTheMetadataEditorToConfigureTestPlaceholdersForTheSelectionRulePanelProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<DataflowDesignerUserException>();
        }

        /// <summary>
        /// No {0} has been selected to open associated wiki page.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-A6F127F6", "A6F127F6", "Client", "DataflowDesigner", "NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage()
        {
            // Takes no arguments, so the constructor receives the resource string exactly as the
            // resource class returns it.
            var userException = new DataflowDesignerUserException(
                DataflowDesigner.NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage)
                { ExceptionCode = "Client-DataflowDesigner-A6F127F6", ResourceKey = "NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage", ResourceFileName = "DataflowDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(DataflowDesigner.Culture))
            {
                userException.InvariantMessage = DataflowDesigner.ResourceManager.GetString("NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<DataflowDesignerUserException>();
        }

        /// <summary>
        /// Only document database decision rules can be added to filter blocks.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-A25AF85", "A25AF85", "Client", "DataflowDesigner", "OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks()
        {
            // Shares code suffix A25AF85 and its resource name with the page class's factory. Only
            // the file segment of the code and the resource class differ.
            var userException = new DataflowDesignerUserException(
                DataflowDesigner.OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks)
                { ExceptionCode = "Client-DataflowDesigner-A25AF85", ResourceKey = "OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks", ResourceFileName = "DataflowDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(DataflowDesigner.Culture))
            {
                userException.InvariantMessage = DataflowDesigner.ResourceManager.GetString("OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<DataflowDesignerUserException>();
        }

        /// <summary>
        /// Selected {0} does not have associated wiki page to open.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-D3CBD97F", "D3CBD97F", "Client", "DataflowDesigner", "SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen()
        {
            // Follows the same pattern as the other argument-free factories, with code
            // Client-DataflowDesigner-D3CBD97F. Each call creates a fresh instance.
            var userException = new DataflowDesignerUserException(
                DataflowDesigner.SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen)
                { ExceptionCode = "Client-DataflowDesigner-D3CBD97F", ResourceKey = "SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen", ResourceFileName = "DataflowDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(DataflowDesigner.Culture))
            {
                userException.InvariantMessage = DataflowDesigner.ResourceManager.GetString("SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<DataflowDesignerUserException>();
        }

        /// <summary>
        /// This block type is not supported.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-E73977E6", "E73977E6", "Client", "DataflowDesigner", "ThisBlockTypeIsNotSupported", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException ThisBlockTypeIsNotSupported()
        {
            // Builds the error for code Client-DataflowDesigner-E73977E6 from the
            // ThisBlockTypeIsNotSupported resource entry.
            var userException = new DataflowDesignerUserException(
                DataflowDesigner.ThisBlockTypeIsNotSupported)
                { ExceptionCode = "Client-DataflowDesigner-E73977E6", ResourceKey = "ThisBlockTypeIsNotSupported", ResourceFileName = "DataflowDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(DataflowDesigner.Culture))
            {
                userException.InvariantMessage = DataflowDesigner.ResourceManager.GetString("ThisBlockTypeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Callers receive AddMetadata's return value, not the local variable directly.
            return userException.AddMetadata<DataflowDesignerUserException>();
        }
    }
}
