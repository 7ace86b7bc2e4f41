/*
 * Builds the exceptions shown to users on the dataflow designer page. The generic WithMessage
 * factories carry caller text under the 0000000 code. Each named factory instead reads a localized
 * message from the DataflowDesignerPage resource class and creates the exception with it. It then
 * overrides the constructor's default code and key through an object initializer, using a suffix
 * and key of its own. When the resource culture is not invariant, it also stores the same entry
 * looked up in the invariant culture as InvariantMessage, then returns the exception after
 * AddMetadata.
 */
using System;
using PelneRex.Shared;

namespace PelneRex.Client.Exceptions
{
    public class DataflowDesignerPageUserException : Shared.Exceptions.UserException
    {
        public DataflowDesignerPageUserException()
        {
            ResourceFileName = "DataflowDesignerPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataflowDesignerPage-0000000";
        }

        public DataflowDesignerPageUserException(string message) : base(message)
        {
            ResourceFileName = "DataflowDesignerPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataflowDesignerPage-0000000";
        }

        public DataflowDesignerPageUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "DataflowDesignerPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataflowDesignerPage-0000000";
        }

        [Shared.ExceptionDisplay("Client-DataflowDesignerPage-0000000", "0000000", "Client", "DataflowDesignerPage", "WithMessage", "DataflowDesignerPageUserException")]
        public static DataflowDesignerPageUserException WithMessage(string message)
        {
            return new DataflowDesignerPageUserException(message).AddMetadata<DataflowDesignerPageUserException>();
        }

        public static DataflowDesignerPageUserException WithMessage(string message, Exception exception)
        {
            return new DataflowDesignerPageUserException(message, exception).AddMetadata<DataflowDesignerPageUserException>();
        }

