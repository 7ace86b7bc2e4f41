/*
 * Collects the user-facing errors of the dataflow designer page as one UserException type. Like
 * the other exception classes, it has DynamicMessage constructors and WithMessage factories. It
 * also has parameterless factories, and each one builds the exception from a string of the
 * DataflowDesignerPage resource class. That factory then overwrites the code and resource key with
 * values specific to the message, stores an invariant-culture copy of the text when the resource
 * culture is not invariant, and returns the instance after AddMetadata. Its resource class comes
 * from the Globalization.UserExceptions namespace rather than Globalization.
 */
using PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public class DataflowDesignerPageUserException : UserException
    {
        /// <summary>
        /// Constructors set the generic DynamicMessage identifiers. The named factories below rely
        /// on their object initializers running after these assignments so that the generic values
        /// are replaced.
        /// </summary>
        public DataflowDesignerPageUserException() : base()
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

        /// <summary>
        /// WithMessage accepts any text and leaves ResourceKey as DynamicMessage. The named
        /// factories below pair their message with a specific resource key instead.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesignerPage-0000000", "0000000", "Client", "DataflowDesignerPage", "WithMessage", "DataflowDesignerPageUserException")]
        public static DataflowDesignerPageUserException WithMessage(
            string message)
        {
            return new DataflowDesignerPageUserException(
                 message)
                .AddMetadata<DataflowDesignerPageUserException>();
        }

        public static DataflowDesignerPageUserException WithMessage(
            string message,
            Exception exception)
        {
            return new DataflowDesignerPageUserException(
                 message,
                 exception)
                .AddMetadata<DataflowDesignerPageUserException>();
        }

        /// <summary>
        /// You are trying to connect this audience block under another audience block that already has a parent.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesignerPage-BF54982D", "BF54982D", "Client", "DataflowDesignerPage", "AudienceBlockYouAreTryingToConnectToAlreadyHasParent", "DataflowDesignerPageUserException")]
        public static DataflowDesignerPageUserException AudienceBlockYouAreTryingToConnectToAlreadyHasParent()
        {
            // The object initializer runs after the constructor body. For example, ExceptionCode
            // changes from Client-DataflowDesignerPage-0000000 to
            // Client-DataflowDesignerPage-BF54982D, and ResourceKey changes from DynamicMessage to
            // the resource name. ResourceFileName and ResourceGroupName are set again to the same
            // values.
            var userException = new DataflowDesignerPageUserException(
                DataflowDesignerPage.AudienceBlockYouAreTryingToConnectToAlreadyHasParent)
                { ExceptionCode = "Client-DataflowDesignerPage-BF54982D", ResourceKey = "AudienceBlockYouAreTryingToConnectToAlreadyHasParent", ResourceFileName = "DataflowDesignerPage", ResourceGroupName = "Client" };
            // The message above comes from the resource class's property. When that class's
            // Culture is not judged invariant, a second lookup supplies the invariant text, so
            // both versions travel with the exception.
            if (!ExceptionExtensions.IsInvariantUICulture(DataflowDesignerPage.Culture))
            {
                // GetString is given the same literal as ResourceKey. Renaming the resource means
                // changing the property, the key, this literal and the attribute together.
                userException.InvariantMessage = DataflowDesignerPage.ResourceManager.GetString("AudienceBlockYouAreTryingToConnectToAlreadyHasParent", System.Globalization.CultureInfo.InvariantCulture);
            }
            // If the culture check returned true, this method never assigns InvariantMessage
            // before AddMetadata runs.
            return userException.AddMetadata<DataflowDesignerPageUserException>();
        }

        /// <summary>
        /// No {0} has been selected to open associated wiki page.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesignerPage-A6F127F6", "A6F127F6", "Client", "DataflowDesignerPage", "NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage", "DataflowDesignerPageUserException")]
        public static DataflowDesignerPageUserException NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage()
        {
            // Each named factory creates a new instance on every call, so no exception object is
            // shared between calls.
            var userException = new DataflowDesignerPageUserException(
                DataflowDesignerPage.NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage)
                { ExceptionCode = "Client-DataflowDesignerPage-A6F127F6", ResourceKey = "NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage", ResourceFileName = "DataflowDesignerPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(DataflowDesignerPage.Culture))
            {
                userException.InvariantMessage = DataflowDesignerPage.ResourceManager.GetString("NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<DataflowDesignerPageUserException>();
        }

        /// <summary>
        /// Only document database decision rules can be added to filter blocks.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesignerPage-A25AF85", "A25AF85", "Client", "DataflowDesignerPage", "OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks", "DataflowDesignerPageUserException")]
        public static DataflowDesignerPageUserException OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks()
        {
            // The ExceptionCode here and the first ExceptionDisplay argument above are the same
            // literal. Changing one without the other would make the attribute describe a code
            // this method never sets.
            var userException = new DataflowDesignerPageUserException(
                DataflowDesignerPage.OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks)
                { ExceptionCode = "Client-DataflowDesignerPage-A25AF85", ResourceKey = "OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks", ResourceFileName = "DataflowDesignerPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(DataflowDesignerPage.Culture))
            {
                userException.InvariantMessage = DataflowDesignerPage.ResourceManager.GetString("OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<DataflowDesignerPageUserException>();
        }

        /// <summary>
        /// Selected {0} does not have associated wiki page to open.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesignerPage-D3CBD97F", "D3CBD97F", "Client", "DataflowDesignerPage", "SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen", "DataflowDesignerPageUserException")]
        public static DataflowDesignerPageUserException SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen()
        {
            // The resource name here covers a selected item that has no wiki page, while the
            // earlier factory covers nothing being selected. Both factories read from the
            // DataflowDesignerPage resource class.
            var userException = new DataflowDesignerPageUserException(
                DataflowDesignerPage.SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen)
                { ExceptionCode = "Client-DataflowDesignerPage-D3CBD97F", ResourceKey = "SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen", ResourceFileName = "DataflowDesignerPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(DataflowDesignerPage.Culture))
            {
                userException.InvariantMessage = DataflowDesignerPage.ResourceManager.GetString("SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<DataflowDesignerPageUserException>();
        }

        /// <summary>
        /// This block type is not supported.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesignerPage-E73977E6", "E73977E6", "Client", "DataflowDesignerPage", "ThisBlockTypeIsNotSupported", "DataflowDesignerPageUserException")]
        public static DataflowDesignerPageUserException ThisBlockTypeIsNotSupported()
        {
            // The codes and resource names in this class mirror the DataflowDesignerUserException
            // factories of the same names and differ only in the file segment, for example
            // Client-DataflowDesignerPage-E73977E6 versus Client-DataflowDesigner-E73977E6.
            var userException = new DataflowDesignerPageUserException(
                DataflowDesignerPage.ThisBlockTypeIsNotSupported)
                { ExceptionCode = "Client-DataflowDesignerPage-E73977E6", ResourceKey = "ThisBlockTypeIsNotSupported", ResourceFileName = "DataflowDesignerPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(DataflowDesignerPage.Culture))
            {
                userException.InvariantMessage = DataflowDesignerPage.ResourceManager.GetString("ThisBlockTypeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<DataflowDesignerPageUserException>();
        }
    }
}
