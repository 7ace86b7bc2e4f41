/*
 * Builds DynPelneRexException instances for failures in the Dyn plugin, each tagged with an
 * exception code and with a resource group, file and key. The constructors stamp generic values:
 * key DynamicMessage and code Plugins-Dyn-0000000. The static factories either keep those values
 * (WithMessage) or overwrite them in an object initializer with a code and key for one specific
 * error. Each specific factory reads its message text from PelneRexExceptions.Dyn in that class's
 * current culture, and when that culture is not invariant it also stores the invariant-culture
 * text in InvariantMessage. Every factory hands its exception to
 * AddMetadata<DynPelneRexException>() and returns that result rather than throwing it.
 */
namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;
    using PelneRex.Plugins.Exceptions.Globalization;

    /// <summary>
    /// Exception raised by the Dyn plugin.
    /// </summary>
    public class DynPelneRexException : PelneRexException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class.
        /// </summary>
        public DynPelneRexException()
        {
            // No message is passed to the base, so the message is whatever PelneRexException gives
            // by default; these four generic assignments are the only state this constructor sets.
            ResourceFileName = "Dyn";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Dyn-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the specified exception message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public DynPelneRexException(string message) : base(message)
        {
            // Same generic defaults as the other constructors. Every static factory's object
            // initializer runs after this body and assigns all four properties again, but
            // ResourceFileName and ResourceGroupName get the same values back, so only
            // ExceptionCode and ResourceKey really change.
            ResourceFileName = "Dyn";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Dyn-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the specified exception message and inner exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">The inner exception</param>
        public DynPelneRexException(string message, Exception inner) : base(message, inner)
        {
            // The message and inner exception go to the base constructor before this body runs, so
            // the inner exception is attached even though this body only sets the generic resource
            // fields.
            ResourceFileName = "Dyn";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Dyn-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the WithMessage exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-0000000", "0000000", "Plugins", "Dyn", "WithMessage", "DynPelneRexException")]
        public static DynPelneRexException WithMessage(string message)
        {
            // Caller-supplied text has no resource entry, so ResourceKey stays DynamicMessage,
            // ExceptionCode stays Plugins-Dyn-0000000, and InvariantMessage is never filled in;
            // the attribute on this overload names WithMessage with the zero code.
            return new DynPelneRexException(message).AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the WithMessage exception message.
        /// </summary>
        public static DynPelneRexException WithMessage(string message, Exception exception)
        {
            // Unlike the single-argument overload, this one carries no ExceptionDisplay attribute;
            // it keeps the same generic code and key and differs only by attaching the inner
            // exception through the two-argument constructor.
            return new DynPelneRexException(message, exception).AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the ActionFailed exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-FE3E7EFD", "FE3E7EFD", "Plugins", "Dyn", "ActionFailed", "DynPelneRexException")]
        public static DynPelneRexException ActionFailed()
        {
            // The PelneRexExceptions.Dyn property returns the ActionFailed text for whatever
            // culture that class is set to, so Message is the localized text.
            var message = PelneRexExceptions.Dyn.ActionFailed;
            // Object initializer assignments run after the constructor body, so ExceptionCode and
            // ResourceKey here replace the generic Plugins-Dyn-0000000 and DynamicMessage;
            // dropping either line would leave the generic value on this specific error.
            var exc = new DynPelneRexException(message)
            {
                ExceptionCode = "Plugins-Dyn-FE3E7EFD",
                ResourceKey = "ActionFailed",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // When the resource culture is invariant, Message already holds the invariant text and
            // InvariantMessage is left unset; otherwise the invariant text is fetched separately
            // so both versions travel with the exception.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral resources. The key
                // is a string literal that matches ResourceKey, and if the neutral resources lack
                // that key, GetString returns null into InvariantMessage.
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("ActionFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after every field is set, and its result, typed through the
            // generic argument, is what the caller receives and is expected to throw.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the ClientIdNotFound exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-B8018527", "B8018527", "Plugins", "Dyn", "ClientIdNotFound", "DynPelneRexException")]
        public static DynPelneRexException ClientIdNotFound()
        {
            // Takes neither an argument nor an inner exception, so the exception carries only the
            // fixed resource text and the codes below.
            var message = PelneRexExceptions.Dyn.ClientIdNotFound;
            // The single-argument constructor is used, so this exception has no inner exception.
            var exc = new DynPelneRexException(message)
            {
                ExceptionCode = "Plugins-Dyn-B8018527",
                ResourceKey = "ClientIdNotFound",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // Same culture gate as the other factories: it skips the second lookup when the
            // resource culture is invariant.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("ClientIdNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The metadata step is applied to the fully populated exception and its return value
            // is passed straight back.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-AAF54B18", "AAF54B18", "Plugins", "Dyn", "DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", "DynPelneRexException")]
        public static DynPelneRexException DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed(Exception exception)
        {
            // Message text is fixed and takes no arguments; details of the failed compilation
            // survive only through the inner exception passed below.
            var message = PelneRexExceptions.Dyn.DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed;
            // The caught exception is forwarded as the inner exception, so its stack trace stays
            // reachable beneath the fixed resource message.
            var exc = new DynPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Dyn-AAF54B18",
                ResourceKey = "DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // For example, with the resource culture set to de-DE, Message holds the de-DE text
            // (or the neutral text, if no de-DE entry exists through resource fallback), and the
            // next line stores the neutral text in InvariantMessage.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // This key literal is the same as ResourceKey above; a rename that changes only
                // one of them sends the lookup to a different key.
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the FailedSendingEmailCampaigns exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-4C179D4", "4C179D4", "Plugins", "Dyn", "FailedSendingEmailCampaigns", "DynPelneRexException")]
        public static DynPelneRexException FailedSendingEmailCampaigns(Exception exception)
        {
            // The resource property is read once, and Message keeps this text even if the resource
            // culture is changed afterwards.
            var message = PelneRexExceptions.Dyn.FailedSendingEmailCampaigns;
            // The ExceptionCode literal and the first ExceptionDisplay argument are separate
            // literals with the same value, so editing one leaves the other unchanged.
            var exc = new DynPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Dyn-4C179D4",
                ResourceKey = "FailedSendingEmailCampaigns",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // Culture is read from PelneRexExceptions.Dyn, not from the thread, so the gate
            // follows whatever culture that resource class is set to.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // Only a text lookup is done here; nothing is formatted because this message has
                // no placeholders.
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("FailedSendingEmailCampaigns", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The exception is returned to the caller, not thrown.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the FailedToBuildMailMerge exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-3DE9138F", "3DE9138F", "Plugins", "Dyn", "FailedToBuildMailMerge", "DynPelneRexException")]
        public static DynPelneRexException FailedToBuildMailMerge(Exception exception)
        {
            // Fixed text with no placeholders; the inner exception supplied by the caller carries
            // the failure details.
            var message = PelneRexExceptions.Dyn.FailedToBuildMailMerge;
            // The inner exception passes through the two-argument constructor, while the
            // initializer below only replaces the code and key.
            var exc = new DynPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Dyn-3DE9138F",
                ResourceKey = "FailedToBuildMailMerge",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // The invariant copy is skipped when the culture is invariant, because it would
            // duplicate Message.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // The neutral resource is looked up by the literal key; a null result is stored as
                // is.
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("FailedToBuildMailMerge", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The generic argument fixes the returned type as DynPelneRexException.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the FailedToBuildPrimaryContentForEmailMessage exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-7CF77BA7", "7CF77BA7", "Plugins", "Dyn", "FailedToBuildPrimaryContentForEmailMessage", "DynPelneRexException")]
        public static DynPelneRexException FailedToBuildPrimaryContentForEmailMessage(Exception exception)
        {
            // Fixed resource text; the caller's exception is the only per-failure detail this
            // exception keeps.
            var message = PelneRexExceptions.Dyn.FailedToBuildPrimaryContentForEmailMessage;
            // ExceptionCode and ResourceKey are overwritten here, after the constructor body has
            // set the generic values.
            var exc = new DynPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Dyn-7CF77BA7",
                ResourceKey = "FailedToBuildPrimaryContentForEmailMessage",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // Same gate as the other factories, based on the resource class's culture.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // Reads the neutral text for the same key as ResourceKey.
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("FailedToBuildPrimaryContentForEmailMessage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the exception after the metadata step.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the FailedToCreateEmailMessage exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-4969F7E7", "4969F7E7", "Plugins", "Dyn", "FailedToCreateEmailMessage", "DynPelneRexException")]
        public static DynPelneRexException FailedToCreateEmailMessage(Exception exception)
        {
            // Message is the localized text, chosen when this factory runs.
            var message = PelneRexExceptions.Dyn.FailedToCreateEmailMessage;
            // The constructor sets the generic defaults first, and the initializer then replaces
            // them with this error's code and key.
            var exc = new DynPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Dyn-4969F7E7",
                ResourceKey = "FailedToCreateEmailMessage",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // When the culture is invariant, InvariantMessage keeps whatever value the base gives
            // it.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // InvariantCulture makes the ResourceManager read the neutral resources, whatever
                // the thread culture is.
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("FailedToCreateEmailMessage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned exception is not thrown here.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the FailedToCreateFooterForEmailMessage exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-12FD8BC1", "12FD8BC1", "Plugins", "Dyn", "FailedToCreateFooterForEmailMessage", "DynPelneRexException")]
        public static DynPelneRexException FailedToCreateFooterForEmailMessage(Exception exception)
        {
            // Fixed text; the failure that prevented the footer from being built comes through the
            // exception parameter.
            var message = PelneRexExceptions.Dyn.FailedToCreateFooterForEmailMessage;
            // Wraps the caller's exception as the inner exception under this fixed message.
            var exc = new DynPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Dyn-12FD8BC1",
                ResourceKey = "FailedToCreateFooterForEmailMessage",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // Invariant lookup only when the culture differs from invariant.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // Key literal matches ResourceKey; keep both in step when renaming.
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("FailedToCreateFooterForEmailMessage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is added after all fields are set.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the FailedToCreateSMTPClient exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-EA792493", "EA792493", "Plugins", "Dyn", "FailedToCreateSMTPClient", "DynPelneRexException")]
        public static DynPelneRexException FailedToCreateSMTPClient(Exception exception)
        {
            // Fixed text; details of the SMTP client failure are available only through the inner
            // exception.
            var message = PelneRexExceptions.Dyn.FailedToCreateSMTPClient;
            // The resource file and group are set to the same values the constructor already
            // assigned, so only the code and key differ from the defaults.
            var exc = new DynPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Dyn-EA792493",
                ResourceKey = "FailedToCreateSMTPClient",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // Second lookup avoided when Message is already invariant.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // Neutral text for the same key, stored alongside the localized Message.
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("FailedToCreateSMTPClient", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned to the caller to throw.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the FailedToGenerateUnsubscribeURL exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-F79246AB", "F79246AB", "Plugins", "Dyn", "FailedToGenerateUnsubscribeURL", "DynPelneRexException")]
        public static DynPelneRexException FailedToGenerateUnsubscribeURL(Exception exception)
        {
            // Fixed text without placeholders; the caught exception explains the failure.
            var message = PelneRexExceptions.Dyn.FailedToGenerateUnsubscribeURL;
            // Two-argument constructor, so the inner exception is set.
            var exc = new DynPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Dyn-F79246AB",
                ResourceKey = "FailedToGenerateUnsubscribeURL",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // Same invariant-culture gate.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // Neutral-resource text for the same key.
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("FailedToGenerateUnsubscribeURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The metadata step is the final step.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the FailedToUnsubscribe exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-2A94E2F7", "2A94E2F7", "Plugins", "Dyn", "FailedToUnsubscribe", "DynPelneRexException")]
        public static DynPelneRexException FailedToUnsubscribe(object arg0)
        {
            // string.Format renders arg0 with the current thread culture, not the resource class's
            // Culture; for example, the double 1.5 is written as 1,5 under a culture whose decimal
            // separator is a comma. A null arg0 becomes an empty string in place of {0}.
            var message = string.Format(PelneRexExceptions.Dyn.FailedToUnsubscribe, arg0);
            var exc = new DynPelneRexException(message)
            {
                ExceptionCode = "Plugins-Dyn-2A94E2F7",
                ResourceKey = "FailedToUnsubscribe",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // The invariant message is formatted only when a second template is needed.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // The same arg0 goes into the invariant template; string.Format throws
                // ArgumentNullException if GetString returns null, and FormatException if the
                // template uses an index above {0}.
                exc.InvariantMessage = string.Format(PelneRexExceptions.Dyn.ResourceManager.GetString("FailedToUnsubscribe", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Returned after formatting; if either Format call throws, no exception is returned.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the MailMergeIdIsMissingSendingWillBeTerminated exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-3B2CC900", "3B2CC900", "Plugins", "Dyn", "MailMergeIdIsMissingSendingWillBeTerminated", "DynPelneRexException")]
        public static DynPelneRexException MailMergeIdIsMissingSendingWillBeTerminated()
        {
            // No arguments and no inner exception: the fixed text is the whole message.
            var message = PelneRexExceptions.Dyn.MailMergeIdIsMissingSendingWillBeTerminated;
            // Single-argument constructor, so there is no inner exception.
            var exc = new DynPelneRexException(message)
            {
                ExceptionCode = "Plugins-Dyn-3B2CC900",
                ResourceKey = "MailMergeIdIsMissingSendingWillBeTerminated",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // Same gate on the resource class's culture.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // Neutral text for the same key as ResourceKey.
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("MailMergeIdIsMissingSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned, not thrown.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the NoValidSendersFound exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-72D69879", "72D69879", "Plugins", "Dyn", "NoValidSendersFound", "DynPelneRexException")]
        public static DynPelneRexException NoValidSendersFound()
        {
            // Fixed text only; the exception records no details about the rejected senders.
            var message = PelneRexExceptions.Dyn.NoValidSendersFound;
            // The initializer replaces the generic code and key that the constructor set.
            var exc = new DynPelneRexException(message)
            {
                ExceptionCode = "Plugins-Dyn-72D69879",
                ResourceKey = "NoValidSendersFound",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // The invariant copy is skipped when it would equal Message.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // Lookup by literal key in the neutral resources.
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("NoValidSendersFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The metadata step, then return.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the ProcessFailed exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-49A15A26", "49A15A26", "Plugins", "Dyn", "ProcessFailed", "DynPelneRexException")]
        public static DynPelneRexException ProcessFailed()
        {
            // Fixed text and no inner exception, so this exception carries no cause.
            var message = PelneRexExceptions.Dyn.ProcessFailed;
            // Code and key are replaced after the constructor body runs.
            var exc = new DynPelneRexException(message)
            {
                ExceptionCode = "Plugins-Dyn-49A15A26",
                ResourceKey = "ProcessFailed",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // Same culture gate as the other factories.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // Neutral text for the same key.
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("ProcessFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result is returned to the caller.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the SendingCouldNotBeExecuted exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-B8846A9A", "B8846A9A", "Plugins", "Dyn", "SendingCouldNotBeExecuted", "DynPelneRexException")]
        public static DynPelneRexException SendingCouldNotBeExecuted(object arg0)
        {
            // arg0 is typed as object, so a value-type argument is boxed before it is formatted
            // into the localized template.
            var message = string.Format(PelneRexExceptions.Dyn.SendingCouldNotBeExecuted, arg0);
            // No inner exception here; arg0 goes only into the message text.
            var exc = new DynPelneRexException(message)
            {
                ExceptionCode = "Plugins-Dyn-B8846A9A",
                ResourceKey = "SendingCouldNotBeExecuted",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // When the culture is invariant, the formatted Message already serves as the invariant
            // text.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // Only the template is invariant: with no format provider, string.Format still
                // renders arg0 using the current thread culture, so a number or date inside
                // InvariantMessage follows local formatting.
                exc.InvariantMessage = string.Format(PelneRexExceptions.Dyn.ResourceManager.GetString("SendingCouldNotBeExecuted", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Returned after both formats succeed.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the SendingEmailCampaignsWereNotSuccessfullyCompleted exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-65F19C75", "65F19C75", "Plugins", "Dyn", "SendingEmailCampaignsWereNotSuccessfullyCompleted", "DynPelneRexException")]
        public static DynPelneRexException SendingEmailCampaignsWereNotSuccessfullyCompleted()
        {
            // Fixed text with no arguments or inner exception.
            var message = PelneRexExceptions.Dyn.SendingEmailCampaignsWereNotSuccessfullyCompleted;
            // The code and key set here identify this error in place of the generic ones.
            var exc = new DynPelneRexException(message)
            {
                ExceptionCode = "Plugins-Dyn-65F19C75",
                ResourceKey = "SendingEmailCampaignsWereNotSuccessfullyCompleted",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // Same gate on the resource culture.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // Neutral text, read by literal key.
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("SendingEmailCampaignsWereNotSuccessfullyCompleted", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned to the caller.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the SendQueueRootFolderCanBeRetrieved exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-6A167302", "6A167302", "Plugins", "Dyn", "SendQueueRootFolderCanBeRetrieved", "DynPelneRexException")]
        public static DynPelneRexException SendQueueRootFolderCanBeRetrieved(Exception exception)
        {
            // Fixed text; the retrieval failure itself comes in as the inner exception.
            var message = PelneRexExceptions.Dyn.SendQueueRootFolderCanBeRetrieved;
            // The caller's exception becomes the inner exception through the two-argument
            // constructor.
            var exc = new DynPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Dyn-6A167302",
                ResourceKey = "SendQueueRootFolderCanBeRetrieved",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // Second lookup only for a non-invariant culture.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // The key literal is the same as ResourceKey.
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("SendQueueRootFolderCanBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The metadata step, then return.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the UnsubscribeXHeader1ParameterIsMissing exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-91B93662", "91B93662", "Plugins", "Dyn", "UnsubscribeXHeader1ParameterIsMissing", "DynPelneRexException")]
        public static DynPelneRexException UnsubscribeXHeader1ParameterIsMissing()
        {
            // The first of three parallel factories that differ only in header number, code and
            // key; none takes an argument.
            var message = PelneRexExceptions.Dyn.UnsubscribeXHeader1ParameterIsMissing;
            // The code and key identify header parameter 1; the other two factories use their own
            // literals.
            var exc = new DynPelneRexException(message)
            {
                ExceptionCode = "Plugins-Dyn-91B93662",
                ResourceKey = "UnsubscribeXHeader1ParameterIsMissing",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // Same culture gate.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // Neutral text for this header's key.
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("UnsubscribeXHeader1ParameterIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned to the caller.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the UnsubscribeXHeader2ParameterIsMissing exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-6BD87601", "6BD87601", "Plugins", "Dyn", "UnsubscribeXHeader2ParameterIsMissing", "DynPelneRexException")]
        public static DynPelneRexException UnsubscribeXHeader2ParameterIsMissing()
        {
            // The same shape as the header 1 factory, with its own key.
            var message = PelneRexExceptions.Dyn.UnsubscribeXHeader2ParameterIsMissing;
            // The initializer sets the code and key for header parameter 2.
            var exc = new DynPelneRexException(message)
            {
                ExceptionCode = "Plugins-Dyn-6BD87601",
                ResourceKey = "UnsubscribeXHeader2ParameterIsMissing",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // Invariant lookup only when needed.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // Key literal for header 2.
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("UnsubscribeXHeader2ParameterIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned after the metadata step.
            return exc.AddMetadata<DynPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynPelneRexException"/> class using the UnsubscribeXHeader3ParameterIsMissing exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-3BECA5A0", "3BECA5A0", "Plugins", "Dyn", "UnsubscribeXHeader3ParameterIsMissing", "DynPelneRexException")]
        public static DynPelneRexException UnsubscribeXHeader3ParameterIsMissing()
        {
            // The third header factory, again without an argument or inner exception.
            var message = PelneRexExceptions.Dyn.UnsubscribeXHeader3ParameterIsMissing;
            // The code and key for header parameter 3 replace the generic values.
            var exc = new DynPelneRexException(message)
            {
                ExceptionCode = "Plugins-Dyn-3BECA5A0",
                ResourceKey = "UnsubscribeXHeader3ParameterIsMissing",
                ResourceFileName = "Dyn",
                ResourceGroupName = "Plugins",
            };
            // Same gate on the resource culture.
            if (!PelneRexExceptions.Dyn.Culture.IsInvariantUICulture())
            {
                // Neutral text for header 3's key.
                exc.InvariantMessage = PelneRexExceptions.Dyn.ResourceManager.GetString("UnsubscribeXHeader3ParameterIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The last factory; like every other factory, it returns the result of AddMetadata
            // rather than throwing.
            return exc.AddMetadata<DynPelneRexException>();
        }
    }
}
