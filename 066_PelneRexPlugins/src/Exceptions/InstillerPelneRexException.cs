/*
 * Creates the typed exceptions that the Instiller plugin code raises. Each one carries a message,
 * a stable exception code and the resource coordinates that name its text: group "Plugins", file
 * "Instiller" and a key. Callers normally use the static factories rather than the constructors. A
 * factory reads its template from the PelneRexExceptions.Instiller resource class and fills any
 * placeholders with string.Format. It then replaces the constructor's default key and code in an
 * object initializer and adds an invariant-culture copy of the message when the resource culture
 * is not invariant. It finishes by returning the result of AddMetadata.
 */
using System;

namespace PelneRex.Plugins.Exceptions
{
    using System.Net;
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;


    /// <summary>
    /// Exception type for the Instiller plugin. It fills in the ResourceFileName,
    /// ResourceGroupName, ResourceKey, ExceptionCode and InvariantMessage members inherited from
    /// PelneRexException. Every constructor and factory in this class sets the group to "Plugins"
    /// and the file to "Instiller", so from one factory to the next only the key, the code and the
    /// message text change.
    /// </summary>
    public class InstillerPelneRexException : PelneRexException
    {
        /// <summary>
        /// Settable HTTP status that travels with the exception. None of the constructors or
        /// factories in this class assign it, so it keeps the default value of the HttpStatusCode
        /// enum until a caller sets it after creation.
        /// </summary>
        public HttpStatusCode HttpErrorCode { get; set; }

        /// <summary>
        /// Parameterless constructor. The message comes from the base constructor, and the resource
        /// fields point at the generic DynamicMessage key and the catch-all code. An instance built
        /// this way identifies the plugin group and file but no specific error entry.
        /// </summary>
        public InstillerPelneRexException()
            : base()
        {
            // The same four assignments appear in all three constructors. Any factory whose object
            // initializer leaves one of them untouched inherits the value set here.
            ResourceFileName = "Instiller";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Instiller-0000000";
        }

        /// <summary>
        /// Uses the caller's message as given, with no resource lookup. That is why the key is the
        /// generic DynamicMessage rather than a named entry. The parameterless and formatting
        /// factories call this overload and then overwrite the key and code from their object
        /// initializers, which run after this body has finished.
        /// </summary>
        public InstillerPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "Instiller";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Instiller-0000000";
        }

