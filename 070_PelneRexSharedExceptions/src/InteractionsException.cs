/*
 * Builds localized exceptions for the Interactions area of the shared exception library. Each
 * static factory reads a message template from the PelneRexExceptions.Interactions resources,
 * fills in any arguments with string.Format, and creates an InteractionsException. Its object
 * initializer then replaces the constructor defaults with a code and resource key specific to that
 * failure. When the resources' Culture is not the invariant UI culture, the same key is read again
 * with the invariant culture and formatted with the same arguments into InvariantMessage, so the
 * exception carries both a localized and an invariant text. Every factory ends by returning the
 * result of AddMetadata<InteractionsException>() on the configured instance.
 */
using PelneRex.Shared.Exceptions.Globalization;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Exception type for this area; it declares no state of its own and works through the
    /// properties inherited from PelneRexException. Every constructor assigns the same generic
    /// resource file, group, key and code. An instance built directly, rather than through a named
    /// factory below, therefore reports the DynamicMessage key and the Shared-Interactions-0000000
    /// code.
    /// </summary>
    public class InteractionsException : PelneRexException
    {
        /// <summary>
        /// Parameterless form: no message is passed to the base, but the four resource properties
        /// still receive the generic values. Callers that need a specific code must go through a
        /// factory.
        /// </summary>
        public InteractionsException()
        {
            // These four assignments are repeated in each constructor because none of them chains
            // to another, so a change to the generic defaults has to be made in all three places.
            ResourceFileName = "Interactions";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Interactions-0000000";
        }

        /// <summary>
        /// Message-only form used by every factory that has no inner exception; the text given here
        /// becomes the exception's message.
        /// </summary>
        public InteractionsException(string message) : base(message)
        {
            // Object initializers run after this body, so in the factories these values last only
            // until the initializer replaces ExceptionCode and ResourceKey.
            ResourceFileName = "Interactions";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Interactions-0000000";
        }

        /// <summary>
        /// Form that also records an inner exception; WithMessage(string, Exception),
        /// ErrorSettingAttachmentForImage and FailedToBuildUpAssetSpecificDetailsForCampaign use it
        /// to keep the original failure attached.
        /// </summary>
        public InteractionsException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Interactions";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Interactions-0000000";
        }

        /// <summary>
        /// Wraps caller-supplied text without any resource lookup, so the message is exactly what
        /// was passed, and the generic DynamicMessage key and 0000000 code from the constructor
        /// stay in place. InvariantMessage is not assigned here, since there is no resource entry
        /// to read in another culture. The attribute's arguments repeat the code, its trailing
        /// segment, group, file, factory name and exception type.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-0000000", "0000000", "Shared", "Interactions", "WithMessage", "InteractionsException")]
        public static InteractionsException WithMessage(string message)
        {
			// As in every factory, the caller receives the value returned by AddMetadata, not the
			// freshly constructed instance itself.
			return new InteractionsException(message).AddMetadata<InteractionsException>();
		}

        /// <summary>
        /// Same as the single-argument overload, but keeps exception as the inner exception. It
        /// carries no ExceptionDisplay attribute of its own.
        /// </summary>
        public static InteractionsException WithMessage(string message, Exception exception)
        {
			return new InteractionsException(message, exception).AddMetadata<InteractionsException>();
		}

        /// <summary>
        /// Formats the localized BroadcastChannelNotFoundID template with one value. The first
        /// ExceptionDisplay argument equals the ExceptionCode assigned below and the fifth equals
        /// the ResourceKey, so the attribute and the instance describe the same failure. The same
        /// pairing holds for every factory in this class, and editing one side alone makes them
        /// disagree.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-9D2CE3CA", "9D2CE3CA", "Shared", "Interactions", "BroadcastChannelNotFoundID", "InteractionsException")]
        public static InteractionsException BroadcastChannelNotFoundID(object arg0)
        {
			// The property read here yields the text for the resources' current Culture. Example:
			// with a template containing {0} and arg0 = 17, the placeholder becomes 17. A null
			// arg0 is written as an empty string, and a template using {1} makes string.Format
			// throw FormatException because only one argument is supplied.
			string message = string.Format(PelneRexExceptions.Interactions.BroadcastChannelNotFoundID, arg0);
			// The initializer replaces the generic 0000000 code and DynamicMessage key set by the
			// constructor; file and group are assigned the values they already hold.
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-9D2CE3CA",
				ResourceKey = "BroadcastChannelNotFoundID",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			// The branch is skipped when the resources already use the invariant UI culture,
			// because the message above is then already the invariant text; InvariantMessage is
			// left as the base class leaves it.
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				// GetString with the invariant culture argument uses that as its lookup
				// culture, not the Culture property. That is what lets this call return the
				// invariant text. The same arguments are formatted again so that both copies carry
				// the same values.
				exception.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("BroadcastChannelNotFoundID", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
            // AddMetadata runs only after every property, InvariantMessage included, has been
            // assigned, so it is handed the fully configured instance.
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Takes no arguments, so the resource text is used as is, with no string.Format call. Any
        /// braces in the text appear literally, and no FormatException can arise.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-67F43B57", "67F43B57", "Shared", "Interactions", "ChannelIsNotSubscriptionGroupChannel", "InteractionsException")]
        public static InteractionsException ChannelIsNotSubscriptionGroupChannel()
        {
			// Reading the property uses the resources' Culture, which is also the culture tested
			// below, so the two texts differ only when that culture is not invariant.
			string message = PelneRexExceptions.Interactions.ChannelIsNotSubscriptionGroupChannel;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-67F43B57",
				ResourceKey = "ChannelIsNotSubscriptionGroupChannel",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				// The invariant text is taken unformatted from GetString. The string key here has
				// to stay identical to the property name read above and to ResourceKey, or the two
				// texts would come from different entries.
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("ChannelIsNotSubscriptionGroupChannel", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// One-argument factory built the same way as BroadcastChannelNotFoundID, with its own code
        /// and key.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-6A8633AE", "6A8633AE", "Shared", "Interactions", "ChannelNotFound", "InteractionsException")]
        public static InteractionsException ChannelNotFound(object arg0)
        {
			string message = string.Format(PelneRexExceptions.Interactions.ChannelNotFound, arg0);
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-6A8633AE",
				ResourceKey = "ChannelNotFound",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				// Only the template comes from the invariant culture: string.Format without a
				// provider still formats arg0 with the current thread culture. A number such as
				// 1234.5 can therefore show a comma decimal separator in both texts.
				exception.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("ChannelNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory; ExceptionCode and ResourceKey are the only values that set it
        /// apart from the others.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-86486EE7", "86486EE7", "Shared", "Interactions", "DataManagementFileImportIsNotSupportedByThisEmailChannel", "InteractionsException")]
        public static InteractionsException DataManagementFileImportIsNotSupportedByThisEmailChannel()
        {
			string message = PelneRexExceptions.Interactions.DataManagementFileImportIsNotSupportedByThisEmailChannel;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-86486EE7",
				ResourceKey = "DataManagementFileImportIsNotSupportedByThisEmailChannel",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("DataManagementFileImportIsNotSupportedByThisEmailChannel", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Two-argument factory: arg0 fills {0} and arg1 fills {1}. Example: arg0 = "a" and arg1 =
        /// 5 with a template using both yield a and 5 in that order. A template that omits {1}
        /// silently drops arg1, while one that uses {2} throws FormatException.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-7F4775D9", "7F4775D9", "Shared", "Interactions", "ErrorInteractionRealtimeCache", "InteractionsException")]
        public static InteractionsException ErrorInteractionRealtimeCache(object arg0, object arg1)
        {
			string message = string.Format(PelneRexExceptions.Interactions.ErrorInteractionRealtimeCache, arg0, arg1);
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-7F4775D9",
				ResourceKey = "ErrorInteractionRealtimeCache",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				// The invariant template is formatted with the same two arguments in the same
				// order, so both language versions must use the same placeholder indices for the
				// values to line up.
				exception.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("ErrorInteractionRealtimeCache", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Same two-argument shape as ErrorInteractionRealtimeCache, but with its own key and code,
        /// so the two are told apart by ExceptionCode even where their texts read alike.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-DC37EFD8", "DC37EFD8", "Shared", "Interactions", "ErrorInteractionRealtimeCacheGettingToken", "InteractionsException")]
        public static InteractionsException ErrorInteractionRealtimeCacheGettingToken(object arg0, object arg1)
        {
			string message = string.Format(PelneRexExceptions.Interactions.ErrorInteractionRealtimeCacheGettingToken, arg0, arg1);
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-DC37EFD8",
				ResourceKey = "ErrorInteractionRealtimeCacheGettingToken",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("ErrorInteractionRealtimeCacheGettingToken", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free counterpart of the two token factories above; no values are formatted into
        /// its text.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-6497A221", "6497A221", "Shared", "Interactions", "ErrorInteractionRealtimeCacheGettingTokenNoTokenReceived", "InteractionsException")]
        public static InteractionsException ErrorInteractionRealtimeCacheGettingTokenNoTokenReceived()
        {
			string message = PelneRexExceptions.Interactions.ErrorInteractionRealtimeCacheGettingTokenNoTokenReceived;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-6497A221",
				ResourceKey = "ErrorInteractionRealtimeCacheGettingTokenNoTokenReceived",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("ErrorInteractionRealtimeCacheGettingTokenNoTokenReceived", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Takes the causing exception first and the message value second. The caught exception
        /// becomes the inner exception, while only arg0 is formatted into the text.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-E0A5FCF", "E0A5FCF", "Shared", "Interactions", "ErrorSettingAttachmentForImage", "InteractionsException")]
        public static InteractionsException ErrorSettingAttachmentForImage(System.Exception exception, object arg0)
        {
			string message = string.Format(PelneRexExceptions.Interactions.ErrorSettingAttachmentForImage, arg0);
			// The local is named exceptionResult because the parameter already uses the name
			// exception; the inner exception is handed to the two-argument constructor rather than
			// set afterwards.
			var exceptionResult = new InteractionsException(message, exception)
			{
				ExceptionCode = "Shared-Interactions-E0A5FCF",
				ResourceKey = "ErrorSettingAttachmentForImage",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				// Only arg0 goes into the invariant copy, just as in the localized message; the
				// inner exception plays no part in either text.
				exceptionResult.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("ErrorSettingAttachmentForImage", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
            return exceptionResult.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// One-argument factory; a null arg0 gives a message with nothing where {0} stands, not an
        /// exception.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-990FB666", "990FB666", "Shared", "Interactions", "ExternalContentProviderForCachingImagesNotFound", "InteractionsException")]
        public static InteractionsException ExternalContentProviderForCachingImagesNotFound(object arg0)
        {
			string message = string.Format(PelneRexExceptions.Interactions.ExternalContentProviderForCachingImagesNotFound, arg0);
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-990FB666",
				ResourceKey = "ExternalContentProviderForCachingImagesNotFound",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("ExternalContentProviderForCachingImagesNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory, distinct from the one above in code and key.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-E48745F4", "E48745F4", "Shared", "Interactions", "ExternalContentProviderNotFound", "InteractionsException")]
        public static InteractionsException ExternalContentProviderNotFound()
        {
			string message = PelneRexExceptions.Interactions.ExternalContentProviderNotFound;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-E48745F4",
				ResourceKey = "ExternalContentProviderNotFound",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("ExternalContentProviderNotFound", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Wraps a caught exception with fixed text. Unlike ErrorSettingAttachmentForImage, there
        /// is no value to format, so the resource text goes in unchanged and the cause is kept only
        /// as the inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-84DE0712", "84DE0712", "Shared", "Interactions", "FailedToBuildUpAssetSpecificDetailsForCampaign", "InteractionsException")]
        public static InteractionsException FailedToBuildUpAssetSpecificDetailsForCampaign(System.Exception exception)
        {
			string message = PelneRexExceptions.Interactions.FailedToBuildUpAssetSpecificDetailsForCampaign;
			// Named exceptionResult for the same reason as in ErrorSettingAttachmentForImage: the
			// parameter already holds the name exception.
			var exceptionResult = new InteractionsException(message, exception)
			{
				ExceptionCode = "Shared-Interactions-84DE0712",
				ResourceKey = "FailedToBuildUpAssetSpecificDetailsForCampaign",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exceptionResult.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("FailedToBuildUpAssetSpecificDetailsForCampaign", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exceptionResult.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// One-argument factory. arg0 is rendered through its ToString, so an object that does not
        /// override ToString puts its type name into the message.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-D1006D8C", "D1006D8C", "Shared", "Interactions", "FileNotFoundForWorkflowFormat", "InteractionsException")]
        public static InteractionsException FileNotFoundForWorkflowFormat(object arg0)
        {
			string message = string.Format(PelneRexExceptions.Interactions.FileNotFoundForWorkflowFormat, arg0);
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-D1006D8C",
				ResourceKey = "FileNotFoundForWorkflowFormat",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("FileNotFoundForWorkflowFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory whose text is fixed for each culture.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-102053F8", "102053F8", "Shared", "Interactions", "FTPLocationNotFound", "InteractionsException")]
        public static InteractionsException FTPLocationNotFound()
        {
			string message = PelneRexExceptions.Interactions.FTPLocationNotFound;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-102053F8",
				ResourceKey = "FTPLocationNotFound",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("FTPLocationNotFound", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// One-argument factory built like ChannelNotFound.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-16672BB4", "16672BB4", "Shared", "Interactions", "ImageNotFound", "InteractionsException")]
        public static InteractionsException ImageNotFound(object arg0)
        {
			string message = string.Format(PelneRexExceptions.Interactions.ImageNotFound, arg0);
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-16672BB4",
				ResourceKey = "ImageNotFound",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				// If arg0 formats differently on a second call, the two texts can differ, since
				// ToString is evaluated once for each string.Format.
				exception.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("ImageNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory, so the message cannot include any offending value; none is passed
        /// in.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-3AA69A53", "3AA69A53", "Shared", "Interactions", "InvalidDynamicContentLevel", "InteractionsException")]
        public static InteractionsException InvalidDynamicContentLevel()
        {
			string message = PelneRexExceptions.Interactions.InvalidDynamicContentLevel;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-3AA69A53",
				ResourceKey = "InvalidDynamicContentLevel",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("InvalidDynamicContentLevel", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory, so neither the message nor any property set here identifies which
        /// instance was looked up.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-1359C1B3", "1359C1B3", "Shared", "Interactions", "MessageListInstanceNotFound", "InteractionsException")]
        public static InteractionsException MessageListInstanceNotFound()
        {
			string message = PelneRexExceptions.Interactions.MessageListInstanceNotFound;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-1359C1B3",
				ResourceKey = "MessageListInstanceNotFound",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("MessageListInstanceNotFound", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory with fixed text.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-8B2D6442", "8B2D6442", "Shared", "Interactions", "NoCommandExecutorAvailable", "InteractionsException")]
        public static InteractionsException NoCommandExecutorAvailable()
        {
			string message = PelneRexExceptions.Interactions.NoCommandExecutorAvailable;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-8B2D6442",
				ResourceKey = "NoCommandExecutorAvailable",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("NoCommandExecutorAvailable", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory. Its code differs from NoCommandExecutorAvailable and
        /// NoWorkflowCommandHandlerHasBeenRegistered, so callers can tell the three apart without
        /// reading the text.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-5547BB04", "5547BB04", "Shared", "Interactions", "NoCommandListenerHasBeenRegistered", "InteractionsException")]
        public static InteractionsException NoCommandListenerHasBeenRegistered()
        {
			string message = PelneRexExceptions.Interactions.NoCommandListenerHasBeenRegistered;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-5547BB04",
				ResourceKey = "NoCommandListenerHasBeenRegistered",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("NoCommandListenerHasBeenRegistered", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory; code and key are its only specific values.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-BF2E1532", "BF2E1532", "Shared", "Interactions", "NoDefaultDynamicContentFolderHasBeenConfigured", "InteractionsException")]
        public static InteractionsException NoDefaultDynamicContentFolderHasBeenConfigured()
        {
			string message = PelneRexExceptions.Interactions.NoDefaultDynamicContentFolderHasBeenConfigured;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-BF2E1532",
				ResourceKey = "NoDefaultDynamicContentFolderHasBeenConfigured",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("NoDefaultDynamicContentFolderHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory built like the one above, with its own code and key.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-8383B87C", "8383B87C", "Shared", "Interactions", "NoOfferContentReviewFolderHasBeenConfigured", "InteractionsException")]
        public static InteractionsException NoOfferContentReviewFolderHasBeenConfigured()
        {
			string message = PelneRexExceptions.Interactions.NoOfferContentReviewFolderHasBeenConfigured;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-8383B87C",
				ResourceKey = "NoOfferContentReviewFolderHasBeenConfigured",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("NoOfferContentReviewFolderHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory with fixed text.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-6E711717", "6E711717", "Shared", "Interactions", "NoPublishingWebSiteHasBeenSpecified", "InteractionsException")]
        public static InteractionsException NoPublishingWebSiteHasBeenSpecified()
        {
			string message = PelneRexExceptions.Interactions.NoPublishingWebSiteHasBeenSpecified;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-6E711717",
				ResourceKey = "NoPublishingWebSiteHasBeenSpecified",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("NoPublishingWebSiteHasBeenSpecified", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory with fixed text.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-88FA5919", "88FA5919", "Shared", "Interactions", "NoWebSiteFolderHasBeenSpecifiedToPublishTo", "InteractionsException")]
        public static InteractionsException NoWebSiteFolderHasBeenSpecifiedToPublishTo()
        {
			string message = PelneRexExceptions.Interactions.NoWebSiteFolderHasBeenSpecifiedToPublishTo;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-88FA5919",
				ResourceKey = "NoWebSiteFolderHasBeenSpecifiedToPublishTo",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("NoWebSiteFolderHasBeenSpecifiedToPublishTo", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory; see NoCommandListenerHasBeenRegistered for how its code separates
        /// it from its neighbours.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-8BB10777", "8BB10777", "Shared", "Interactions", "NoWorkflowCommandHandlerHasBeenRegistered", "InteractionsException")]
        public static InteractionsException NoWorkflowCommandHandlerHasBeenRegistered()
        {
			string message = PelneRexExceptions.Interactions.NoWorkflowCommandHandlerHasBeenRegistered;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-8BB10777",
				ResourceKey = "NoWorkflowCommandHandlerHasBeenRegistered",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("NoWorkflowCommandHandlerHasBeenRegistered", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// One-argument factory. The localized and invariant texts both receive the same arg0, so
        /// they name the same value.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-18EA76B7", "18EA76B7", "Shared", "Interactions", "OfferNotFound", "InteractionsException")]
        public static InteractionsException OfferNotFound(object arg0)
        {
			string message = string.Format(PelneRexExceptions.Interactions.OfferNotFound, arg0);
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-18EA76B7",
				ResourceKey = "OfferNotFound",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				// The invariant copy is built only outside the invariant culture, so code that
				// reads InvariantMessage must allow for this branch having been skipped.
				exception.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("OfferNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// One-argument factory built like OfferNotFound.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-4523174F", "4523174F", "Shared", "Interactions", "OfferTemplateNotFoundForChannel", "InteractionsException")]
        public static InteractionsException OfferTemplateNotFoundForChannel(object arg0)
        {
			string message = string.Format(PelneRexExceptions.Interactions.OfferTemplateNotFoundForChannel, arg0);
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-4523174F",
				ResourceKey = "OfferTemplateNotFoundForChannel",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("OfferTemplateNotFoundForChannel", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory. Its method name, ResourceKey, GetString key and attribute name
        /// are all the same long identifier, and all four must change together.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-6E5BA55E", "6E5BA55E", "Shared", "Interactions", "OnlyWebPagesRealtimeContentInboundMessageListsAndOffersContainingWebChannelsCanBePublished", "InteractionsException")]
        public static InteractionsException OnlyWebPagesRealtimeContentInboundMessageListsAndOffersContainingWebChannelsCanBePublished()
        {
			string message = PelneRexExceptions.Interactions.OnlyWebPagesRealtimeContentInboundMessageListsAndOffersContainingWebChannelsCanBePublished;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-6E5BA55E",
				ResourceKey = "OnlyWebPagesRealtimeContentInboundMessageListsAndOffersContainingWebChannelsCanBePublished",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("OnlyWebPagesRealtimeContentInboundMessageListsAndOffersContainingWebChannelsCanBePublished", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// One-argument factory; arg0 fills {0} in both texts.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-D3E55EAD", "D3E55EAD", "Shared", "Interactions", "PublishedFileNotFound", "InteractionsException")]
        public static InteractionsException PublishedFileNotFound(object arg0)
        {
			string message = string.Format(PelneRexExceptions.Interactions.PublishedFileNotFound, arg0);
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-D3E55EAD",
				ResourceKey = "PublishedFileNotFound",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				// Formatted with the invariant template but the same arg0, as in every
				// one-argument factory.
				exception.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("PublishedFileNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// One-argument factory built like PublishedFileNotFound.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-E2E16408", "E2E16408", "Shared", "Interactions", "PublishedInstanceNotFound", "InteractionsException")]
        public static InteractionsException PublishedInstanceNotFound(object arg0)
        {
			string message = string.Format(PelneRexExceptions.Interactions.PublishedInstanceNotFound, arg0);
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-E2E16408",
				ResourceKey = "PublishedInstanceNotFound",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("PublishedInstanceNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory with fixed text.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-9E52F4D", "9E52F4D", "Shared", "Interactions", "PublishingWebSiteDoesNotHaveExternalContentProviderConfigured", "InteractionsException")]
        public static InteractionsException PublishingWebSiteDoesNotHaveExternalContentProviderConfigured()
        {
			string message = PelneRexExceptions.Interactions.PublishingWebSiteDoesNotHaveExternalContentProviderConfigured;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-9E52F4D",
				ResourceKey = "PublishingWebSiteDoesNotHaveExternalContentProviderConfigured",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("PublishingWebSiteDoesNotHaveExternalContentProviderConfigured", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory; its code separates it from the external-content-provider variant
        /// above.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-10AF0CF3", "10AF0CF3", "Shared", "Interactions", "PublishingWebSiteDoesNotHaveFTPLocationConfigured", "InteractionsException")]
        public static InteractionsException PublishingWebSiteDoesNotHaveFTPLocationConfigured()
        {
			string message = PelneRexExceptions.Interactions.PublishingWebSiteDoesNotHaveFTPLocationConfigured;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-10AF0CF3",
				ResourceKey = "PublishingWebSiteDoesNotHaveFTPLocationConfigured",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("PublishingWebSiteDoesNotHaveFTPLocationConfigured", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory with fixed text.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-FD0D7111", "FD0D7111", "Shared", "Interactions", "PublishingWebSiteNotFound", "InteractionsException")]
        public static InteractionsException PublishingWebSiteNotFound()
        {
			string message = PelneRexExceptions.Interactions.PublishingWebSiteNotFound;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-FD0D7111",
				ResourceKey = "PublishingWebSiteNotFound",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("PublishingWebSiteNotFound", System.Globalization.CultureInfo.InvariantCulture);
			}
            // Callers receive whatever AddMetadata returns, not the local variable, so that is the
            // instance they throw.
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory with fixed text.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-3BE19703", "3BE19703", "Shared", "Interactions", "PublishLocationTypeNotSupported", "InteractionsException")]
        public static InteractionsException PublishLocationTypeNotSupported()
        {
			string message = PelneRexExceptions.Interactions.PublishLocationTypeNotSupported;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-3BE19703",
				ResourceKey = "PublishLocationTypeNotSupported",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("PublishLocationTypeNotSupported", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory; no value for the unexpected type is passed, so the message cannot
        /// name it.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-43E83D5E", "43E83D5E", "Shared", "Interactions", "UnexpectedAudienceDefinitionType", "InteractionsException")]
        public static InteractionsException UnexpectedAudienceDefinitionType()
        {
			string message = PelneRexExceptions.Interactions.UnexpectedAudienceDefinitionType;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-43E83D5E",
				ResourceKey = "UnexpectedAudienceDefinitionType",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("UnexpectedAudienceDefinitionType", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory built like UnexpectedAudienceDefinitionType.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-7A9C3405", "7A9C3405", "Shared", "Interactions", "UnexpectedAudienceType", "InteractionsException")]
        public static InteractionsException UnexpectedAudienceType()
        {
			string message = PelneRexExceptions.Interactions.UnexpectedAudienceType;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-7A9C3405",
				ResourceKey = "UnexpectedAudienceType",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("UnexpectedAudienceType", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// Argument-free factory built like UnexpectedAudienceDefinitionType.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-B0B98FB6", "B0B98FB6", "Shared", "Interactions", "UnexpectedProcessType", "InteractionsException")]
        public static InteractionsException UnexpectedProcessType()
        {
			string message = PelneRexExceptions.Interactions.UnexpectedProcessType;
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-B0B98FB6",
				ResourceKey = "UnexpectedProcessType",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("UnexpectedProcessType", System.Globalization.CultureInfo.InvariantCulture);
			}
            return exception.AddMetadata<InteractionsException>();
        }

        /// <summary>
        /// One-argument factory following the same order as the others: format the message,
        /// initialize the codes, add the invariant copy when needed, then return through
        /// AddMetadata.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-6315198B", "6315198B", "Shared", "Interactions", "WorkflowFormatNotFound", "InteractionsException")]
        public static InteractionsException WorkflowFormatNotFound(object arg0)
        {
			string message = string.Format(PelneRexExceptions.Interactions.WorkflowFormatNotFound, arg0);
			var exception = new InteractionsException(message)
			{
				ExceptionCode = "Shared-Interactions-6315198B",
				ResourceKey = "WorkflowFormatNotFound",
				ResourceFileName = "Interactions",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Interactions.Culture.IsInvariantUICulture())
			{
				// Same arg0 as the localized message, so both texts carry the value in the {0}
				// position.
				exception.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("WorkflowFormatNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
            return exception.AddMetadata<InteractionsException>();
        }
	}
}
