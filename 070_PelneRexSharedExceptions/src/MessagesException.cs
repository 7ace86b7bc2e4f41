/*
 * An exception type for message-list failures, with static factories that each give an instance
 * its own error code and resource key. The constructors stamp a generic code and the
 * DynamicMessage key, and the keyed factories overwrite these through object initializers. Each
 * keyed factory reads its text from the PelneRexExceptions.Messages resources and formats any
 * arguments into it. When the resource culture is not invariant, the factory also stores the
 * invariant-culture text in InvariantMessage. Every factory returns the instance after AddMetadata
 * and leaves throwing to the caller.
 */
using PelneRex.Shared.Exceptions.Globalization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PelneRex.Shared.Exceptions
{
	public class MessagesException : PelneRexException
	{
		public MessagesException() : base()
		{
			// This is the default identity for caller-supplied text. The keyed factories below
			// replace all four values, so a change here only affects instances made through the
			// constructors or WithMessage.
			this.ResourceFileName = "Messages";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = nameof(PelneRexExceptions.Messages.DynamicMessage);
			this.ExceptionCode = "Shared-Messages-0000000";
		}

		public MessagesException(string message) : base(message)
		{
			this.ResourceFileName = "Messages";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = nameof(PelneRexExceptions.Messages.DynamicMessage);
			this.ExceptionCode = "Shared-Messages-0000000";
		}

		public MessagesException(string message, Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "Messages";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = nameof(PelneRexExceptions.Messages.DynamicMessage);
			this.ExceptionCode = "Shared-Messages-0000000";
		}

        /// <summary>
        /// Shared-Messages-0000000
        /// {0}
        /// </summary>
        [ExceptionDisplay("Shared-Messages-0000000", "0000000", "Shared", "Messages", "WithMessage", "MessagesException")]
        public static MessagesException WithMessage(string message)
        {
            // The message is caller-supplied and not looked up in the resources, so
            // InvariantMessage is not filled in here, unlike in the keyed factories below.
            return (new MessagesException(message)).AddMetadata<MessagesException>();
        }

        /// <summary>
        /// Shared-Messages-0000000
        /// {0}
        /// </summary>
        public static MessagesException WithMessage(string message, Exception exception)
        {
            return (new MessagesException(message, exception)).AddMetadata<MessagesException>();
        }

        /// <summary>
        /// Shared-Messages-DBAE7B6A
        /// Current List is null
        /// </summary>
        [ExceptionDisplay("Shared-Messages-DBAE7B6A", "DBAE7B6A", "Shared", "Messages", "CurrentListIsNull", "MessagesException")]
        public static MessagesException CurrentListIsNull()
        {
            // This resource property is resolved through PelneRexExceptions.Messages.Culture, so
            // the thrown message is localized for that culture.
            string message = PelneRexExceptions.Messages.CurrentListIsNull;
            // The object initializer runs after the constructor body, so these values replace the
            // generic ones the constructor stamped. ResourceKey must name the same resource
            // property read on the line above, or the stored key and the message text will
            // disagree.
            MessagesException exception = new MessagesException(message) { ExceptionCode = "Shared-Messages-DBAE7B6A", ResourceKey = nameof(PelneRexExceptions.Messages.CurrentListIsNull), ResourceFileName = "Messages", ResourceGroupName = "Shared" };
            // When the resource culture is invariant, the message already is the invariant text,
            // so this step is skipped and InvariantMessage is left untouched by this method.
            if (!PelneRexExceptions.Messages.Culture.IsInvariantUICulture())
            {
                // The text is fetched by key with an explicit culture rather than through the
                // property, because the property resolves through Culture and this lookup has to
                // bypass it.
                exception.InvariantMessage = PelneRexExceptions.Messages.ResourceManager.GetString(nameof(PelneRexExceptions.Messages.CurrentListIsNull), System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<MessagesException>();
        }

        /// <summary>
        /// Shared-Messages-C51C3DD8
        /// List Storage item is missing from Storage or cache
        /// </summary>
        [ExceptionDisplay("Shared-Messages-C51C3DD8", "C51C3DD8", "Shared", "Messages", "ListStorageItemIsMissing", "MessagesException")]
        public static MessagesException ListStorageItemIsMissing()
        {
            string message = PelneRexExceptions.Messages.ListStorageItemIsMissing;
            // This follows the same pattern as CurrentListIsNull; only the code and key differ.
            // Each factory's code has to match the one in its ExceptionDisplay attribute so the
            // displayed and thrown codes agree.
            MessagesException exception = new MessagesException(message) { ExceptionCode = "Shared-Messages-C51C3DD8", ResourceKey = nameof(PelneRexExceptions.Messages.ListStorageItemIsMissing), ResourceFileName = "Messages", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.Messages.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Messages.ResourceManager.GetString(nameof(PelneRexExceptions.Messages.ListStorageItemIsMissing), System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<MessagesException>();
        }

        /// <summary>
        /// Shared-Messages-A8DBD408
        /// Message List is null
        /// </summary>
        [ExceptionDisplay("Shared-Messages-A8DBD408", "A8DBD408", "Shared", "Messages", "MessageListIsNull", "MessagesException")]
        public static MessagesException MessageListIsNull()
        {
            string message = PelneRexExceptions.Messages.MessageListIsNull;
            // With no arguments, the resource text is used verbatim and nothing is formatted.
            MessagesException exception = new MessagesException(message) { ExceptionCode = "Shared-Messages-A8DBD408", ResourceKey = nameof(PelneRexExceptions.Messages.MessageListIsNull), ResourceFileName = "Messages", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.Messages.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Messages.ResourceManager.GetString(nameof(PelneRexExceptions.Messages.MessageListIsNull), System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<MessagesException>();
        }

        /// <summary>
        /// Shared-Messages-5547BB04
        /// No Command Listener has been registered for this Message
        /// </summary>
        [ExceptionDisplay("Shared-Messages-5547BB04", "5547BB04", "Shared", "Messages", "NoCommandListenerHasBeenRegistered", "MessagesException")]
        public static MessagesException NoCommandListenerHasBeenRegistered()
        {
            string message = PelneRexExceptions.Messages.NoCommandListenerHasBeenRegistered;
            // The code, the key and the nameof in the invariant lookup below must all refer to the
            // same resource entry.
            MessagesException exception = new MessagesException(message) { ExceptionCode = "Shared-Messages-5547BB04", ResourceKey = nameof(PelneRexExceptions.Messages.NoCommandListenerHasBeenRegistered), ResourceFileName = "Messages", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.Messages.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Messages.ResourceManager.GetString(nameof(PelneRexExceptions.Messages.NoCommandListenerHasBeenRegistered), System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<MessagesException>();
        }

        /// <summary>
        /// Shared-Messages-6E9AAAEE
        /// Unable to Message Limit surplus messsages for {0}.{1}
        /// </summary>
        [ExceptionDisplay("Shared-Messages-6E9AAAEE", "6E9AAAEE", "Shared", "Messages", "UnableToAddMessageLimitSurplusForMessageID", "MessagesException")]
        public static MessagesException UnableToAddMessageLimitSurplusForMessageID(Exception exception, object arg0, object arg1)
        {
            // string.Format fills {0} and {1} from the arguments. With the template in the
            // summary, arg0 "Orders" and arg1 7 give "Unable to Message Limit surplus messsages
            // for Orders.7". A template with more placeholders than arguments makes string.Format
            // throw FormatException.
            string message = string.Format(PelneRexExceptions.Messages.UnableToAddMessageLimitSurplusForMessageID, arg0, arg1);
            // The passed-in exception becomes InnerException, so the underlying failure travels
            // with this one.
            MessagesException exceptionInstance = new MessagesException(message, exception) { ExceptionCode = "Shared-Messages-6E9AAAEE", ResourceKey = nameof(PelneRexExceptions.Messages.UnableToAddMessageLimitSurplusForMessageID), ResourceFileName = "Messages", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.Messages.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arguments so both texts carry
                // the same values. Because string.Format gets no format provider, the arguments
                // themselves are rendered with the current culture in both messages.
                exceptionInstance.InvariantMessage = string.Format(PelneRexExceptions.Messages.ResourceManager.GetString(nameof(PelneRexExceptions.Messages.UnableToAddMessageLimitSurplusForMessageID), System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exceptionInstance.AddMetadata<MessagesException>();
        }

        /// <summary>
        /// Shared-Messages-155AB47F
        /// Unable to get the Message Limit for {0}.{1}
        /// </summary>
        [ExceptionDisplay("Shared-Messages-155AB47F", "155AB47F", "Shared", "Messages", "UnableToGetMessageLimitForMessageID", "MessagesException")]
        public static MessagesException UnableToGetMessageLimitForMessageID(Exception exception, object arg0, object arg1)
        {
            // Example with the summary template: arg0 "Queue" and arg1 3 yield "Unable to get the
            // Message Limit for Queue.3".
            string message = string.Format(PelneRexExceptions.Messages.UnableToGetMessageLimitForMessageID, arg0, arg1);
            MessagesException exceptionInstance = new MessagesException(message, exception) { ExceptionCode = "Shared-Messages-155AB47F", ResourceKey = nameof(PelneRexExceptions.Messages.UnableToGetMessageLimitForMessageID), ResourceFileName = "Messages", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.Messages.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = string.Format(PelneRexExceptions.Messages.ResourceManager.GetString(nameof(PelneRexExceptions.Messages.UnableToGetMessageLimitForMessageID), System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exceptionInstance.AddMetadata<MessagesException>();
        }

        /// <summary>
        /// Shared-Messages-66CD2D73
        /// Unable to set Message Limits for MessageList {0}
        /// </summary>
        [ExceptionDisplay("Shared-Messages-66CD2D73", "66CD2D73", "Shared", "Messages", "UnableToSetMessageLimitsForMessageList", "MessagesException")]
        public static MessagesException UnableToSetMessageLimitsForMessageList(Exception exception, object arg0)
        {
            // Only one placeholder is filled here. With the summary template, arg0 "Main" yields
            // "Unable to set Message Limits for MessageList Main".
            string message = string.Format(PelneRexExceptions.Messages.UnableToSetMessageLimitsForMessageList, arg0);
            MessagesException exceptionInstance = new MessagesException(message, exception) { ExceptionCode = "Shared-Messages-66CD2D73", ResourceKey = nameof(PelneRexExceptions.Messages.UnableToSetMessageLimitsForMessageList), ResourceFileName = "Messages", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.Messages.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = string.Format(PelneRexExceptions.Messages.ResourceManager.GetString(nameof(PelneRexExceptions.Messages.UnableToSetMessageLimitsForMessageList), System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The exception is returned, not thrown, so callers write throw
            // MessagesException.UnableToSetMessageLimitsForMessageList(ex, id).
            return exceptionInstance.AddMetadata<MessagesException>();
        }
    }
}