        /// <summary>
        /// The first attribute argument must equal the ExceptionCode assigned below, and the fifth
        /// must equal this method's name. DataflowDesignerUserException uses the same suffix,
        /// BF54982D, for the same resource key.
        /// </summary>
        [Shared.ExceptionDisplay("Client-DataflowDesignerPage-BF54982D", "BF54982D", "Client", "DataflowDesignerPage", "AudienceBlockYouAreTryingToConnectToAlreadyHasParent", "DataflowDesignerPageUserException")]
        public static DataflowDesignerPageUserException AudienceBlockYouAreTryingToConnectToAlreadyHasParent()
        {
            // The resource property returns the text for the resource class's current Culture, so
            // this localized string is what the constructor receives.
            var message = Globalization.UserExceptions.DataflowDesignerPage.AudienceBlockYouAreTryingToConnectToAlreadyHasParent;
            // Object initializers run after the constructor body, so these values replace the
            // constructor's DynamicMessage key and 0000000 code. The file and group are reassigned
            // to the values the constructor already set.
            var e = new DataflowDesignerPageUserException(message)
            {
                ExceptionCode = "Client-DataflowDesignerPage-BF54982D",
                ResourceKey = "AudienceBlockYouAreTryingToConnectToAlreadyHasParent",
                ResourceFileName = "DataflowDesignerPage",
                ResourceGroupName = "Client",
            };
            // A second copy of the text is fetched only when the resource culture is not
            // invariant. Otherwise InvariantMessage is left as the base type has it, because the
            // localized text is already the invariant one.
            if (!Client.Exceptions.Globalization.UserExceptions.DataflowDesignerPage.Culture.IsInvariantUICulture())
            {
                // This key string must match the resource property read above.
                // ResourceManager.GetString returns null for an unknown name, so renaming one
                // without the other leaves InvariantMessage null.
                e.InvariantMessage = Globalization.UserExceptions.DataflowDesignerPage.ResourceManager.GetString("AudienceBlockYouAreTryingToConnectToAlreadyHasParent", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata receives the exception only after the code, key and invariant message
            // are in place.
            return e.AddMetadata<DataflowDesignerPageUserException>();
        }

        /// <summary>
        /// Follows the same pattern with suffix A6F127F6. The factory takes no arguments, so the
        /// text is fixed entirely by the resource entry.
        /// </summary>
        [Shared.ExceptionDisplay("Client-DataflowDesignerPage-A6F127F6", "A6F127F6", "Client", "DataflowDesignerPage", "NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage", "DataflowDesignerPageUserException")]
        public static DataflowDesignerPageUserException NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage()
        {
            var message = Globalization.UserExceptions.DataflowDesignerPage.NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage;
            var e = new DataflowDesignerPageUserException(message)
            {
                ExceptionCode = "Client-DataflowDesignerPage-A6F127F6",
                ResourceKey = "NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage",
                ResourceFileName = "DataflowDesignerPage",
                ResourceGroupName = "Client",
            };
            if (!Client.Exceptions.Globalization.UserExceptions.DataflowDesignerPage.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.DataflowDesignerPage.ResourceManager.GetString("NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<DataflowDesignerPageUserException>();
        }

        /// <summary>
        /// Both the attribute and the initializer spell out the code, so a change to the code must
        /// be made in both places.
        /// </summary>
        [Shared.ExceptionDisplay("Client-DataflowDesignerPage-A25AF85", "A25AF85", "Client", "DataflowDesignerPage", "OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks", "DataflowDesignerPageUserException")]
        public static DataflowDesignerPageUserException OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks()
        {
            var message = Globalization.UserExceptions.DataflowDesignerPage.OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks;
            var e = new DataflowDesignerPageUserException(message)
            {
                ExceptionCode = "Client-DataflowDesignerPage-A25AF85",
                ResourceKey = "OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks",
                ResourceFileName = "DataflowDesignerPage",
                ResourceGroupName = "Client",
            };
            if (!Client.Exceptions.Globalization.UserExceptions.DataflowDesignerPage.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.DataflowDesignerPage.ResourceManager.GetString("OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<DataflowDesignerPageUserException>();
        }

        /// <summary>
        /// Same steps as the factories above, keyed to
        /// SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen with suffix D3CBD97F.
        /// </summary>
        [Shared.ExceptionDisplay("Client-DataflowDesignerPage-D3CBD97F", "D3CBD97F", "Client", "DataflowDesignerPage", "SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen", "DataflowDesignerPageUserException")]
        public static DataflowDesignerPageUserException SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen()
        {
            var message = Globalization.UserExceptions.DataflowDesignerPage.SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen;
            var e = new DataflowDesignerPageUserException(message)
            {
                ExceptionCode = "Client-DataflowDesignerPage-D3CBD97F",
                ResourceKey = "SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen",
                ResourceFileName = "DataflowDesignerPage",
                ResourceGroupName = "Client",
            };
            if (!Client.Exceptions.Globalization.UserExceptions.DataflowDesignerPage.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.DataflowDesignerPage.ResourceManager.GetString("SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<DataflowDesignerPageUserException>();
        }

        [Shared.ExceptionDisplay("Client-DataflowDesignerPage-E73977E6", "E73977E6", "Client", "DataflowDesignerPage", "ThisBlockTypeIsNotSupported", "DataflowDesignerPageUserException")]
        public static DataflowDesignerPageUserException ThisBlockTypeIsNotSupported()
        {
            // For example, with a non-invariant resource Culture this factory yields code
            // Client-DataflowDesignerPage-E73977E6 and key ThisBlockTypeIsNotSupported. Its
            // message is the localized entry, and its InvariantMessage holds the invariant-culture
            // entry.
            var message = Globalization.UserExceptions.DataflowDesignerPage.ThisBlockTypeIsNotSupported;
            var e = new DataflowDesignerPageUserException(message)
            {
                ExceptionCode = "Client-DataflowDesignerPage-E73977E6",
                ResourceKey = "ThisBlockTypeIsNotSupported",
                ResourceFileName = "DataflowDesignerPage",
                ResourceGroupName = "Client",
            };
            if (!Client.Exceptions.Globalization.UserExceptions.DataflowDesignerPage.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.DataflowDesignerPage.ResourceManager.GetString("ThisBlockTypeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<DataflowDesignerPageUserException>();
        }
    }
}
