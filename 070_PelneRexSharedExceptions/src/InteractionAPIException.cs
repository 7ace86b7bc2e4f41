/*
 * Builds InteractionAPIException instances that carry a message, an exception code and the
 * resource group, file and key that message belongs to. The three constructors set generic
 * DynamicMessage defaults. Each static factory reads its own text through the
 * PelneRexExceptions.InteractionAPI resource accessors, fills any placeholders with string.Format,
 * and overwrites the code and key in an object initializer. When the resource culture is not
 * invariant, the factory also stores the invariant-culture text in InvariantMessage. The factory
 * then passes the instance through AddMetadata and returns the result.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Every member of this class assigns the ResourceFileName, ResourceGroupName, ResourceKey and
    /// ExceptionCode properties inherited from PelneRexException, and the keyed factories also set
    /// InvariantMessage. The factories return fully tagged instances, while the constructors set
    /// only the generic defaults.
    /// </summary>
    public class InteractionAPIException : PelneRexException
    {
        /// <summary>
        /// Here the message comes from PelneRexException's own parameterless constructor. The four
        /// properties still get the generic DynamicMessage key and the generic
        /// Shared-InteractionAPI-0000000 code, so a bare instance is tagged too.
        /// </summary>
        public InteractionAPIException()
        {
            // The same four assignments appear in all three constructors because none of them
            // chains to another with this(...). A change to the defaults must be made in each
            // constructor.
            ResourceFileName = "InteractionAPI";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-InteractionAPI-0000000";
        }
        /// <summary>
        /// Every factory without an inner exception calls this overload. Its defaults are set first
        /// and then replaced by the factory's object initializer, while a direct caller keeps the
        /// DynamicMessage key and the generic code.
        /// </summary>
        public InteractionAPIException(string message) : base(message)
        {
            ResourceFileName = "InteractionAPI";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-InteractionAPI-0000000";
        }
        /// <summary>
        /// This overload sets the same defaults and passes inner to the base constructor, so
        /// System.Exception exposes the wrapped failure through InnerException. The factories that
        /// take an Exception parameter come through here.
        /// </summary>
        public InteractionAPIException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "InteractionAPI";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-InteractionAPI-0000000";
        }

        /// <summary>
        /// This factory wraps caller-supplied text with no resource lookup. So no InvariantMessage
        /// is set, and ExceptionCode keeps the constructor default that the attribute's first
        /// argument repeats. The attribute's fifth argument is WithMessage, while ResourceKey stays
        /// DynamicMessage.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-0000000", "0000000", "Shared", "InteractionAPI", "WithMessage", "InteractionAPIException")]
        public static InteractionAPIException WithMessage(string message)
        {
            // Construction and AddMetadata are chained in one expression, and AddMetadata's
            // InteractionAPIException result is what the caller receives.
            return new InteractionAPIException(message).AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// This overload also keeps the given exception as InnerException. The message text and the
        /// tags are handled exactly as in the one-argument form above.
        /// </summary>
        public static InteractionAPIException WithMessage(string message, Exception exception)
        {
            return new InteractionAPIException(message, exception).AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The attribute arguments mirror the body by position. The first is the ExceptionCode
        /// assigned below and the second is that code's last segment. The third and fourth are the
        /// group and file names, the fifth is the method name and ResourceKey, and the sixth is the
        /// class name. They are separate literal copies, so an edit to one must be made to the
        /// other.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-155D5C42", "155D5C42", "Shared", "InteractionAPI", "AdapterDoesNotSupportURLShortening", "InteractionAPIException")]
        public static InteractionAPIException AdapterDoesNotSupportURLShortening(object arg0)
        {
            // The localized template is read through the generated accessor, and arg0 fills its
            // {0} slot. For example, with a hypothetical template "Adapter {0} ..." and arg0
            // "Sms", the message reads "Adapter Sms ...". A null arg0 is rendered by string.Format
            // as an empty string.
            var message = string.Format(PelneRexExceptions.InteractionAPI.AdapterDoesNotSupportURLShortening, arg0);
            // The object initializer runs after the constructor body, so the DynamicMessage key
            // and generic code set there are replaced here. The message already passed to the
            // constructor is not touched.
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-155D5C42",
                ResourceKey = "AdapterDoesNotSupportURLShortening",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            // InvariantMessage is filled only when IsInvariantUICulture reports that the resource
            // culture is not the invariant one. In the other case this method does not assign it.
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral entry under the
                // literal key, which must match the accessor used above. string.Format still
                // formats arg0 with current-culture rules, so only the template differs between
                // Message and InvariantMessage.
                ex.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("AdapterDoesNotSupportURLShortening", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata is called after every property is set, so whatever it reads sees the
            // specific code, key and InvariantMessage rather than the constructor defaults.
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// Unlike WithMessage, this factory takes the inner exception first and the format argument
        /// second. Swapping them at a call site still compiles, because both parameters accept any
        /// object.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-3B091C59", "3B091C59", "Shared", "InteractionAPI", "AnUnexpectedErrorOccurredWhileDecompressing", "InteractionAPIException")]
        public static InteractionAPIException AnUnexpectedErrorOccurredWhileDecompressing(Exception exception, object arg0)
        {
            // Only arg0 goes into the text. Nothing from the inner exception's own message is
            // copied into Message.
            var message = string.Format(PelneRexExceptions.InteractionAPI.AnUnexpectedErrorOccurredWhileDecompressing, arg0);
            // The two-argument constructor keeps the caught exception as InnerException, so its
            // stack trace and type survive alongside this exception's code.
            var ex = new InteractionAPIException(message, exception)
            {
                ExceptionCode = "Shared-InteractionAPI-3B091C59",
                ResourceKey = "AnUnexpectedErrorOccurredWhileDecompressing",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same single argument. The inner
                // exception is not involved in either string.
                ex.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("AnUnexpectedErrorOccurredWhileDecompressing", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// This no-argument factory uses the accessor value directly as the message, with no
        /// string.Format call. Braces in the resource text therefore stay literal instead of being
        /// read as placeholders.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-29FF54DA", "29FF54DA", "Shared", "InteractionAPI", "AnUpdatedClientIsMissingName", "InteractionAPIException")]
        public static InteractionAPIException AnUpdatedClientIsMissingName()
        {
            var message = PelneRexExceptions.InteractionAPI.AnUpdatedClientIsMissingName;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-29FF54DA",
                ResourceKey = "AnUpdatedClientIsMissingName",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when the neutral resources have no entry
                // for this key. That null is stored as-is, because no formatting step follows that
                // would throw.
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("AnUpdatedClientIsMissingName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// With no context arguments, every call under a given culture produces the same Message,
        /// so the code and key are what separate this condition from the others.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-D8986A51", "D8986A51", "Shared", "InteractionAPI", "AttributeFileNotFound", "InteractionAPIException")]
        public static InteractionAPIException AttributeFileNotFound()
        {
            var message = PelneRexExceptions.InteractionAPI.AttributeFileNotFound;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-D8986A51",
                ResourceKey = "AttributeFileNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("AttributeFileNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// Two calls under the same culture give exceptions with equal Message, ExceptionCode and
        /// ResourceKey. They differ only in their stack traces once thrown.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-B2A48FBB", "B2A48FBB", "Shared", "InteractionAPI", "AudienceSnapshotNotFound", "InteractionAPIException")]
        public static InteractionAPIException AudienceSnapshotNotFound()
        {
            var message = PelneRexExceptions.InteractionAPI.AudienceSnapshotNotFound;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-B2A48FBB",
                ResourceKey = "AudienceSnapshotNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("AudienceSnapshotNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// arg0 fills the {0} placeholder in both strings. Passing 42, for example, places "42"
        /// there in Message and, under a non-invariant culture, in InvariantMessage as well.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-36C46CDF", "36C46CDF", "Shared", "InteractionAPI", "AuditingDatabaseConnectionStringForClientIsMissing", "InteractionAPIException")]
        public static InteractionAPIException AuditingDatabaseConnectionStringForClientIsMissing(object arg0)
        {
            var message = string.Format(PelneRexExceptions.InteractionAPI.AuditingDatabaseConnectionStringForClientIsMissing, arg0);
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-36C46CDF",
                ResourceKey = "AuditingDatabaseConnectionStringForClientIsMissing",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                // This call throws FormatException while the exception is being built if the
                // invariant template refers to {1} or higher. An invariant template with no
                // placeholder silently drops arg0 from InvariantMessage.
                ex.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("AuditingDatabaseConnectionStringForClientIsMissing", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The accessor property name and the ResourceKey string are independent literals that both
        /// read ChannelIsNotSubscriptionChannel. Renaming the resource entry means changing both,
        /// plus the attribute's fifth argument.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-A88069A2", "A88069A2", "Shared", "InteractionAPI", "ChannelIsNotSubscriptionChannel", "InteractionAPIException")]
        public static InteractionAPIException ChannelIsNotSubscriptionChannel()
        {
            var message = PelneRexExceptions.InteractionAPI.ChannelIsNotSubscriptionChannel;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-A88069A2",
                ResourceKey = "ChannelIsNotSubscriptionChannel",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("ChannelIsNotSubscriptionChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The code string is the group, the file name and a per-message suffix joined by hyphens.
        /// For example, Shared, InteractionAPI and 6A8633AE give Shared-InteractionAPI-6A8633AE,
        /// matching the attribute's first two arguments.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-6A8633AE", "6A8633AE", "Shared", "InteractionAPI", "ChannelNotFound", "InteractionAPIException")]
        public static InteractionAPIException ChannelNotFound()
        {
            var message = PelneRexExceptions.InteractionAPI.ChannelNotFound;
            // No inner exception is accepted here, so InnerException stays null on instances built
            // by this factory.
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-6A8633AE",
                ResourceKey = "ChannelNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("ChannelNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The message is read before the exception object exists, so the culture in effect at that
        /// moment decides the language of Message. A later culture change does not alter it.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-46D39198", "46D39198", "Shared", "InteractionAPI", "ClientIDNotAvailable", "InteractionAPIException")]
        public static InteractionAPIException ClientIDNotAvailable()
        {
            var message = PelneRexExceptions.InteractionAPI.ClientIDNotAvailable;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-46D39198",
                ResourceKey = "ClientIDNotAvailable",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("ClientIDNotAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// This factory follows the same no-argument sequence as the others: one localized read, an
        /// optional invariant read, then AddMetadata. Adding a parameter means adding string.Format
        /// to both reads.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-DFEFC61A", "DFEFC61A", "Shared", "InteractionAPI", "ClientNotFound", "InteractionAPIException")]
        public static InteractionAPIException ClientNotFound()
        {
            var message = PelneRexExceptions.InteractionAPI.ClientNotFound;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-DFEFC61A",
                ResourceKey = "ClientNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("ClientNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The localized and invariant texts come from two separate reads of the same
        /// ResourceManager with different cultures. So Message and InvariantMessage can differ in
        /// wording, not only in language.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-149A2BA0", "149A2BA0", "Shared", "InteractionAPI", "ClusterDetailsAreMissing", "InteractionAPIException")]
        public static InteractionAPIException ClusterDetailsAreMissing()
        {
            var message = PelneRexExceptions.InteractionAPI.ClusterDetailsAreMissing;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-149A2BA0",
                ResourceKey = "ClusterDetailsAreMissing",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("ClusterDetailsAreMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// ResourceKey here is the accessor name as a plain string. Any code that reads ResourceKey
        /// to look the text up again depends on this literal staying in sync with the resource
        /// file.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-565F2440", "565F2440", "Shared", "InteractionAPI", "ContentManagementConnectorNotFound", "InteractionAPIException")]
        public static InteractionAPIException ContentManagementConnectorNotFound()
        {
            var message = PelneRexExceptions.InteractionAPI.ContentManagementConnectorNotFound;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-565F2440",
                ResourceKey = "ContentManagementConnectorNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("ContentManagementConnectorNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// No username or context value is taken here. Message and InvariantMessage carry only the
        /// fixed resource text for this key.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-2165CF96", "2165CF96", "Shared", "InteractionAPI", "CurrentLoggedInUsernameNotAvailable", "InteractionAPIException")]
        public static InteractionAPIException CurrentLoggedInUsernameNotAvailable()
        {
            var message = PelneRexExceptions.InteractionAPI.CurrentLoggedInUsernameNotAvailable;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-2165CF96",
                ResourceKey = "CurrentLoggedInUsernameNotAvailable",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("CurrentLoggedInUsernameNotAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// arg0 is typed object, so any value is accepted. string.Format renders it through
        /// ToString, or through IFormattable with the current culture when the value implements
        /// that interface, for both the localized and invariant texts.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-88D0CE49", "88D0CE49", "Shared", "InteractionAPI", "DataWarehouseConnectionDetailsForClientAreMissing", "InteractionAPIException")]
        public static InteractionAPIException DataWarehouseConnectionDetailsForClientAreMissing(object arg0)
        {
            var message = string.Format(PelneRexExceptions.InteractionAPI.DataWarehouseConnectionDetailsForClientAreMissing, arg0);
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-88D0CE49",
                ResourceKey = "DataWarehouseConnectionDetailsForClientAreMissing",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("DataWarehouseConnectionDetailsForClientAreMissing", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// ResourceManager lookups are case-sensitive by default. So the key literal, including the
        /// uppercase ECP prefix, must match the resource entry's spelling exactly.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-8084EFA7", "8084EFA7", "Shared", "InteractionAPI", "ECPFolderHasNotBeenConfigured", "InteractionAPIException")]
        public static InteractionAPIException ECPFolderHasNotBeenConfigured()
        {
            var message = PelneRexExceptions.InteractionAPI.ECPFolderHasNotBeenConfigured;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-8084EFA7",
                ResourceKey = "ECPFolderHasNotBeenConfigured",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("ECPFolderHasNotBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// No length check happens here. The caller decides when the limit is exceeded and passes
        /// the number to show. For example, passing 254 puts "254" into the placeholder of both
        /// texts.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-E539F468", "E539F468", "Shared", "InteractionAPI", "EmailAddressExceedsCharactersInLength", "InteractionAPIException")]
        public static InteractionAPIException EmailAddressExceedsCharactersInLength(object arg0)
        {
            var message = string.Format(PelneRexExceptions.InteractionAPI.EmailAddressExceedsCharactersInLength, arg0);
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-E539F468",
                ResourceKey = "EmailAddressExceedsCharactersInLength",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("EmailAddressExceedsCharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The value passed as arg0 is inserted verbatim into Message and, under a non-invariant
        /// culture, into InvariantMessage too. So anything stored from InvariantMessage includes
        /// it.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-A38CA294", "A38CA294", "Shared", "InteractionAPI", "EmailAddressIsAssociatedWithAnotherUser", "InteractionAPIException")]
        public static InteractionAPIException EmailAddressIsAssociatedWithAnotherUser(object arg0)
        {
            var message = string.Format(PelneRexExceptions.InteractionAPI.EmailAddressIsAssociatedWithAnotherUser, arg0);
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-A38CA294",
                ResourceKey = "EmailAddressIsAssociatedWithAnotherUser",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("EmailAddressIsAssociatedWithAnotherUser", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The attribute's first argument and the ExceptionCode in the initializer below must match
        /// character for character. Nothing in this method derives one from the other.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-F5A517A", "F5A517A", "Shared", "InteractionAPI", "EmailAddressIsMissing", "InteractionAPIException")]
        public static InteractionAPIException EmailAddressIsMissing()
        {
            var message = PelneRexExceptions.InteractionAPI.EmailAddressIsMissing;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-F5A517A",
                ResourceKey = "EmailAddressIsMissing",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("EmailAddressIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// No argument carries the offending input, so neither text says which value failed. The
        /// caller holds that detail if it needs to be reported.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-E3644A24", "E3644A24", "Shared", "InteractionAPI", "EmailAddressIsNotValidFormat", "InteractionAPIException")]
        public static InteractionAPIException EmailAddressIsNotValidFormat()
        {
            var message = PelneRexExceptions.InteractionAPI.EmailAddressIsNotValidFormat;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-E3644A24",
                ResourceKey = "EmailAddressIsNotValidFormat",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("EmailAddressIsNotValidFormat", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The instance is built but not thrown here. The caller throws the returned object, and
        /// its stack trace starts at that throw site.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-EDC545D2", "EDC545D2", "Shared", "InteractionAPI", "ExecutionRecordNotFound", "InteractionAPIException")]
        public static InteractionAPIException ExecutionRecordNotFound()
        {
            var message = PelneRexExceptions.InteractionAPI.ExecutionRecordNotFound;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-EDC545D2",
                ResourceKey = "ExecutionRecordNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("ExecutionRecordNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The code and the key are the only fields that vary between this factory and its
        /// no-argument neighbours. The group and file name are the same for every factory in the
        /// class.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-E5B2686B", "E5B2686B", "Shared", "InteractionAPI", "FailedToFindCurrentUserDetails", "InteractionAPIException")]
        public static InteractionAPIException FailedToFindCurrentUserDetails()
        {
            var message = PelneRexExceptions.InteractionAPI.FailedToFindCurrentUserDetails;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-E5B2686B",
                ResourceKey = "FailedToFindCurrentUserDetails",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("FailedToFindCurrentUserDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// If the InteractionAPI resources define no entry for this key, the generated accessor
        /// returns null. That null then becomes the constructor's message, and the base Exception
        /// decides what Message reports.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-1B4E2004", "1B4E2004", "Shared", "InteractionAPI", "FailedToUnlockUserAccount", "InteractionAPIException")]
        public static InteractionAPIException FailedToUnlockUserAccount()
        {
            var message = PelneRexExceptions.InteractionAPI.FailedToUnlockUserAccount;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-1B4E2004",
                ResourceKey = "FailedToUnlockUserAccount",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("FailedToUnlockUserAccount", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// This factory takes three positional arguments. The order callers pass them in must match
        /// the order the template's indices expect.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-4A4C985C", "4A4C985C", "Shared", "InteractionAPI", "FailedToUpdateUser", "InteractionAPIException")]
        public static InteractionAPIException FailedToUpdateUser(object arg0, object arg1, object arg2)
        {
            // string.Format maps arg0, arg1 and arg2 to {0}, {1} and {2} by position. With a
            // template "{0} ... {1} ... {2}" and values "u1", 7 and "timeout", they appear in that
            // order. A {3} in the template would throw FormatException here.
            var message = string.Format(PelneRexExceptions.InteractionAPI.FailedToUpdateUser, arg0, arg1, arg2);
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-4A4C985C",
                ResourceKey = "FailedToUpdateUser",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                // The same three arguments, in the same order, fill the invariant template. So the
                // localized and invariant templates must give each index the same meaning.
                ex.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("FailedToUpdateUser", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The full method name serves as the resource key and appears four times in this method. A
        /// typo in the GetString key would leave the localized read working and make only the
        /// invariant lookup return null.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-E0A6A7E2", "E0A6A7E2", "Shared", "InteractionAPI", "FeatureIsNoLongerSupportedPleaseStopOrStartTheWorkflowManagerWindowServiceManually", "InteractionAPIException")]
        public static InteractionAPIException FeatureIsNoLongerSupportedPleaseStopOrStartTheWorkflowManagerWindowServiceManually()
        {
            var message = PelneRexExceptions.InteractionAPI.FeatureIsNoLongerSupportedPleaseStopOrStartTheWorkflowManagerWindowServiceManually;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-E0A6A7E2",
                ResourceKey = "FeatureIsNoLongerSupportedPleaseStopOrStartTheWorkflowManagerWindowServiceManually",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("FeatureIsNoLongerSupportedPleaseStopOrStartTheWorkflowManagerWindowServiceManually", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// This factory and the next one have distinct codes and keys. The caller chooses between
        /// them, and nothing here inspects the file identifier.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-811B1EA0", "811B1EA0", "Shared", "InteractionAPI", "FileIDDoesNotRelateToAnOffer", "InteractionAPIException")]
        public static InteractionAPIException FileIDDoesNotRelateToAnOffer()
        {
            var message = PelneRexExceptions.InteractionAPI.FileIDDoesNotRelateToAnOffer;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-811B1EA0",
                ResourceKey = "FileIDDoesNotRelateToAnOffer",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("FileIDDoesNotRelateToAnOffer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// This factory takes no argument, so the file identifier that failed is not part of either
        /// message.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-490F33EC", "490F33EC", "Shared", "InteractionAPI", "FileIDDoesNotRelateToAnOfferOrALandingPage", "InteractionAPIException")]
        public static InteractionAPIException FileIDDoesNotRelateToAnOfferOrALandingPage()
        {
            var message = PelneRexExceptions.InteractionAPI.FileIDDoesNotRelateToAnOfferOrALandingPage;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-490F33EC",
                ResourceKey = "FileIDDoesNotRelateToAnOfferOrALandingPage",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("FileIDDoesNotRelateToAnOfferOrALandingPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// This factory uses the group-level defaults plus its own code. The resulting
        /// ExceptionCode starts with Shared-InteractionAPI- like every other in the class.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-566F6D61", "566F6D61", "Shared", "InteractionAPI", "InteractionNotFound", "InteractionAPIException")]
        public static InteractionAPIException InteractionNotFound()
        {
            var message = PelneRexExceptions.InteractionAPI.InteractionNotFound;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-566F6D61",
                ResourceKey = "InteractionNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("InteractionNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The object initializer sets the code, key, file and group in one step before
        /// InvariantMessage is considered, so the culture branch never sees a partly tagged
        /// instance.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-5769B233", "5769B233", "Shared", "InteractionAPI", "InvalidAction", "InteractionAPIException")]
        public static InteractionAPIException InvalidAction()
        {
            var message = PelneRexExceptions.InteractionAPI.InvalidAction;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-5769B233",
                ResourceKey = "InvalidAction",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("InvalidAction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The initializer sets ResourceFileName and ResourceGroupName to the same values the
        /// constructor already assigned. They are listed so that each factory states all four tags
        /// explicitly.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-A8A2B96C", "A8A2B96C", "Shared", "InteractionAPI", "InvalidApprovalAction", "InteractionAPIException")]
        public static InteractionAPIException InvalidApprovalAction()
        {
            var message = PelneRexExceptions.InteractionAPI.InvalidApprovalAction;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-A8A2B96C",
                ResourceKey = "InvalidApprovalAction",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("InvalidApprovalAction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The condition that counts as an invalid request is decided by the caller. This factory
        /// only packages the fixed text with its code.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-EBFEB226", "EBFEB226", "Shared", "InteractionAPI", "InvalidRequest", "InteractionAPIException")]
        public static InteractionAPIException InvalidRequest()
        {
            var message = PelneRexExceptions.InteractionAPI.InvalidRequest;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-EBFEB226",
                ResourceKey = "InvalidRequest",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("InvalidRequest", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The maximum is supplied by the caller rather than stored here. For example,
        /// MaximumLengthOfClientNameIsCharacters(50) puts "50" into the {0} slot of both texts.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-BA39FA2B", "BA39FA2B", "Shared", "InteractionAPI", "MaximumLengthOfClientNameIsCharacters", "InteractionAPIException")]
        public static InteractionAPIException MaximumLengthOfClientNameIsCharacters(object arg0)
        {
            var message = string.Format(PelneRexExceptions.InteractionAPI.MaximumLengthOfClientNameIsCharacters, arg0);
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-BA39FA2B",
                ResourceKey = "MaximumLengthOfClientNameIsCharacters",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("MaximumLengthOfClientNameIsCharacters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The key keeps the spelling Charaters. The accessor name, the key literal and the
        /// attribute's fifth argument must all use that exact spelling for the lookups to match.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-903BD685", "903BD685", "Shared", "InteractionAPI", "MaximumLengthOfTheDatabaseSuffixIsCharaters", "InteractionAPIException")]
        public static InteractionAPIException MaximumLengthOfTheDatabaseSuffixIsCharaters(object arg0)
        {
            var message = string.Format(PelneRexExceptions.InteractionAPI.MaximumLengthOfTheDatabaseSuffixIsCharaters, arg0);
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-903BD685",
                ResourceKey = "MaximumLengthOfTheDatabaseSuffixIsCharaters",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("MaximumLengthOfTheDatabaseSuffixIsCharaters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// This no-argument factory has no formatting step, so it cannot throw FormatException
        /// however its resource text is written.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-AB7ADFAA", "AB7ADFAA", "Shared", "InteractionAPI", "NoParentFolderHasBeenProvided", "InteractionAPIException")]
        public static InteractionAPIException NoParentFolderHasBeenProvided()
        {
            var message = PelneRexExceptions.InteractionAPI.NoParentFolderHasBeenProvided;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-AB7ADFAA",
                ResourceKey = "NoParentFolderHasBeenProvided",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("NoParentFolderHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// This factory uses the same per-factory sequence: read the text, tag it, add the
        /// invariant copy when needed, then attach metadata.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-6973E0DA", "6973E0DA", "Shared", "InteractionAPI", "OfferContentNotFound", "InteractionAPIException")]
        public static InteractionAPIException OfferContentNotFound()
        {
            var message = PelneRexExceptions.InteractionAPI.OfferContentNotFound;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-6973E0DA",
                ResourceKey = "OfferContentNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("OfferContentNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The check that an offer template is a web template happens elsewhere. This factory only
        /// builds the exception once that check has failed.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-A476B4A6", "A476B4A6", "Shared", "InteractionAPI", "OfferTemplateIsNotAWebTemplate", "InteractionAPIException")]
        public static InteractionAPIException OfferTemplateIsNotAWebTemplate()
        {
            var message = PelneRexExceptions.InteractionAPI.OfferTemplateIsNotAWebTemplate;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-A476B4A6",
                ResourceKey = "OfferTemplateIsNotAWebTemplate",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("OfferTemplateIsNotAWebTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The constructor defaults are overwritten in full here. No trace of DynamicMessage or the
        /// generic code remains on instances from this factory.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-19E50EC3", "19E50EC3", "Shared", "InteractionAPI", "OfferTemplateNotFound", "InteractionAPIException")]
        public static InteractionAPIException OfferTemplateNotFound()
        {
            var message = PelneRexExceptions.InteractionAPI.OfferTemplateNotFound;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-19E50EC3",
                ResourceKey = "OfferTemplateNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("OfferTemplateNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The ExceptionDisplay attribute on this factory gives the same six-part description as on
        /// every other factory. Only the code, suffix and name arguments change.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-609FA7CB", "609FA7CB", "Shared", "InteractionAPI", "OfferTypeNotCurrentlySupported", "InteractionAPIException")]
        public static InteractionAPIException OfferTypeNotCurrentlySupported()
        {
            var message = PelneRexExceptions.InteractionAPI.OfferTypeNotCurrentlySupported;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-609FA7CB",
                ResourceKey = "OfferTypeNotCurrentlySupported",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("OfferTypeNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// arg0 fills the single placeholder. A null value yields an empty segment in the text
        /// rather than an exception, because string.Format treats null arguments as empty strings.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-C5AFFB72", "C5AFFB72", "Shared", "InteractionAPI", "OperationalDatabaseConnectionStringForClientIsMissing", "InteractionAPIException")]
        public static InteractionAPIException OperationalDatabaseConnectionStringForClientIsMissing(object arg0)
        {
            var message = string.Format(PelneRexExceptions.InteractionAPI.OperationalDatabaseConnectionStringForClientIsMissing, arg0);
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-C5AFFB72",
                ResourceKey = "OperationalDatabaseConnectionStringForClientIsMissing",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                // The invariant text reuses arg0 unchanged, so a value whose ToString depends on
                // culture can still render in the current culture inside InvariantMessage.
                ex.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("OperationalDatabaseConnectionStringForClientIsMissing", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// This factory builds its text without arguments, so the missing queue's name is not
        /// carried in Message or InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-BA906522", "BA906522", "Shared", "InteractionAPI", "QueueNotFound", "InteractionAPIException")]
        public static InteractionAPIException QueueNotFound()
        {
            var message = PelneRexExceptions.InteractionAPI.QueueNotFound;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-BA906522",
                ResourceKey = "QueueNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("QueueNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// Although the name states a rule about bit counts, no value is taken or tested here. The
        /// caller checks the divisibility and calls this factory only after the rule fails.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-5E29D317", "5E29D317", "Shared", "InteractionAPI", "StrengthInBitsMustBeEvenlyDivisibleBy8", "InteractionAPIException")]
        public static InteractionAPIException StrengthInBitsMustBeEvenlyDivisibleBy8()
        {
            var message = PelneRexExceptions.InteractionAPI.StrengthInBitsMustBeEvenlyDivisibleBy8;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-5E29D317",
                ResourceKey = "StrengthInBitsMustBeEvenlyDivisibleBy8",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("StrengthInBitsMustBeEvenlyDivisibleBy8", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The deserialization failure is kept as InnerException, while the message is the fixed
        /// resource text with no formatting step.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-45D7ADA9", "45D7ADA9", "Shared", "InteractionAPI", "UnableToDeserializeArguments", "InteractionAPIException")]
        public static InteractionAPIException UnableToDeserializeArguments(Exception exception)
        {
            var message = PelneRexExceptions.InteractionAPI.UnableToDeserializeArguments;
            // Passing exception through the two-argument constructor is the only way
            // InnerException gets set. An initializer could not set it, because System.Exception
            // exposes InnerException as read-only.
            var ex = new InteractionAPIException(message, exception)
            {
                ExceptionCode = "Shared-InteractionAPI-45D7ADA9",
                ResourceKey = "UnableToDeserializeArguments",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("UnableToDeserializeArguments", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// This factory takes two positional arguments, which map to {0} and {1}. For example,
        /// ("u1", "in use") fills them in that order in both the localized and invariant texts.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-3E56D862", "3E56D862", "Shared", "InteractionAPI", "UserCouldnotBeDeletedFromSystem", "InteractionAPIException")]
        public static InteractionAPIException UserCouldnotBeDeletedFromSystem(object arg0, object arg1)
        {
            var message = string.Format(PelneRexExceptions.InteractionAPI.UserCouldnotBeDeletedFromSystem, arg0, arg1);
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-3E56D862",
                ResourceKey = "UserCouldnotBeDeletedFromSystem",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("UserCouldnotBeDeletedFromSystem", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// As with the other length factories, the limit is passed in and the offending value is
        /// not. The caller has already measured the username before raising this.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-BF17A69C", "BF17A69C", "Shared", "InteractionAPI", "UsernameExceedsCharactersInLength", "InteractionAPIException")]
        public static InteractionAPIException UsernameExceedsCharactersInLength(object arg0)
        {
            var message = string.Format(PelneRexExceptions.InteractionAPI.UsernameExceedsCharactersInLength, arg0);
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-BF17A69C",
                ResourceKey = "UsernameExceedsCharactersInLength",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("UsernameExceedsCharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// This factory's template has no placeholder, so the text is fixed, and a later edit to
        /// the resource that adds {0} would show up literally as "{0}".
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-2732A6B2", "2732A6B2", "Shared", "InteractionAPI", "UsernameIsMissing", "InteractionAPIException")]
        public static InteractionAPIException UsernameIsMissing()
        {
            var message = PelneRexExceptions.InteractionAPI.UsernameIsMissing;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-2732A6B2",
                ResourceKey = "UsernameIsMissing",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("UsernameIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// This factory gives the duplicate-username case its own code and key, separate from the
        /// missing-username factory above.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-68D7F1E1", "68D7F1E1", "Shared", "InteractionAPI", "UsernameProvidedIsAlreadyBeingUsed", "InteractionAPIException")]
        public static InteractionAPIException UsernameProvidedIsAlreadyBeingUsed()
        {
            var message = PelneRexExceptions.InteractionAPI.UsernameProvidedIsAlreadyBeingUsed;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-68D7F1E1",
                ResourceKey = "UsernameProvidedIsAlreadyBeingUsed",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("UsernameProvidedIsAlreadyBeingUsed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// This version of the not-found error takes no identifier. The next factory is the variant
        /// that includes one through arg0.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-E93FE3B5", "E93FE3B5", "Shared", "InteractionAPI", "UserProvidedDoesNotExistOnSystem", "InteractionAPIException")]
        public static InteractionAPIException UserProvidedDoesNotExistOnSystem()
        {
            var message = PelneRexExceptions.InteractionAPI.UserProvidedDoesNotExistOnSystem;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-E93FE3B5",
                ResourceKey = "UserProvidedDoesNotExistOnSystem",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("UserProvidedDoesNotExistOnSystem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// arg0 goes into the placeholder of both texts. So the identifier the caller passes, for
        /// example 1001, appears in Message and InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-8B973105", "8B973105", "Shared", "InteractionAPI", "UserProvidedDoesNotExistOnSystemUserID", "InteractionAPIException")]
        public static InteractionAPIException UserProvidedDoesNotExistOnSystemUserID(object arg0)
        {
            var message = string.Format(PelneRexExceptions.InteractionAPI.UserProvidedDoesNotExistOnSystemUserID, arg0);
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-8B973105",
                ResourceKey = "UserProvidedDoesNotExistOnSystemUserID",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("UserProvidedDoesNotExistOnSystemUserID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// The length limit is supplied by the caller. For example, passing 100 renders "100"
        /// wherever the template places {0}.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-F3D1C166", "F3D1C166", "Shared", "InteractionAPI", "UsersFullNameExceedsCharactersInLength", "InteractionAPIException")]
        public static InteractionAPIException UsersFullNameExceedsCharactersInLength(object arg0)
        {
            var message = string.Format(PelneRexExceptions.InteractionAPI.UsersFullNameExceedsCharactersInLength, arg0);
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-F3D1C166",
                ResourceKey = "UsersFullNameExceedsCharactersInLength",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.InteractionAPI.ResourceManager.GetString("UsersFullNameExceedsCharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
        /// <summary>
        /// This factory follows the same no-argument pattern as the others. Any new factory added
        /// after it needs its own unique code, a matching attribute and the same four-step body.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-B96D5C30", "B96D5C30", "Shared", "InteractionAPI", "WebAdapterNotFound", "InteractionAPIException")]
        public static InteractionAPIException WebAdapterNotFound()
        {
            var message = PelneRexExceptions.InteractionAPI.WebAdapterNotFound;
            var ex = new InteractionAPIException(message)
            {
                ExceptionCode = "Shared-InteractionAPI-B96D5C30",
                ResourceKey = "WebAdapterNotFound",
                ResourceFileName = "InteractionAPI",
                ResourceGroupName = "Shared",
            };
            if (!PelneRexExceptions.InteractionAPI.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionAPI.ResourceManager.GetString("WebAdapterNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionAPIException>();
        }
    }
}
