/*
 * Defines the message-subsystem error type and a set of static factories, one per failure case.
 * Each case factory builds the exception from a localized resource string, then overwrites the
 * constructor's generic code and resource key with its own, so in every case factory the code, key
 * and ExceptionDisplay attribute name the same case. When the resource class's Culture is not
 * invariant, it also stores an invariant-culture copy of the text in InvariantMessage. It ends by
 * returning the result of AddMetadata rather than throwing, so the throw is left to the caller.
 */
using System;

namespace PelneRex.Shared.Exceptions;

public class MessagesException : PelneRexException
{
    /// <summary>
    /// Constructors tag every instance as the generic Shared-Messages dynamic-message error, and
    /// the case factories replace these values afterwards.
    /// </summary>
    public MessagesException()
    {
        ResourceFileName = "Messages";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-Messages-0000000";
    }

    public MessagesException(string message) : base(message)
    {
        ResourceFileName = "Messages";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-Messages-0000000";
    }

    public MessagesException(string message, Exception inner) : base(message, inner)
    {
        ResourceFileName = "Messages";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-Messages-0000000";
    }

    [ExceptionDisplay("Shared-Messages-0000000", "0000000", "Shared", "Messages", "WithMessage", "MessagesException")]
    public static MessagesException WithMessage(string message)
    {
        return new MessagesException(message)
            .AddMetadata();
    }

    /// <summary>
    /// Same as the one-argument overload but wraps exception as InnerException, and it has no
    /// ExceptionDisplay attribute of its own.
    /// </summary>
    public static MessagesException WithMessage(string message, Exception exception)
    {
        return new MessagesException(message, exception)
            .AddMetadata();
    }

