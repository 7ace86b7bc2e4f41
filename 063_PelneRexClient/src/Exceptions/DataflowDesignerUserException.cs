/*
 * Builds the user exceptions for the dataflow designer itself. Two WithMessage factories wrap
 * caller text under the 0000000 code. Each named factory reads its message from the
 * DataflowDesigner resource class and constructs the exception. An object initializer then
 * replaces the constructor's DynamicMessage key and default code with the factory's own key and
 * suffix. If the resource culture is not invariant, the factory also looks up the same key in the
 * invariant culture and stores it as InvariantMessage. AddMetadata is applied last. Three
 * factories take a caught exception and attach it through the (message, inner) constructor; the
 * rest take no arguments.
 */
using System;
using PelneRex.Shared;

namespace PelneRex.Client.Exceptions
{
    public class DataflowDesignerUserException : Shared.Exceptions.UserException
    {
        public DataflowDesignerUserException()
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

        [Shared.ExceptionDisplay("Client-DataflowDesigner-0000000", "0000000", "Client", "DataflowDesigner", "WithMessage", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException WithMessage(string message)
        {
            return new DataflowDesignerUserException(message).AddMetadata<DataflowDesignerUserException>();
        }

        /// <summary>
        /// Same code as the one-argument overload; the only difference is that the caught exception
        /// goes to the two-argument constructor.
        /// </summary>
        public static DataflowDesignerUserException WithMessage(string message, Exception exception)
        {
            return new DataflowDesignerUserException(message, exception).AddMetadata<DataflowDesignerUserException>();
        }

        /// <summary>
        /// Shares its resource key and BF54982D suffix with the same-named factory on
        /// DataflowDesignerPageUserException. It reads text from the DataflowDesigner resources and
        /// yields a code prefixed Client-DataflowDesigner, so the two classes stay distinguishable
        /// by code.
        /// </summary>
        [Shared.ExceptionDisplay("Client-DataflowDesigner-BF54982D", "BF54982D", "Client", "DataflowDesigner", "AudienceBlockYouAreTryingToConnectToAlreadyHasParent", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException AudienceBlockYouAreTryingToConnectToAlreadyHasParent()
        {
            // Read through the resource property, so the text follows whatever Culture the
            // DataflowDesigner resource class is set to.
            var message = Globalization.UserExceptions.DataflowDesigner.AudienceBlockYouAreTryingToConnectToAlreadyHasParent;
            // The initializer runs after the constructor, so ExceptionCode and ResourceKey end up
            // as the values below, not the constructor's defaults.
            var e = new DataflowDesignerUserException(message)
            {
                ExceptionCode = "Client-DataflowDesigner-BF54982D",
                ResourceKey = "AudienceBlockYouAreTryingToConnectToAlreadyHasParent",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            // When this check finds the invariant culture, InvariantMessage is not assigned here,
            // because the message is already the invariant text.
            if (!Client.Exceptions.Globalization.UserExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.DataflowDesigner.ResourceManager.GetString("AudienceBlockYouAreTryingToConnectToAlreadyHasParent", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Returns the exception only after its code, key and both messages are set, so
            // AddMetadata sees the final values.
            return e.AddMetadata<DataflowDesignerUserException>();
        }

        /// <summary>
        /// Unlike the parameterless factories, this one takes the exception behind the failure. The
        /// text still comes from resources; nothing from the caught exception's own message is
        /// used.
        /// </summary>
        [Shared.ExceptionDisplay("Client-DataflowDesigner-3C4339C2", "3C4339C2", "Client", "DataflowDesigner", "FailedToShowMetadataEditorToConfigureParametersForAudienceActivity", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException FailedToShowMetadataEditorToConfigureParametersForAudienceActivity(System.Exception exception)
        {
            var message = Globalization.UserExceptions.DataflowDesigner.FailedToShowMetadataEditorToConfigureParametersForAudienceActivity;
            // The two-argument constructor keeps the caught exception attached. The initializer
            // then overwrites the DynamicMessage key and 0000000 code that the constructor set.
            var e = new DataflowDesignerUserException(message, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-3C4339C2",
                ResourceKey = "FailedToShowMetadataEditorToConfigureParametersForAudienceActivity",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!Client.Exceptions.Globalization.UserExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                // GetString with InvariantCulture returns the invariant entry for this key, or
                // null if no entry has this exact name.
                e.InvariantMessage = Globalization.UserExceptions.DataflowDesigner.ResourceManager.GetString("FailedToShowMetadataEditorToConfigureParametersForAudienceActivity", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<DataflowDesignerUserException>();
        }

        /// <summary>
        /// Same shape as the previous factory, covering selection rule test parameters with suffix
        /// 742D25B9.
        /// </summary>
        [Shared.ExceptionDisplay("Client-DataflowDesigner-742D25B9", "742D25B9", "Client", "DataflowDesigner", "FailedToShowMetadataEditorToConfigureTestParametersForSelectionRule", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException FailedToShowMetadataEditorToConfigureTestParametersForSelectionRule(System.Exception exception)
        {
            var message = Globalization.UserExceptions.DataflowDesigner.FailedToShowMetadataEditorToConfigureTestParametersForSelectionRule;
            // The caller's exception is passed straight through, and nothing here checks it for
            // null.
            var e = new DataflowDesignerUserException(message, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-742D25B9",
                ResourceKey = "FailedToShowMetadataEditorToConfigureTestParametersForSelectionRule",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!Client.Exceptions.Globalization.UserExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.DataflowDesigner.ResourceManager.GetString("FailedToShowMetadataEditorToConfigureTestParametersForSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<DataflowDesignerUserException>();
        }

        /// <summary>
        /// This long key is spelled out in the attribute, in the initializer and in the GetString
        /// call, and all three must equal the resource property name.
        /// </summary>
        [Shared.ExceptionDisplay("Client-DataflowDesigner-D4100604", "D4100604", "Client", "DataflowDesigner", "FailedToShowTheMetadataEditorToConfigureTestPlaceholdersForTheSelectionRulePanelProvided", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException FailedToShowTheMetadataEditorToConfigureTestPlaceholdersForTheSelectionRulePanelProvided(System.Exception exception)
        {
            var message = Globalization.UserExceptions.DataflowDesigner.FailedToShowTheMetadataEditorToConfigureTestPlaceholdersForTheSelectionRulePanelProvided;
            var e = new DataflowDesignerUserException(message, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-D4100604",
                ResourceKey = "FailedToShowTheMetadataEditorToConfigureTestPlaceholdersForTheSelectionRulePanelProvided",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!Client.Exceptions.Globalization.UserExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.DataflowDesigner.ResourceManager.GetString("FailedToShowTheMetadataEditorToConfigureTestPlaceholdersForTheSelectionRulePanelProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<DataflowDesignerUserException>();
        }

        /// <summary>
        /// Takes no arguments and reuses suffix A6F127F6, which the page exception uses for the
        /// same key.
        /// </summary>
        [Shared.ExceptionDisplay("Client-DataflowDesigner-A6F127F6", "A6F127F6", "Client", "DataflowDesigner", "NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage()
        {
            var message = Globalization.UserExceptions.DataflowDesigner.NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage;
            var e = new DataflowDesignerUserException(message)
            {
                ExceptionCode = "Client-DataflowDesigner-A6F127F6",
                ResourceKey = "NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!Client.Exceptions.Globalization.UserExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.DataflowDesigner.ResourceManager.GetString("NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<DataflowDesignerUserException>();
        }

        /// <summary>
        /// The code, key, file and group here must match the attribute arguments, because both are
        /// written out by hand.
        /// </summary>
        [Shared.ExceptionDisplay("Client-DataflowDesigner-A25AF85", "A25AF85", "Client", "DataflowDesigner", "OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks()
        {
            var message = Globalization.UserExceptions.DataflowDesigner.OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks;
            var e = new DataflowDesignerUserException(message)
            {
                ExceptionCode = "Client-DataflowDesigner-A25AF85",
                ResourceKey = "OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!Client.Exceptions.Globalization.UserExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.DataflowDesigner.ResourceManager.GetString("OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<DataflowDesignerUserException>();
        }

        /// <summary>
        /// Same steps as the factories above, for the D3CBD97F key and suffix.
        /// </summary>
        [Shared.ExceptionDisplay("Client-DataflowDesigner-D3CBD97F", "D3CBD97F", "Client", "DataflowDesigner", "SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen()
        {
            var message = Globalization.UserExceptions.DataflowDesigner.SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen;
            var e = new DataflowDesignerUserException(message)
            {
                ExceptionCode = "Client-DataflowDesigner-D3CBD97F",
                ResourceKey = "SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!Client.Exceptions.Globalization.UserExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.DataflowDesigner.ResourceManager.GetString("SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<DataflowDesignerUserException>();
        }

        [Shared.ExceptionDisplay("Client-DataflowDesigner-E73977E6", "E73977E6", "Client", "DataflowDesigner", "ThisBlockTypeIsNotSupported", "DataflowDesignerUserException")]
        public static DataflowDesignerUserException ThisBlockTypeIsNotSupported()
        {
            // For example, under a non-invariant resource Culture this factory yields code
            // Client-DataflowDesigner-E73977E6 and key ThisBlockTypeIsNotSupported. Message holds
            // the localized text, and InvariantMessage holds the invariant-culture text.
            var message = Globalization.UserExceptions.DataflowDesigner.ThisBlockTypeIsNotSupported;
            var e = new DataflowDesignerUserException(message)
            {
                ExceptionCode = "Client-DataflowDesigner-E73977E6",
                ResourceKey = "ThisBlockTypeIsNotSupported",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!Client.Exceptions.Globalization.UserExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.DataflowDesigner.ResourceManager.GetString("ThisBlockTypeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<DataflowDesignerUserException>();
        }
    }
}
