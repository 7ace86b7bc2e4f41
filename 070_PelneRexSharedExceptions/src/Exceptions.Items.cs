/*
 * Adds resource-backed factory methods to the same three partial exception classes, one per known
 * error. Each factory reads its message from the group's resource class and builds the exception.
 * It then sets ExceptionCode, ResourceKey, ResourceFileName and ResourceGroupName in an object
 * initializer, which runs after the constructor and so replaces the DynamicMessage defaults set
 * there. When the resource class's Culture is not the invariant UI culture, the same key is read
 * again with CultureInfo.InvariantCulture into InvariantMessage, so a culture-independent text
 * travels with the localized Message. Every factory returns the result of AddMetadata.
 */
using System;

namespace PelneRex.Shared.Exceptions
{
    public partial class ContentManagementException : PelneRexException
    {
        /// <summary>
        /// Takes no arguments, so the message is the resource text unchanged. The code ends with
        /// 8BB10777, the attribute's second argument, and the ResourceKey equals the method name.
        /// The same name is passed to GetString, so renaming the resource entry means updating the
        /// property access, the key string and the GetString argument together.
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay("Shared-ContentManagement-8BB10777", "8BB10777", "Shared", "ContentManagement", "NoWorkflowCommandHandlerHasBeenRegistered", "ContentManagementException")]
        public static ContentManagementException NoWorkflowCommandHandlerHasBeenRegistered() { var exception = new ContentManagementException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ContentManagement.NoWorkflowCommandHandlerHasBeenRegistered.ToString()) { ExceptionCode = "Shared-ContentManagement-8BB10777", ResourceKey = "NoWorkflowCommandHandlerHasBeenRegistered", ResourceFileName = "ContentManagement", ResourceGroupName = "Shared" }; if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ContentManagement.Culture.IsInvariantUICulture()) { exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ContentManagement.ResourceManager.GetString("NoWorkflowCommandHandlerHasBeenRegistered", System.Globalization.CultureInfo.InvariantCulture); } return exception.AddMetadata(); }
    }
    public partial class CustomerEngagementException : PelneRexException
    {
        /// <summary>
        /// When Culture is invariant, InvariantMessage is not assigned here, since Message already
        /// holds the invariant text in that case.
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay("Shared-CustomerEngagement-716A6F25", "716A6F25", "Shared", "CustomerEngagement", "OfferHistoryFieldIsNotSet", "CustomerEngagementException")]
        public static CustomerEngagementException OfferHistoryFieldIsNotSet() { var exception = new CustomerEngagementException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.CustomerEngagement.OfferHistoryFieldIsNotSet.ToString()) { ExceptionCode = "Shared-CustomerEngagement-716A6F25", ResourceKey = "OfferHistoryFieldIsNotSet", ResourceFileName = "CustomerEngagement", ResourceGroupName = "Shared" }; if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.CustomerEngagement.Culture.IsInvariantUICulture()) { exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.CustomerEngagement.ResourceManager.GetString("OfferHistoryFieldIsNotSet", System.Globalization.CultureInfo.InvariantCulture); } return exception.AddMetadata(); }

        /// <summary>
        /// Mirrors OfferHistoryFieldIsNotSet with its own key and suffix; both read from the
        /// CustomerEngagement resource class and share its Culture check.
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay("Shared-CustomerEngagement-43E70C69", "43E70C69", "Shared", "CustomerEngagement", "OfferHistoryTableIsNotSet", "CustomerEngagementException")]
        public static CustomerEngagementException OfferHistoryTableIsNotSet() { var exception = new CustomerEngagementException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.CustomerEngagement.OfferHistoryTableIsNotSet.ToString()) { ExceptionCode = "Shared-CustomerEngagement-43E70C69", ResourceKey = "OfferHistoryTableIsNotSet", ResourceFileName = "CustomerEngagement", ResourceGroupName = "Shared" }; if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.CustomerEngagement.Culture.IsInvariantUICulture()) { exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.CustomerEngagement.ResourceManager.GetString("OfferHistoryTableIsNotSet", System.Globalization.CultureInfo.InvariantCulture); } return exception.AddMetadata(); }
    }
    public partial class DatabaseMappingException : PelneRexException
    {
        /// <summary>
        /// First of four DatabaseMapping factories. Each sets ResourceFileName "DatabaseMapping"
        /// again, repeating what the constructor assigned, while ExceptionCode and ResourceKey are
        /// the values that actually change.
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay("Shared-DatabaseMapping-494BD35D", "494BD35D", "Shared", "DatabaseMapping", "DecisionRuleDefinitionDoesNotSupportContactRules", "DatabaseMappingException")]
        public static DatabaseMappingException DecisionRuleDefinitionDoesNotSupportContactRules() { var exception = new DatabaseMappingException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DatabaseMapping.DecisionRuleDefinitionDoesNotSupportContactRules.ToString()) { ExceptionCode = "Shared-DatabaseMapping-494BD35D", ResourceKey = "DecisionRuleDefinitionDoesNotSupportContactRules", ResourceFileName = "DatabaseMapping", ResourceGroupName = "Shared" }; if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DatabaseMapping.Culture.IsInvariantUICulture()) { exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DatabaseMapping.ResourceManager.GetString("DecisionRuleDefinitionDoesNotSupportContactRules", System.Globalization.CultureInfo.InvariantCulture); } return exception.AddMetadata(); }

        /// <summary>
        /// No inner exception is kept here. A caller that caught a lower-level error needs
        /// WithMessage(message, exception) or UnableToParseTheJSONDefinition to keep it attached.
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay("Shared-DatabaseMapping-B2D99254", "B2D99254", "Shared", "DatabaseMapping", "InvalidDataAdapterType", "DatabaseMappingException")]
        public static DatabaseMappingException InvalidDataAdapterType() { var exception = new DatabaseMappingException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DatabaseMapping.InvalidDataAdapterType.ToString()) { ExceptionCode = "Shared-DatabaseMapping-B2D99254", ResourceKey = "InvalidDataAdapterType", ResourceFileName = "DatabaseMapping", ResourceGroupName = "Shared" }; if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DatabaseMapping.Culture.IsInvariantUICulture()) { exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DatabaseMapping.ResourceManager.GetString("InvalidDataAdapterType", System.Globalization.CultureInfo.InvariantCulture); } return exception.AddMetadata(); }

        /// <summary>
        /// The only factory here with parameters: exception becomes the inner exception, and arg0
        /// is inserted into the resource template with string.Format. This happens once for the
        /// localized Message and once for InvariantMessage, so both texts carry the same value. For
        /// example, a template holding {0} with arg0 "rules.json" yields text naming rules.json,
        /// and a null arg0 formats as empty text. The local is named localException because
        /// exception is already the parameter name.
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay("Shared-DatabaseMapping-B2739B0F", "B2739B0F", "Shared", "DatabaseMapping", "UnableToParseTheJSONDefinition", "DatabaseMappingException")]
        public static DatabaseMappingException UnableToParseTheJSONDefinition(Exception exception, object arg0) { var localException = new DatabaseMappingException(string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DatabaseMapping.UnableToParseTheJSONDefinition.ToString(), arg0), exception) { ExceptionCode = "Shared-DatabaseMapping-B2739B0F", ResourceKey = "UnableToParseTheJSONDefinition", ResourceFileName = "DatabaseMapping", ResourceGroupName = "Shared" }; if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DatabaseMapping.Culture.IsInvariantUICulture()) { localException.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DatabaseMapping.ResourceManager.GetString("UnableToParseTheJSONDefinition", System.Globalization.CultureInfo.InvariantCulture), arg0); } return localException.AddMetadata(); }

        /// <summary>
        /// Parameterless like InvalidDataAdapterType but with its own key and code, so handlers can
        /// tell an unknown adapter type from an invalid one by ExceptionCode alone.
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay("Shared-DatabaseMapping-71EFD7B8", "71EFD7B8", "Shared", "DatabaseMapping", "UnknownDatabaseAdapterType", "DatabaseMappingException")]
        public static DatabaseMappingException UnknownDatabaseAdapterType() { var exception = new DatabaseMappingException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DatabaseMapping.UnknownDatabaseAdapterType.ToString()) { ExceptionCode = "Shared-DatabaseMapping-71EFD7B8", ResourceKey = "UnknownDatabaseAdapterType", ResourceFileName = "DatabaseMapping", ResourceGroupName = "Shared" }; if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DatabaseMapping.Culture.IsInvariantUICulture()) { exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DatabaseMapping.ResourceManager.GetString("UnknownDatabaseAdapterType", System.Globalization.CultureInfo.InvariantCulture); } return exception.AddMetadata(); }
    }
}
