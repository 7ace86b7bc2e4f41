/*
 * Builds localized exceptions for the MobileConnect plugin. Each static factory reads a message
 * template from the PelneRexExceptions.MobileConnect resources, fills in its arguments, and tags
 * the exception with a fixed code and resource key through an object initializer that overrides
 * the constructor defaults. When the resource culture is not the invariant UI culture, the factory
 * reads the same key again with CultureInfo.InvariantCulture and formats it with the same
 * arguments into InvariantMessage, so the exception carries both texts. Every factory passes the
 * exception through AddMetadata as its last step and returns it instead of throwing it.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Inherits ResourceFileName, ResourceGroupName, ResourceKey, ExceptionCode and
    /// InvariantMessage from PelneRexException. The constructors only set the generic
    /// DynamicMessage key and the 0000000 code, and the named factories replace both.
    /// </summary>
    public class MobileConnectPelneRexException : PelneRexException
    {
        /// <summary>
        /// All three constructors assign the same four defaults. To stay consistent, a change to
        /// the default code or key has to be made in each constructor and in the ExceptionDisplay
        /// attribute on WithMessage.
        /// </summary>
        public MobileConnectPelneRexException()
        {
            this.ResourceFileName = "MobileConnect";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-MobileConnect-0000000";
        }

        /// <summary>
        /// Passes message to the base type as given. No resource lookup happens here, and
        /// ResourceKey stays DynamicMessage.
        /// </summary>
        public MobileConnectPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "MobileConnect";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-MobileConnect-0000000";
        }

        /// <summary>
        /// Same defaults as the other constructors. Both inner and message are forwarded to the
        /// base constructor.
        /// </summary>
        public MobileConnectPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "MobileConnect";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-MobileConnect-0000000";
        }

        /// <summary>
        /// In every factory here, the attribute's first argument repeats the ExceptionCode string,
        /// the second repeats its suffix, the third and fourth match the group and file names, and
        /// the fifth is the method name. A change to any of these in the body needs the same change
        /// in the attribute.
        /// </summary>
        [ExceptionDisplay("Plugins-MobileConnect-0000000", "0000000", "Plugins", "MobileConnect", "WithMessage", "MobileConnectPelneRexException")]
        public static MobileConnectPelneRexException WithMessage(string message)
        {
            // The message is used verbatim, so it is not localized and no InvariantMessage is set.
            // The code stays Plugins-MobileConnect-0000000 from the constructor.
            return new MobileConnectPelneRexException(message).AddMetadata<MobileConnectPelneRexException>();
        }

        /// <summary>
        /// This overload carries a cause but has no ExceptionDisplay attribute of its own. Its code
        /// and key come from the two-argument constructor.
        /// </summary>
        public static MobileConnectPelneRexException WithMessage(string message, Exception exception)
        {
            return new MobileConnectPelneRexException(message, exception).AddMetadata<MobileConnectPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MobileConnect-9A82F954", "9A82F954", "Plugins", "MobileConnect", "EmptyMessageIdResponseFrom", "MobileConnectPelneRexException")]
        public static MobileConnectPelneRexException EmptyMessageIdResponseFrom(object arg0)
        {
            // string.Format uses the current thread culture to render arg0, and a null arg0
            // becomes an empty string. Only one argument is supplied, so a template containing {1}
            // or higher would throw FormatException.
            string localizedMessage = string.Format(PelneRexExceptions.MobileConnect.EmptyMessageIdResponseFrom, arg0);
            // The object initializer runs after the constructor, so ExceptionCode and ResourceKey
            // here replace the DynamicMessage defaults. The file and group names restate the
            // values the constructor already set.
            var exception = new MobileConnectPelneRexException(localizedMessage)
            {
                ExceptionCode = "Plugins-MobileConnect-9A82F954",
                ResourceKey = "EmptyMessageIdResponseFrom",
                ResourceFileName = "MobileConnect",
                ResourceGroupName = "Plugins",
            };
            // The second lookup happens only when the resource culture is not invariant. Otherwise
            // InvariantMessage keeps whatever value the base type holds.
            if (!PelneRexExceptions.MobileConnect.Culture.IsInvariantUICulture())
            {
                // GetString with InvariantCulture returns the neutral resource text. If the key
                // had no entry, it would return null and string.Format would throw
                // ArgumentNullException. The same arg0 is passed so both messages describe the
                // same value.
                exception.InvariantMessage = string.Format(PelneRexExceptions.MobileConnect.ResourceManager.GetString("EmptyMessageIdResponseFrom", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            // AddMetadata runs last, after the code, key and both messages are set, so it sees the
            // finished exception. Its result is what the caller receives.
            return exception.AddMetadata<MobileConnectPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MobileConnect-BE6D0D66", "BE6D0D66", "Plugins", "MobileConnect", "EmptyTokenIdResponseFrom", "MobileConnectPelneRexException")]
        public static MobileConnectPelneRexException EmptyTokenIdResponseFrom(object arg0)
        {
            // Same pattern as EmptyMessageIdResponseFrom with its own key. For a template such as
            // "No token id from {0}" and arg0 "gateway", the localized message is "No token id
            // from gateway".
            string localizedMessage = string.Format(PelneRexExceptions.MobileConnect.EmptyTokenIdResponseFrom, arg0);
            var exception = new MobileConnectPelneRexException(localizedMessage)
            {
                ExceptionCode = "Plugins-MobileConnect-BE6D0D66",
                ResourceKey = "EmptyTokenIdResponseFrom",
                ResourceFileName = "MobileConnect",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.MobileConnect.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.MobileConnect.ResourceManager.GetString("EmptyTokenIdResponseFrom", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<MobileConnectPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MobileConnect-2B1E83D9", "2B1E83D9", "Plugins", "MobileConnect", "FailedToCreateANewSalesforceMarketingCloudMobileConnectChannelObject", "MobileConnectPelneRexException")]
        public static MobileConnectPelneRexException FailedToCreateANewSalesforceMarketingCloudMobileConnectChannelObject(Exception exception)
        {
            // There is no string.Format here, so the resource text is used as is. Any braces in it
            // stay literal instead of being treated as placeholders.
            string localizedMessage = PelneRexExceptions.MobileConnect.FailedToCreateANewSalesforceMarketingCloudMobileConnectChannelObject;
            // The parameter exception becomes InnerException.
            var ex = new MobileConnectPelneRexException(localizedMessage, exception)
            {
                ExceptionCode = "Plugins-MobileConnect-2B1E83D9",
                ResourceKey = "FailedToCreateANewSalesforceMarketingCloudMobileConnectChannelObject",
                ResourceFileName = "MobileConnect",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.MobileConnect.Culture.IsInvariantUICulture())
            {
                // Also unformatted, matching the localized path. InvariantMessage ends up null if
                // the invariant lookup finds no entry for the key.
                ex.InvariantMessage = PelneRexExceptions.MobileConnect.ResourceManager.GetString("FailedToCreateANewSalesforceMarketingCloudMobileConnectChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata<MobileConnectPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MobileConnect-EDBEB4D4", "EDBEB4D4", "Plugins", "MobileConnect", "FailedToExtractResponse", "MobileConnectPelneRexException")]
        public static MobileConnectPelneRexException FailedToExtractResponse(object arg0)
        {
            // arg0 is rendered through its ToString under the current culture. For example, a
            // double 1.5 becomes "1,5" under a culture that uses comma decimals.
            string localizedMessage = string.Format(PelneRexExceptions.MobileConnect.FailedToExtractResponse, arg0);
            var exception = new MobileConnectPelneRexException(localizedMessage)
            {
                ExceptionCode = "Plugins-MobileConnect-EDBEB4D4",
                ResourceKey = "FailedToExtractResponse",
                ResourceFileName = "MobileConnect",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.MobileConnect.Culture.IsInvariantUICulture())
            {
                // Only the template comes from the invariant culture. string.Format without a
                // provider still renders arg0 under the current culture, so the 1.5 example above
                // would read "1,5" in InvariantMessage as well.
                exception.InvariantMessage = string.Format(PelneRexExceptions.MobileConnect.ResourceManager.GetString("FailedToExtractResponse", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<MobileConnectPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MobileConnect-BE9A3756", "BE9A3756", "Plugins", "MobileConnect", "FailedToSendSeedSMS", "MobileConnectPelneRexException")]
        public static MobileConnectPelneRexException FailedToSendSeedSMS(Exception exception)
        {
            // The cause is the only argument, so the message text itself carries no detail of the
            // failure. The details remain available through the wrapped exception.
            string localizedMessage = PelneRexExceptions.MobileConnect.FailedToSendSeedSMS;
            var ex = new MobileConnectPelneRexException(localizedMessage, exception)
            {
                ExceptionCode = "Plugins-MobileConnect-BE9A3756",
                ResourceKey = "FailedToSendSeedSMS",
                ResourceFileName = "MobileConnect",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.MobileConnect.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MobileConnect.ResourceManager.GetString("FailedToSendSeedSMS", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata<MobileConnectPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MobileConnect-CEC348B1", "CEC348B1", "Plugins", "MobileConnect", "FailedToSendSMS", "MobileConnectPelneRexException")]
        public static MobileConnectPelneRexException FailedToSendSMS(Exception exception)
        {
            // Shaped exactly like FailedToSendSeedSMS. The two differ only in code, key and
            // resource text.
            string localizedMessage = PelneRexExceptions.MobileConnect.FailedToSendSMS;
            var ex = new MobileConnectPelneRexException(localizedMessage, exception)
            {
                ExceptionCode = "Plugins-MobileConnect-CEC348B1",
                ResourceKey = "FailedToSendSMS",
                ResourceFileName = "MobileConnect",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.MobileConnect.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MobileConnect.ResourceManager.GetString("FailedToSendSMS", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata<MobileConnectPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MobileConnect-8AB2D769", "8AB2D769", "Plugins", "MobileConnect", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "MobileConnectPelneRexException")]
        public static MobileConnectPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        {
            // Nothing is formatted into this template, so any {0} in the resource text would
            // appear literally in both messages.
            string localizedMessage = PelneRexExceptions.MobileConnect.NoMailMergeHasBeenGeneratedSendingWillBeTerminated;
            var exception = new MobileConnectPelneRexException(localizedMessage)
            {
                ExceptionCode = "Plugins-MobileConnect-8AB2D769",
                ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated",
                ResourceFileName = "MobileConnect",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.MobileConnect.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MobileConnect.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MobileConnectPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MobileConnect-2C04A699", "2C04A699", "Plugins", "MobileConnect", "OfferContentIDIsMissingUploadingWillBeTerminated", "MobileConnectPelneRexException")]
        public static MobileConnectPelneRexException OfferContentIDIsMissingUploadingWillBeTerminated()
        {
            // Built without a cause or any arguments. The exception carries only its code, key and
            // the two texts.
            string localizedMessage = PelneRexExceptions.MobileConnect.OfferContentIDIsMissingUploadingWillBeTerminated;
            var exception = new MobileConnectPelneRexException(localizedMessage)
            {
                ExceptionCode = "Plugins-MobileConnect-2C04A699",
                ResourceKey = "OfferContentIDIsMissingUploadingWillBeTerminated",
                ResourceFileName = "MobileConnect",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.MobileConnect.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MobileConnect.ResourceManager.GetString("OfferContentIDIsMissingUploadingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MobileConnectPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MobileConnect-D5DDF914", "D5DDF914", "Plugins", "MobileConnect", "RequestIsNotAHttpRequest", "MobileConnectPelneRexException")]
        public static MobileConnectPelneRexException RequestIsNotAHttpRequest()
        {
            // Same parameterless shape as the factories above. The code and key here are the only
            // data that separate this failure from the others.
            string localizedMessage = PelneRexExceptions.MobileConnect.RequestIsNotAHttpRequest;
            var exception = new MobileConnectPelneRexException(localizedMessage)
            {
                ExceptionCode = "Plugins-MobileConnect-D5DDF914",
                ResourceKey = "RequestIsNotAHttpRequest",
                ResourceFileName = "MobileConnect",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.MobileConnect.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MobileConnect.ResourceManager.GetString("RequestIsNotAHttpRequest", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MobileConnectPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MobileConnect-AFC4E95C", "AFC4E95C", "Plugins", "MobileConnect", "SMSSendingCouldNotBeExecutedOutgoingListPath0DoesNotExistsSendingWillBeTerminated", "MobileConnectPelneRexException")]
        public static MobileConnectPelneRexException SMSSendingCouldNotBeExecutedOutgoingListPath0DoesNotExistsSendingWillBeTerminated(object arg0)
        {
            // The long key string appears in the attribute, the initializer and the invariant
            // lookup. All three must match the resource entry, or GetString returns null and
            // string.Format throws.
            string localizedMessage = string.Format(PelneRexExceptions.MobileConnect.SMSSendingCouldNotBeExecutedOutgoingListPath0DoesNotExistsSendingWillBeTerminated, arg0);
            var exception = new MobileConnectPelneRexException(localizedMessage)
            {
                ExceptionCode = "Plugins-MobileConnect-AFC4E95C",
                ResourceKey = "SMSSendingCouldNotBeExecutedOutgoingListPath0DoesNotExistsSendingWillBeTerminated",
                ResourceFileName = "MobileConnect",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.MobileConnect.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.MobileConnect.ResourceManager.GetString("SMSSendingCouldNotBeExecutedOutgoingListPath0DoesNotExistsSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<MobileConnectPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MobileConnect-4E6BABB5", "4E6BABB5", "Plugins", "MobileConnect", "TheTimeOutPeriodForTheRequestHasExpired", "MobileConnectPelneRexException")]
        public static MobileConnectPelneRexException TheTimeOutPeriodForTheRequestHasExpired(Exception exception, object arg0, object arg1)
        {
            // arg0 fills {0} and arg1 fills {1}. For a template such as "Timed out after {0} s
            // calling {1}" with 30 and "send", the message reads "Timed out after 30 s calling
            // send". The cause comes first in the parameter list but is the constructor's second
            // argument.
            string localizedMessage = string.Format(PelneRexExceptions.MobileConnect.TheTimeOutPeriodForTheRequestHasExpired, arg0, arg1);
            var ex = new MobileConnectPelneRexException(localizedMessage, exception)
            {
                ExceptionCode = "Plugins-MobileConnect-4E6BABB5",
                ResourceKey = "TheTimeOutPeriodForTheRequestHasExpired",
                ResourceFileName = "MobileConnect",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.MobileConnect.Culture.IsInvariantUICulture())
            {
                // Both arguments are passed again in the same order. Swapping them here would make
                // the invariant text disagree with the localized one.
                ex.InvariantMessage = string.Format(PelneRexExceptions.MobileConnect.ResourceManager.GetString("TheTimeOutPeriodForTheRequestHasExpired", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return ex.AddMetadata<MobileConnectPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MobileConnect-1916F14F", "1916F14F", "Plugins", "MobileConnect", "TokenContextIsEmpty", "MobileConnectPelneRexException")]
        public static MobileConnectPelneRexException TokenContextIsEmpty()
        {
            // This is behaviourally identical to the other parameterless factories.
            string localizedMessage = PelneRexExceptions.MobileConnect.TokenContextIsEmpty;
            // Uses the name ex, like the factories that wrap a cause, even though none is passed.
            // The initializer still overrides the constructor defaults in the same way.
            var ex = new MobileConnectPelneRexException(localizedMessage)
            {
                ExceptionCode = "Plugins-MobileConnect-1916F14F",
                ResourceKey = "TokenContextIsEmpty",
                ResourceFileName = "MobileConnect",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.MobileConnect.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MobileConnect.ResourceManager.GetString("TokenContextIsEmpty", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata<MobileConnectPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MobileConnect-4DEE05DC", "4DEE05DC", "Plugins", "MobileConnect", "UploadQueueRootFolderCannotBeRetrieved", "MobileConnectPelneRexException")]
        public static MobileConnectPelneRexException UploadQueueRootFolderCannotBeRetrieved(Exception exception)
        {
            string localizedMessage = PelneRexExceptions.MobileConnect.UploadQueueRootFolderCannotBeRetrieved;
            // The cause is forwarded so the underlying failure stays attached to this exception's
            // fixed code and key.
            var ex = new MobileConnectPelneRexException(localizedMessage, exception)
            {
                ExceptionCode = "Plugins-MobileConnect-4DEE05DC",
                ResourceKey = "UploadQueueRootFolderCannotBeRetrieved",
                ResourceFileName = "MobileConnect",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.MobileConnect.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MobileConnect.ResourceManager.GetString("UploadQueueRootFolderCannotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The exception is returned, not thrown, so the caller decides whether and where to
            // throw it.
            return ex.AddMetadata<MobileConnectPelneRexException>();
        }
    }
}
