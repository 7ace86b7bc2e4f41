/*
 * Builds InteractionAPIException instances through static factories, and each factory is tied to
 * one fixed error code and one resource key in the InteractionAPI file of the Shared group. A
 * factory reads the text from the PelneRexExceptions.InteractionAPI property of the same name and
 * formats any arguments into it. It then sets the code and resource names in an object
 * initializer, which runs after the constructor and so replaces the constructor's DynamicMessage
 * defaults. When the resource class's Culture is not invariant, the factory also stores a
 * neutral-resource copy of the text in InvariantMessage. Each factory passes the instance through
 * AddMetadata and returns it, leaving the throw to the caller.
 */
using System;
using PelneRex.Shared.Exceptions;
using System.Diagnostics.CodeAnalysis;
using PelneRex.Shared.Exceptions.Globalization;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Exception type that carries, besides Message, an ExceptionCode and the resource file, group
    /// and key naming its text. These four members are declared outside this class, since they are
    /// assigned here without a declaration, and every constructor and factory below sets all four.
    /// </summary>
    public class InteractionAPIException : PelneRexException
    {
        /// <summary>
        /// With no message, Message is left to the base class and the instance is marked as the
        /// generic dynamic-message case, code Shared-InteractionAPI-0000000 with key
        /// DynamicMessage. The factories do not use this form.
        /// </summary>
        public InteractionAPIException()
        {
            ResourceFileName = "InteractionAPI";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-InteractionAPI-0000000";
        }
        /// <summary>
        /// Keeps the same four defaults as the parameterless form. The caller's message goes to the
        /// base unchanged, so nothing is looked up by key, nothing is formatted and
        /// InvariantMessage is not assigned on this path.
        /// </summary>
        public InteractionAPIException(string message) : base(message)
        {
            ResourceFileName = "InteractionAPI";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-InteractionAPI-0000000";
        }
        /// <summary>
        /// Hands inner to the base constructor so the original failure stays reachable as
        /// InnerException. Every factory that takes an Exception parameter builds through this
        /// overload.
        /// </summary>
        public InteractionAPIException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "InteractionAPI";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-InteractionAPI-0000000";
        }

        /// <summary>
        /// Wraps free text in the generic 0000000 code. The attribute repeats, in order, the full
        /// code, its suffix, the group, the file, this method's name and the type name, all as
        /// separate literals, so changing one of them does not change the others.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-0000000", "0000000", "Shared", "InteractionAPI", "WithMessage", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException WithMessage(string message)
        {
            // No InvariantMessage is computed, because the text comes from the caller and is not
            // read from a resource, so there is no key to look up under the invariant culture.
            return new InteractionAPIException(message).AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Same as the single-argument WithMessage, except that exception is kept as
        /// InnerException. The code stays the constructor default of 0000000, because no
        /// initializer replaces it.
        /// </summary>
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException WithMessage(string message, Exception exception)
        {
            return new InteractionAPIException(message, exception).AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Formats arg0 into the localized template. For example, with a template of the form
        /// "...{0}..." and arg0 = "Sms", Message becomes that text with Sms where {0} stood.
        /// string.Format throws FormatException if the template uses an index above 0, and
        /// ArgumentNullException if the template is null.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-155D5C42", "155D5C42", "Shared", "InteractionAPI", "AdapterDoesNotSupportURLShortening", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException AdapterDoesNotSupportURLShortening(object arg0)
        {
            // The initializer runs after the constructor body, so these four assignments overwrite
            // the DynamicMessage and 0000000 values set there. If one of them were dropped, this
            // instance would keep the generic default for that member.
            var exception = new InteractionAPIException(string.Format(PelneRexExceptions.InteractionAPI.AdapterDoesNotSupportURLShortening, arg0)) {
                ExceptionCode = "Shared-InteractionAPI-155D5C42",
                ResourceKey = "AdapterDoesNotSupportURLShortening",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            // The invariant copy is built only when the resource culture is not invariant. When it
            // is invariant, Message already holds the neutral text, and InvariantMessage is not
            // assigned here.
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral resource under the
                // same key, and the same arg0 is formatted in. The result is a culture-independent
                // version of the text sitting beside the localized Message.
                exception.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("AdapterDoesNotSupportURLShortening", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata is called last, after the code, the resource names and both message
            // strings are already set on the instance. Its generic type argument names this class,
            // and its result is what the caller receives.
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Takes the caught exception first and one format argument second. The exception becomes
        /// InnerException through the two-argument constructor, while arg0 fills {0} in both the
        /// localized and the invariant text.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-3B091C59", "3B091C59", "Shared", "InteractionAPI", "AnUnexpectedErrorOccurredWhileDecompressing", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException AnUnexpectedErrorOccurredWhileDecompressing(Exception exception, object arg0)
        {
            // Named exception2 because the parameter already uses the name exception, and that
            // parameter is what gets passed on as the inner exception.
            var exception2 = new InteractionAPIException(string.Format(PelneRexExceptions.InteractionAPI.AnUnexpectedErrorOccurredWhileDecompressing, arg0), exception) {
                ExceptionCode = "Shared-InteractionAPI-3B091C59",
                ResourceKey = "AnUnexpectedErrorOccurredWhileDecompressing",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                // Uses the same arg0 as the localized message, so the two texts differ only in
                // language and not in the value they show.
                exception2.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("AnUnexpectedErrorOccurredWhileDecompressing", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception2.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed-text factory: the resource text is used as it stands, with no string.Format call.
        /// Braces in the text are therefore not read as placeholders, and no FormatException can
        /// arise while building it.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-29FF54DA", "29FF54DA", "Shared", "InteractionAPI", "AnUpdatedClientIsMissingName", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException AnUpdatedClientIsMissingName()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.AnUpdatedClientIsMissingName) {
                ExceptionCode = "Shared-InteractionAPI-29FF54DA",
                ResourceKey = "AnUpdatedClientIsMissingName",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                // Reads the neutral text straight from GetString. ResourceManager.GetString
                // returns null when the key is absent, so a key missing from the neutral resources
                // would leave InvariantMessage null, not throw.
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("AnUpdatedClientIsMissingName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed text with code suffix D8986A51. The method name, the ResourceKey literal and the
        /// attribute's method-name argument are three separate strings, so renaming the method
        /// leaves the lookup key unchanged.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-D8986A51", "D8986A51", "Shared", "InteractionAPI", "AttributeFileNotFound", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException AttributeFileNotFound()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.AttributeFileNotFound) {
                ExceptionCode = "Shared-InteractionAPI-D8986A51",
                ResourceKey = "AttributeFileNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("AttributeFileNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// The message is the same on every call and names no snapshot, because no argument is
        /// taken. Any identifier of the missing item has to travel outside this exception.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-B2A48FBB", "B2A48FBB", "Shared", "InteractionAPI", "AudienceSnapshotNotFound", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException AudienceSnapshotNotFound()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.AudienceSnapshotNotFound) {
                ExceptionCode = "Shared-InteractionAPI-B2A48FBB",
                ResourceKey = "AudienceSnapshotNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("AudienceSnapshotNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// arg0 is typed object, so any value is accepted and rendered through string.Format. A
        /// null arg0 is written as an empty string in the text rather than causing an error.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-36C46CDF", "36C46CDF", "Shared", "InteractionAPI", "AuditingDatabaseConnectionStringForClientIsMissing", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException AuditingDatabaseConnectionStringForClientIsMissing(object arg0)
        {
            // The localized template is read through the property on
            // PelneRexExceptions.InteractionAPI, whose name matches the ResourceKey literal below,
            // so both message versions come from the same resource entry.
            var exception = new InteractionAPIException(string.Format(PelneRexExceptions.InteractionAPI.AuditingDatabaseConnectionStringForClientIsMissing, arg0)) {
                ExceptionCode = "Shared-InteractionAPI-36C46CDF",
                ResourceKey = "AuditingDatabaseConnectionStringForClientIsMissing",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("AuditingDatabaseConnectionStringForClientIsMissing", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Has its own code, A88069A2, separate from ChannelNotFound's 6A8633AE. A caller can
        /// therefore tell a channel of the wrong kind from a missing channel by ExceptionCode
        /// alone.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-A88069A2", "A88069A2", "Shared", "InteractionAPI", "ChannelIsNotSubscriptionChannel", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException ChannelIsNotSubscriptionChannel()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.ChannelIsNotSubscriptionChannel) {
                ExceptionCode = "Shared-InteractionAPI-A88069A2",
                ResourceKey = "ChannelIsNotSubscriptionChannel",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("ChannelIsNotSubscriptionChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed-text not-found case with code 6A8633AE. Like the other not-found factories in this
        /// class, it takes no argument, so its message is constant for the current resource
        /// culture.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-6A8633AE", "6A8633AE", "Shared", "InteractionAPI", "ChannelNotFound", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException ChannelNotFound()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.ChannelNotFound) {
                ExceptionCode = "Shared-InteractionAPI-6A8633AE",
                ResourceKey = "ChannelNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("ChannelNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed text under key ClientIDNotAvailable and code 46D39198. It is built the same way as
        /// the other argument-free factories: read text, set four members, optional invariant copy,
        /// then AddMetadata.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-46D39198", "46D39198", "Shared", "InteractionAPI", "ClientIDNotAvailable", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException ClientIDNotAvailable()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.ClientIDNotAvailable) {
                ExceptionCode = "Shared-InteractionAPI-46D39198",
                ResourceKey = "ClientIDNotAvailable",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("ClientIDNotAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Code DFEFC61A. The message carries no client identifier. The client-specific factories
        /// in this class, such as the connection-string ones, take the client through arg0.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-DFEFC61A", "DFEFC61A", "Shared", "InteractionAPI", "ClientNotFound", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException ClientNotFound()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.ClientNotFound) {
                ExceptionCode = "Shared-InteractionAPI-DFEFC61A",
                ResourceKey = "ClientNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("ClientNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed text under code 149A2BA0. The resource group Shared and file InteractionAPI are
        /// the same for every factory here, and only the key and the code vary.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-149A2BA0", "149A2BA0", "Shared", "InteractionAPI", "ClusterDetailsAreMissing", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException ClusterDetailsAreMissing()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.ClusterDetailsAreMissing) {
                ExceptionCode = "Shared-InteractionAPI-149A2BA0",
                ResourceKey = "ClusterDetailsAreMissing",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("ClusterDetailsAreMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Code 565F2440. Both the localized and the invariant strings are keyed by
        /// ContentManagementConnectorNotFound, so adding a culture only needs a resource entry
        /// under that key.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-565F2440", "565F2440", "Shared", "InteractionAPI", "ContentManagementConnectorNotFound", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException ContentManagementConnectorNotFound()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.ContentManagementConnectorNotFound) {
                ExceptionCode = "Shared-InteractionAPI-565F2440",
                ResourceKey = "ContentManagementConnectorNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("ContentManagementConnectorNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed text under code 2165CF96. No user name can appear in the message, because the
        /// factory takes no argument to put there.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-2165CF96", "2165CF96", "Shared", "InteractionAPI", "CurrentLoggedInUsernameNotAvailable", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException CurrentLoggedInUsernameNotAvailable()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.CurrentLoggedInUsernameNotAvailable) {
                ExceptionCode = "Shared-InteractionAPI-2165CF96",
                ResourceKey = "CurrentLoggedInUsernameNotAvailable",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("CurrentLoggedInUsernameNotAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// One argument fills {0}. Its construction matches
        /// AuditingDatabaseConnectionStringForClientIsMissing and
        /// OperationalDatabaseConnectionStringForClientIsMissing, but each keeps its own code, here
        /// 88D0CE49.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-88D0CE49", "88D0CE49", "Shared", "InteractionAPI", "DataWarehouseConnectionDetailsForClientAreMissing", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException DataWarehouseConnectionDetailsForClientAreMissing(object arg0)
        {
            var exception = new InteractionAPIException(string.Format(PelneRexExceptions.InteractionAPI.DataWarehouseConnectionDetailsForClientAreMissing, arg0)) {
                ExceptionCode = "Shared-InteractionAPI-88D0CE49",
                ResourceKey = "DataWarehouseConnectionDetailsForClientAreMissing",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("DataWarehouseConnectionDetailsForClientAreMissing", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed text under code 8084EFA7. When the resource culture is invariant, only Message is
        /// filled, and that text is then the neutral one.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-8084EFA7", "8084EFA7", "Shared", "InteractionAPI", "ECPFolderHasNotBeenConfigured", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException ECPFolderHasNotBeenConfigured()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.ECPFolderHasNotBeenConfigured) {
                ExceptionCode = "Shared-InteractionAPI-8084EFA7",
                ResourceKey = "ECPFolderHasNotBeenConfigured",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("ECPFolderHasNotBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// arg0 is the single value the template shows. For example, passing 100 puts 100 where {0}
        /// stands in both texts. The argument's type is object, so a number or a string is accepted
        /// and formatted alike.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-E539F468", "E539F468", "Shared", "InteractionAPI", "EmailAddressExceedsCharactersInLength", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException EmailAddressExceedsCharactersInLength(object arg0)
        {
            var exception = new InteractionAPIException(string.Format(PelneRexExceptions.InteractionAPI.EmailAddressExceedsCharactersInLength, arg0)) {
                ExceptionCode = "Shared-InteractionAPI-E539F468",
                ResourceKey = "EmailAddressExceedsCharactersInLength",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("EmailAddressExceedsCharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// arg0 is formatted into {0}. It is passed as an object, and string.Format calls its
        /// ToString, so whatever the caller passes is what appears in the message.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-A38CA294", "A38CA294", "Shared", "InteractionAPI", "EmailAddressIsAssociatedWithAnotherUser", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException EmailAddressIsAssociatedWithAnotherUser(object arg0)
        {
            var exception = new InteractionAPIException(string.Format(PelneRexExceptions.InteractionAPI.EmailAddressIsAssociatedWithAnotherUser, arg0)) {
                ExceptionCode = "Shared-InteractionAPI-A38CA294",
                ResourceKey = "EmailAddressIsAssociatedWithAnotherUser",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("EmailAddressIsAssociatedWithAnotherUser", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Code F5A517A, fixed text. The ExceptionDisplay suffix argument, F5A517A, repeats the
        /// part of ExceptionCode after the last hyphen, as in every factory in this class.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-F5A517A", "F5A517A", "Shared", "InteractionAPI", "EmailAddressIsMissing", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException EmailAddressIsMissing()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.EmailAddressIsMissing) {
                ExceptionCode = "Shared-InteractionAPI-F5A517A",
                ResourceKey = "EmailAddressIsMissing",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("EmailAddressIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed text under code E3644A24. The value that failed the format check is not part of
        /// the message.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-E3644A24", "E3644A24", "Shared", "InteractionAPI", "EmailAddressIsNotValidFormat", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException EmailAddressIsNotValidFormat()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.EmailAddressIsNotValidFormat) {
                ExceptionCode = "Shared-InteractionAPI-E3644A24",
                ResourceKey = "EmailAddressIsNotValidFormat",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("EmailAddressIsNotValidFormat", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Code EDC545D2, fixed text. The AddMetadata result is returned as
        /// InteractionAPIException, so callers can throw it or inspect it directly.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-EDC545D2", "EDC545D2", "Shared", "InteractionAPI", "ExecutionRecordNotFound", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException ExecutionRecordNotFound()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.ExecutionRecordNotFound) {
                ExceptionCode = "Shared-InteractionAPI-EDC545D2",
                ResourceKey = "ExecutionRecordNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("ExecutionRecordNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed text under code E5B2686B, with no argument and no inner exception, so the message
        /// and cause are the same on every call.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-E5B2686B", "E5B2686B", "Shared", "InteractionAPI", "FailedToFindCurrentUserDetails", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException FailedToFindCurrentUserDetails()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.FailedToFindCurrentUserDetails) {
                ExceptionCode = "Shared-InteractionAPI-E5B2686B",
                ResourceKey = "FailedToFindCurrentUserDetails",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("FailedToFindCurrentUserDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Code 1B4E2004. This factory takes no Exception parameter, so any underlying failure is
        /// not attached as InnerException.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-1B4E2004", "1B4E2004", "Shared", "InteractionAPI", "FailedToUnlockUserAccount", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException FailedToUnlockUserAccount()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.FailedToUnlockUserAccount) {
                ExceptionCode = "Shared-InteractionAPI-1B4E2004",
                ResourceKey = "FailedToUnlockUserAccount",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("FailedToUnlockUserAccount", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// The three arguments map by position to {0}, {1} and {2}. A template may use fewer of
        /// them or repeat one, but an index of 3 or more makes string.Format throw FormatException.
        /// The localized and the invariant templates receive the same three values.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-4A4C985C", "4A4C985C", "Shared", "InteractionAPI", "FailedToUpdateUser", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException FailedToUpdateUser(object arg0, object arg1, object arg2)
        {
            // The arguments are passed individually, and C# packs them for string.Format, so their
            // order here fixes which placeholder each one fills.
            var exception = new InteractionAPIException(string.Format(PelneRexExceptions.InteractionAPI.FailedToUpdateUser, arg0, arg1, arg2)) {
                ExceptionCode = "Shared-InteractionAPI-4A4C985C",
                ResourceKey = "FailedToUpdateUser",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                // Same argument order as the localized call, so {1} names the same value in both
                // the localized and the invariant text.
                exception.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("FailedToUpdateUser", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed text under code E0A6A7E2. The method name, the resource key and the attribute's
        /// method-name argument are identical long literals that match only because each was
        /// written out in full.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-E0A6A7E2", "E0A6A7E2", "Shared", "InteractionAPI", "FeatureIsNoLongerSupportedPleaseStopOrStartTheWorkflowManagerWindowServiceManually", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException FeatureIsNoLongerSupportedPleaseStopOrStartTheWorkflowManagerWindowServiceManually()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.FeatureIsNoLongerSupportedPleaseStopOrStartTheWorkflowManagerWindowServiceManually) {
                ExceptionCode = "Shared-InteractionAPI-E0A6A7E2",
                ResourceKey = "FeatureIsNoLongerSupportedPleaseStopOrStartTheWorkflowManagerWindowServiceManually",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("FeatureIsNoLongerSupportedPleaseStopOrStartTheWorkflowManagerWindowServiceManually", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Code 811B1EA0, fixed text. It is kept apart from the broader
        /// FileIDDoesNotRelateToAnOfferOrALandingPage, which has its own code.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-811B1EA0", "811B1EA0", "Shared", "InteractionAPI", "FileIDDoesNotRelateToAnOffer", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException FileIDDoesNotRelateToAnOffer()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.FileIDDoesNotRelateToAnOffer) {
                ExceptionCode = "Shared-InteractionAPI-811B1EA0",
                ResourceKey = "FileIDDoesNotRelateToAnOffer",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("FileIDDoesNotRelateToAnOffer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Code 490F33EC. Only the key and the code separate it from FileIDDoesNotRelateToAnOffer,
        /// so code alone tells which of the two a caller raised.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-490F33EC", "490F33EC", "Shared", "InteractionAPI", "FileIDDoesNotRelateToAnOfferOrALandingPage", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException FileIDDoesNotRelateToAnOfferOrALandingPage()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.FileIDDoesNotRelateToAnOfferOrALandingPage) {
                ExceptionCode = "Shared-InteractionAPI-490F33EC",
                ResourceKey = "FileIDDoesNotRelateToAnOfferOrALandingPage",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("FileIDDoesNotRelateToAnOfferOrALandingPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed text under code 566F6D61. The resource file name InteractionAPI is the same one
        /// the whole class uses for its resource lookups.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-566F6D61", "566F6D61", "Shared", "InteractionAPI", "InteractionNotFound", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException InteractionNotFound()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.InteractionNotFound) {
                ExceptionCode = "Shared-InteractionAPI-566F6D61",
                ResourceKey = "InteractionNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("InteractionNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Code 5769B233. It is distinct from InvalidApprovalAction's A8A2B96C, so the two cases
        /// can be separated by ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-5769B233", "5769B233", "Shared", "InteractionAPI", "InvalidAction", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException InvalidAction()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.InvalidAction) {
                ExceptionCode = "Shared-InteractionAPI-5769B233",
                ResourceKey = "InvalidAction",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("InvalidAction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed text under code A8A2B96C. As with every argument-free factory here, the invariant
        /// copy is a plain GetString result with no formatting.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-A8A2B96C", "A8A2B96C", "Shared", "InteractionAPI", "InvalidApprovalAction", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException InvalidApprovalAction()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.InvalidApprovalAction) {
                ExceptionCode = "Shared-InteractionAPI-A8A2B96C",
                ResourceKey = "InvalidApprovalAction",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("InvalidApprovalAction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Code EBFEB226, fixed text. Nothing from the request appears in the message, because no
        /// argument is taken.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-EBFEB226", "EBFEB226", "Shared", "InteractionAPI", "InvalidRequest", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException InvalidRequest()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.InvalidRequest) {
                ExceptionCode = "Shared-InteractionAPI-EBFEB226",
                ResourceKey = "InvalidRequest",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("InvalidRequest", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// arg0 fills {0} in the template. For example, arg0 = 50 puts 50 in both the localized and
        /// the invariant message, and a null arg0 puts an empty string there.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-BA39FA2B", "BA39FA2B", "Shared", "InteractionAPI", "MaximumLengthOfClientNameIsCharacters", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException MaximumLengthOfClientNameIsCharacters(object arg0)
        {
            var exception = new InteractionAPIException(string.Format(PelneRexExceptions.InteractionAPI.MaximumLengthOfClientNameIsCharacters, arg0)) {
                ExceptionCode = "Shared-InteractionAPI-BA39FA2B",
                ResourceKey = "MaximumLengthOfClientNameIsCharacters",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("MaximumLengthOfClientNameIsCharacters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Formats arg0 into {0} under code 903BD685. GetString looks up the neutral text by the
        /// exact ResourceKey literal used here, so that literal and the resource entry name must
        /// stay identical.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-903BD685", "903BD685", "Shared", "InteractionAPI", "MaximumLengthOfTheDatabaseSuffixIsCharaters", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException MaximumLengthOfTheDatabaseSuffixIsCharaters(object arg0)
        {
            var exception = new InteractionAPIException(string.Format(PelneRexExceptions.InteractionAPI.MaximumLengthOfTheDatabaseSuffixIsCharaters, arg0)) {
                ExceptionCode = "Shared-InteractionAPI-903BD685",
                ResourceKey = "MaximumLengthOfTheDatabaseSuffixIsCharaters",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("MaximumLengthOfTheDatabaseSuffixIsCharaters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed text under code AB7ADFAA. The factory takes no argument, so the message is
        /// constant for the current resource culture.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-AB7ADFAA", "AB7ADFAA", "Shared", "InteractionAPI", "NoParentFolderHasBeenProvided", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException NoParentFolderHasBeenProvided()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.NoParentFolderHasBeenProvided) {
                ExceptionCode = "Shared-InteractionAPI-AB7ADFAA",
                ResourceKey = "NoParentFolderHasBeenProvided",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("NoParentFolderHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Code 6973E0DA, fixed text. Its construction follows the same four-step order as every
        /// other fixed-text factory in this class.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-6973E0DA", "6973E0DA", "Shared", "InteractionAPI", "OfferContentNotFound", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException OfferContentNotFound()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.OfferContentNotFound) {
                ExceptionCode = "Shared-InteractionAPI-6973E0DA",
                ResourceKey = "OfferContentNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("OfferContentNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed text under code A476B4A6. It is separate from OfferTemplateNotFound, so "found but
        /// wrong kind" and "not found" carry different codes.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-A476B4A6", "A476B4A6", "Shared", "InteractionAPI", "OfferTemplateIsNotAWebTemplate", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException OfferTemplateIsNotAWebTemplate()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.OfferTemplateIsNotAWebTemplate) {
                ExceptionCode = "Shared-InteractionAPI-A476B4A6",
                ResourceKey = "OfferTemplateIsNotAWebTemplate",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("OfferTemplateIsNotAWebTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Code 19E50EC3. This is the not-found case for offer templates, paired with
        /// OfferTemplateIsNotAWebTemplate above.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-19E50EC3", "19E50EC3", "Shared", "InteractionAPI", "OfferTemplateNotFound", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException OfferTemplateNotFound()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.OfferTemplateNotFound) {
                ExceptionCode = "Shared-InteractionAPI-19E50EC3",
                ResourceKey = "OfferTemplateNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("OfferTemplateNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed text under code 609FA7CB. The unsupported type is not named in the message,
        /// because no argument is taken.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-609FA7CB", "609FA7CB", "Shared", "InteractionAPI", "OfferTypeNotCurrentlySupported", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException OfferTypeNotCurrentlySupported()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.OfferTypeNotCurrentlySupported) {
                ExceptionCode = "Shared-InteractionAPI-609FA7CB",
                ResourceKey = "OfferTypeNotCurrentlySupported",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("OfferTypeNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// One argument fills {0}. Its code is C5AFFB72, separate from the auditing and
        /// data-warehouse variants that are built the same way.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-C5AFFB72", "C5AFFB72", "Shared", "InteractionAPI", "OperationalDatabaseConnectionStringForClientIsMissing", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException OperationalDatabaseConnectionStringForClientIsMissing(object arg0)
        {
            var exception = new InteractionAPIException(string.Format(PelneRexExceptions.InteractionAPI.OperationalDatabaseConnectionStringForClientIsMissing, arg0)) {
                ExceptionCode = "Shared-InteractionAPI-C5AFFB72",
                ResourceKey = "OperationalDatabaseConnectionStringForClientIsMissing",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                // Uses the invariant-culture template from GetString with the same arg0, so this
                // value appears in both texts.
                exception.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("OperationalDatabaseConnectionStringForClientIsMissing", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed text under code BA906522. No queue name or identifier is carried, since the
        /// factory takes no argument.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-BA906522", "BA906522", "Shared", "InteractionAPI", "QueueNotFound", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException QueueNotFound()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.QueueNotFound) {
                ExceptionCode = "Shared-InteractionAPI-BA906522",
                ResourceKey = "QueueNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("QueueNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Code 5E29D317, fixed text. The value that was rejected is not included in the message,
        /// because the factory takes no argument.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-5E29D317", "5E29D317", "Shared", "InteractionAPI", "StrengthInBitsMustBeEvenlyDivisibleBy8", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException StrengthInBitsMustBeEvenlyDivisibleBy8()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.StrengthInBitsMustBeEvenlyDivisibleBy8) {
                ExceptionCode = "Shared-InteractionAPI-5E29D317",
                ResourceKey = "StrengthInBitsMustBeEvenlyDivisibleBy8",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("StrengthInBitsMustBeEvenlyDivisibleBy8", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Attaches the caught exception as InnerException, with fixed text. Unlike the
        /// decompression factory, it takes no format argument, so neither text passes through
        /// string.Format.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-45D7ADA9", "45D7ADA9", "Shared", "InteractionAPI", "UnableToDeserializeArguments", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException UnableToDeserializeArguments(Exception exception)
        {
            // The two-argument constructor keeps exception as the cause, and the initializer then
            // replaces the default code and key with 45D7ADA9 and UnableToDeserializeArguments.
            var exception2 = new InteractionAPIException(PelneRexExceptions.InteractionAPI.UnableToDeserializeArguments, exception) {
                ExceptionCode = "Shared-InteractionAPI-45D7ADA9",
                ResourceKey = "UnableToDeserializeArguments",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("UnableToDeserializeArguments", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Two arguments fill {0} and {1} by position. A template that uses index 2 or higher makes
        /// string.Format throw FormatException while the exception is being built.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-3E56D862", "3E56D862", "Shared", "InteractionAPI", "UserCouldnotBeDeletedFromSystem", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException UserCouldnotBeDeletedFromSystem(object arg0, object arg1)
        {
            // The arguments are passed in the order arg0, arg1, which is the order both templates
            // see them in.
            var exception = new InteractionAPIException(string.Format(PelneRexExceptions.InteractionAPI.UserCouldnotBeDeletedFromSystem, arg0, arg1)) {
                ExceptionCode = "Shared-InteractionAPI-3E56D862",
                ResourceKey = "UserCouldnotBeDeletedFromSystem",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same two values in the same order, so
                // the two messages show identical data.
                exception.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("UserCouldnotBeDeletedFromSystem", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// arg0 fills {0} in the template, under code BF17A69C. It is built the same way as the
        /// email-address and full-name length factories, but each has its own key and code.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-BF17A69C", "BF17A69C", "Shared", "InteractionAPI", "UsernameExceedsCharactersInLength", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException UsernameExceedsCharactersInLength(object arg0)
        {
            var exception = new InteractionAPIException(string.Format(PelneRexExceptions.InteractionAPI.UsernameExceedsCharactersInLength, arg0)) {
                ExceptionCode = "Shared-InteractionAPI-BF17A69C",
                ResourceKey = "UsernameExceedsCharactersInLength",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("UsernameExceedsCharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed text under code 2732A6B2, paired with EmailAddressIsMissing. The two differ only
        /// in key and code.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-2732A6B2", "2732A6B2", "Shared", "InteractionAPI", "UsernameIsMissing", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException UsernameIsMissing()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.UsernameIsMissing) {
                ExceptionCode = "Shared-InteractionAPI-2732A6B2",
                ResourceKey = "UsernameIsMissing",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("UsernameIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Code 68D7F1E1, fixed text. The name that is already taken is not included, because no
        /// argument is passed in.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-68D7F1E1", "68D7F1E1", "Shared", "InteractionAPI", "UsernameProvidedIsAlreadyBeingUsed", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException UsernameProvidedIsAlreadyBeingUsed()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.UsernameProvidedIsAlreadyBeingUsed) {
                ExceptionCode = "Shared-InteractionAPI-68D7F1E1",
                ResourceKey = "UsernameProvidedIsAlreadyBeingUsed",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("UsernameProvidedIsAlreadyBeingUsed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed text under code E93FE3B5. The message names no user.
        /// UserProvidedDoesNotExistOnSystemUserID below is the variant that carries one.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-E93FE3B5", "E93FE3B5", "Shared", "InteractionAPI", "UserProvidedDoesNotExistOnSystem", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException UserProvidedDoesNotExistOnSystem()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.UserProvidedDoesNotExistOnSystem) {
                ExceptionCode = "Shared-InteractionAPI-E93FE3B5",
                ResourceKey = "UserProvidedDoesNotExistOnSystem",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("UserProvidedDoesNotExistOnSystem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Variant of UserProvidedDoesNotExistOnSystem that puts arg0 into {0} and has its own
        /// code, 8B973105, so the two can be told apart by code as well as by text.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-8B973105", "8B973105", "Shared", "InteractionAPI", "UserProvidedDoesNotExistOnSystemUserID", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException UserProvidedDoesNotExistOnSystemUserID(object arg0)
        {
            var exception = new InteractionAPIException(string.Format(PelneRexExceptions.InteractionAPI.UserProvidedDoesNotExistOnSystemUserID, arg0)) {
                ExceptionCode = "Shared-InteractionAPI-8B973105",
                ResourceKey = "UserProvidedDoesNotExistOnSystemUserID",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("UserProvidedDoesNotExistOnSystemUserID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// arg0 fills {0}, under code F3D1C166. A template holding only index 0 is the one this
        /// factory can format, because only one argument is supplied.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-F3D1C166", "F3D1C166", "Shared", "InteractionAPI", "UsersFullNameExceedsCharactersInLength", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException UsersFullNameExceedsCharactersInLength(object arg0)
        {
            // The localized template is read through the property of the same name and formatted
            // with arg0 before the initializer sets the code and resource names.
            var exception = new InteractionAPIException(string.Format(PelneRexExceptions.InteractionAPI.UsersFullNameExceedsCharactersInLength, arg0)) {
                ExceptionCode = "Shared-InteractionAPI-F3D1C166",
                ResourceKey = "UsersFullNameExceedsCharactersInLength",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("UsersFullNameExceedsCharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }

        /// <summary>
        /// Fixed text under code B96D5C30. Like every factory in this class, it returns the
        /// instance after AddMetadata and leaves the throw to the caller.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-B96D5C30", "B96D5C30", "Shared", "InteractionAPI", "WebAdapterNotFound", "InteractionAPIException")]
        [SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "This is a dynamic message exception")]
        public static InteractionAPIException WebAdapterNotFound()
        {
            var exception = new InteractionAPIException(PelneRexExceptions.InteractionAPI.WebAdapterNotFound) {
                ExceptionCode = "Shared-InteractionAPI-B96D5C30",
                ResourceKey = "WebAdapterNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                // Reads the neutral text for WebAdapterNotFound. This assignment happens only when
                // the resource culture is not invariant, and the value is stored unformatted.
                exception.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("WebAdapterNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<InteractionAPIException>();
        }
    }
}