    [ExceptionDisplay("Shared-Messages-DBAE7B6A", "DBAE7B6A", "Shared", "Messages", "CurrentListIsNull", "MessagesException")]
    public static MessagesException CurrentListIsNull()
    {
        // The object initializer runs after the constructor body, so these assignments replace the
        // DynamicMessage key and 0000000 code set there. The message itself is the resource text
        // in the class's current Culture.
        var e = new MessagesException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.CurrentListIsNull)
        {
            ExceptionCode = "Shared-Messages-DBAE7B6A",
            ResourceKey = "CurrentListIsNull",
            ResourceFileName = "Messages",
            ResourceGroupName = "Shared"
        };
        // InvariantMessage is filled only when IsInvariantUICulture reports false for the resource
        // Culture; otherwise it is left as the constructor left it.
        if(!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.Culture.IsInvariantUICulture())
        {
            // GetString with InvariantCulture reads the neutral resource entry under the same key
            // as ResourceKey, so both messages come from one entry.
            e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.ResourceManager.GetString("CurrentListIsNull", System.Globalization.CultureInfo.InvariantCulture);
        }
        // The factory hands back AddMetadata's result instead of throwing, so callers write throw
        // MessagesException.CurrentListIsNull().
        return e.AddMetadata();
    }

    /// <summary>
    /// Same pattern as CurrentListIsNull, with its own code and key.
    /// </summary>
    [ExceptionDisplay("Shared-Messages-C51C3DD8", "C51C3DD8", "Shared", "Messages", "ListStorageItemIsMissing", "MessagesException")]
    public static MessagesException ListStorageItemIsMissing()
    {
        var e = new MessagesException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.ListStorageItemIsMissing)
        {
            ExceptionCode = "Shared-Messages-C51C3DD8",
            ResourceKey = "ListStorageItemIsMissing",
            ResourceFileName = "Messages",
            ResourceGroupName = "Shared"
        };
        if(!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.ResourceManager.GetString("ListStorageItemIsMissing", System.Globalization.CultureInfo.InvariantCulture);
        }
        return e.AddMetadata();
    }

    [ExceptionDisplay("Shared-Messages-A8DBD408", "A8DBD408", "Shared", "Messages", "MessageListIsNull", "MessagesException")]
    public static MessagesException MessageListIsNull()
    {
        var e = new MessagesException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.MessageListIsNull)
        {
            ExceptionCode = "Shared-Messages-A8DBD408",
            ResourceKey = "MessageListIsNull",
            ResourceFileName = "Messages",
            ResourceGroupName = "Shared"
        };
        if(!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.ResourceManager.GetString("MessageListIsNull", System.Globalization.CultureInfo.InvariantCulture);
        }
        return e.AddMetadata();
    }

    /// <summary>
    /// Same pattern again, with no format arguments and no inner exception.
    /// </summary>
    [ExceptionDisplay("Shared-Messages-5547BB04", "5547BB04", "Shared", "Messages", "NoCommandListenerHasBeenRegistered", "MessagesException")]
    public static MessagesException NoCommandListenerHasBeenRegistered()
    {
        var e = new MessagesException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.NoCommandListenerHasBeenRegistered)
        {
            ExceptionCode = "Shared-Messages-5547BB04",
            ResourceKey = "NoCommandListenerHasBeenRegistered",
            ResourceFileName = "Messages",
            ResourceGroupName = "Shared"
        };
        if(!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.ResourceManager.GetString("NoCommandListenerHasBeenRegistered", System.Globalization.CultureInfo.InvariantCulture);
        }
        return e.AddMetadata();
    }

    /// <summary>
    /// Takes the underlying failure plus two format arguments. arg0 and arg1 fill placeholders {0}
    /// and {1} of the resource text in both the localized and the invariant message.
    /// </summary>
    [ExceptionDisplay("Shared-Messages-6E9AAAEE", "6E9AAAEE", "Shared", "Messages", "UnableToAddMessageLimitSurplusForMessageID", "MessagesException")]
    public static MessagesException UnableToAddMessageLimitSurplusForMessageID(Exception exception, object? arg0, object? arg1)
    {
        // string.Format renders a null argument as an empty string, and a placeholder above {1} in
        // the text would throw FormatException. For example, with text containing {0} and {1},
        // arg0 = 7 and arg1 = 3 appear as 7 and 3 in those spots.
        var e = new MessagesException(string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.UnableToAddMessageLimitSurplusForMessageID, arg0, arg1), exception)
        {
            ExceptionCode = "Shared-Messages-6E9AAAEE",
            ResourceKey = "UnableToAddMessageLimitSurplusForMessageID",
            ResourceFileName = "Messages",
            ResourceGroupName = "Shared",
        };
        if(!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.Culture.IsInvariantUICulture())
        {
            // GetString returns null when the invariant resources lack the key, and string.Format
            // then throws ArgumentNullException, so the key must exist in the neutral resources.
            e.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.ResourceManager.GetString("UnableToAddMessageLimitSurplusForMessageID", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return e.AddMetadata();
    }

    /// <summary>
    /// Mirrors the surplus factory: two arguments, a wrapped inner exception, and its own code
    /// 155AB47F.
    /// </summary>
    [ExceptionDisplay("Shared-Messages-155AB47F", "155AB47F", "Shared", "Messages", "UnableToGetMessageLimitForMessageID", "MessagesException")]
    public static MessagesException UnableToGetMessageLimitForMessageID(Exception exception, object? arg0, object? arg1)
    {
        var e = new MessagesException(string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.UnableToGetMessageLimitForMessageID, arg0, arg1), exception)
        {
            ExceptionCode = "Shared-Messages-155AB47F",
            ResourceKey = "UnableToGetMessageLimitForMessageID",
            ResourceFileName = "Messages",
            ResourceGroupName = "Shared",
        };
        if(!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.ResourceManager.GetString("UnableToGetMessageLimitForMessageID", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return e.AddMetadata();
    }

    /// <summary>
    /// Single-argument variant: only {0} is supplied, so arg0 fills that placeholder in both
    /// messages.
    /// </summary>
    [ExceptionDisplay("Shared-Messages-66CD2D73", "66CD2D73", "Shared", "Messages", "UnableToSetMessageLimitsForMessageList", "MessagesException")]
    public static MessagesException UnableToSetMessageLimitsForMessageList(Exception exception, object? arg0)
    {
        var e = new MessagesException(string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.UnableToSetMessageLimitsForMessageList, arg0), exception)
        {
            ExceptionCode = "Shared-Messages-66CD2D73",
            ResourceKey = "UnableToSetMessageLimitsForMessageList",
            ResourceFileName = "Messages",
            ResourceGroupName = "Shared",
        };
        if(!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.Culture.IsInvariantUICulture())
        {
            // The invariant text is formatted with the same arg0, so both messages carry the same
            // value; for example, a list name of Inbox appears in each.
            e.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages.ResourceManager.GetString("UnableToSetMessageLimitsForMessageList", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return e.AddMetadata();
    }
}