        /// <summary>
        /// Sets the same defaults as the other two constructors and also passes inner to the base
        /// constructor, which keeps it as the cause. Factories that wrap a caught failure build
        /// their instance through this overload.
        /// </summary>
        public InstillerPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "Instiller";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Instiller-0000000";
        }

        /// <summary>
        /// Wraps free text from the caller. There is no resource lookup and no InvariantMessage
        /// assignment, so the code stays "Plugins-Instiller-0000000" and the key stays
        /// DynamicMessage, which are the values this attribute lists.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-0000000", "0000000", "Plugins", "Instiller", "WithMessage", "InstillerPelneRexException")]
        public static InstillerPelneRexException WithMessage(string message)
        {
            // AddMetadata<InstillerPelneRexException> is called on the new instance and its result
            // is returned. Every factory in the class ends with this same step.
            return new InstillerPelneRexException(message).AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Same as the one-argument WithMessage, but the exception argument is recorded as the
        /// inner exception through the two-argument constructor. It keeps the default code and key
        /// and carries no ExceptionDisplay attribute of its own.
        /// </summary>
        public static InstillerPelneRexException WithMessage(string message, Exception exception)
        {
            return new InstillerPelneRexException(message, exception).AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// The parameterless factories all follow this pattern. They read the text for the current
        /// resource culture, construct the exception and, in the initializer, overwrite the
        /// constructor's default code and key with this entry's own values. Those values are the
        /// same strings the attribute gives as its first and fifth arguments.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-FE3E7EFD", "FE3E7EFD", "Plugins", "Instiller", "ActionFailed", "InstillerPelneRexException")]
        public static InstillerPelneRexException ActionFailed()
        {
            // The ActionFailed property returns the resource text for the resource class's current
            // Culture, and that text becomes the exception's Message.
            var message = PelneRexExceptions.Instiller.ActionFailed;
            // The object initializer runs after the constructor body, so these assignments replace
            // the DynamicMessage key and the 0000000 code that the constructor set. Without them
            // the exception would report the generic entry instead of ActionFailed.
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-FE3E7EFD",
                ResourceKey = "ActionFailed", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            // When the resource culture is not invariant, Message holds translated text, so the
            // same key is fetched again with CultureInfo.InvariantCulture to keep a
            // language-neutral copy. When the culture is invariant this block is skipped and
            // InvariantMessage is not assigned here.
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                // The null-forgiving operator only silences the compiler warning. If the invariant
                // resources lacked this key, GetString would return null and that null would be
                // stored in InvariantMessage.
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("ActionFailed", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // AddMetadata runs last, on the exception with its final code, key and messages in
            // place.
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Same shape as ActionFailed: no arguments and no inner exception. Only the resource key
        /// and the code differ.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-840C9E2", "840C9E2", "Plugins", "Instiller", "AtLeastOneEmailProfileIsRequiredToSendAnEmailCampaign", "InstillerPelneRexException")]
        public static InstillerPelneRexException AtLeastOneEmailProfileIsRequiredToSendAnEmailCampaign()
        {
            var message = PelneRexExceptions.Instiller.AtLeastOneEmailProfileIsRequiredToSendAnEmailCampaign;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-840C9E2",
                ResourceKey = "AtLeastOneEmailProfileIsRequiredToSendAnEmailCampaign", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                // The invariant lookup uses exactly the key set in the initializer above. If the
                // key is renamed, both strings and the attribute have to change together or the
                // two messages will come from different entries.
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("AtLeastOneEmailProfileIsRequiredToSendAnEmailCampaign", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Another parameterless entry. The message is fixed resource text, so nothing about the
        /// particular campaign or descriptor reaches the exception. Callers needing that detail
        /// have to log it separately.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-1434A53A", "1434A53A", "Plugins", "Instiller", "AtLeastOneSendDescriptorIsRequiredToSendACampaign", "InstillerPelneRexException")]
        public static InstillerPelneRexException AtLeastOneSendDescriptorIsRequiredToSendACampaign()
        {
            var message = PelneRexExceptions.Instiller.AtLeastOneSendDescriptorIsRequiredToSendACampaign;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-1434A53A",
                ResourceKey = "AtLeastOneSendDescriptorIsRequiredToSendACampaign", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("AtLeastOneSendDescriptorIsRequiredToSendACampaign", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// First factory that wraps a cause. Because the parameter is named exception, the new
        /// instance is held in exception1. The caught failure goes through the two-argument
        /// constructor and becomes the inner exception, while the message comes only from the
        /// resource key.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-D463AD30", "D463AD30", "Plugins", "Instiller", "AuthorizingCodeHasFailed", "InstillerPelneRexException")]
        public static InstillerPelneRexException AuthorizingCodeHasFailed(Exception exception)
        {
            // This text is static. The cause's own message is not merged into it and can be
            // reached only through the inner exception.
            var message = PelneRexExceptions.Instiller.AuthorizingCodeHasFailed;
            var exception1 = new InstillerPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Instiller-D463AD30",
                ResourceKey = "AuthorizingCodeHasFailed", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                // The invariant copy depends only on the key, so it is the same whatever cause was
                // passed in.
                exception1.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("AuthorizingCodeHasFailed", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception1.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Parameterless entry with the same steps as ActionFailed. It carries its own code,
        /// C55D1914, and the BufferSizeTooSmall key in both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-C55D1914", "C55D1914", "Plugins", "Instiller", "BufferSizeTooSmall", "InstillerPelneRexException")]
        public static InstillerPelneRexException BufferSizeTooSmall()
        {
            var message = PelneRexExceptions.Instiller.BufferSizeTooSmall;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-C55D1914",
                ResourceKey = "BufferSizeTooSmall", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("BufferSizeTooSmall", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// First factory that formats its message. arg0 fills the {0} placeholder of the localized
        /// template. For example, with a template "Reasons: {0}" and arg0 "queue full", Message
        /// would become "Reasons: queue full". string.Format writes a null argument as an empty
        /// string.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-ADD11C00", "ADD11C00", "Plugins", "Instiller", "CampaignWasNotAddedSuccessfullyToTheQueueDueToTheFollowingReasons", "InstillerPelneRexException")]
        public static InstillerPelneRexException CampaignWasNotAddedSuccessfullyToTheQueueDueToTheFollowingReasons(object arg0)
        {
            // string.Format is called without a format provider, so it uses the current culture
            // when it formats arg0. A number or date therefore follows the thread's culture, not
            // the resource culture. A template with a placeholder index above 0 would throw
            // FormatException, because only one value is passed.
            var message = string.Format(PelneRexExceptions.Instiller.CampaignWasNotAddedSuccessfullyToTheQueueDueToTheFollowingReasons, arg0)!;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-ADD11C00",
                ResourceKey = "CampaignWasNotAddedSuccessfullyToTheQueueDueToTheFollowingReasons", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0, so both messages
                // describe the same value and only the surrounding words differ by culture. If
                // GetString returned null here, string.Format would throw ArgumentNullException,
                // because it rejects a null format.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Instiller.ResourceManager.GetString("CampaignWasNotAddedSuccessfullyToTheQueueDueToTheFollowingReasons", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// arg0 is typed object, so an int index is boxed and formatted through ToString. For
        /// example, arg0 = 7 appears as "7" wherever the template puts {0}.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-9553ADC9", "9553ADC9", "Plugins", "Instiller", "CannotReadRecordAtIndex", "InstillerPelneRexException")]
        public static InstillerPelneRexException CannotReadRecordAtIndex(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Instiller.CannotReadRecordAtIndex, arg0)!;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-9553ADC9",
                ResourceKey = "CannotReadRecordAtIndex", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                // Uses the same key and the same arg0 as the localized message above, so the index
                // shown in both copies matches.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Instiller.ResourceManager.GetString("CannotReadRecordAtIndex", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// arg0 is inserted into the {0} slot of both the localized and the invariant template.
        /// Whatever value the caller passes, such as a path string, is written verbatim through
        /// ToString.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-3F9BE34B", "3F9BE34B", "Plugins", "Instiller", "CouldNotFindFile", "InstillerPelneRexException")]
        public static InstillerPelneRexException CouldNotFindFile(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Instiller.CouldNotFindFile, arg0)!;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-3F9BE34B",
                ResourceKey = "CouldNotFindFile", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.Instiller.ResourceManager.GetString("CouldNotFindFile", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Parameterless entry. The address itself is not an argument, so the message cannot name
        /// which address failed.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-62EBAD83", "62EBAD83", "Plugins", "Instiller", "EmailAddressIsNotValid", "InstillerPelneRexException")]
        public static InstillerPelneRexException EmailAddressIsNotValid()
        {
            var message = PelneRexExceptions.Instiller.EmailAddressIsNotValid;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-62EBAD83",
                ResourceKey = "EmailAddressIsNotValid", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("EmailAddressIsNotValid", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// One of three separate entries with near-identical names: EmptySdDetailsAttribute,
        /// EmptySdDetailsAttributec and EmptySdDetailsAttributez. Each has its own key and code, so
        /// editing one resource string does not change the others.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-407B3672", "407B3672", "Plugins", "Instiller", "EmptySdDetailsAttribute", "InstillerPelneRexException")]
        public static InstillerPelneRexException EmptySdDetailsAttribute()
        {
            var message = PelneRexExceptions.Instiller.EmptySdDetailsAttribute;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-407B3672",
                ResourceKey = "EmptySdDetailsAttribute", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("EmptySdDetailsAttribute", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Second of the three EmptySdDetailsAttribute entries. Its key carries the trailing "c"
        /// exactly as written, and it uses the code 4204BCD7.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-4204BCD7", "4204BCD7", "Plugins", "Instiller", "EmptySdDetailsAttributec", "InstillerPelneRexException")]
        public static InstillerPelneRexException EmptySdDetailsAttributec()
        {
            var message = PelneRexExceptions.Instiller.EmptySdDetailsAttributec;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-4204BCD7",
                ResourceKey = "EmptySdDetailsAttributec", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("EmptySdDetailsAttributec", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Third of the three entries. Its key carries the trailing "z", and it uses the code
        /// B498ED14. The resource key must match this spelling or the lookup will find no text.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-B498ED14", "B498ED14", "Plugins", "Instiller", "EmptySdDetailsAttributez", "InstillerPelneRexException")]
        public static InstillerPelneRexException EmptySdDetailsAttributez()
        {
            var message = PelneRexExceptions.Instiller.EmptySdDetailsAttributez;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-B498ED14",
                ResourceKey = "EmptySdDetailsAttributez", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("EmptySdDetailsAttributez", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Parameterless entry for a missing endpoint value. The check that raises it happens in
        /// the calling code; this factory only builds the exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-D19C53D6", "D19C53D6", "Plugins", "Instiller", "EndpointCannotBeNullOrEmpty", "InstillerPelneRexException")]
        public static InstillerPelneRexException EndpointCannotBeNullOrEmpty()
        {
            var message = PelneRexExceptions.Instiller.EndpointCannotBeNullOrEmpty;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-D19C53D6",
                ResourceKey = "EndpointCannotBeNullOrEmpty", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("EndpointCannotBeNullOrEmpty", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Parameterless entry with the standard steps: localized text, key and code in the
        /// initializer, the conditional invariant copy, then AddMetadata.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-17B940AC", "17B940AC", "Plugins", "Instiller", "EnumerationVersionCheckFailed", "InstillerPelneRexException")]
        public static InstillerPelneRexException EnumerationVersionCheckFailed()
        {
            var message = PelneRexExceptions.Instiller.EnumerationVersionCheckFailed;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-17B940AC",
                ResourceKey = "EnumerationVersionCheckFailed", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("EnumerationVersionCheckFailed", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Wraps a caught failure as the inner exception. Like AuthorizingCodeHasFailed, it stores
        /// the new instance in exception1 because the parameter already uses the name exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-1ABE3994", "1ABE3994", "Plugins", "Instiller", "FailedToCreateANewChannelInstillerEmail", "InstillerPelneRexException")]
        public static InstillerPelneRexException FailedToCreateANewChannelInstillerEmail(Exception exception)
        {
            var message = PelneRexExceptions.Instiller.FailedToCreateANewChannelInstillerEmail;
            var exception1 = new InstillerPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Instiller-1ABE3994",
                ResourceKey = "FailedToCreateANewChannelInstillerEmail", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception1.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("FailedToCreateANewChannelInstillerEmail", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception1.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// First of three wrapping factories for dynamic-content failures; the others cover the
        /// subject line and the text body. They differ only in key and code, and each keeps the
        /// original failure as the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-E33F4D32", "E33F4D32", "Plugins", "Instiller", "FailedToEvaluateHTMLDynamicContent", "InstillerPelneRexException")]
        public static InstillerPelneRexException FailedToEvaluateHTMLDynamicContent(Exception exception)
        {
            var message = PelneRexExceptions.Instiller.FailedToEvaluateHTMLDynamicContent;
            var exception1 = new InstillerPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Instiller-E33F4D32",
                ResourceKey = "FailedToEvaluateHTMLDynamicContent", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception1.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("FailedToEvaluateHTMLDynamicContent", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception1.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Subject-line variant of the dynamic-content failure. It has the same structure as the
        /// HTML variant above but uses its own key and code.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-93AB2D39", "93AB2D39", "Plugins", "Instiller", "FailedToEvaluateSubjectLineDynamicContent", "InstillerPelneRexException")]
        public static InstillerPelneRexException FailedToEvaluateSubjectLineDynamicContent(Exception exception)
        {
            var message = PelneRexExceptions.Instiller.FailedToEvaluateSubjectLineDynamicContent;
            var exception1 = new InstillerPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Instiller-93AB2D39",
                ResourceKey = "FailedToEvaluateSubjectLineDynamicContent", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception1.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("FailedToEvaluateSubjectLineDynamicContent", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception1.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Text variant of the dynamic-content failure, with its own key and code. A caller can
        /// tell the three apart by ExceptionCode while the inner exception holds the underlying
        /// error.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-B4C69068", "B4C69068", "Plugins", "Instiller", "FailedToEvaluateTextDynamicContent", "InstillerPelneRexException")]
        public static InstillerPelneRexException FailedToEvaluateTextDynamicContent(Exception exception)
        {
            var message = PelneRexExceptions.Instiller.FailedToEvaluateTextDynamicContent;
            var exception1 = new InstillerPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Instiller-B4C69068",
                ResourceKey = "FailedToEvaluateTextDynamicContent", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception1.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("FailedToEvaluateTextDynamicContent", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception1.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Wraps a cause. The message text does not include the row that failed, because the
        /// factory takes no argument besides the cause.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-7959E901", "7959E901", "Plugins", "Instiller", "FailedToParseAssetContentOnAGivenRow", "InstillerPelneRexException")]
        public static InstillerPelneRexException FailedToParseAssetContentOnAGivenRow(Exception exception)
        {
            var message = PelneRexExceptions.Instiller.FailedToParseAssetContentOnAGivenRow;
            var exception1 = new InstillerPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Instiller-7959E901",
                ResourceKey = "FailedToParseAssetContentOnAGivenRow", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception1.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("FailedToParseAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception1.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Companion to the parse failure above, with its own key and code. It also wraps the cause
        /// and takes no row argument.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-F202EF20", "F202EF20", "Plugins", "Instiller", "FailedToReConstructAssetContentOnAGivenRow", "InstillerPelneRexException")]
        public static InstillerPelneRexException FailedToReConstructAssetContentOnAGivenRow(Exception exception)
        {
            var message = PelneRexExceptions.Instiller.FailedToReConstructAssetContentOnAGivenRow;
            var exception1 = new InstillerPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Instiller-F202EF20",
                ResourceKey = "FailedToReConstructAssetContentOnAGivenRow", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception1.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("FailedToReConstructAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception1.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Wraps a cause under the FailedToRetaggedHtmlContent key, whose spelling must match the
        /// resource entry exactly.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-9ACF80B3", "9ACF80B3", "Plugins", "Instiller", "FailedToRetaggedHtmlContent", "InstillerPelneRexException")]
        public static InstillerPelneRexException FailedToRetaggedHtmlContent(Exception exception)
        {
            var message = PelneRexExceptions.Instiller.FailedToRetaggedHtmlContent;
            var exception1 = new InstillerPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Instiller-9ACF80B3",
                ResourceKey = "FailedToRetaggedHtmlContent", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception1.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("FailedToRetaggedHtmlContent", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception1.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// The three arguments fill {0}, {1} and {2} in the order given. For example, ("list-A", 3,
        /// "Rejected") puts "list-A" at {0}, "3" at {1} and "Rejected" at {2}. A template that
        /// referenced {3} would throw FormatException.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-7ECD9DDC", "7ECD9DDC", "Plugins", "Instiller", "FailedToUploadSubscriberToAListUploadStatus", "InstillerPelneRexException")]
        public static InstillerPelneRexException FailedToUploadSubscriberToAListUploadStatus(object arg0, object arg1, object arg2)
        {
            var message = string.Format(PelneRexExceptions.Instiller.FailedToUploadSubscriberToAListUploadStatus, arg0, arg1, arg2)!;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-7ECD9DDC",
                ResourceKey = "FailedToUploadSubscriberToAListUploadStatus", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                // Passes the same three values in the same order to the invariant template, so
                // reordering the parameters would change both messages together.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Instiller.ResourceManager.GetString("FailedToUploadSubscriberToAListUploadStatus", System.Globalization.CultureInfo.InvariantCulture)!, arg0, arg1, arg2);
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// arg0 fills {0}, for example the header name that could not be found.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-63A4595C", "63A4595C", "Plugins", "Instiller", "FieldHeaderNotFound", "InstillerPelneRexException")]
        public static InstillerPelneRexException FieldHeaderNotFound(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Instiller.FieldHeaderNotFound, arg0)!;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-63A4595C",
                ResourceKey = "FieldHeaderNotFound", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.Instiller.ResourceManager.GetString("FieldHeaderNotFound", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// arg0 fills {0}. For example, arg0 = 12 is written as "12" in both the localized and the
        /// invariant text.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-A66E9840", "A66E9840", "Plugins", "Instiller", "FieldIndexOutOfRange", "InstillerPelneRexException")]
        public static InstillerPelneRexException FieldIndexOutOfRange(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Instiller.FieldIndexOutOfRange, arg0)!;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-A66E9840",
                ResourceKey = "FieldIndexOutOfRange", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.Instiller.ResourceManager.GetString("FieldIndexOutOfRange", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Parameterless entry. The empty or null verb is not passed in, so the message contains
        /// only the fixed resource text.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-A405940E", "A405940E", "Plugins", "Instiller", "HttpVerbCannotBeNullOrEmpty", "InstillerPelneRexException")]
        public static InstillerPelneRexException HttpVerbCannotBeNullOrEmpty()
        {
            var message = PelneRexExceptions.Instiller.HttpVerbCannotBeNullOrEmpty;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-A405940E",
                ResourceKey = "HttpVerbCannotBeNullOrEmpty", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("HttpVerbCannotBeNullOrEmpty", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// arg0 fills {0} in both templates, through ToString like every formatting factory here.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-86DBD79", "86DBD79", "Plugins", "Instiller", "IsNotValidFileLocationFormat", "InstillerPelneRexException")]
        public static InstillerPelneRexException IsNotValidFileLocationFormat(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Instiller.IsNotValidFileLocationFormat, arg0)!;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-86DBD79",
                ResourceKey = "IsNotValidFileLocationFormat", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.Instiller.ResourceManager.GetString("IsNotValidFileLocationFormat", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Takes four format values, the most of any factory in this class. arg0 to arg3 map to {0}
        /// to {3} in order. A template using fewer placeholders simply ignores the extra values,
        /// while one referencing {4} would throw FormatException.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-75F7BE7E", "75F7BE7E", "Plugins", "Instiller", "MalformedCsvException", "InstillerPelneRexException")]
        public static InstillerPelneRexException MalformedCsvException(object arg0, object arg1, object arg2, object arg3)
        {
            var message = string.Format(PelneRexExceptions.Instiller.MalformedCsvException, arg0, arg1, arg2, arg3)!;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-75F7BE7E",
                ResourceKey = "MalformedCsvException", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                // The invariant message receives the same four values in the same order, so the
                // localized and invariant templates must use the same placeholder indices.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Instiller.ResourceManager.GetString("MalformedCsvException", System.Globalization.CultureInfo.InvariantCulture)!, arg0, arg1, arg2, arg3);
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// arg0 fills {0}. Passing null yields an empty slot rather than an exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-8CED3887", "8CED3887", "Plugins", "Instiller", "MissingFieldActionNotSupported", "InstillerPelneRexException")]
        public static InstillerPelneRexException MissingFieldActionNotSupported(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Instiller.MissingFieldActionNotSupported, arg0)!;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-8CED3887",
                ResourceKey = "MissingFieldActionNotSupported", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.Instiller.ResourceManager.GetString("MissingFieldActionNotSupported", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Parameterless entry with the standard steps.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-DE89B585", "DE89B585", "Plugins", "Instiller", "NoCurrentRecord", "InstillerPelneRexException")]
        public static InstillerPelneRexException NoCurrentRecord()
        {
            var message = PelneRexExceptions.Instiller.NoCurrentRecord;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-DE89B585",
                ResourceKey = "NoCurrentRecord", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("NoCurrentRecord", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Parameterless entry with the standard steps and its own code, 135DF7B1.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-135DF7B1", "135DF7B1", "Plugins", "Instiller", "NoHeaders", "InstillerPelneRexException")]
        public static InstillerPelneRexException NoHeaders()
        {
            var message = PelneRexExceptions.Instiller.NoHeaders;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-135DF7B1",
                ResourceKey = "NoHeaders", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("NoHeaders", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Parameterless entry. The key is the full phrase
        /// NoMailMergeHasBeenGeneratedSendingWillBeTerminated, and the attribute, the initializer
        /// and the invariant lookup must all use that same spelling.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-8AB2D769", "8AB2D769", "Plugins", "Instiller", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "InstillerPelneRexException")]
        public static InstillerPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        {
            var message = PelneRexExceptions.Instiller.NoMailMergeHasBeenGeneratedSendingWillBeTerminated;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-8AB2D769",
                ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Parameterless entry with the standard steps.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-701B1199", "701B1199", "Plugins", "Instiller", "NoRecordHasBeenChosenToSendThisEmailCampaign", "InstillerPelneRexException")]
        public static InstillerPelneRexException NoRecordHasBeenChosenToSendThisEmailCampaign()
        {
            var message = PelneRexExceptions.Instiller.NoRecordHasBeenChosenToSendThisEmailCampaign;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-701B1199",
                ResourceKey = "NoRecordHasBeenChosenToSendThisEmailCampaign", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("NoRecordHasBeenChosenToSendThisEmailCampaign", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Parameterless entry with the standard steps and its own code, 999F1A1D.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-999F1A1D", "999F1A1D", "Plugins", "Instiller", "NotEnoughSpaceInArray", "InstillerPelneRexException")]
        public static InstillerPelneRexException NotEnoughSpaceInArray()
        {
            var message = PelneRexExceptions.Instiller.NotEnoughSpaceInArray;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-999F1A1D",
                ResourceKey = "NotEnoughSpaceInArray", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("NotEnoughSpaceInArray", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Parameterless entry for an empty parameter name. The missing name is not passed in, so
        /// none is shown in the message.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-4BF981AF", "4BF981AF", "Plugins", "Instiller", "ParameterNameIsNullOrEmpty", "InstillerPelneRexException")]
        public static InstillerPelneRexException ParameterNameIsNullOrEmpty()
        {
            var message = PelneRexExceptions.Instiller.ParameterNameIsNullOrEmpty;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-4BF981AF",
                ResourceKey = "ParameterNameIsNullOrEmpty", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("ParameterNameIsNullOrEmpty", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// arg0 fills {0}, for example the duplicated parameter name, so the message can say which
        /// name clashed.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-3F91A9AA", "3F91A9AA", "Plugins", "Instiller", "ParameterWithNameAlreadyExists", "InstillerPelneRexException")]
        public static InstillerPelneRexException ParameterWithNameAlreadyExists(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Instiller.ParameterWithNameAlreadyExists, arg0)!;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-3F91A9AA",
                ResourceKey = "ParameterWithNameAlreadyExists", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.Instiller.ResourceManager.GetString("ParameterWithNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Takes both a cause and a format value. The parameter order (cause first, then arg0)
        /// differs from the plain formatting factories: arg0 goes into the template, and the cause
        /// goes to the two-argument constructor as the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-4AA83A3F", "4AA83A3F", "Plugins", "Instiller", "ParseErrorActionInvalidInsideParseErrorEvent", "InstillerPelneRexException")]
        public static InstillerPelneRexException ParseErrorActionInvalidInsideParseErrorEvent(Exception exception, object arg0)
        {
            var message = string.Format(PelneRexExceptions.Instiller.ParseErrorActionInvalidInsideParseErrorEvent, arg0)!;
            var exception1 = new InstillerPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Instiller-4AA83A3F",
                ResourceKey = "ParseErrorActionInvalidInsideParseErrorEvent", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                // The invariant copy is formatted with arg0 only. The cause affects neither
                // message and stays reachable as the inner exception.
                exception1.InvariantMessage = string.Format(PelneRexExceptions.Instiller.ResourceManager.GetString("ParseErrorActionInvalidInsideParseErrorEvent", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return exception1.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Same shape as ParseErrorActionInvalidInsideParseErrorEvent: cause first, then arg0,
        /// which fills {0}. Only the key and the code differ.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-1AF888C6", "1AF888C6", "Plugins", "Instiller", "ParseErrorActionNotSupported", "InstillerPelneRexException")]
        public static InstillerPelneRexException ParseErrorActionNotSupported(Exception exception, object arg0)
        {
            var message = string.Format(PelneRexExceptions.Instiller.ParseErrorActionNotSupported, arg0)!;
            var exception1 = new InstillerPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Instiller-1AF888C6",
                ResourceKey = "ParseErrorActionNotSupported", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception1.InvariantMessage = string.Format(PelneRexExceptions.Instiller.ResourceManager.GetString("ParseErrorActionNotSupported", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return exception1.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Parameterless entry. No path is passed in, so the message does not include the path that
        /// was not found.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-71609A35", "71609A35", "Plugins", "Instiller", "PathForEmailTemplateNotFound", "InstillerPelneRexException")]
        public static InstillerPelneRexException PathForEmailTemplateNotFound()
        {
            var message = PelneRexExceptions.Instiller.PathForEmailTemplateNotFound;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-71609A35",
                ResourceKey = "PathForEmailTemplateNotFound", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("PathForEmailTemplateNotFound", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Parameterless entry with the standard steps.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-49A15A26", "49A15A26", "Plugins", "Instiller", "ProcessFailed", "InstillerPelneRexException")]
        public static InstillerPelneRexException ProcessFailed()
        {
            var message = PelneRexExceptions.Instiller.ProcessFailed;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-49A15A26",
                ResourceKey = "ProcessFailed", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("ProcessFailed", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Parameterless entry with the standard steps.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-D458AEFB", "D458AEFB", "Plugins", "Instiller", "ReaderClosed", "InstillerPelneRexException")]
        public static InstillerPelneRexException ReaderClosed()
        {
            var message = PelneRexExceptions.Instiller.ReaderClosed;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-D458AEFB",
                ResourceKey = "ReaderClosed", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("ReaderClosed", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Parameterless entry. It builds the exception only; the null check that leads to it
        /// belongs to the caller.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-7E76077D", "7E76077D", "Plugins", "Instiller", "RequestParameterCannotBeNull", "InstillerPelneRexException")]
        public static InstillerPelneRexException RequestParameterCannotBeNull()
        {
            var message = PelneRexExceptions.Instiller.RequestParameterCannotBeNull;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-7E76077D",
                ResourceKey = "RequestParameterCannotBeNull", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("RequestParameterCannotBeNull", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// Parameterless entry. The missing identifier is not included in the message.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-F0B01125", "F0B01125", "Plugins", "Instiller", "SendDescriptorIdNotFound", "InstillerPelneRexException")]
        public static InstillerPelneRexException SendDescriptorIdNotFound()
        {
            var message = PelneRexExceptions.Instiller.SendDescriptorIdNotFound;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-F0B01125",
                ResourceKey = "SendDescriptorIdNotFound", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Instiller.ResourceManager.GetString("SendDescriptorIdNotFound", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }

        /// <summary>
        /// The last formatting factory. arg0 fills {0} in both templates and is written through
        /// ToString, with null shown as empty.
        /// </summary>
        [ExceptionDisplay("Plugins-Instiller-E6299CA8", "E6299CA8", "Plugins", "Instiller", "WorkingFolderWasNotGenerated", "InstillerPelneRexException")]
        public static InstillerPelneRexException WorkingFolderWasNotGenerated(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Instiller.WorkingFolderWasNotGenerated, arg0)!;
            var exception = new InstillerPelneRexException(message)
            {
                ExceptionCode = "Plugins-Instiller-E6299CA8",
                ResourceKey = "WorkingFolderWasNotGenerated", ResourceFileName = "Instiller", ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Instiller.Culture.IsInvariantUICulture())
            {
                // The invariant template gets the same arg0 as the localized one, so both copies
                // name the same folder value.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Instiller.ResourceManager.GetString("WorkingFolderWasNotGenerated", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return exception.AddMetadata<InstillerPelneRexException>();
        }
    }
}
