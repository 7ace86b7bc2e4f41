/*
 * Builds InteractionsException instances for the interactions area. Each static factory looks up
 * the text of a named resource, fills in any arguments with string.Format, and stamps the result
 * with a fixed exception code, resource key, resource file name and group name. All three
 * constructors set only the catch-all DynamicMessage key and the 0000000 code. Each factory in the
 * Exception Codes region then overrides those two values through an object initializer. When the
 * resource class culture is not the invariant one, those factories also store an invariant copy of
 * the text in InvariantMessage. Each factory returns what AddMetadata<InteractionsException>()
 * gives back, so callers must throw the returned value themselves.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using System;
using System.Text;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// The exception's identity is carried in four string properties declared outside this class:
    /// ExceptionCode, ResourceKey, ResourceFileName and ResourceGroupName. The constructors give
    /// only the generic identity; the static factories below give a specific one.
    /// </summary>
    public class InteractionsException : PelneRexException
    {
        /// <summary>
        /// Passes no message to the base, so Message is whatever PelneRexException supplies when
        /// none is given; this constructor sets only the four identity properties.
        /// </summary>
        public InteractionsException()
        {
            // These four assignments are repeated word for word in all three constructors, so a
            // change to the default code or key must be made in each one. A factory's object
            // initializer runs after this body, so its ResourceKey and ExceptionCode replace the
            // values set here.
            this.ResourceFileName = "Interactions";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
			// This is the same code string that the ExceptionDisplay attribute on WithMessage
			// declares, so exceptions built from free text share that single code.
			this.ExceptionCode = "Shared-Interactions-0000000";
		}

		/// <summary>
		/// The message is handed to the base unchanged, with no resource lookup or formatting, so
		/// braces in it are never read as placeholders.
		/// </summary>
		public InteractionsException(string message) : base(message)
		{
			this.ResourceFileName = "Interactions";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Shared-Interactions-0000000";
		}

		/// <summary>
		/// Keeps inner as the cause while stamping the same generic identity. Both
		/// WithMessage(message, exception) and the two factories that wrap a cause reach the base
		/// through this constructor.
		/// </summary>
		public InteractionsException(string message, Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "Interactions";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Shared-Interactions-0000000";
		}

        /// <summary>
        /// Wraps free text with no resource lookup, so ResourceKey stays DynamicMessage and
        /// InvariantMessage is never set; there is no resource entry from which to read an
        /// invariant copy.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-0000000", "0000000", "Shared", "Interactions", "WithMessage", nameof(InteractionsException))]
        public static InteractionsException WithMessage(string message)
		{
            // Nothing is overridden between construction and AddMetadata, so the constructor's
            // generic code and key go out as they are.
            return new InteractionsException(message).AddMetadata<InteractionsException>();
		}

		/// <summary>
		/// Same as the one-argument form, but the cause is passed on as the inner exception.
		/// </summary>
		public static InteractionsException WithMessage(string message, Exception exception)
		{
            // The argument order here is message first and cause second, while
            // ErrorSettingAttachmentForImage takes the cause first; mixing them up at a call site
            // will not compile, because the types differ.
            return new InteractionsException(message, exception).AddMetadata<InteractionsException>();
		}

        #region Exception Codes
        
        /// <summary>
        /// Formats the localized BroadcastChannelNotFoundID text with arg0 in the {0} slot; for
        /// example, arg0 = 42 puts 42 where {0} stands. A null arg0 is substituted as an empty
        /// string, while a template that refers to {1} or higher makes string.Format throw
        /// FormatException, because only one argument is given.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-9D2CE3CA", "9D2CE3CA", "Shared", "Interactions", "BroadcastChannelNotFoundID", nameof(InteractionsException))]
        public static InteractionsException BroadcastChannelNotFoundID(object arg0)
        {
            // The object initializer runs after the constructor body, so the DynamicMessage key
            // and 0000000 code set there are replaced by this factory's own pair. ResourceFileName
            // and ResourceGroupName are restated with the values the constructor already set.
            var result = new InteractionsException(
                            string.Format(PelneRexExceptions.Interactions.BroadcastChannelNotFoundID, arg0))
            {
                ExceptionCode = "Shared-Interactions-9D2CE3CA",
                ResourceKey = "BroadcastChannelNotFoundID",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            // Here the message is formatted a second time, now from ResourceManager.GetString with
            // the invariant culture, not with the culture set on PelneRexExceptions.Interactions. So
            // when the resource class culture is set to a language other than the invariant one, the
            // two lookups can differ. The localized text goes into Message and the untranslated text
            // goes into InvariantMessage. When the check finds the invariant culture, InvariantMessage
            // is left unset, because Message already holds the untranslated text.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                // GetString returns null when it finds no entry for the key, and string.Format
                // then throws ArgumentNullException, so this key string must match the resource
                // name exactly.
                result.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("BroadcastChannelNotFoundID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata runs only after InvariantMessage has been decided, so it sees the final
            // code, key and both texts; the caller receives its return value rather than result
            // itself.
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// In every factory in this region, the attribute's first argument equals the ExceptionCode
        /// below, its second argument is that code's part after Shared-Interactions-, and its fifth
        /// argument equals ResourceKey and the method name. These copies are separate literals, so
        /// keep them in step when editing.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-67F43B57", "67F43B57", "Shared", "Interactions", "ChannelIsNotSubscriptionGroupChannel", nameof(InteractionsException))]
        public static InteractionsException ChannelIsNotSubscriptionGroupChannel()
        {
            // With no arguments, the resource text is used as it is and never passes through
            // string.Format, so any braces it contains stay literal.
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.ChannelIsNotSubscriptionGroupChannel)
            {
                ExceptionCode = "Shared-Interactions-67F43B57",
                ResourceKey = "ChannelIsNotSubscriptionGroupChannel",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                // Unlike the formatted factories, a missing key here only leaves InvariantMessage
                // null instead of throwing, because no string.Format call receives the null.
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("ChannelIsNotSubscriptionGroupChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// One-argument template. Both Format calls below use the current culture to render arg0,
        /// because only the template lookup names InvariantCulture.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-6A8633AE", "6A8633AE", "Shared", "Interactions", "ChannelNotFound", nameof(InteractionsException))]
        public static InteractionsException ChannelNotFound(object arg0)
        {
            var result = new InteractionsException(
                            string.Format(PelneRexExceptions.Interactions.ChannelNotFound, arg0))
            {
                ExceptionCode = "Shared-Interactions-6A8633AE",
                ResourceKey = "ChannelNotFound",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                // The invariant copy still renders arg0 with the current culture. For example,
                // arg0 = 1234.5 shows as 1234,5 under de-DE in both Message and InvariantMessage;
                // only the surrounding words come from the invariant resources.
                result.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("ChannelNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Takes no inputs, so two calls made under the same resource culture produce identical
        /// Message text; only the code and key tell this case apart from other fixed-text errors.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-86486EE7", "86486EE7", "Shared", "Interactions", "DataManagementFileImportIsNotSupportedByThisEmailChannel", nameof(InteractionsException))]
        public static InteractionsException DataManagementFileImportIsNotSupportedByThisEmailChannel()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.DataManagementFileImportIsNotSupportedByThisEmailChannel)
            {
                ExceptionCode = "Shared-Interactions-86486EE7",
                ResourceKey = "DataManagementFileImportIsNotSupportedByThisEmailChannel",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("DataManagementFileImportIsNotSupportedByThisEmailChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The pattern is the same as in the other argument-free factories: the fixed text,
            // then an optional invariant copy, then AddMetadata.
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Two-argument template: arg0 fills {0} and arg1 fills {1}. With arg0 = "a" and arg1 = 7,
        /// those slots read a and 7. A template that repeats {0} shows arg0 twice, and one that
        /// omits {1} silently drops arg1, because string.Format ignores extra arguments.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-7F4775D9", "7F4775D9", "Shared", "Interactions", "ErrorInteractionRealtimeCache", nameof(InteractionsException))]
        public static InteractionsException ErrorInteractionRealtimeCache(object arg0, object arg1)
        {
            // Both Format calls receive the arguments in the same order, so a translated template
            // can move {0} and {1} around and each text still puts the right value in each slot.
            var result = new InteractionsException(
                            string.Format(PelneRexExceptions.Interactions.ErrorInteractionRealtimeCache, arg0, arg1))
            {
                ExceptionCode = "Shared-Interactions-7F4775D9",
                ResourceKey = "ErrorInteractionRealtimeCache",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                // A FormatException raised here, for an index above 1 in the invariant template,
                // would leave this factory after result was built, and that error would reach the
                // caller instead of an InteractionsException.
                result.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("ErrorInteractionRealtimeCache", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Has the same two-argument shape as ErrorInteractionRealtimeCache but its own key and
        /// code, so ExceptionCode and ResourceKey are what separate the two.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-DC37EFD8", "DC37EFD8", "Shared", "Interactions", "ErrorInteractionRealtimeCacheGettingToken", nameof(InteractionsException))]
        public static InteractionsException ErrorInteractionRealtimeCacheGettingToken(object arg0, object arg1)
        {
            var result = new InteractionsException(
                            string.Format(PelneRexExceptions.Interactions.ErrorInteractionRealtimeCacheGettingToken, arg0, arg1))
            {
                ExceptionCode = "Shared-Interactions-DC37EFD8",
                ResourceKey = "ErrorInteractionRealtimeCacheGettingToken",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("ErrorInteractionRealtimeCacheGettingToken", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Argument-free form of the token error, so nothing from the failed call reaches Message;
        /// a caller wanting detail must log it separately.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-6497A221", "6497A221", "Shared", "Interactions", "ErrorInteractionRealtimeCacheGettingTokenNoTokenReceived", nameof(InteractionsException))]
        public static InteractionsException ErrorInteractionRealtimeCacheGettingTokenNoTokenReceived()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.ErrorInteractionRealtimeCacheGettingTokenNoTokenReceived)
            {
                ExceptionCode = "Shared-Interactions-6497A221",
                ResourceKey = "ErrorInteractionRealtimeCacheGettingTokenNoTokenReceived",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("ErrorInteractionRealtimeCacheGettingTokenNoTokenReceived", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned value carries the specific code and key set in the initializer above,
            // so AddMetadata receives it fully stamped.
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Takes the cause first and the format argument second, the reverse of
        /// WithMessage(message, exception). The exception becomes the inner exception, while only
        /// arg0 reaches the text through {0}.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-E0A5FCF", "E0A5FCF", "Shared", "Interactions", "ErrorSettingAttachmentForImage", nameof(InteractionsException))]
        public static InteractionsException ErrorSettingAttachmentForImage(Exception exception, object arg0)
        {
            // The cause's own message is not merged into this text; it stays reachable only
            // through the inner exception.
            var result = new InteractionsException(
                            string.Format(PelneRexExceptions.Interactions.ErrorSettingAttachmentForImage, arg0), exception)
            {
                ExceptionCode = "Shared-Interactions-E0A5FCF",
                ResourceKey = "ErrorSettingAttachmentForImage",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                // The invariant copy is also built from arg0 alone; the cause is not repeated in
                // it.
                result.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("ErrorSettingAttachmentForImage", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// One-argument template, with the culture check and invariant copy as in ChannelNotFound.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-990FB666", "990FB666", "Shared", "Interactions", "ExternalContentProviderForCachingImagesNotFound", nameof(InteractionsException))]
        public static InteractionsException ExternalContentProviderForCachingImagesNotFound(object arg0)
        {
            // A substituted value is not parsed again, so arg0 = "{1}" appears literally as {1} in
            // the message instead of causing a FormatException.
            var result = new InteractionsException(
                            string.Format(PelneRexExceptions.Interactions.ExternalContentProviderForCachingImagesNotFound, arg0))
            {
                ExceptionCode = "Shared-Interactions-990FB666",
                ResourceKey = "ExternalContentProviderForCachingImagesNotFound",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("ExternalContentProviderForCachingImagesNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Argument-free counterpart of ExternalContentProviderForCachingImagesNotFound, with a
        /// separate code and key, so checks on ExceptionCode must name the one they mean.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-E48745F4", "E48745F4", "Shared", "Interactions", "ExternalContentProviderNotFound", nameof(InteractionsException))]
        public static InteractionsException ExternalContentProviderNotFound()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.ExternalContentProviderNotFound)
            {
                ExceptionCode = "Shared-Interactions-E48745F4",
                ResourceKey = "ExternalContentProviderNotFound",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("ExternalContentProviderNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// This is the only factory here that wraps a cause with no format argument: the message is
        /// the fixed resource text, and the exception is kept as the inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-84DE0712", "84DE0712", "Shared", "Interactions", "FailedToBuildUpAssetSpecificDetailsForCampaign", nameof(InteractionsException))]
        public static InteractionsException FailedToBuildUpAssetSpecificDetailsForCampaign(Exception exception)
        {
            // Goes through the (message, inner) constructor, so the generic identity set there is
            // overwritten by this initializer as well.
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.FailedToBuildUpAssetSpecificDetailsForCampaign, exception)
            {
                ExceptionCode = "Shared-Interactions-84DE0712",
                ResourceKey = "FailedToBuildUpAssetSpecificDetailsForCampaign",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("FailedToBuildUpAssetSpecificDetailsForCampaign", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// arg0 is typed object, so any value is accepted. A format specifier in the template, such
        /// as {0:N2}, applies only when arg0 implements IFormattable; 3.14159 would then render as
        /// 3.14 under en-US, while other types use their plain ToString.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-D1006D8C", "D1006D8C", "Shared", "Interactions", "FileNotFoundForWorkflowFormat", nameof(InteractionsException))]
        public static InteractionsException FileNotFoundForWorkflowFormat(object arg0)
        {
            var result = new InteractionsException(
                            string.Format(PelneRexExceptions.Interactions.FileNotFoundForWorkflowFormat, arg0))
            {
                ExceptionCode = "Shared-Interactions-D1006D8C",
                ResourceKey = "FileNotFoundForWorkflowFormat",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("FileNotFoundForWorkflowFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Argument-free. PublishingWebSiteDoesNotHaveFTPLocationConfigured has a separate code
        /// from this one, so the two never share an ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-102053F8", "102053F8", "Shared", "Interactions", "FTPLocationNotFound", nameof(InteractionsException))]
        public static InteractionsException FTPLocationNotFound()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.FTPLocationNotFound)
            {
                ExceptionCode = "Shared-Interactions-102053F8",
                ResourceKey = "FTPLocationNotFound",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("FTPLocationNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The value returned here still has to be thrown by the caller; building it has no
            // side effect on control flow.
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Message and InvariantMessage substitute the same arg0 object, so both carry the same
        /// value; only the surrounding words may differ by language.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-16672BB4", "16672BB4", "Shared", "Interactions", "ImageNotFound", nameof(InteractionsException))]
        public static InteractionsException ImageNotFound(object arg0)
        {
            var result = new InteractionsException(
                            string.Format(PelneRexExceptions.Interactions.ImageNotFound, arg0))
            {
                ExceptionCode = "Shared-Interactions-16672BB4",
                ResourceKey = "ImageNotFound",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("ImageNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Carries no value for the rejected input. A caller that needs that value in the text
        /// would have to use WithMessage, which leaves the key as DynamicMessage and the code as
        /// 0000000.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-3AA69A53", "3AA69A53", "Shared", "Interactions", "InvalidDynamicContentLevel", nameof(InteractionsException))]
        public static InteractionsException InvalidDynamicContentLevel()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.InvalidDynamicContentLevel)
            {
                ExceptionCode = "Shared-Interactions-3AA69A53",
                ResourceKey = "InvalidDynamicContentLevel",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("InvalidDynamicContentLevel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// No identifier is formatted in, unlike PublishedInstanceNotFound, which takes one through
        /// arg0.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-1359C1B3", "1359C1B3", "Shared", "Interactions", "MessageListInstanceNotFound", nameof(InteractionsException))]
        public static InteractionsException MessageListInstanceNotFound()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.MessageListInstanceNotFound)
            {
                ExceptionCode = "Shared-Interactions-1359C1B3",
                ResourceKey = "MessageListInstanceNotFound",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("MessageListInstanceNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Differs from NoCommandListenerHasBeenRegistered and
        /// NoWorkflowCommandHandlerHasBeenRegistered only by code, key and resource text. All three
        /// take no arguments and follow the same build steps.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-8B2D6442", "8B2D6442", "Shared", "Interactions", "NoCommandExecutorAvailable", nameof(InteractionsException))]
        public static InteractionsException NoCommandExecutorAvailable()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.NoCommandExecutorAvailable)
            {
                ExceptionCode = "Shared-Interactions-8B2D6442",
                ResourceKey = "NoCommandExecutorAvailable",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("NoCommandExecutorAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Not formatted at all; Message is the resource string for the class culture, read
            // once through the generated property.
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Fixed-text factory; the culture check below decides whether a second lookup is made for
        /// the invariant copy.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-5547BB04", "5547BB04", "Shared", "Interactions", "NoCommandListenerHasBeenRegistered", nameof(InteractionsException))]
        public static InteractionsException NoCommandListenerHasBeenRegistered()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.NoCommandListenerHasBeenRegistered)
            {
                ExceptionCode = "Shared-Interactions-5547BB04",
                ResourceKey = "NoCommandListenerHasBeenRegistered",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("NoCommandListenerHasBeenRegistered", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Like the other factories in this region whose names end in Configured or Specified, this
        /// one builds a fixed-text exception. The invariant lookup costs a second resource read
        /// only when the class culture is not invariant.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-BF2E1532", "BF2E1532", "Shared", "Interactions", "NoDefaultDynamicContentFolderHasBeenConfigured", nameof(InteractionsException))]
        public static InteractionsException NoDefaultDynamicContentFolderHasBeenConfigured()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.NoDefaultDynamicContentFolderHasBeenConfigured)
            {
                ExceptionCode = "Shared-Interactions-BF2E1532",
                ResourceKey = "NoDefaultDynamicContentFolderHasBeenConfigured",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("NoDefaultDynamicContentFolderHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Same shape as NoDefaultDynamicContentFolderHasBeenConfigured; only the key, code and
        /// text differ.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-8383B87C", "8383B87C", "Shared", "Interactions", "NoOfferContentReviewFolderHasBeenConfigured", nameof(InteractionsException))]
        public static InteractionsException NoOfferContentReviewFolderHasBeenConfigured()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.NoOfferContentReviewFolderHasBeenConfigured)
            {
                ExceptionCode = "Shared-Interactions-8383B87C",
                ResourceKey = "NoOfferContentReviewFolderHasBeenConfigured",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("NoOfferContentReviewFolderHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Fixed text with no argument, so which site was expected cannot appear in Message.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-6E711717", "6E711717", "Shared", "Interactions", "NoPublishingWebSiteHasBeenSpecified", nameof(InteractionsException))]
        public static InteractionsException NoPublishingWebSiteHasBeenSpecified()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.NoPublishingWebSiteHasBeenSpecified)
            {
                ExceptionCode = "Shared-Interactions-6E711717",
                ResourceKey = "NoPublishingWebSiteHasBeenSpecified",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("NoPublishingWebSiteHasBeenSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Fixed-text factory; its own code keeps it apart from
        /// NoPublishingWebSiteHasBeenSpecified.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-88FA5919", "88FA5919", "Shared", "Interactions", "NoWebSiteFolderHasBeenSpecifiedToPublishTo", nameof(InteractionsException))]
        public static InteractionsException NoWebSiteFolderHasBeenSpecifiedToPublishTo()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.NoWebSiteFolderHasBeenSpecifiedToPublishTo)
            {
                ExceptionCode = "Shared-Interactions-88FA5919",
                ResourceKey = "NoWebSiteFolderHasBeenSpecifiedToPublishTo",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("NoWebSiteFolderHasBeenSpecifiedToPublishTo", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Argument-free, with the same build steps as the other registration-style factories
        /// above.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-8BB10777", "8BB10777", "Shared", "Interactions", "NoWorkflowCommandHandlerHasBeenRegistered", nameof(InteractionsException))]
        public static InteractionsException NoWorkflowCommandHandlerHasBeenRegistered()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.NoWorkflowCommandHandlerHasBeenRegistered)
            {
                ExceptionCode = "Shared-Interactions-8BB10777",
                ResourceKey = "NoWorkflowCommandHandlerHasBeenRegistered",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("NoWorkflowCommandHandlerHasBeenRegistered", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// One-argument template; as with the other one-argument factories, a missing invariant
        /// entry makes string.Format throw ArgumentNullException inside this factory.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-18EA76B7", "18EA76B7", "Shared", "Interactions", "OfferNotFound", nameof(InteractionsException))]
        public static InteractionsException OfferNotFound(object arg0)
        {
            var result = new InteractionsException(
                            string.Format(PelneRexExceptions.Interactions.OfferNotFound, arg0))
            {
                ExceptionCode = "Shared-Interactions-18EA76B7",
                ResourceKey = "OfferNotFound",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("OfferNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// One-argument template; arg0 fills {0}, and any extra placeholders in the text would
        /// raise FormatException.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-4523174F", "4523174F", "Shared", "Interactions", "OfferTemplateNotFoundForChannel", nameof(InteractionsException))]
        public static InteractionsException OfferTemplateNotFoundForChannel(object arg0)
        {
            var result = new InteractionsException(
                            string.Format(PelneRexExceptions.Interactions.OfferTemplateNotFoundForChannel, arg0))
            {
                ExceptionCode = "Shared-Interactions-4523174F",
                ResourceKey = "OfferTemplateNotFoundForChannel",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("OfferTemplateNotFoundForChannel", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// The method name, the attribute's fifth argument and ResourceKey are the same long
        /// identifier, and GetString needs the exact spelling to find the invariant entry, or
        /// InvariantMessage stays null.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-6E5BA55E", "6E5BA55E", "Shared", "Interactions", "OnlyWebPagesRealtimeContentInboundMessageListsAndOffersContainingWebChannelsCanBePublished", nameof(InteractionsException))]
        public static InteractionsException OnlyWebPagesRealtimeContentInboundMessageListsAndOffersContainingWebChannelsCanBePublished()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.OnlyWebPagesRealtimeContentInboundMessageListsAndOffersContainingWebChannelsCanBePublished)
            {
                ExceptionCode = "Shared-Interactions-6E5BA55E",
                ResourceKey = "OnlyWebPagesRealtimeContentInboundMessageListsAndOffersContainingWebChannelsCanBePublished",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("OnlyWebPagesRealtimeContentInboundMessageListsAndOffersContainingWebChannelsCanBePublished", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// One-argument template, following the same steps as ImageNotFound.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-D3E55EAD", "D3E55EAD", "Shared", "Interactions", "PublishedFileNotFound", nameof(InteractionsException))]
        public static InteractionsException PublishedFileNotFound(object arg0)
        {
            var result = new InteractionsException(
                            string.Format(PelneRexExceptions.Interactions.PublishedFileNotFound, arg0))
            {
                ExceptionCode = "Shared-Interactions-D3E55EAD",
                ResourceKey = "PublishedFileNotFound",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("PublishedFileNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// One-argument counterpart to MessageListInstanceNotFound, which takes no identifier.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-E2E16408", "E2E16408", "Shared", "Interactions", "PublishedInstanceNotFound", nameof(InteractionsException))]
        public static InteractionsException PublishedInstanceNotFound(object arg0)
        {
            var result = new InteractionsException(
                            string.Format(PelneRexExceptions.Interactions.PublishedInstanceNotFound, arg0))
            {
                ExceptionCode = "Shared-Interactions-E2E16408",
                ResourceKey = "PublishedInstanceNotFound",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("PublishedInstanceNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Fixed-text factory; like ErrorSettingAttachmentForImage, its code has seven characters
        /// after the prefix, and it is used exactly as written.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-9E52F4D", "9E52F4D", "Shared", "Interactions", "PublishingWebSiteDoesNotHaveExternalContentProviderConfigured", nameof(InteractionsException))]
        public static InteractionsException PublishingWebSiteDoesNotHaveExternalContentProviderConfigured()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.PublishingWebSiteDoesNotHaveExternalContentProviderConfigured)
            {
                ExceptionCode = "Shared-Interactions-9E52F4D",
                ResourceKey = "PublishingWebSiteDoesNotHaveExternalContentProviderConfigured",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("PublishingWebSiteDoesNotHaveExternalContentProviderConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Fixed text; its code is distinct from that of FTPLocationNotFound.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-10AF0CF3", "10AF0CF3", "Shared", "Interactions", "PublishingWebSiteDoesNotHaveFTPLocationConfigured", nameof(InteractionsException))]
        public static InteractionsException PublishingWebSiteDoesNotHaveFTPLocationConfigured()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.PublishingWebSiteDoesNotHaveFTPLocationConfigured)
            {
                ExceptionCode = "Shared-Interactions-10AF0CF3",
                ResourceKey = "PublishingWebSiteDoesNotHaveFTPLocationConfigured",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("PublishingWebSiteDoesNotHaveFTPLocationConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Argument-free; unlike ExternalContentProviderForCachingImagesNotFound and other lookups
        /// that take arg0, no searched-for value is recorded.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-FD0D7111", "FD0D7111", "Shared", "Interactions", "PublishingWebSiteNotFound", nameof(InteractionsException))]
        public static InteractionsException PublishingWebSiteNotFound()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.PublishingWebSiteNotFound)
            {
                ExceptionCode = "Shared-Interactions-FD0D7111",
                ResourceKey = "PublishingWebSiteNotFound",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("PublishingWebSiteNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Fixed text, so the unsupported type is not named in Message.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-3BE19703", "3BE19703", "Shared", "Interactions", "PublishLocationTypeNotSupported", nameof(InteractionsException))]
        public static InteractionsException PublishLocationTypeNotSupported()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.PublishLocationTypeNotSupported)
            {
                ExceptionCode = "Shared-Interactions-3BE19703",
                ResourceKey = "PublishLocationTypeNotSupported",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("PublishLocationTypeNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Argument-free, with the same steps as UnexpectedAudienceType; they differ only in code,
        /// key and text.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-43E83D5E", "43E83D5E", "Shared", "Interactions", "UnexpectedAudienceDefinitionType", nameof(InteractionsException))]
        public static InteractionsException UnexpectedAudienceDefinitionType()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.UnexpectedAudienceDefinitionType)
            {
                ExceptionCode = "Shared-Interactions-43E83D5E",
                ResourceKey = "UnexpectedAudienceDefinitionType",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("UnexpectedAudienceDefinitionType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Fixed-text factory; nothing about the received type is passed in.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-7A9C3405", "7A9C3405", "Shared", "Interactions", "UnexpectedAudienceType", nameof(InteractionsException))]
        public static InteractionsException UnexpectedAudienceType()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.UnexpectedAudienceType)
            {
                ExceptionCode = "Shared-Interactions-7A9C3405",
                ResourceKey = "UnexpectedAudienceType",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("UnexpectedAudienceType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// Fixed-text factory with its own code; no value is formatted into it.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-B0B98FB6", "B0B98FB6", "Shared", "Interactions", "UnexpectedProcessType", nameof(InteractionsException))]
        public static InteractionsException UnexpectedProcessType()
        {
            var result = new InteractionsException(
                            PelneRexExceptions.Interactions.UnexpectedProcessType)
            {
                ExceptionCode = "Shared-Interactions-B0B98FB6",
                ResourceKey = "UnexpectedProcessType",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Interactions.ResourceManager.GetString("UnexpectedProcessType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<InteractionsException>();
        }


        /// <summary>
        /// One-argument template with a code distinct from FileNotFoundForWorkflowFormat, which
        /// also takes a single arg0.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-6315198B", "6315198B", "Shared", "Interactions", "WorkflowFormatNotFound", nameof(InteractionsException))]
        public static InteractionsException WorkflowFormatNotFound(object arg0)
        {
            var result = new InteractionsException(
                            string.Format(PelneRexExceptions.Interactions.WorkflowFormatNotFound, arg0))
            {
                ExceptionCode = "Shared-Interactions-6315198B",
                ResourceKey = "WorkflowFormatNotFound",
                ResourceFileName = "Interactions",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Interactions.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Interactions.ResourceManager.GetString("WorkflowFormatNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // As in every factory in this region, the caller receives AddMetadata's result, typed
            // as InteractionsException.
            return result.AddMetadata<InteractionsException>();
        }

        #endregion
    }
}
