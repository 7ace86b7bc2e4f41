/*
 * Builds exceptions for the MessageListDesigner area of the client, following the same scheme as
 * the JourneyDesigner exceptions. Constructors set the DynamicMessage key and a code ending in
 * 0000000. The WithMessage factories keep those defaults for caller text. The named factories take
 * localised text from the MessageListDesigner resource class, then replace the key with their own
 * name and the code with Client-MessageListDesigner plus a suffix. When that class's culture is
 * not invariant, they also store the invariant-culture text in InvariantMessage. Each factory ends
 * by returning AddMetadata's result. FailedToLoadRootFolders is the only named factory that takes
 * no inner exception.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Extend <see cref="PelneRexException"/> for exceptions in the localised MessageListDesigner library.
    /// </summary>
    public class MessageListDesignerPelneRexException : PelneRexException
    {
        /// <summary>
        /// Sets the defaults for the MessageListDesigner resource file in the Client group. The
        /// same four assignments appear in all three constructors and must be changed together.
        /// </summary>
        public MessageListDesignerPelneRexException()
        {
            ResourceFileName = "MessageListDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";

            ExceptionCode = "Client-MessageListDesigner-0000000";
        }

        /// <summary>
        /// Caller-supplied text has no resource entry, so the key stays DynamicMessage and the code
        /// stays at the 0000000 default.
        /// </summary>
        public MessageListDesignerPelneRexException(string message) : base(message)
        {
            ResourceFileName = "MessageListDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";

            ExceptionCode = "Client-MessageListDesigner-0000000";
        }

        /// <summary>
        /// The named factories that take an exception start from this overload. Their object
        /// initializers then overwrite the code and key set here.
        /// </summary>
        public MessageListDesignerPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "MessageListDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";

            ExceptionCode = "Client-MessageListDesigner-0000000";
        }

        #region Static Exception Properties

        /// <summary>
        /// The attribute's code argument and the suffix 0000000 match the constructor default,
        /// because WithMessage does not assign its own code.
        /// </summary>
        [ExceptionDisplay("Client-MessageListDesigner-0000000", "0000000", "Client", "MessageListDesigner", nameof(WithMessage), "MessageListDesignerPelneRexException")]
        static public MessageListDesignerPelneRexException WithMessage(string message)
        {
            return new MessageListDesignerPelneRexException(message)
                .AddMetadata();
        }

        /// <summary>
        /// Passes the inner exception along and otherwise keeps the constructor defaults.
        /// </summary>
        static public MessageListDesignerPelneRexException WithMessage(string message, Exception exception)
        {
            return new MessageListDesignerPelneRexException(message, exception)
                .AddMetadata();
        }

        [ExceptionDisplay("Client-MessageListDesigner-FB7F6719", "FB7F6719", "Client", "MessageListDesigner", nameof(FailedToExpandAllItemsInMessageListPanel), "MessageListDesignerPelneRexException")]
        static public MessageListDesignerPelneRexException FailedToExpandAllItemsInMessageListPanel(Exception exception)
        {
            // The resource property, ResourceKey, the GetString key and the attribute's method
            // argument all use this method's name. Renaming the method updates the three nameof
            // uses but not this property access, so the resource entry must be renamed to match.
            var msg = Globalization.PelneRexExceptions.MessageListDesigner.FailedToExpandAllItemsInMessageListPanel;
            // Initializer values are applied after the constructor body. For example,
            // ExceptionCode goes from Client-MessageListDesigner-0000000 to
            // Client-MessageListDesigner-FB7F6719, and ResourceKey goes from DynamicMessage to
            // FailedToExpandAllItemsInMessageListPanel.
            var exceptionToThrow = new MessageListDesignerPelneRexException(msg, exception)
            {
                ExceptionCode = "Client-MessageListDesigner-FB7F6719",
                ResourceKey = nameof(FailedToExpandAllItemsInMessageListPanel),
                ResourceFileName = "MessageListDesigner",
                ResourceGroupName = "Client"
            };
            // Only a non-invariant resource culture gets a second, invariant copy of the text.
            // Under the invariant culture, Message already holds that text.
            if(!Globalization.PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                // Because GetString is given the invariant culture explicitly, the result does not
                // depend on the resource class's Culture setting.
                exceptionToThrow.InvariantMessage = Globalization.PelneRexExceptions.MessageListDesigner.ResourceManager.GetString(nameof(FailedToExpandAllItemsInMessageListPanel), System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller receives the value AddMetadata returns for the built exception.
            return exceptionToThrow.AddMetadata();
        }

        [ExceptionDisplay("Client-MessageListDesigner-FA8F9989", "FA8F9989", "Client", "MessageListDesigner", nameof(FailedToLoadRootFolders), "MessageListDesignerPelneRexException")]
        static public MessageListDesignerPelneRexException FailedToLoadRootFolders()
        {
            // Follows the same lookup as the other factories. With no parameters, this factory has
            // no inner exception to wrap.
            var msg = Globalization.PelneRexExceptions.MessageListDesigner.FailedToLoadRootFolders;
            // Uses the message-only constructor, so no inner exception is passed. The initializer
            // still replaces the default code with the FA8F9989 one.
            var exceptionToThrow = new MessageListDesignerPelneRexException(msg)
            {
                ExceptionCode = "Client-MessageListDesigner-FA8F9989",
                ResourceKey = nameof(FailedToLoadRootFolders),
                ResourceFileName = "MessageListDesigner",
                ResourceGroupName = "Client"
            };
            // Follows the same culture check as the other factories, with key
            // FailedToLoadRootFolders.
            if(!Globalization.PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                exceptionToThrow.InvariantMessage = Globalization.PelneRexExceptions.MessageListDesigner.ResourceManager.GetString(nameof(FailedToLoadRootFolders), System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToThrow.AddMetadata();
        }

        [ExceptionDisplay("Client-MessageListDesigner-BEE3C776", "BEE3C776", "Client", "MessageListDesigner", nameof(FailedToMoveProvidedMessageViewModelToDestination), "MessageListDesignerPelneRexException")]
        static public MessageListDesignerPelneRexException FailedToMoveProvidedMessageViewModelToDestination(Exception exception)
        {
            // Works like the others, with key FailedToMoveProvidedMessageViewModelToDestination;
            // the exception passed in becomes the inner exception.
            var msg = Globalization.PelneRexExceptions.MessageListDesigner.FailedToMoveProvidedMessageViewModelToDestination;
            var exceptionToThrow = new MessageListDesignerPelneRexException(msg, exception)
            {
                ExceptionCode = "Client-MessageListDesigner-BEE3C776",
                ResourceKey = nameof(FailedToMoveProvidedMessageViewModelToDestination),
                ResourceFileName = "MessageListDesigner",
                ResourceGroupName = "Client"
            };
            // For example, with a non-invariant resource culture, Message holds the localised text
            // and InvariantMessage the invariant one. With an invariant culture, only Message is
            // set here.
            if(!Globalization.PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                exceptionToThrow.InvariantMessage = Globalization.PelneRexExceptions.MessageListDesigner.ResourceManager.GetString(nameof(FailedToMoveProvidedMessageViewModelToDestination), System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToThrow.AddMetadata();
        }

        [ExceptionDisplay("Client-MessageListDesigner-38CA1C28", "38CA1C28", "Client", "MessageListDesigner", nameof(FailedToPasteMessage), "MessageListDesignerPelneRexException")]
        static public MessageListDesignerPelneRexException FailedToPasteMessage(Exception exception)
        {
            // Works like the others, with key FailedToPasteMessage and code
            // Client-MessageListDesigner-38CA1C28.
            var msg = Globalization.PelneRexExceptions.MessageListDesigner.FailedToPasteMessage;
            var exceptionToThrow = new MessageListDesignerPelneRexException(msg, exception)
            {
                ExceptionCode = "Client-MessageListDesigner-38CA1C28",
                ResourceKey = nameof(FailedToPasteMessage),
                ResourceFileName = "MessageListDesigner",
                ResourceGroupName = "Client"
            };
            // The InvariantMessage step runs after the initializer and before AddMetadata, so
            // AddMetadata sees the exception with both texts already set.
            if(!Globalization.PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                exceptionToThrow.InvariantMessage = Globalization.PelneRexExceptions.MessageListDesigner.ResourceManager.GetString(nameof(FailedToPasteMessage), System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToThrow.AddMetadata();
        }

        [ExceptionDisplay("Client-MessageListDesigner-2537B53E", "2537B53E", "Client", "MessageListDesigner", nameof(FailedToPasteMessageRule), "MessageListDesignerPelneRexException")]
        static public MessageListDesignerPelneRexException FailedToPasteMessageRule(Exception exception)
        {
            // Works like FailedToPasteMessage, but uses the FailedToPasteMessageRule entry and
            // code suffix 2537B53E.
            var msg = Globalization.PelneRexExceptions.MessageListDesigner.FailedToPasteMessageRule;
            var exceptionToThrow = new MessageListDesignerPelneRexException(msg, exception)
            {
                ExceptionCode = "Client-MessageListDesigner-2537B53E",
                ResourceKey = nameof(FailedToPasteMessageRule),
                ResourceFileName = "MessageListDesigner",
                ResourceGroupName = "Client"
            };
            if(!Globalization.PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                exceptionToThrow.InvariantMessage = Globalization.PelneRexExceptions.MessageListDesigner.ResourceManager.GetString(nameof(FailedToPasteMessageRule), System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToThrow.AddMetadata();
        }

        [ExceptionDisplay("Client-MessageListDesigner-C1993A", "C1993A", "Client", "MessageListDesigner", nameof(FailedToRunCreationAnimationOnMessagelistPanel), "MessageListDesignerPelneRexException")]
        static public MessageListDesignerPelneRexException FailedToRunCreationAnimationOnMessagelistPanel(Exception exception)
        {
            // Works like the others, with key FailedToRunCreationAnimationOnMessagelistPanel. Its
            // code suffix, C1993A, also appears as the attribute's second argument and must be
            // kept identical to it.
            var msg = Globalization.PelneRexExceptions.MessageListDesigner.FailedToRunCreationAnimationOnMessagelistPanel;
            var exceptionToThrow = new MessageListDesignerPelneRexException(msg, exception)
            {
                ExceptionCode = "Client-MessageListDesigner-C1993A",
                ResourceKey = nameof(FailedToRunCreationAnimationOnMessagelistPanel),
                ResourceFileName = "MessageListDesigner",
                ResourceGroupName = "Client"
            };
            // Follows the same culture check. The nameof key here must match the resource entry's
            // spelling, including the lower-case l in Messagelist.
            if(!Globalization.PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                exceptionToThrow.InvariantMessage = Globalization.PelneRexExceptions.MessageListDesigner.ResourceManager.GetString(nameof(FailedToRunCreationAnimationOnMessagelistPanel), System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToThrow.AddMetadata();
        }

        [ExceptionDisplay("Client-MessageListDesigner-28D5CFA6", "28D5CFA6", "Client", "MessageListDesigner", nameof(FailedToSetupSelectedMessagesConverter), "MessageListDesignerPelneRexException")]
        static public MessageListDesignerPelneRexException FailedToSetupSelectedMessagesConverter(Exception exception)
        {
            // Works like the others, with key FailedToSetupSelectedMessagesConverter and code
            // Client-MessageListDesigner-28D5CFA6.
            var msg = Globalization.PelneRexExceptions.MessageListDesigner.FailedToSetupSelectedMessagesConverter;
            var exceptionToThrow = new MessageListDesignerPelneRexException(msg, exception)
            {
                ExceptionCode = "Client-MessageListDesigner-28D5CFA6",
                ResourceKey = nameof(FailedToSetupSelectedMessagesConverter),
                ResourceFileName = "MessageListDesigner",
                ResourceGroupName = "Client"
            };
            // Follows the same conditional invariant copy as every other named factory in this
            // class.
            if(!Globalization.PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                exceptionToThrow.InvariantMessage = Globalization.PelneRexExceptions.MessageListDesigner.ResourceManager.GetString(nameof(FailedToSetupSelectedMessagesConverter), System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToThrow.AddMetadata();
        }

        [ExceptionDisplay("Client-MessageListDesigner-3FE35E6C", "3FE35E6C", "Client", "MessageListDesigner", nameof(FailedToUpdateAdvancedPropertiesTabForCurrentMessageListPanel), "MessageListDesignerPelneRexException")]
        static public MessageListDesignerPelneRexException FailedToUpdateAdvancedPropertiesTabForCurrentMessageListPanel(Exception exception)
        {
            // Works like the others, with key
            // FailedToUpdateAdvancedPropertiesTabForCurrentMessageListPanel and suffix 3FE35E6C.
            var msg = Globalization.PelneRexExceptions.MessageListDesigner.FailedToUpdateAdvancedPropertiesTabForCurrentMessageListPanel;
            var exceptionToThrow = new MessageListDesignerPelneRexException(msg, exception)
            {
                ExceptionCode = "Client-MessageListDesigner-3FE35E6C",
                ResourceKey = nameof(FailedToUpdateAdvancedPropertiesTabForCurrentMessageListPanel),
                ResourceFileName = "MessageListDesigner",
                ResourceGroupName = "Client"
            };
            if(!Globalization.PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                exceptionToThrow.InvariantMessage = Globalization.PelneRexExceptions.MessageListDesigner.ResourceManager.GetString(nameof(FailedToUpdateAdvancedPropertiesTabForCurrentMessageListPanel), System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToThrow.AddMetadata();
        }

        [ExceptionDisplay("Client-MessageListDesigner-1221F700", "1221F700", "Client", "MessageListDesigner", nameof(FailedToUpdateDefaultContentPublishFolder), "MessageListDesignerPelneRexException")]
        static public MessageListDesignerPelneRexException FailedToUpdateDefaultContentPublishFolder(Exception exception)
        {
            // Works like the others, with key FailedToUpdateDefaultContentPublishFolder and code
            // Client-MessageListDesigner-1221F700.
            var msg = Globalization.PelneRexExceptions.MessageListDesigner.FailedToUpdateDefaultContentPublishFolder;
            var exceptionToThrow = new MessageListDesignerPelneRexException(msg, exception)
            {
                ExceptionCode = "Client-MessageListDesigner-1221F700",
                ResourceKey = nameof(FailedToUpdateDefaultContentPublishFolder),
                ResourceFileName = "MessageListDesigner",
                ResourceGroupName = "Client"
            };
            if(!Globalization.PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                exceptionToThrow.InvariantMessage = Globalization.PelneRexExceptions.MessageListDesigner.ResourceManager.GetString(nameof(FailedToUpdateDefaultContentPublishFolder), System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToThrow.AddMetadata();
        }

        [ExceptionDisplay("Client-MessageListDesigner-6D673829", "6D673829", "Client", "MessageListDesigner", nameof(FailedToUpdateRootViewModelForMessageListPanel), "MessageListDesignerPelneRexException")]
        static public MessageListDesignerPelneRexException FailedToUpdateRootViewModelForMessageListPanel(Exception exception)
        {
            // This is the last MessageListDesigner factory: key
            // FailedToUpdateRootViewModelForMessageListPanel, suffix 6D673829.
            var msg = Globalization.PelneRexExceptions.MessageListDesigner.FailedToUpdateRootViewModelForMessageListPanel;
            var exceptionToThrow = new MessageListDesignerPelneRexException(msg, exception)
            {
                ExceptionCode = "Client-MessageListDesigner-6D673829",
                ResourceKey = nameof(FailedToUpdateRootViewModelForMessageListPanel),
                ResourceFileName = "MessageListDesigner",
                ResourceGroupName = "Client"
            };
            if(!Globalization.PelneRexExceptions.MessageListDesigner.Culture.IsInvariantUICulture())
            {
                exceptionToThrow.InvariantMessage = Globalization.PelneRexExceptions.MessageListDesigner.ResourceManager.GetString(nameof(FailedToUpdateRootViewModelForMessageListPanel), System.Globalization.CultureInfo.InvariantCulture);
            }
            // Like every factory here, it returns AddMetadata's result instead of the locally
            // built exception.
            return exceptionToThrow.AddMetadata();
        }

        #endregion
    }
}
