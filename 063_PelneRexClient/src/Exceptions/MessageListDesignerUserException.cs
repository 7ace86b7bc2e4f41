/*
 * Exception type derived from UserException for the message list designer, with generic
 * WithMessage factories and many factories for specific conditions. Each specific factory reads
 * its text from the UserExceptions.MessageListDesigner resource class and builds the exception. In
 * that step it wraps the caught exception when it takes one, and stamps a per-condition code and
 * resource key that replace the constructor defaults. It records the invariant-culture text only
 * when the resource culture is not invariant, then returns the result of
 * ExceptionExtensions.AddMetadata. The factories that take no exception produce instances with no
 * inner exception.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
namespace PelneRex.Client.Exceptions
{
    public class MessageListDesignerUserException : UserException
    {
        /// <summary>
        /// The defaults set here, key DynamicMessage and code suffix 0000000, stand for
        /// caller-supplied text. The specific factories below overwrite both in their initializers.
        /// </summary>
        public MessageListDesignerUserException() { this.ResourceFileName = "MessageListDesigner"; this.ResourceGroupName = "Client"; this.ResourceKey = "DynamicMessage"; this.ExceptionCode = "Client-MessageListDesigner-0000000"; }
        public MessageListDesignerUserException(string message) : base(message) { this.ResourceFileName = "MessageListDesigner"; this.ResourceGroupName = "Client"; this.ResourceKey = "DynamicMessage"; this.ExceptionCode = "Client-MessageListDesigner-0000000"; }
        public MessageListDesignerUserException(string message, System.Exception inner) : base(message, inner) { this.ResourceFileName = "MessageListDesigner"; this.ResourceGroupName = "Client"; this.ResourceKey = "DynamicMessage"; this.ExceptionCode = "Client-MessageListDesigner-0000000"; }
        /// <summary>
        /// The attribute's code equals the constructors' default code, so WithMessage instances and
        /// directly constructed ones share it.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-0000000", "0000000", "Client", "MessageListDesigner", "WithMessage", "MessageListDesignerUserException")]
        public static MessageListDesignerUserException WithMessage(string message) { return ExceptionExtensions.AddMetadata(new MessageListDesignerUserException(message)); }
        /// <summary>
        /// Wraps exception as inner. The message is used as given, and no invariant-culture copy is
        /// made.
        /// </summary>
        public static MessageListDesignerUserException WithMessage(string message, System.Exception exception) { return ExceptionExtensions.AddMetadata(new MessageListDesignerUserException(message, exception)); }

        /// <summary>
        /// Takes no exception, so the one-argument constructor is used and InnerException stays
        /// unset. If the resource culture is invariant, InvariantMessage is not assigned. Otherwise
        /// it gets the InvariantCulture text for key ExternalFolderMustBeSelected.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-87EE05E0", "87EE05E0", "Client", "MessageListDesigner", "ExternalFolderMustBeSelected", "MessageListDesignerUserException")]
        public static MessageListDesignerUserException ExternalFolderMustBeSelected() { string message = UserExceptions.MessageListDesigner.ExternalFolderMustBeSelected; var exResult = new MessageListDesignerUserException(message) { ExceptionCode = "Client-MessageListDesigner-87EE05E0", ResourceKey = "ExternalFolderMustBeSelected", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" }; if (!UserExceptions.MessageListDesigner.Culture.IsInvariantUICulture()) { exResult.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("ExternalFolderMustBeSelected", System.Globalization.CultureInfo.InvariantCulture); } return exResult.AddMetadata(); }

        /// <summary>
        /// Example of the code pattern: group Client, file MessageListDesigner and suffix 5F4E09C9
        /// joined by hyphens give Client-MessageListDesigner-5F4E09C9. The attribute and the
        /// initializer both carry that string.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-5F4E09C9", "5F4E09C9", "Client", "MessageListDesigner", "FailedToAddNewMessageToCurrentMessageList", "MessageListDesignerUserException")]
        public static MessageListDesignerUserException FailedToAddNewMessageToCurrentMessageList(System.Exception exception) { string message = UserExceptions.MessageListDesigner.FailedToAddNewMessageToCurrentMessageList; var exResult = new MessageListDesignerUserException(message, exception) { ExceptionCode = "Client-MessageListDesigner-5F4E09C9", ResourceKey = "FailedToAddNewMessageToCurrentMessageList", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" }; if (!UserExceptions.MessageListDesigner.Culture.IsInvariantUICulture()) { exResult.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("FailedToAddNewMessageToCurrentMessageList", System.Globalization.CultureInfo.InvariantCulture); } return exResult.AddMetadata(); }

        /// <summary>
        /// The caught exception is kept as inner, while Message is replaced by the resource text.
        /// The two therefore usually differ.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-C526FF28", "C526FF28", "Client", "MessageListDesigner", "FailedToAddSelectedEngagementGroupFilter", "MessageListDesignerUserException")]
        public static MessageListDesignerUserException FailedToAddSelectedEngagementGroupFilter(System.Exception exception) { string message = UserExceptions.MessageListDesigner.FailedToAddSelectedEngagementGroupFilter; var exResult = new MessageListDesignerUserException(message, exception) { ExceptionCode = "Client-MessageListDesigner-C526FF28", ResourceKey = "FailedToAddSelectedEngagementGroupFilter", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" }; if (!UserExceptions.MessageListDesigner.Culture.IsInvariantUICulture()) { exResult.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("FailedToAddSelectedEngagementGroupFilter", System.Globalization.CultureInfo.InvariantCulture); } return exResult.AddMetadata(); }

        /// <summary>
        /// The resource key is written twice, as a property access for Message and as a literal for
        /// GetString. Renaming the resource requires changing both, or GetString returns null.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-8CE9E2CC", "8CE9E2CC", "Client", "MessageListDesigner", "FailedToChooseExternalFolder", "MessageListDesignerUserException")]
        public static MessageListDesignerUserException FailedToChooseExternalFolder(System.Exception exception) { string message = UserExceptions.MessageListDesigner.FailedToChooseExternalFolder; var exResult = new MessageListDesignerUserException(message, exception) { ExceptionCode = "Client-MessageListDesigner-8CE9E2CC", ResourceKey = "FailedToChooseExternalFolder", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" }; if (!UserExceptions.MessageListDesigner.Culture.IsInvariantUICulture()) { exResult.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("FailedToChooseExternalFolder", System.Globalization.CultureInfo.InvariantCulture); } return exResult.AddMetadata(); }

        /// <summary>
        /// ResourceFileName and ResourceGroupName are set again in the initializer with the same
        /// values the constructor assigned. Only ExceptionCode and ResourceKey actually change.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-8F5BF6B1", "8F5BF6B1", "Client", "MessageListDesigner", "FailedToConfigureOfferChannelsForSelectedMessage", "MessageListDesignerUserException")]
        public static MessageListDesignerUserException FailedToConfigureOfferChannelsForSelectedMessage(System.Exception exception) { string message = UserExceptions.MessageListDesigner.FailedToConfigureOfferChannelsForSelectedMessage; var exResult = new MessageListDesignerUserException(message, exception) { ExceptionCode = "Client-MessageListDesigner-8F5BF6B1", ResourceKey = "FailedToConfigureOfferChannelsForSelectedMessage", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" }; if (!UserExceptions.MessageListDesigner.Culture.IsInvariantUICulture()) { exResult.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("FailedToConfigureOfferChannelsForSelectedMessage", System.Globalization.CultureInfo.InvariantCulture); } return exResult.AddMetadata(); }

        /// <summary>
        /// Follows the same order as the other wrapping factories. The message is read, the
        /// instance is constructed with the inner exception, then the initializer tags are applied,
        /// InvariantMessage is set conditionally, and AddMetadata is called last.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-419410E4", "419410E4", "Client", "MessageListDesigner", "FailedToRemoveSelectedGroupFromListOfEngagementGroups", "MessageListDesignerUserException")]
        public static MessageListDesignerUserException FailedToRemoveSelectedGroupFromListOfEngagementGroups(System.Exception exception) { string message = UserExceptions.MessageListDesigner.FailedToRemoveSelectedGroupFromListOfEngagementGroups; var exResult = new MessageListDesignerUserException(message, exception) { ExceptionCode = "Client-MessageListDesigner-419410E4", ResourceKey = "FailedToRemoveSelectedGroupFromListOfEngagementGroups", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" }; if (!UserExceptions.MessageListDesigner.Culture.IsInvariantUICulture()) { exResult.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("FailedToRemoveSelectedGroupFromListOfEngagementGroups", System.Globalization.CultureInfo.InvariantCulture); } return exResult.AddMetadata(); }

        /// <summary>
        /// Differs from ExternalFolderMustBeSelected only in its resource key and code. Each
        /// returns its own text and code.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-40FF396D", "40FF396D", "Client", "MessageListDesigner", "PleaseSelectExternalFolder", "MessageListDesignerUserException")]
        public static MessageListDesignerUserException PleaseSelectExternalFolder() { string message = UserExceptions.MessageListDesigner.PleaseSelectExternalFolder; var exResult = new MessageListDesignerUserException(message) { ExceptionCode = "Client-MessageListDesigner-40FF396D", ResourceKey = "PleaseSelectExternalFolder", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" }; if (!UserExceptions.MessageListDesigner.Culture.IsInvariantUICulture()) { exResult.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("PleaseSelectExternalFolder", System.Globalization.CultureInfo.InvariantCulture); } return exResult.AddMetadata(); }

        /// <summary>
        /// Built without an inner exception, so the result carries only the resource text and tags.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-DA53BA97", "DA53BA97", "Client", "MessageListDesigner", "ScriptGeneratedIsEmpty", "MessageListDesignerUserException")]
        public static MessageListDesignerUserException ScriptGeneratedIsEmpty() { string message = UserExceptions.MessageListDesigner.ScriptGeneratedIsEmpty; var exResult = new MessageListDesignerUserException(message) { ExceptionCode = "Client-MessageListDesigner-DA53BA97", ResourceKey = "ScriptGeneratedIsEmpty", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" }; if (!UserExceptions.MessageListDesigner.Culture.IsInvariantUICulture()) { exResult.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("ScriptGeneratedIsEmpty", System.Globalization.CultureInfo.InvariantCulture); } return exResult.AddMetadata(); }

        /// <summary>
        /// As with the other factories, the returned object is whatever AddMetadata returns for
        /// exResult.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-2442CA4A", "2442CA4A", "Client", "MessageListDesigner", "ScriptsCouldNotBeGenerated", "MessageListDesignerUserException")]
        public static MessageListDesignerUserException ScriptsCouldNotBeGenerated() { string message = UserExceptions.MessageListDesigner.ScriptsCouldNotBeGenerated; var exResult = new MessageListDesignerUserException(message) { ExceptionCode = "Client-MessageListDesigner-2442CA4A", ResourceKey = "ScriptsCouldNotBeGenerated", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" }; if (!UserExceptions.MessageListDesigner.Culture.IsInvariantUICulture()) { exResult.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("ScriptsCouldNotBeGenerated", System.Globalization.CultureInfo.InvariantCulture); } return exResult.AddMetadata(); }

        /// <summary>
        /// The code and its attribute copy both use suffix 76C320D. Any change must update both
        /// strings together.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-76C320D", "76C320D", "Client", "MessageListDesigner", "TypeOfMessageOnClipboardCannotBePastedIntoThisMessageList", "MessageListDesignerUserException")]
        public static MessageListDesignerUserException TypeOfMessageOnClipboardCannotBePastedIntoThisMessageList() { string message = UserExceptions.MessageListDesigner.TypeOfMessageOnClipboardCannotBePastedIntoThisMessageList; var exResult = new MessageListDesignerUserException(message) { ExceptionCode = "Client-MessageListDesigner-76C320D", ResourceKey = "TypeOfMessageOnClipboardCannotBePastedIntoThisMessageList", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" }; if (!UserExceptions.MessageListDesigner.Culture.IsInvariantUICulture()) { exResult.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("TypeOfMessageOnClipboardCannotBePastedIntoThisMessageList", System.Globalization.CultureInfo.InvariantCulture); } return exResult.AddMetadata(); }

        /// <summary>
        /// One of three clipboard-paste factories that differ only in key and code. A caller picks
        /// the factory matching the paste target: message list, message, or rules group.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-550A9525", "550A9525", "Client", "MessageListDesigner", "TypeOfMessageRuleOnClipboardCannotBePastedIntoThisMessage", "MessageListDesignerUserException")]
        public static MessageListDesignerUserException TypeOfMessageRuleOnClipboardCannotBePastedIntoThisMessage() { string message = UserExceptions.MessageListDesigner.TypeOfMessageRuleOnClipboardCannotBePastedIntoThisMessage; var exResult = new MessageListDesignerUserException(message) { ExceptionCode = "Client-MessageListDesigner-550A9525", ResourceKey = "TypeOfMessageRuleOnClipboardCannotBePastedIntoThisMessage", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" }; if (!UserExceptions.MessageListDesigner.Culture.IsInvariantUICulture()) { exResult.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("TypeOfMessageRuleOnClipboardCannotBePastedIntoThisMessage", System.Globalization.CultureInfo.InvariantCulture); } return exResult.AddMetadata(); }

        /// <summary>
        /// When the culture is invariant, Message is already the invariant text, so the second
        /// GetString lookup is skipped and InvariantMessage keeps its prior value.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-A2352ED2", "A2352ED2", "Client", "MessageListDesigner", "TypeOfMessageRuleOnClipboardCannotBePastedIntoThisRulesGroup", "MessageListDesignerUserException")]
        public static MessageListDesignerUserException TypeOfMessageRuleOnClipboardCannotBePastedIntoThisRulesGroup() { string message = UserExceptions.MessageListDesigner.TypeOfMessageRuleOnClipboardCannotBePastedIntoThisRulesGroup; var exResult = new MessageListDesignerUserException(message) { ExceptionCode = "Client-MessageListDesigner-A2352ED2", ResourceKey = "TypeOfMessageRuleOnClipboardCannotBePastedIntoThisRulesGroup", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" }; if (!UserExceptions.MessageListDesigner.Culture.IsInvariantUICulture()) { exResult.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("TypeOfMessageRuleOnClipboardCannotBePastedIntoThisRulesGroup", System.Globalization.CultureInfo.InvariantCulture); } return exResult.AddMetadata(); }

        /// <summary>
        /// The long resource key must match character for character in the property name, the
        /// ResourceKey value, the GetString literal and the attribute. A mismatch in the literal
        /// alone would leave InvariantMessage null for non-invariant cultures.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-3CB13649", "3CB13649", "Client", "MessageListDesigner", "WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts", "MessageListDesignerUserException")]
        public static MessageListDesignerUserException WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts() { string message = UserExceptions.MessageListDesigner.WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts; var exResult = new MessageListDesignerUserException(message) { ExceptionCode = "Client-MessageListDesigner-3CB13649", ResourceKey = "WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" }; if (!UserExceptions.MessageListDesigner.Culture.IsInvariantUICulture()) { exResult.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts", System.Globalization.CultureInfo.InvariantCulture); } return exResult.AddMetadata(); }

    }
}
