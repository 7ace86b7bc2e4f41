/*
 * Builds the user-facing errors for the Pulse area of the client. Three constructors give every
 * instance the Pulse resource file, the Client group, the DynamicMessage key and code
 * Client-Pulse-0000000. The WithMessage pair keeps a message supplied by the caller under those
 * defaults. Each other static factory passes text read from UserExceptions.Pulse, then overwrites
 * ExceptionCode and ResourceKey in an object initializer, which runs after the constructor body.
 * When UserExceptions.Pulse.Culture is not the invariant UI culture, the factory also stores the
 * invariant-culture text of the same resource in InvariantMessage. Every factory then passes the
 * instance through AddMetadata and returns the result.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Exceptions.Globalization;
using PelneRex.Shared.Exceptions.Globalization.SystemExtensions;
using System.Runtime.CompilerServices;
using System.Text;
namespace PelneRex.Client.Exceptions
{
    using global::System;
    using global::System.Globalization;

    /// <summary>
    /// The members assigned in this class are inherited from UserException. This class adds no
    /// fields of its own, only defaults and factories.
    /// </summary>
    public class PulseUserException : UserException
    {
        /// <summary>
        /// The base constructor runs first and this body then sets the defaults. An object
        /// initializer at the call site runs after both and can replace them, which the
        /// resource-backed factories below rely on.
        /// </summary>
        public PulseUserException() : base()
        {
            ResourceFileName = "Pulse";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Pulse-0000000";
        }

        /// <summary>
        /// The defaults are the same as in the parameterless constructor, and the message goes to
        /// the base unchanged. An instance built directly therefore reports code
        /// Client-Pulse-0000000 and key DynamicMessage unless the caller sets them.
        /// </summary>
        public PulseUserException(string message) : base(message)
        {
            ResourceFileName = "Pulse";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Pulse-0000000";
        }

        /// <summary>
        /// Passes the caught exception to the base as the inner exception and applies the same
        /// defaults. Every factory that takes an Exception goes through this overload.
        /// </summary>
        public PulseUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Pulse";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Pulse-0000000";
        }

#line hidden
        /// <summary>
        /// Wraps free text with no resource lookup, so InvariantMessage is not assigned here. The
        /// code stays Client-Pulse-0000000, which matches the first argument of the attribute.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-0000000", "0000000", "Client", "Pulse", "WithMessage", "PulseUserException")]
        public static PulseUserException WithMessage(String message)
        {
            return new PulseUserException(
                message)
                .AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// Does the same as the single-argument form, but also keeps exception as the inner
        /// exception.
        /// </summary>
        public static PulseUserException WithMessage(String message, Exception exception)
        {
            return new PulseUserException(
                message,
                exception)
                .AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// This is the only resource-backed factory without an inner exception, so it uses the
        /// single-argument constructor. Every factory after it follows the same steps.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-418D9BC9", "418D9BC9", "Client", "Pulse", "AttachmentCouldNotBeLoaded", "PulseUserException")]
        public static PulseUserException AttachmentCouldNotBeLoaded()
        {
            // Trace: the constructor sets ExceptionCode to Client-Pulse-0000000 and ResourceKey to
            // DynamicMessage, and this initializer then replaces them with Client-Pulse-418D9BC9
            // and AttachmentCouldNotBeLoaded. The ResourceFileName and ResourceGroupName lines
            // restate the defaults. The code must equal the first ExceptionDisplay argument, and
            // the key must equal the property passed as the message and the name given to
            // GetString below.
            var e = new PulseUserException(UserExceptions.Pulse.AttachmentCouldNotBeLoaded)
            {
                ExceptionCode = "Client-Pulse-418D9BC9",
                ResourceKey = "AttachmentCouldNotBeLoaded",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            // When UserExceptions.Pulse.Culture is the invariant UI culture, this block is skipped
            // and the method leaves InvariantMessage unassigned.
            if (!UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                // Looked up with the invariant culture, giving the
                // invariant-language text kept for support and logging next to the localized
                // message.
                e.InvariantMessage = UserExceptions.Pulse.ResourceManager.GetString("AttachmentCouldNotBeLoaded", CultureInfo.InvariantCulture);
            }
            // The generic argument fixes the type of the result, and that result, not e itself, is
            // what the caller receives and throws.
            return e.AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// The caught exception becomes InnerException, so its stack and message stay reachable
        /// while the user sees the resource text.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-68C25499", "68C25499", "Client", "Pulse", "FailedToAddAnAttachmentToThisMessage", "PulseUserException")]
        public static PulseUserException FailedToAddAnAttachmentToThisMessage(Exception exception)
        {
            var e = new PulseUserException(UserExceptions.Pulse.FailedToAddAnAttachmentToThisMessage, exception)
            {
                ExceptionCode = "Client-Pulse-68C25499",
                ResourceKey = "FailedToAddAnAttachmentToThisMessage",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            // A typo in this key string would still compile, because ResourceManager.GetString
            // returns null for an unknown name. InvariantMessage would then be null, while the
            // typed property used for the message would be unaffected.
            if (!UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.Pulse.ResourceManager.GetString("FailedToAddAnAttachmentToThisMessage", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// Follows the same steps as FailedToAddAnAttachmentToThisMessage. The two differ only in
        /// code, key and the resource text they select, so callers must choose the factory that
        /// matches the failed operation.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-A3AA1D1D", "A3AA1D1D", "Client", "Pulse", "FailedToAddFileAsAttachmentToCurrentMessage", "PulseUserException")]
        public static PulseUserException FailedToAddFileAsAttachmentToCurrentMessage(Exception exception)
        {
            var e = new PulseUserException(UserExceptions.Pulse.FailedToAddFileAsAttachmentToCurrentMessage, exception)
            {
                ExceptionCode = "Client-Pulse-A3AA1D1D",
                ResourceKey = "FailedToAddFileAsAttachmentToCurrentMessage",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.Pulse.ResourceManager.GetString("FailedToAddFileAsAttachmentToCurrentMessage", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// UserExceptions.Pulse is read twice: through the typed property for the message, and
        /// through ResourceManager with the invariant culture. The key must therefore exist in the
        /// invariant resources for InvariantMessage to hold text.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-F6F09CEA", "F6F09CEA", "Client", "Pulse", "FailedToCancelCurrentPendingPost", "PulseUserException")]
        public static PulseUserException FailedToCancelCurrentPendingPost(Exception exception)
        {
            var e = new PulseUserException(UserExceptions.Pulse.FailedToCancelCurrentPendingPost, exception)
            {
                ExceptionCode = "Client-Pulse-F6F09CEA",
                ResourceKey = "FailedToCancelCurrentPendingPost",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.Pulse.ResourceManager.GetString("FailedToCancelCurrentPendingPost", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// ExceptionCode and ResourceKey are what set this instance apart from the other factories.
        /// A factory copied from another one that kept the old code would report the wrong error.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-920FD86F", "920FD86F", "Client", "Pulse", "FailedToClearAttachmentsFromCurrentMessage", "PulseUserException")]
        public static PulseUserException FailedToClearAttachmentsFromCurrentMessage(Exception exception)
        {
            var e = new PulseUserException(UserExceptions.Pulse.FailedToClearAttachmentsFromCurrentMessage, exception)
            {
                ExceptionCode = "Client-Pulse-920FD86F",
                ResourceKey = "FailedToClearAttachmentsFromCurrentMessage",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.Pulse.ResourceManager.GetString("FailedToClearAttachmentsFromCurrentMessage", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// No null check is made on exception here; whatever is passed goes straight to the base
        /// constructor as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-806AE4A3", "806AE4A3", "Client", "Pulse", "FailedToCreateANewPulseUsingTheContentProvided", "PulseUserException")]
        public static PulseUserException FailedToCreateANewPulseUsingTheContentProvided(Exception exception)
        {
            var e = new PulseUserException(UserExceptions.Pulse.FailedToCreateANewPulseUsingTheContentProvided, exception)
            {
                ExceptionCode = "Client-Pulse-806AE4A3",
                ResourceKey = "FailedToCreateANewPulseUsingTheContentProvided",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.Pulse.ResourceManager.GetString("FailedToCreateANewPulseUsingTheContentProvided", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// The initializer sets code Client-Pulse-8A95A767 and key FailedToDeleteSelectedMessage
        /// after the constructor's defaults. The file and group values stay Pulse and Client.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-8A95A767", "8A95A767", "Client", "Pulse", "FailedToDeleteSelectedMessage", "PulseUserException")]
        public static PulseUserException FailedToDeleteSelectedMessage(Exception exception)
        {
            var e = new PulseUserException(UserExceptions.Pulse.FailedToDeleteSelectedMessage, exception)
            {
                ExceptionCode = "Client-Pulse-8A95A767",
                ResourceKey = "FailedToDeleteSelectedMessage",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.Pulse.ResourceManager.GetString("FailedToDeleteSelectedMessage", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// This factory and FailedToLoadNewMessagesFromServer below share every step. A handler
        /// that must tell the two apart can compare ExceptionCode or ResourceKey.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-27977654", "27977654", "Client", "Pulse", "FailedToLoadMoreMessagesFromServer", "PulseUserException")]
        public static PulseUserException FailedToLoadMoreMessagesFromServer(Exception exception)
        {
            var e = new PulseUserException(UserExceptions.Pulse.FailedToLoadMoreMessagesFromServer, exception)
            {
                ExceptionCode = "Client-Pulse-27977654",
                ResourceKey = "FailedToLoadMoreMessagesFromServer",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.Pulse.ResourceManager.GetString("FailedToLoadMoreMessagesFromServer", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// Sets code Client-Pulse-9DD630F5. The key must match the property name on
        /// UserExceptions.Pulse for the localized and invariant texts to describe the same failure.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-9DD630F5", "9DD630F5", "Client", "Pulse", "FailedToLoadNewMessagesFromServer", "PulseUserException")]
        public static PulseUserException FailedToLoadNewMessagesFromServer(Exception exception)
        {
            var e = new PulseUserException(UserExceptions.Pulse.FailedToLoadNewMessagesFromServer, exception)
            {
                ExceptionCode = "Client-Pulse-9DD630F5",
                ResourceKey = "FailedToLoadNewMessagesFromServer",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.Pulse.ResourceManager.GetString("FailedToLoadNewMessagesFromServer", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// The invariant lookup runs after the initializer, so e already carries its final code and
        /// key when InvariantMessage is filled in.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-3E648253", "3E648253", "Client", "Pulse", "FailedToPostNewMessage", "PulseUserException")]
        public static PulseUserException FailedToPostNewMessage(Exception exception)
        {
            var e = new PulseUserException(UserExceptions.Pulse.FailedToPostNewMessage, exception)
            {
                ExceptionCode = "Client-Pulse-3E648253",
                ResourceKey = "FailedToPostNewMessage",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.Pulse.ResourceManager.GetString("FailedToPostNewMessage", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// Follows the same steps with code Client-Pulse-9DD12711. The localized text comes from
        /// whatever culture the UserExceptions.Pulse property reads.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-9DD12711", "9DD12711", "Client", "Pulse", "FailedToRefreshMessages", "PulseUserException")]
        public static PulseUserException FailedToRefreshMessages(Exception exception)
        {
            var e = new PulseUserException(UserExceptions.Pulse.FailedToRefreshMessages, exception)
            {
                ExceptionCode = "Client-Pulse-9DD12711",
                ResourceKey = "FailedToRefreshMessages",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.Pulse.ResourceManager.GetString("FailedToRefreshMessages", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// This factory and FailedToRemoveTheSelectedAttachmentFromThisMessage below have different
        /// codes and keys. Swapping one call for the other changes the code reported for the
        /// failure.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-B018D2D2", "B018D2D2", "Client", "Pulse", "FailedToRemoveSelectedAttachmentFromCurrentMessage", "PulseUserException")]
        public static PulseUserException FailedToRemoveSelectedAttachmentFromCurrentMessage(Exception exception)
        {
            var e = new PulseUserException(UserExceptions.Pulse.FailedToRemoveSelectedAttachmentFromCurrentMessage, exception)
            {
                ExceptionCode = "Client-Pulse-B018D2D2",
                ResourceKey = "FailedToRemoveSelectedAttachmentFromCurrentMessage",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.Pulse.ResourceManager.GetString("FailedToRemoveSelectedAttachmentFromCurrentMessage", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// Sets code Client-Pulse-38662548 and its own key. Apart from those two values and the
        /// resource text, it is identical to the factory above.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-38662548", "38662548", "Client", "Pulse", "FailedToRemoveTheSelectedAttachmentFromThisMessage", "PulseUserException")]
        public static PulseUserException FailedToRemoveTheSelectedAttachmentFromThisMessage(Exception exception)
        {
            var e = new PulseUserException(UserExceptions.Pulse.FailedToRemoveTheSelectedAttachmentFromThisMessage, exception)
            {
                ExceptionCode = "Client-Pulse-38662548",
                ResourceKey = "FailedToRemoveTheSelectedAttachmentFromThisMessage",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.Pulse.ResourceManager.GetString("FailedToRemoveTheSelectedAttachmentFromThisMessage", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// This is the first of three factories whose names begin FailedToShowPulseBrowser. Each
        /// has a separate code and resource key.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-FBCEF9A4", "FBCEF9A4", "Client", "Pulse", "FailedToShowPulseBrowserUsingConversationProvided", "PulseUserException")]
        public static PulseUserException FailedToShowPulseBrowserUsingConversationProvided(Exception exception)
        {
            var e = new PulseUserException(UserExceptions.Pulse.FailedToShowPulseBrowserUsingConversationProvided, exception)
            {
                ExceptionCode = "Client-Pulse-FBCEF9A4",
                ResourceKey = "FailedToShowPulseBrowserUsingConversationProvided",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.Pulse.ResourceManager.GetString("FailedToShowPulseBrowserUsingConversationProvided", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// Follows the same steps with code Client-Pulse-DD2DD905. The inner exception is kept
        /// through the two-argument constructor.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-DD2DD905", "DD2DD905", "Client", "Pulse", "FailedToShowPulseBrowserWithLatestMessages", "PulseUserException")]
        public static PulseUserException FailedToShowPulseBrowserWithLatestMessages(Exception exception)
        {
            var e = new PulseUserException(UserExceptions.Pulse.FailedToShowPulseBrowserWithLatestMessages, exception)
            {
                ExceptionCode = "Client-Pulse-DD2DD905",
                ResourceKey = "FailedToShowPulseBrowserWithLatestMessages",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.Pulse.ResourceManager.GetString("FailedToShowPulseBrowserWithLatestMessages", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// The key string here, in GetString and in the attribute must all stay identical to the
        /// property name on UserExceptions.Pulse.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-D1FF20F2", "D1FF20F2", "Client", "Pulse", "FailedToShowPulseBrowserWithLatestMessagesRelatedToFileProvided", "PulseUserException")]
        public static PulseUserException FailedToShowPulseBrowserWithLatestMessagesRelatedToFileProvided(Exception exception)
        {
            var e = new PulseUserException(UserExceptions.Pulse.FailedToShowPulseBrowserWithLatestMessagesRelatedToFileProvided, exception)
            {
                ExceptionCode = "Client-Pulse-D1FF20F2",
                ResourceKey = "FailedToShowPulseBrowserWithLatestMessagesRelatedToFileProvided",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.Pulse.ResourceManager.GetString("FailedToShowPulseBrowserWithLatestMessagesRelatedToFileProvided", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PulseUserException>();
        }

        /// <summary>
        /// This is the last factory. It follows the same pattern, with code Client-Pulse-9EB1DC06
        /// and key FailedToStartOrQueueNewRequestToLoadPulses.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-9EB1DC06", "9EB1DC06", "Client", "Pulse", "FailedToStartOrQueueNewRequestToLoadPulses", "PulseUserException")]
        public static PulseUserException FailedToStartOrQueueNewRequestToLoadPulses(Exception exception)
        {
            var e = new PulseUserException(UserExceptions.Pulse.FailedToStartOrQueueNewRequestToLoadPulses, exception)
            {
                ExceptionCode = "Client-Pulse-9EB1DC06",
                ResourceKey = "FailedToStartOrQueueNewRequestToLoadPulses",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.Pulse.ResourceManager.GetString("FailedToStartOrQueueNewRequestToLoadPulses", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PulseUserException>();
        }

#line default
    }
}
