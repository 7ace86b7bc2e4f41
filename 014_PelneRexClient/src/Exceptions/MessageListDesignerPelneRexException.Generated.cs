/*
 * Builds the exceptions raised by the MessageListDesigner area of the client, each carrying an
 * error code plus the resource file, group and key that identify its message. It follows the same
 * scheme as the other designer exception types: constructors set a generic 0000000 code with the
 * DynamicMessage key, and named factories replace both. Each factory reads its message from
 * PelneRexExceptions.MessageListDesigner in the current resource culture. When that culture is not
 * invariant, it also stores the invariant text in InvariantMessage, then returns the result of
 * AddMetadata. Most factories wrap a caller's exception; FailedToLoadRootFolders takes none.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// An instance made with any constructor reports ResourceFileName MessageListDesigner, group
    /// Client and key DynamicMessage until a factory's initializer overwrites the key and code.
    /// </summary>
    public class MessageListDesignerPelneRexException : PelneRexException
    {
        /// <summary>
        /// The parameterless form leaves the message to the base class and only sets the four
        /// tagging properties.
        /// </summary>
        public MessageListDesignerPelneRexException()
            : base()
        {
            ResourceFileName = "MessageListDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            // The default code is the group, file and 0000000 joined by hyphens; factories keep
            // the first two parts and swap the number.
            this.ExceptionCode = "Client-MessageListDesigner-0000000";
        }
        /// <summary>
        /// Used by WithMessage and by FailedToLoadRootFolders, which have a message but no inner
        /// exception.
        /// </summary>
        public MessageListDesignerPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "MessageListDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-MessageListDesigner-0000000";
        }
        /// <summary>
        /// Used by every factory that wraps a failure; the inner exception is forwarded unchanged
        /// to the base constructor.
        /// </summary>
        public MessageListDesignerPelneRexException(string message, System.Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "MessageListDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-MessageListDesigner-0000000";
        }

        /// <summary>
        /// The attribute pairs the generic code with the WithMessage name, so free-text messages
        /// all share code 0000000 rather than getting one per call site.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-0000000", "0000000", "Client", "MessageListDesigner", "WithMessage", "MessageListDesignerPelneRexException")]
        public static MessageListDesignerPelneRexException WithMessage(string message)
        {
            // The caller's text becomes the message as given, with no resource lookup, so
            // InvariantMessage is not set on this path.
            return new MessageListDesignerPelneRexException(message).AddMetadata();
        }
        /// <summary>
        /// This overload has no attribute but gives the same code and key as the one above, adding
        /// the caller's exception as the inner argument.
        /// </summary>
        public static MessageListDesignerPelneRexException WithMessage(string message, Exception exception)
        {
            return new MessageListDesignerPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The attribute's first argument must equal the ExceptionCode assigned in the body, and
        /// its fifth the factory name, since both are written out as literals.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-FB7F6719", "FB7F6719", "Client", "MessageListDesigner", "FailedToExpandAllItemsInMessageListPanel", "MessageListDesignerPelneRexException")]
        public static MessageListDesignerPelneRexException FailedToExpandAllItemsInMessageListPanel(Exception exception)
        {
            // Because the initializer runs after the constructor body, ResourceKey ends as
            // FailedToExpandAllItemsInMessageListPanel instead of DynamicMessage, and the code
            // ends in FB7F6719 instead of 0000000.
            var result = new MessageListDesignerPelneRexException(PelneRexExceptions.MessageListDesigner.FailedToExpandAllItemsInMessageListPanel, exception) { ExceptionCode = "Client-MessageListDesigner-FB7F6719", ResourceKey = "FailedToExpandAllItemsInMessageListPanel", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
            // When the resource culture is invariant, the message already holds the invariant
            // text, and InvariantMessage is left as the base class has it.
            if (!PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.MessageListDesigner.ResourceManager.GetString("FailedToExpandAllItemsInMessageListPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after every property is set, so whatever it records sees
            // the final code and key.
            return result.AddMetadata();
        }

        /// <summary>
        /// The only factory here with no parameter: the failure is reported without an inner
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-FA8F9989", "FA8F9989", "Client", "MessageListDesigner", "FailedToLoadRootFolders", "MessageListDesignerPelneRexException")]
        public static MessageListDesignerPelneRexException FailedToLoadRootFolders()
        {
            // The single-argument constructor is used, so the resulting exception carries only the
            // localized message and its tags.
            var result = new MessageListDesignerPelneRexException(PelneRexExceptions.MessageListDesigner.FailedToLoadRootFolders) { ExceptionCode = "Client-MessageListDesigner-FA8F9989", ResourceKey = "FailedToLoadRootFolders", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                // This fetches the text in the invariant culture, which is independent of the
                // Culture check above.
                result.InvariantMessage = PelneRexExceptions.MessageListDesigner.ResourceManager.GetString("FailedToLoadRootFolders", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The lookup above takes no exception data, so the invariant text for this code is the
            // same on every call.
            return result.AddMetadata();
        }

        /// <summary>
        /// Wraps the caller's exception under code BEE3C776; the resource key doubles as the lookup
        /// name for the invariant text.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-BEE3C776", "BEE3C776", "Client", "MessageListDesigner", "FailedToMoveProvidedMessageViewModelToDestination", "MessageListDesignerPelneRexException")]
        public static MessageListDesignerPelneRexException FailedToMoveProvidedMessageViewModelToDestination(Exception exception)
        {
            // ResourceFileName and ResourceGroupName are assigned again here even though the
            // constructor already set the same values.
            var result = new MessageListDesignerPelneRexException(PelneRexExceptions.MessageListDesigner.FailedToMoveProvidedMessageViewModelToDestination, exception) { ExceptionCode = "Client-MessageListDesigner-BEE3C776", ResourceKey = "FailedToMoveProvidedMessageViewModelToDestination", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.MessageListDesigner.ResourceManager.GetString("FailedToMoveProvidedMessageViewModelToDestination", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Code 38CA1C28 for a message paste failure; the next factory uses the same steps with its
        /// own code for message rules.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-38CA1C28", "38CA1C28", "Client", "MessageListDesigner", "FailedToPasteMessage", "MessageListDesignerPelneRexException")]
        public static MessageListDesignerPelneRexException FailedToPasteMessage(Exception exception)
        {
            var result = new MessageListDesignerPelneRexException(PelneRexExceptions.MessageListDesigner.FailedToPasteMessage, exception) { ExceptionCode = "Client-MessageListDesigner-38CA1C28", ResourceKey = "FailedToPasteMessage", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.MessageListDesigner.ResourceManager.GetString("FailedToPasteMessage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Kept separate from FailedToPasteMessage so the two failures get distinct codes, 38CA1C28
        /// here versus 2537B53E.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-2537B53E", "2537B53E", "Client", "MessageListDesigner", "FailedToPasteMessageRule", "MessageListDesignerPelneRexException")]
        public static MessageListDesignerPelneRexException FailedToPasteMessageRule(Exception exception)
        {
            var result = new MessageListDesignerPelneRexException(PelneRexExceptions.MessageListDesigner.FailedToPasteMessageRule, exception) { ExceptionCode = "Client-MessageListDesigner-2537B53E", ResourceKey = "FailedToPasteMessageRule", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.MessageListDesigner.ResourceManager.GetString("FailedToPasteMessageRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// The code literal here is shorter than the others, and the attribute repeats it exactly;
        /// both copies must stay identical.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-C1993A", "C1993A", "Client", "MessageListDesigner", "FailedToRunCreationAnimationOnMessagelistPanel", "MessageListDesignerPelneRexException")]
        public static MessageListDesignerPelneRexException FailedToRunCreationAnimationOnMessagelistPanel(Exception exception)
        {
            // The key spells Messagelist with a lower-case l. The resource property, ResourceKey
            // and GetString argument all use that spelling and must match the resource entry.
            var result = new MessageListDesignerPelneRexException(PelneRexExceptions.MessageListDesigner.FailedToRunCreationAnimationOnMessagelistPanel, exception) { ExceptionCode = "Client-MessageListDesigner-C1993A", ResourceKey = "FailedToRunCreationAnimationOnMessagelistPanel", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.MessageListDesigner.ResourceManager.GetString("FailedToRunCreationAnimationOnMessagelistPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Code 28D5CFA6 with the same build, invariant-text and metadata steps as the factories
        /// above.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-28D5CFA6", "28D5CFA6", "Client", "MessageListDesigner", "FailedToSetupSelectedMessagesConverter", "MessageListDesignerPelneRexException")]
        public static MessageListDesignerPelneRexException FailedToSetupSelectedMessagesConverter(Exception exception)
        {
            var result = new MessageListDesignerPelneRexException(PelneRexExceptions.MessageListDesigner.FailedToSetupSelectedMessagesConverter, exception) { ExceptionCode = "Client-MessageListDesigner-28D5CFA6", ResourceKey = "FailedToSetupSelectedMessagesConverter", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.MessageListDesigner.ResourceManager.GetString("FailedToSetupSelectedMessagesConverter", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Code 3FE35E6C; the long key is repeated in the attribute, the initializer and the
        /// lookup, so a rename touches all three.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-3FE35E6C", "3FE35E6C", "Client", "MessageListDesigner", "FailedToUpdateAdvancedPropertiesTabForCurrentMessageListPanel", "MessageListDesignerPelneRexException")]
        public static MessageListDesignerPelneRexException FailedToUpdateAdvancedPropertiesTabForCurrentMessageListPanel(Exception exception)
        {
            var result = new MessageListDesignerPelneRexException(PelneRexExceptions.MessageListDesigner.FailedToUpdateAdvancedPropertiesTabForCurrentMessageListPanel, exception) { ExceptionCode = "Client-MessageListDesigner-3FE35E6C", ResourceKey = "FailedToUpdateAdvancedPropertiesTabForCurrentMessageListPanel", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.MessageListDesigner.ResourceManager.GetString("FailedToUpdateAdvancedPropertiesTabForCurrentMessageListPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Code 1221F700 with the usual steps; the caller's exception is passed as the inner
        /// argument.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-1221F700", "1221F700", "Client", "MessageListDesigner", "FailedToUpdateDefaultContentPublishFolder", "MessageListDesignerPelneRexException")]
        public static MessageListDesignerPelneRexException FailedToUpdateDefaultContentPublishFolder(Exception exception)
        {
            var result = new MessageListDesignerPelneRexException(PelneRexExceptions.MessageListDesigner.FailedToUpdateDefaultContentPublishFolder, exception) { ExceptionCode = "Client-MessageListDesigner-1221F700", ResourceKey = "FailedToUpdateDefaultContentPublishFolder", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.MessageListDesigner.ResourceManager.GetString("FailedToUpdateDefaultContentPublishFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Code 6D673829, the last MessageListDesigner failure defined here, built the same way as
        /// the others.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-6D673829", "6D673829", "Client", "MessageListDesigner", "FailedToUpdateRootViewModelForMessageListPanel", "MessageListDesignerPelneRexException")]
        public static MessageListDesignerPelneRexException FailedToUpdateRootViewModelForMessageListPanel(Exception exception)
        {
            var result = new MessageListDesignerPelneRexException(PelneRexExceptions.MessageListDesigner.FailedToUpdateRootViewModelForMessageListPanel, exception) { ExceptionCode = "Client-MessageListDesigner-6D673829", ResourceKey = "FailedToUpdateRootViewModelForMessageListPanel", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.MessageListDesigner.ResourceManager.GetString("FailedToUpdateRootViewModelForMessageListPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned exception is the AddMetadata result with code, key, file, group and
            // optional InvariantMessage already in place.
            return result.AddMetadata();
        }

    }
}
