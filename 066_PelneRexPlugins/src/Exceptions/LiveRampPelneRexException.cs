namespace PelneRex.Plugins.Exceptions
{
    using System;
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// LiveRamp-specific exception with codes of the form "Plugins-LiveRamp-" and messages from the
    /// LiveRamp resource file in the Plugins group.
    /// </summary>
    public class LiveRampPelneRexException : PelneRexException
    {
        /// <summary>
        /// All three constructors give the same generic defaults; the factory methods overwrite
        /// them through object initializers that run after the constructor body.
        /// </summary>
        public LiveRampPelneRexException()
        {
            this.ResourceFileName = "LiveRamp";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-LiveRamp-0000000";
        }

        public LiveRampPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "LiveRamp";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-LiveRamp-0000000";
        }

        public LiveRampPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "LiveRamp";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-LiveRamp-0000000";
        }

        [ExceptionDisplay("Plugins-LiveRamp-0000000", "0000000", "Plugins", "LiveRamp", "WithMessage", "LiveRampPelneRexException")]
        public static LiveRampPelneRexException WithMessage(string message)
        {
            // The generic code "Plugins-LiveRamp-0000000" marks an ad-hoc message that has no
            // dedicated resource key.
            return new LiveRampPelneRexException(message).AddMetadata();
        }

        public static LiveRampPelneRexException WithMessage(string message, Exception exception)
        {
            return new LiveRampPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The destination account where the segment is distributed returns an error value.
        ///
        /// </summary>
        /// <exceptiondoc>
        /// ## Parameters
        /// * `0` -  exceptionMessage: The message of exception.
        ///
        /// ## Corrective Actions
        /// Contact to the Listrake support for investigation.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-LiveRamp-E876E870", "E876E870", "Plugins", "LiveRamp", "DistributeSegmentToDestinationAccountWasRequestedButReturnedAnError", "LiveRampPelneRexException")]
        public static LiveRampPelneRexException DistributeSegmentToDestinationAccountWasRequestedButReturnedAnError(object arg0)
        {
            // arg0 is the error text described in the XML docs as parameter 0 and is placed into
            // the {0} slot of the resource string.
            var message = string.Format(PelneRexExceptions.LiveRamp.DistributeSegmentToDestinationAccountWasRequestedButReturnedAnError, arg0);
            var ex = new LiveRampPelneRexException(message)
            {
                ExceptionCode = "Plugins-LiveRamp-E876E870",
                ResourceKey = "DistributeSegmentToDestinationAccountWasRequestedButReturnedAnError",
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.LiveRamp.Culture))
            {
                // The invariant copy is formatted with the same arg0, so both copies carry the
                // same error detail even when the surrounding text differs.
                ex.InvariantMessage = string.Format(PelneRexExceptions.LiveRamp.ResourceManager.GetString("DistributeSegmentToDestinationAccountWasRequestedButReturnedAnError", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The destination account where the segment is distributed returns zero value.
        ///
        /// </summary>
        /// <exceptiondoc>
        /// ## Corrective Actions
        /// Contact to the Listrak support for investigation.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-LiveRamp-419D447C", "419D447C", "Plugins", "LiveRamp", "DistributeSegmentToDestinationAccountWasRequestedButReturnedZeroValue", "LiveRampPelneRexException")]
        public static LiveRampPelneRexException DistributeSegmentToDestinationAccountWasRequestedButReturnedZeroValue()
        {
            // Takes no arguments, so the message is the resource text exactly.
            var message = PelneRexExceptions.LiveRamp.DistributeSegmentToDestinationAccountWasRequestedButReturnedZeroValue;
            var ex = new LiveRampPelneRexException(message)
            {
                ExceptionCode = "Plugins-LiveRamp-419D447C",
                ResourceKey = "DistributeSegmentToDestinationAccountWasRequestedButReturnedZeroValue",
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.LiveRamp.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.LiveRamp.ResourceManager.GetString("DistributeSegmentToDestinationAccountWasRequestedButReturnedZeroValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// An exception was thrown while the report needs to add the segment to destination account in the LiveRamp App. Please contact to the Listrak support.
        ///
        /// </summary>
        /// <exceptiondoc>
        /// ## Corrective Actions
        /// Contact to the Listrak support for investigation.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-LiveRamp-BCDE6208", "BCDE6208", "Plugins", "LiveRamp", "FailedToAddSegmentToDestinationAccount", "LiveRampPelneRexException")]
        public static LiveRampPelneRexException FailedToAddSegmentToDestinationAccount(Exception exception)
        {
            // The caller's exception is passed on as InnerException while the visible message
            // comes only from the resource, so the inner details are not in Message.
            var message = PelneRexExceptions.LiveRamp.FailedToAddSegmentToDestinationAccount;
            var ex = new LiveRampPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-LiveRamp-BCDE6208",
                ResourceKey = "FailedToAddSegmentToDestinationAccount",
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.LiveRamp.Culture))
            {
                // InvariantMessage holds only the resource text; the inner exception's own message
                // is not added to it.
                ex.InvariantMessage = PelneRexExceptions.LiveRamp.ResourceManager.GetString("FailedToAddSegmentToDestinationAccount", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// An exception was thrown while creating the LiveRamp channel object. Please contact to the Listrak support.
        ///
        /// </summary>
        /// <exceptiondoc>
        /// ## Corrective Actions
        /// Contact to the Listrak support for investigation.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-LiveRamp-4A5E8452", "4A5E8452", "Plugins", "LiveRamp", "FailedToCreateANewChannelLiveRampChannelObject", "LiveRampPelneRexException")]
        public static LiveRampPelneRexException FailedToCreateANewChannelLiveRampChannelObject(Exception exception)
        {
            // Same wrapping pattern: a fixed localized message, with the cause kept as
            // InnerException.
            var message = PelneRexExceptions.LiveRamp.FailedToCreateANewChannelLiveRampChannelObject;
            var ex = new LiveRampPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-LiveRamp-4A5E8452",
                ResourceKey = "FailedToCreateANewChannelLiveRampChannelObject",
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.LiveRamp.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.LiveRamp.ResourceManager.GetString("FailedToCreateANewChannelLiveRampChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// An exception was thrown while fetching the list of destination accounts. Please contact to the Listrak support.
        ///
        /// </summary>
        /// <exceptiondoc>
        /// ## Corrective Actions
        /// Contact to the Listrak support for investigation.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-LiveRamp-1736862", "1736862", "Plugins", "LiveRamp", "FailedToFetchDestinationAccounts", "LiveRampPelneRexException")]
        public static LiveRampPelneRexException FailedToFetchDestinationAccounts(Exception exception)
        {
            // The code suffix has seven digits, and the attribute literal must match the
            // ExceptionCode set below.
            var message = PelneRexExceptions.LiveRamp.FailedToFetchDestinationAccounts;
            var ex = new LiveRampPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-LiveRamp-1736862",
                ResourceKey = "FailedToFetchDestinationAccounts",
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.LiveRamp.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.LiveRamp.ResourceManager.GetString("FailedToFetchDestinationAccounts", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The system needs to perform the LiveRamp pre-execution initialization, but during the process an error was thrown. Please contact to the Listrak support.
        ///
        /// </summary>
        /// <exceptiondoc>
        /// ## Corrective Actions
        /// Contact to the Listrak support for investigation.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-LiveRamp-6A546630", "6A546630", "Plugins", "LiveRamp", "FailedToPerformLiveRampPreExecutionInitialization", "LiveRampPelneRexException")]
        public static LiveRampPelneRexException FailedToPerformLiveRampPreExecutionInitialization(Exception exception)
        {
            // Wraps whatever failed during pre-execution initialization; a null exception simply
            // leaves InnerException null.
            var message = PelneRexExceptions.LiveRamp.FailedToPerformLiveRampPreExecutionInitialization;
            var ex = new LiveRampPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-LiveRamp-6A546630",
                ResourceKey = "FailedToPerformLiveRampPreExecutionInitialization",
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.LiveRamp.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.LiveRamp.ResourceManager.GetString("FailedToPerformLiveRampPreExecutionInitialization", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// An exception was thrown while performing segment lookup. Please contact to the Listrak support.
        ///
        /// </summary>
        /// <exceptiondoc>
        /// ## Corrective Actions
        /// Contact to the Listrak support for investigation
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-LiveRamp-45DEEB5A", "45DEEB5A", "Plugins", "LiveRamp", "FailedToPerformSegmentLookup", "LiveRampPelneRexException")]
        public static LiveRampPelneRexException FailedToPerformSegmentLookup(Exception exception)
        {
            // The cause is preserved through the two-argument constructor, which passes it to the
            // base class.
            var message = PelneRexExceptions.LiveRamp.FailedToPerformSegmentLookup;
            var ex = new LiveRampPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-LiveRamp-45DEEB5A",
                ResourceKey = "FailedToPerformSegmentLookup",
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.LiveRamp.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.LiveRamp.ResourceManager.GetString("FailedToPerformSegmentLookup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// An exception was thrown while removing the attributes from the lookup table. Please contact to the Listrak support.
        ///
        /// </summary>
        /// <exceptiondoc>
        /// ## Corrective Actions
        /// Contact to the Listrak support for investigation.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-LiveRamp-BC885EA8", "BC885EA8", "Plugins", "LiveRamp", "FailedToRemoveTheAttributes", "LiveRampPelneRexException")]
        public static LiveRampPelneRexException FailedToRemoveTheAttributes(Exception exception)
        {
            // Like the other wrapping factories, the message text does not depend on the exception
            // passed in.
            var message = PelneRexExceptions.LiveRamp.FailedToRemoveTheAttributes;
            var ex = new LiveRampPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-LiveRamp-BC885EA8",
                ResourceKey = "FailedToRemoveTheAttributes",
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.LiveRamp.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.LiveRamp.ResourceManager.GetString("FailedToRemoveTheAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <exceptiondoc>
        /// ## Corrective Actions
        /// Please go to Settings - [System Configurations](link to ../../admin/system-configurations.md) and setup the LiveRamp Subscription Group before proceeding with this exercise.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-LiveRamp-7CAB2C66", "7CAB2C66", "Plugins", "LiveRamp", "NoLiveRampSubscriptionGroupHasBeenProvided", "LiveRampPelneRexException")]
        public static LiveRampPelneRexException NoLiveRampSubscriptionGroupHasBeenProvided()
        {
            // Raised when the configuration is missing rather than when a call fails, so there is
            // no inner exception to wrap.
            var message = PelneRexExceptions.LiveRamp.NoLiveRampSubscriptionGroupHasBeenProvided;
            var ex = new LiveRampPelneRexException(message)
            {
                ExceptionCode = "Plugins-LiveRamp-7CAB2C66",
                ResourceKey = "NoLiveRampSubscriptionGroupHasBeenProvided",
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.LiveRamp.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.LiveRamp.ResourceManager.GetString("NoLiveRampSubscriptionGroupHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The configured LiveRamp Identity Link subscription group is channel 987, but the current executing LiveRamp channel is not received to the preExecute method. Please contact to the Listrak support.
        ///
        /// </summary>
        /// <exceptiondoc>
        /// ## Corrective Actions
        /// Contact to the Listrak support for investigation.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-LiveRamp-5E4F172E", "5E4F172E", "Plugins", "LiveRamp", "TheConfiguredLiveRampIdentityLinkSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel", "LiveRampPelneRexException")]
        public static LiveRampPelneRexException TheConfiguredLiveRampIdentityLinkSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel()
        {
            // The resource key is long and is repeated verbatim in three places here and in the
            // attribute; all four must change together.
            var message = PelneRexExceptions.LiveRamp.TheConfiguredLiveRampIdentityLinkSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel;
            var ex = new LiveRampPelneRexException(message)
            {
                ExceptionCode = "Plugins-LiveRamp-5E4F172E",
                ResourceKey = "TheConfiguredLiveRampIdentityLinkSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel",
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.LiveRamp.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.LiveRamp.ResourceManager.GetString("TheConfiguredLiveRampIdentityLinkSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
