/*
 * Defines six plugin exception types that all derive from UserException and share one pattern for
 * stamping a resource file name, the group Plugins, a resource key and a code shaped as
 * Plugins-file-suffix. The constructors assign a catch-all identity: the DynamicMessage key and
 * the 0000000 suffix. Each static factory reads its message text from a UserExceptions resource
 * class, then overrides the code and key in an object initializer. When the resource culture is
 * not invariant, it also stores an invariant-culture copy of the text, and it always ends with
 * AddMetadata. Every factory except the two-argument WithMessage overloads carries an
 * ExceptionDisplay attribute that repeats the code, suffix, group, file, method name and type name
 * the factory assigns.
 */
using System;
using System.Text;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Exception type for the Vertica plugin; its factories cover both plain resource messages and
    /// one message filled with a caller-supplied argument.
    /// </summary>
    public class VerticaUserException : UserException
    {
        /// <summary>
        /// The three constructors assign the same four values after the base constructor runs, so
        /// an instance reports the same file, group, key and code whether or not a message or inner
        /// exception was given.
        /// </summary>
        public VerticaUserException() : base()
        {
            this.ResourceFileName = "Vertica";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Vertica-0000000";
        }

        public VerticaUserException(string message) : base(message)
        {
            this.ResourceFileName = "Vertica";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Vertica-0000000";
        }

        public VerticaUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Vertica";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Vertica-0000000";
        }

        /// <summary>
        /// The attribute's first argument equals the ExceptionCode the constructors assign, and its
        /// second argument is that code's last segment. The two must move together, or the display
        /// metadata names a different code than the instances carry. WithMessage sets nothing
        /// beyond the constructor, so the caller's text is kept with the DynamicMessage key.
        /// </summary>
        [ExceptionDisplay("Plugins-Vertica-0000000", "0000000", "Plugins", "Vertica", "WithMessage", "VerticaUserException")]
        public static VerticaUserException WithMessage(string message) =>
            new VerticaUserException(message).AddMetadata<VerticaUserException>();

        /// <summary>
        /// Builds through the constructor that takes an inner exception, so the same default code
        /// and DynamicMessage key apply; unlike the one-argument overload, it has no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static VerticaUserException WithMessage(string message, Exception exception) =>
            new VerticaUserException(message, exception).AddMetadata<VerticaUserException>();

        /// <summary>
        /// Factory with no arguments: its message is the resource text as stored, with no
        /// placeholders filled.
        /// </summary>
        [ExceptionDisplay("Plugins-Vertica-7F8482E", "7F8482E", "Plugins", "Vertica", "AttributeAggregateJoinNotFound", "VerticaUserException")]
        public static VerticaUserException AttributeAggregateJoinNotFound()
        {
            // Reading the resource property gives the text in whatever culture the resource class
            // resolves to, and that text becomes the exception message.
            var message = UserExceptions.Vertica.AttributeAggregateJoinNotFound;
            // The object initializer runs after the constructor body, so it replaces the defaults:
            // ExceptionCode changes from Plugins-Vertica-0000000 to Plugins-Vertica-7F8482E, and
            // ResourceKey changes from DynamicMessage to this factory's key. The file and group
            // names are assigned again with the same values the constructor set.
            var ex = new VerticaUserException(message) { ExceptionCode = "Plugins-Vertica-7F8482E", ResourceKey = "AttributeAggregateJoinNotFound", ResourceFileName = "Vertica", ResourceGroupName = "Plugins" };
            // InvariantMessage is assigned only when IsInvariantUICulture reports the resource
            // Culture as not invariant; otherwise it keeps the value the base type gives it.
            // ResourceManager.GetString returns null for an unknown key, so the literal key must
            // match the resource entry exactly.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Vertica.Culture)) ex.InvariantMessage = UserExceptions.Vertica.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
            // AddMetadata is the last step, applied after the code, key and invariant text are
            // set, and its result is what the caller receives and throws.
            return ex.AddMetadata<VerticaUserException>();
        }

        [ExceptionDisplay("Plugins-Vertica-1A551C2D", "1A551C2D", "Plugins", "Vertica", "AttributeTypeDoesNotSupportGetingValues", "VerticaUserException")]
        public static VerticaUserException AttributeTypeDoesNotSupportGetingValues(object arg0)
        {
            // string.Format puts arg0 into the {0} placeholder of the localized text. A null arg0
            // is rendered as an empty string, and a value such as 42 is formatted through the
            // current culture.
            var message = string.Format(UserExceptions.Vertica.AttributeTypeDoesNotSupportGetingValues, arg0);
            var ex = new VerticaUserException(message) { ExceptionCode = "Plugins-Vertica-1A551C2D", ResourceKey = "AttributeTypeDoesNotSupportGetingValues", ResourceFileName = "Vertica", ResourceGroupName = "Plugins" };
            // The invariant copy is formatted with the same arg0, so both texts name the same
            // value. If GetString returns null here, string.Format throws ArgumentNullException
            // from inside the factory instead of returning an exception.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Vertica.Culture)) ex.InvariantMessage = string.Format(UserExceptions.Vertica.ResourceManager.GetString("AttributeTypeDoesNotSupportGetingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return ex.AddMetadata<VerticaUserException>();
        }

        [ExceptionDisplay("Plugins-Vertica-2138FCCF", "2138FCCF", "Plugins", "Vertica", "VerticaMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "VerticaUserException")]
        public static VerticaUserException VerticaMapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
            var message = UserExceptions.Vertica.VerticaMapAttributesMustBeBasedOnStringColumnsContainingValidJSON;
            // Same override sequence as the other argument-free factories: the initializer swaps
            // in code Plugins-Vertica-2138FCCF and the matching resource key before the invariant
            // text is captured.
            var ex = new VerticaUserException(message) { ExceptionCode = "Plugins-Vertica-2138FCCF", ResourceKey = "VerticaMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", ResourceFileName = "Vertica", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Vertica.Culture)) ex.InvariantMessage = UserExceptions.Vertica.ResourceManager.GetString("VerticaMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
            return ex.AddMetadata<VerticaUserException>();
        }

    }
}

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Exception type for the Vibes plugin; both of its specific factories take no arguments, so
    /// their messages are the resource text as stored.
    /// </summary>
    public class VibesUserException : UserException
    {
        /// <summary>
        /// As with the other types, every constructor writes the Vibes file name and the
        /// Plugins-Vibes-0000000 code, so directly constructed instances share one catch-all
        /// identity.
        /// </summary>
        public VibesUserException() : base()
        {
            this.ResourceFileName = "Vibes";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Vibes-0000000";
        }

        public VibesUserException(string message) : base(message)
        {
            this.ResourceFileName = "Vibes";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Vibes-0000000";
        }

        public VibesUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Vibes";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Vibes-0000000";
        }

        /// <summary>
        /// Keeps the caller's message and the DynamicMessage key; the code stays at the 0000000
        /// suffix named in this attribute.
        /// </summary>
        [ExceptionDisplay("Plugins-Vibes-0000000", "0000000", "Plugins", "Vibes", "WithMessage", "VibesUserException")]
        public static VibesUserException WithMessage(string message) =>
            new VibesUserException(message).AddMetadata<VibesUserException>();

        /// <summary>
        /// Forwards the inner exception through the three-argument constructor and takes no code or
        /// key beyond the constructor defaults.
        /// </summary>
        public static VibesUserException WithMessage(string message, Exception exception) =>
            new VibesUserException(message, exception).AddMetadata<VibesUserException>();

        [ExceptionDisplay("Plugins-Vibes-9A0B781C", "9A0B781C", "Plugins", "Vibes", "MessageLengthExceeded", "VibesUserException")]
        public static VibesUserException MessageLengthExceeded()
        {
            var message = UserExceptions.Vibes.MessageLengthExceeded;
            // The initializer replaces the default code with Plugins-Vibes-9A0B781C and the key
            // with MessageLengthExceeded; ExceptionCode and the attribute's first argument must
            // stay equal.
            var ex = new VibesUserException(message) { ExceptionCode = "Plugins-Vibes-9A0B781C", ResourceKey = "MessageLengthExceeded", ResourceFileName = "Vibes", ResourceGroupName = "Plugins" };
            // An invariant copy is captured only for a non-invariant resource culture, read by the
            // same key used in the initializer.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Vibes.Culture)) ex.InvariantMessage = UserExceptions.Vibes.ResourceManager.GetString("MessageLengthExceeded", System.Globalization.CultureInfo.InvariantCulture);
            return ex.AddMetadata<VibesUserException>();
        }

        [ExceptionDisplay("Plugins-Vibes-D33EE62C", "D33EE62C", "Plugins", "Vibes", "SMSMessageFailedValidationCheck", "VibesUserException")]
        public static VibesUserException SMSMessageFailedValidationCheck()
        {
            var message = UserExceptions.Vibes.SMSMessageFailedValidationCheck;
            // The code becomes Plugins-Vibes-D33EE62C; the literal key here, in the attribute and
            // in the GetString call below must all name the same resource entry.
            var ex = new VibesUserException(message) { ExceptionCode = "Plugins-Vibes-D33EE62C", ResourceKey = "SMSMessageFailedValidationCheck", ResourceFileName = "Vibes", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Vibes.Culture)) ex.InvariantMessage = UserExceptions.Vibes.ResourceManager.GetString("SMSMessageFailedValidationCheck", System.Globalization.CultureInfo.InvariantCulture);
            // Metadata is added last, as in every factory, so it sees the final code and key.
            return ex.AddMetadata<VibesUserException>();
        }

    }
}

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Exception type for the WebDAM plugin, with one specific factory besides the WithMessage
    /// pair.
    /// </summary>
    public class WebDAMUserException : UserException
    {
        /// <summary>
        /// Constructors stamp the WebDAM file name and the Plugins-WebDAM-0000000 code; factories
        /// override these values afterwards.
        /// </summary>
        public WebDAMUserException() : base()
        {
            this.ResourceFileName = "WebDAM";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebDAM-0000000";
        }

        public WebDAMUserException(string message) : base(message)
        {
            this.ResourceFileName = "WebDAM";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebDAM-0000000";
        }

        public WebDAMUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "WebDAM";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebDAM-0000000";
        }

        /// <summary>
        /// Generic entry point for callers with their own text; the DynamicMessage key from the
        /// constructor is kept.
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAM-0000000", "0000000", "Plugins", "WebDAM", "WithMessage", "WebDAMUserException")]
        public static WebDAMUserException WithMessage(string message) =>
            new WebDAMUserException(message).AddMetadata<WebDAMUserException>();

        /// <summary>
        /// Same as the one-argument form, with the given exception passed on as the inner
        /// exception.
        /// </summary>
        public static WebDAMUserException WithMessage(string message, Exception exception) =>
            new WebDAMUserException(message, exception).AddMetadata<WebDAMUserException>();

        [ExceptionDisplay("Plugins-WebDAM-D7F6F544", "D7F6F544", "Plugins", "WebDAM", "TenantIdNotSet", "WebDAMUserException")]
        public static WebDAMUserException TenantIdNotSet()
        {
            var message = UserExceptions.WebDAM.TenantIdNotSet;
            // The initializer's code Plugins-WebDAM-D7F6F544 matches the attribute above, and the
            // key TenantIdNotSet matches both the resource property read on the previous line and
            // the GetString lookup below.
            var ex = new WebDAMUserException(message) { ExceptionCode = "Plugins-WebDAM-D7F6F544", ResourceKey = "TenantIdNotSet", ResourceFileName = "WebDAM", ResourceGroupName = "Plugins" };
            // When the resource culture counts as invariant, no second lookup is made and
            // InvariantMessage is left as the base type sets it.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.WebDAM.Culture)) ex.InvariantMessage = UserExceptions.WebDAM.ResourceManager.GetString("TenantIdNotSet", System.Globalization.CultureInfo.InvariantCulture);
            return ex.AddMetadata<WebDAMUserException>();
        }

    }
}

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Exception type for the WebDAV plugin. Two factories take an argument that is formatted into
    /// the message and two use fixed resource text, so the invariant-copy step differs between
    /// them.
    /// </summary>
    public class WebDAVUserException : UserException
    {
        /// <summary>
        /// The defaults written here, the WebDAV file name and the Plugins-WebDAV-0000000 code,
        /// last only until a factory's initializer replaces them.
        /// </summary>
        public WebDAVUserException() : base()
        {
            this.ResourceFileName = "WebDAV";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebDAV-0000000";
        }

        public WebDAVUserException(string message) : base(message)
        {
            this.ResourceFileName = "WebDAV";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebDAV-0000000";
        }

        public WebDAVUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "WebDAV";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebDAV-0000000";
        }

        /// <summary>
        /// Keeps the caller's text unchanged with the DynamicMessage key, so no resource lookup
        /// happens.
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAV-0000000", "0000000", "Plugins", "WebDAV", "WithMessage", "WebDAVUserException")]
        public static WebDAVUserException WithMessage(string message) =>
            new WebDAVUserException(message).AddMetadata<WebDAVUserException>();

        /// <summary>
        /// Passes the inner exception through the three-argument constructor with the same default
        /// identity.
        /// </summary>
        public static WebDAVUserException WithMessage(string message, Exception exception) =>
            new WebDAVUserException(message, exception).AddMetadata<WebDAVUserException>();

        [ExceptionDisplay("Plugins-WebDAV-639D32B3", "639D32B3", "Plugins", "WebDAV", "FolderCannotBeDeletedAsItContainsOneOrMoreContents", "WebDAVUserException")]
        public static WebDAVUserException FolderCannotBeDeletedAsItContainsOneOrMoreContents()
        {
            var message = UserExceptions.WebDAV.FolderCannotBeDeletedAsItContainsOneOrMoreContents;
            // The code becomes Plugins-WebDAV-639D32B3; the file and group names are written again
            // with the values the constructor already set.
            var ex = new WebDAVUserException(message) { ExceptionCode = "Plugins-WebDAV-639D32B3", ResourceKey = "FolderCannotBeDeletedAsItContainsOneOrMoreContents", ResourceFileName = "WebDAV", ResourceGroupName = "Plugins" };
            // The invariant text is read by the same key as the initializer, with no formatting,
            // because this message has no placeholder argument.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.WebDAV.Culture)) ex.InvariantMessage = UserExceptions.WebDAV.ResourceManager.GetString("FolderCannotBeDeletedAsItContainsOneOrMoreContents", System.Globalization.CultureInfo.InvariantCulture);
            return ex.AddMetadata<WebDAVUserException>();
        }

        [ExceptionDisplay("Plugins-WebDAV-575B5F15", "575B5F15", "Plugins", "WebDAV", "FolderWithNameAlreadyExists", "WebDAVUserException")]
        public static WebDAVUserException FolderWithNameAlreadyExists(object arg0)
        {
            // arg0 fills the {0} placeholder; for example, arg0 = "Reports" puts Reports where {0}
            // appears in the localized text, and a null arg0 leaves that spot empty.
            var message = string.Format(UserExceptions.WebDAV.FolderWithNameAlreadyExists, arg0);
            var ex = new WebDAVUserException(message) { ExceptionCode = "Plugins-WebDAV-575B5F15", ResourceKey = "FolderWithNameAlreadyExists", ResourceFileName = "WebDAV", ResourceGroupName = "Plugins" };
            // The invariant copy is formatted with the same arg0, so a log reader sees the
            // identical value in both languages.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.WebDAV.Culture)) ex.InvariantMessage = string.Format(UserExceptions.WebDAV.ResourceManager.GetString("FolderWithNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return ex.AddMetadata<WebDAVUserException>();
        }

        [ExceptionDisplay("Plugins-WebDAV-3466B2C3", "3466B2C3", "Plugins", "WebDAV", "FolderWithNameDoesNotExists", "WebDAVUserException")]
        public static WebDAVUserException FolderWithNameDoesNotExists(object arg0)
        {
            // Follows the same two-step formatting as the previous factory, with code
            // Plugins-WebDAV-3466B2C3 and its own key.
            var message = string.Format(UserExceptions.WebDAV.FolderWithNameDoesNotExists, arg0);
            var ex = new WebDAVUserException(message) { ExceptionCode = "Plugins-WebDAV-3466B2C3", ResourceKey = "FolderWithNameDoesNotExists", ResourceFileName = "WebDAV", ResourceGroupName = "Plugins" };
            // This lookup must use the same key literal as the initializer and the attribute; a
            // mismatched key makes GetString return null and string.Format throw.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.WebDAV.Culture)) ex.InvariantMessage = string.Format(UserExceptions.WebDAV.ResourceManager.GetString("FolderWithNameDoesNotExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return ex.AddMetadata<WebDAVUserException>();
        }

        [ExceptionDisplay("Plugins-WebDAV-5DEF3947", "5DEF3947", "Plugins", "WebDAV", "RootFolderNotFound", "WebDAVUserException")]
        public static WebDAVUserException RootFolderNotFound()
        {
            var message = UserExceptions.WebDAV.RootFolderNotFound;
            // Argument-free factory: the initializer sets code Plugins-WebDAV-5DEF3947 and the
            // RootFolderNotFound key.
            var ex = new WebDAVUserException(message) { ExceptionCode = "Plugins-WebDAV-5DEF3947", ResourceKey = "RootFolderNotFound", ResourceFileName = "WebDAV", ResourceGroupName = "Plugins" };
            // Plain GetString with no formatting, so a missing entry would leave InvariantMessage
            // null rather than throwing.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.WebDAV.Culture)) ex.InvariantMessage = UserExceptions.WebDAV.ResourceManager.GetString("RootFolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
            return ex.AddMetadata<WebDAVUserException>();
        }

    }
}

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Exception type for the WebEventsClient plugin. Each of its specific factories wraps a caught
    /// exception as the inner exception, and none of them formats arguments into the message.
    /// </summary>
    public class WebEventsClientUserException : UserException
    {
        /// <summary>
        /// Constructors set the WebEventsClient file name and the Plugins-WebEventsClient-0000000
        /// code as defaults.
        /// </summary>
        public WebEventsClientUserException() : base()
        {
            this.ResourceFileName = "WebEventsClient";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebEventsClient-0000000";
        }

        public WebEventsClientUserException(string message) : base(message)
        {
            this.ResourceFileName = "WebEventsClient";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebEventsClient-0000000";
        }

        public WebEventsClientUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "WebEventsClient";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebEventsClient-0000000";
        }

        /// <summary>
        /// Generic factory keeping the caller's message and the DynamicMessage key.
        /// </summary>
        [ExceptionDisplay("Plugins-WebEventsClient-0000000", "0000000", "Plugins", "WebEventsClient", "WithMessage", "WebEventsClientUserException")]
        public static WebEventsClientUserException WithMessage(string message) =>
            new WebEventsClientUserException(message).AddMetadata<WebEventsClientUserException>();

        /// <summary>
        /// Two-argument generic factory; the specific factories below also take an exception but
        /// choose their own key and code.
        /// </summary>
        public static WebEventsClientUserException WithMessage(string message, Exception exception) =>
            new WebEventsClientUserException(message, exception).AddMetadata<WebEventsClientUserException>();

        [ExceptionDisplay("Plugins-WebEventsClient-82E18917", "82E18917", "Plugins", "WebEventsClient", "FailedToAddNewChildStateToWebEventsAdapter", "WebEventsClientUserException")]
        public static WebEventsClientUserException FailedToAddNewChildStateToWebEventsAdapter(Exception exception)
        {
            var message = UserExceptions.WebEventsClient.FailedToAddNewChildStateToWebEventsAdapter;
            // The supplied exception goes to the two-argument constructor and is passed down with
            // base(message, inner), while the message stays the localized resource text rather
            // than the inner exception's text.
            var ex = new WebEventsClientUserException(message, exception) { ExceptionCode = "Plugins-WebEventsClient-82E18917", ResourceKey = "FailedToAddNewChildStateToWebEventsAdapter", ResourceFileName = "WebEventsClient", ResourceGroupName = "Plugins" };
            // Only the outer message gets an invariant copy; the inner exception is attached as
            // given.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.WebEventsClient.Culture)) ex.InvariantMessage = UserExceptions.WebEventsClient.ResourceManager.GetString("FailedToAddNewChildStateToWebEventsAdapter", System.Globalization.CultureInfo.InvariantCulture);
            return ex.AddMetadata<WebEventsClientUserException>();
        }

        [ExceptionDisplay("Plugins-WebEventsClient-70709EAD", "70709EAD", "Plugins", "WebEventsClient", "FailedToAddNewStateToWebEventsAdapter", "WebEventsClientUserException")]
        public static WebEventsClientUserException FailedToAddNewStateToWebEventsAdapter(Exception exception)
        {
            var message = UserExceptions.WebEventsClient.FailedToAddNewStateToWebEventsAdapter;
            // Same wrapping as the previous factory, with code Plugins-WebEventsClient-70709EAD
            // and its own resource key.
            var ex = new WebEventsClientUserException(message, exception) { ExceptionCode = "Plugins-WebEventsClient-70709EAD", ResourceKey = "FailedToAddNewStateToWebEventsAdapter", ResourceFileName = "WebEventsClient", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.WebEventsClient.Culture)) ex.InvariantMessage = UserExceptions.WebEventsClient.ResourceManager.GetString("FailedToAddNewStateToWebEventsAdapter", System.Globalization.CultureInfo.InvariantCulture);
            return ex.AddMetadata<WebEventsClientUserException>();
        }

        [ExceptionDisplay("Plugins-WebEventsClient-82706ED6", "82706ED6", "Plugins", "WebEventsClient", "FailedToRemoveSelectedStateFromWebEventsAdapter", "WebEventsClientUserException")]
        public static WebEventsClientUserException FailedToRemoveSelectedStateFromWebEventsAdapter(Exception exception)
        {
            var message = UserExceptions.WebEventsClient.FailedToRemoveSelectedStateFromWebEventsAdapter;
            // The code becomes Plugins-WebEventsClient-82706ED6; the inner exception is kept and
            // the key is switched from DynamicMessage to this entry.
            var ex = new WebEventsClientUserException(message, exception) { ExceptionCode = "Plugins-WebEventsClient-82706ED6", ResourceKey = "FailedToRemoveSelectedStateFromWebEventsAdapter", ResourceFileName = "WebEventsClient", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.WebEventsClient.Culture)) ex.InvariantMessage = UserExceptions.WebEventsClient.ResourceManager.GetString("FailedToRemoveSelectedStateFromWebEventsAdapter", System.Globalization.CultureInfo.InvariantCulture);
            // AddMetadata runs after the inner exception, code and invariant text are all in
            // place.
            return ex.AddMetadata<WebEventsClientUserException>();
        }

    }
}

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Exception type for the WebTracking plugin, with one specific factory that wraps a caught
    /// exception.
    /// </summary>
    public class WebTrackingUserException : UserException
    {
        /// <summary>
        /// Constructors stamp the WebTracking file name and the Plugins-WebTracking-0000000 code,
        /// which the factory below overrides.
        /// </summary>
        public WebTrackingUserException() : base()
        {
            this.ResourceFileName = "WebTracking";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebTracking-0000000";
        }

        public WebTrackingUserException(string message) : base(message)
        {
            this.ResourceFileName = "WebTracking";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebTracking-0000000";
        }

        public WebTrackingUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "WebTracking";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebTracking-0000000";
        }

        /// <summary>
        /// Caller-text factory using the default code and the DynamicMessage key.
        /// </summary>
        [ExceptionDisplay("Plugins-WebTracking-0000000", "0000000", "Plugins", "WebTracking", "WithMessage", "WebTrackingUserException")]
        public static WebTrackingUserException WithMessage(string message) =>
            new WebTrackingUserException(message).AddMetadata<WebTrackingUserException>();

        /// <summary>
        /// Caller-text factory that also attaches an inner exception, without an ExceptionDisplay
        /// attribute.
        /// </summary>
        public static WebTrackingUserException WithMessage(string message, Exception exception) =>
            new WebTrackingUserException(message, exception).AddMetadata<WebTrackingUserException>();

        [ExceptionDisplay("Plugins-WebTracking-FD1AB2CC", "FD1AB2CC", "Plugins", "WebTracking", "FailedToCreateANewWebEventsAdapterObject", "WebTrackingUserException")]
        public static WebTrackingUserException FailedToCreateANewWebEventsAdapterObject(Exception exception)
        {
            var message = UserExceptions.WebTracking.FailedToCreateANewWebEventsAdapterObject;
            // The caught exception becomes the inner exception through the two-argument
            // constructor, and the initializer sets code Plugins-WebTracking-FD1AB2CC, which
            // matches the attribute's first argument.
            var ex = new WebTrackingUserException(message, exception) { ExceptionCode = "Plugins-WebTracking-FD1AB2CC", ResourceKey = "FailedToCreateANewWebEventsAdapterObject", ResourceFileName = "WebTracking", ResourceGroupName = "Plugins" };
            // Unformatted invariant lookup by the same key, made only when the resource culture is
            // not invariant.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.WebTracking.Culture)) ex.InvariantMessage = UserExceptions.WebTracking.ResourceManager.GetString("FailedToCreateANewWebEventsAdapterObject", System.Globalization.CultureInfo.InvariantCulture);
            return ex.AddMetadata<WebTrackingUserException>();
        }

    }
}
