/*
 * Builds VibesPelneRexException instances that carry a message together with an exception code, a
 * resource key, a resource file name and a resource group name. The constructors set
 * "DynamicMessage" defaults, and WithMessage keeps them for text the caller supplies. The named
 * factories read text from the PelneRexExceptions.Vibes resource class and overwrite the
 * identifiers in an object initializer. Three of them wrap an inner exception, five take no
 * argument, and one formats a single argument into its text. When the resource class's culture is
 * not invariant, a factory also stores the invariant-culture text in InvariantMessage, and it
 * always ends by calling AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Represents an error while processing data for Vibes.
    /// </summary>
    public class VibesPelneRexException : PelneRexException
    {
        /// <summary>
        /// Constructor. Creates an exception with a dynamic message.
        /// </summary>
        public VibesPelneRexException()
        {
            // These are the default identifiers for a message given directly by the caller. The
            // suffix made of zeros matches the code in the WithMessage attribute.
            this.ResourceFileName = "Vibes";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Vibes-0000000";
        }

        /// <summary>
        /// Constructor. Creates an exception with the specified pre-localized message.
        /// </summary>
        /// <param name="message">The message that represents the exception. This must be pre-localized.</param>
        public VibesPelneRexException(string message)
            : base(message)
        {
            // The parameterless named factories come through this constructor, so their instances
            // carry no inner exception.
            this.ResourceFileName = "Vibes";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Vibes-0000000";
        }

        /// <summary>
        /// Constructor. Creates an exception with the specified pre-localized message, with an inner exception.
        /// </summary>
        /// <param name="message">The message that represents the exception. This must be pre-localized.</param>
        /// <param name="inner"></param>
        public VibesPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            // The factories that take an Exception come through this constructor. Their
            // initializers then replace the four defaults set here.
            this.ResourceFileName = "Vibes";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Vibes-0000000";
        }

        /// <summary>
        /// Constructor. Creates an exception with a dynamic message.
        /// </summary>
        [ExceptionDisplay("Plugins-Vibes-0000000", "0000000", "Plugins", "Vibes", "WithMessage", "VibesPelneRexException")]
        public static VibesPelneRexException WithMessage(string message)
        {
            // AddMetadata is generic over the concrete type, so the returned value is still
            // VibesPelneRexException and callers can throw it without a cast.
            return new VibesPelneRexException(message).AddMetadata<VibesPelneRexException>();
        }

        /// <summary>
        /// Constructor. Creates an exception with a dynamic message, with an inner exception.
        /// </summary>
        public static VibesPelneRexException WithMessage(string message, Exception exception)
        {
            // This overload carries no ExceptionDisplay attribute. It keeps the default code and
            // resource key and does not set InvariantMessage.
            return new VibesPelneRexException(message, exception).AddMetadata<VibesPelneRexException>();
        }

        /// <summary>
        /// Failed to create a new Vibes channel object. {0}
        /// </summary>
        [ExceptionDisplay("Plugins-Vibes-49840CE", "49840CE", "Plugins", "Vibes", "FailedToCreateANewVibesChannelObject", "VibesPelneRexException")]
        public static VibesPelneRexException FailedToCreateANewVibesChannelObject(Exception exception)
        {
            // The text comes from the resource class in its current culture and is used as it is,
            // with no argument substituted.
            var msg = PelneRexExceptions.Vibes.FailedToCreateANewVibesChannelObject;
            // The initializer runs after the constructor, so the code and key below override
            // DynamicMessage. These values repeat the ExceptionDisplay attribute and must be kept
            // in step with it.
            var ex = new VibesPelneRexException(msg, exception)
            {
                ExceptionCode = "Plugins-Vibes-49840CE",
                ResourceKey = "FailedToCreateANewVibesChannelObject",
                ResourceFileName = "Vibes",
                ResourceGroupName = "Plugins",
            };
            // If the culture is invariant, msg is already the invariant text, so no second lookup
            // is made.
            if (!PelneRexExceptions.Vibes.Culture.IsInvariantUICulture())
            {
                // GetString returns null for a key with no resource entry, so this literal must
                // match the resource name exactly.
                ex.InvariantMessage = PelneRexExceptions.Vibes.ResourceManager.GetString("FailedToCreateANewVibesChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata comes last, so it sees the final code, key and invariant message.
            return ex.AddMetadata<VibesPelneRexException>();
        }

        /// <summary>
        /// No mail merge has been generated. Sending will be terminated
        /// </summary>
        [ExceptionDisplay("Plugins-Vibes-8AB2D769", "8AB2D769", "Plugins", "Vibes", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "VibesPelneRexException")]
        public static VibesPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        {
            // There is no inner exception here, so only the message and the identifiers describe
            // the failure.
            var msg = PelneRexExceptions.Vibes.NoMailMergeHasBeenGeneratedSendingWillBeTerminated;
            var ex = new VibesPelneRexException(msg)
            {
                ExceptionCode = "Plugins-Vibes-8AB2D769",
                ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated",
                ResourceFileName = "Vibes",
                ResourceGroupName = "Plugins",
            };
            // The check is the same as in the other factories. The rest of the factory differs
            // only in its key and code.
            if (!PelneRexExceptions.Vibes.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Vibes.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<VibesPelneRexException>();
        }

        /// <summary>
        /// No messages were sent.
        /// </summary>
        [ExceptionDisplay("Plugins-Vibes-C89628A6", "C89628A6", "Plugins", "Vibes", "NoMessagesWereSent", "VibesPelneRexException")]
        public static VibesPelneRexException NoMessagesWereSent()
        {
            // This is a parameterless factory, so every instance it returns carries the same text
            // for a given culture.
            var msg = PelneRexExceptions.Vibes.NoMessagesWereSent;
            var ex = new VibesPelneRexException(msg)
            {
                ExceptionCode = "Plugins-Vibes-C89628A6",
                ResourceKey = "NoMessagesWereSent",
                ResourceFileName = "Vibes",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Vibes.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Vibes.ResourceManager.GetString("NoMessagesWereSent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<VibesPelneRexException>();
        }

        /// <summary>
        /// Offer Content ID is missing. Uploading will be terminated
        /// </summary>
        [ExceptionDisplay("Plugins-Vibes-2C04A699", "2C04A699", "Plugins", "Vibes", "OfferContentIDIsMissingUploadingWillBeTerminated", "VibesPelneRexException")]
        public static VibesPelneRexException OfferContentIDIsMissingUploadingWillBeTerminated()
        {
            // The pattern matches NoMessagesWereSent. Only the resource key and the code suffix
            // change.
            var msg = PelneRexExceptions.Vibes.OfferContentIDIsMissingUploadingWillBeTerminated;
            var ex = new VibesPelneRexException(msg)
            {
                ExceptionCode = "Plugins-Vibes-2C04A699",
                ResourceKey = "OfferContentIDIsMissingUploadingWillBeTerminated",
                ResourceFileName = "Vibes",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Vibes.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Vibes.ResourceManager.GetString("OfferContentIDIsMissingUploadingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<VibesPelneRexException>();
        }

        /// <summary>
        /// SMS sending could not be executed. Outgoing list path '{0}' does not exists. Sending will be terminated
        /// </summary>
        [ExceptionDisplay("Plugins-Vibes-AFC4E95C", "AFC4E95C", "Plugins", "Vibes", "SMSSendingCouldNotBeExecutedOutgoingListPath0DoesNotExistsSendingWillBeTerminated", "VibesPelneRexException")]
        public static VibesPelneRexException SMSSendingCouldNotBeExecutedOutgoingListPath0DoesNotExistsSendingWillBeTerminated(object arg0)
        {
            // The localized template is formatted with arg0. For example, if the resource reads
            // like the summary and arg0 is "C:\out", the message names the path 'C:\out'. A null
            // arg0 is formatted as an empty string.
            var msg = string.Format(PelneRexExceptions.Vibes.SMSSendingCouldNotBeExecutedOutgoingListPath0DoesNotExistsSendingWillBeTerminated, arg0);
            // The one-argument constructor is used because the message is complete once formatting
            // is done and there is no inner exception to keep.
            var ex = new VibesPelneRexException(msg)
            {
                ExceptionCode = "Plugins-Vibes-AFC4E95C",
                ResourceKey = "SMSSendingCouldNotBeExecutedOutgoingListPath0DoesNotExistsSendingWillBeTerminated",
                ResourceFileName = "Vibes",
                ResourceGroupName = "Plugins",
            };
            // The same arg0 is formatted into both templates, so the localized and invariant
            // messages name the same path.
            if (!PelneRexExceptions.Vibes.Culture.IsInvariantUICulture())
            {
                // string.Format throws ArgumentNullException when the template is null, so this
                // key must have an invariant resource entry for the factory to return at all.
                ex.InvariantMessage = string.Format(PelneRexExceptions.Vibes.ResourceManager.GetString("SMSSendingCouldNotBeExecutedOutgoingListPath0DoesNotExistsSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Formatting happens before AddMetadata, so the metadata is added to the finished
            // text.
            return ex.AddMetadata<VibesPelneRexException>();
        }

        /// <summary>
        /// Unable to create export directory. {0}
        /// </summary>
        [ExceptionDisplay("Plugins-Vibes-AC08F2CB", "AC08F2CB", "Plugins", "Vibes", "UnableToCreateExportDirectory", "VibesPelneRexException")]
        public static VibesPelneRexException UnableToCreateExportDirectory(Exception exception)
        {
            // The resource text is passed without the inner exception's details, and the inner
            // exception itself is kept through the two-argument constructor.
            var msg = PelneRexExceptions.Vibes.UnableToCreateExportDirectory;
            var ex = new VibesPelneRexException(msg, exception)
            {
                ExceptionCode = "Plugins-Vibes-AC08F2CB",
                ResourceKey = "UnableToCreateExportDirectory",
                ResourceFileName = "Vibes",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Vibes.Culture.IsInvariantUICulture())
            {
                // The key literal matches the ResourceKey above, so both the invariant lookup and
                // the stored key point at the same entry.
                ex.InvariantMessage = PelneRexExceptions.Vibes.ResourceManager.GetString("UnableToCreateExportDirectory", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<VibesPelneRexException>();
        }

        /// <summary>
        /// Unable to determine the export directory. Plugin must e registered and configured in the tenant admin system to push Vibes exports via SFTP.
        /// </summary>
        [ExceptionDisplay("Plugins-Vibes-5260E9E3", "5260E9E3", "Plugins", "Vibes", "UnableToDetermineTheExportDirectory", "VibesPelneRexException")]
        public static VibesPelneRexException UnableToDetermineTheExportDirectory()
        {
            // This takes no argument and no inner exception, so the returned exception states only
            // the fixed resource text.
            var msg = PelneRexExceptions.Vibes.UnableToDetermineTheExportDirectory;
            var ex = new VibesPelneRexException(msg)
            {
                ExceptionCode = "Plugins-Vibes-5260E9E3",
                ResourceKey = "UnableToDetermineTheExportDirectory",
                ResourceFileName = "Vibes",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Vibes.Culture.IsInvariantUICulture())
            {
                // When the culture is invariant this lookup is skipped, and msg already holds the
                // same text.
                ex.InvariantMessage = PelneRexExceptions.Vibes.ResourceManager.GetString("UnableToDetermineTheExportDirectory", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<VibesPelneRexException>();
        }

        /// <summary>
        /// Unable to generate Vibes events query template.
        /// </summary>
        [ExceptionDisplay("Plugins-Vibes-D4C881B", "D4C881B", "Plugins", "Vibes", "UnableToGenerateVibesEventsQueryTemplate", "VibesPelneRexException")]
        public static VibesPelneRexException UnableToGenerateVibesEventsQueryTemplate()
        {
            // This is another parameterless factory. The code suffix in its initializer matches
            // the attribute above.
            var msg = PelneRexExceptions.Vibes.UnableToGenerateVibesEventsQueryTemplate;
            var ex = new VibesPelneRexException(msg)
            {
                ExceptionCode = "Plugins-Vibes-D4C881B",
                ResourceKey = "UnableToGenerateVibesEventsQueryTemplate",
                ResourceFileName = "Vibes",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Vibes.Culture.IsInvariantUICulture())
            {
                // The key passed to GetString must be the same string as ResourceKey, or the
                // invariant text comes back null.
                ex.InvariantMessage = PelneRexExceptions.Vibes.ResourceManager.GetString("UnableToGenerateVibesEventsQueryTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<VibesPelneRexException>();
        }

        /// <summary>
        /// Unable to retrieve upload queue root folder. {0}
        /// </summary>
        [ExceptionDisplay("Plugins-Vibes-4DEE05DC", "4DEE05DC", "Plugins", "Vibes", "UploadQueueRootFolderCannotBeRetrieved", "VibesPelneRexException")]
        public static VibesPelneRexException UploadQueueRootFolderCannotBeRetrieved(Exception exception)
        {
            // This wraps the given exception, like the other two factories in this class that take
            // an Exception.
            var msg = PelneRexExceptions.Vibes.UploadQueueRootFolderCannotBeRetrieved;
            var ex = new VibesPelneRexException(msg, exception)
            {
                ExceptionCode = "Plugins-Vibes-4DEE05DC",
                ResourceKey = "UploadQueueRootFolderCannotBeRetrieved",
                ResourceFileName = "Vibes",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Vibes.Culture.IsInvariantUICulture())
            {
                // The lookup is made only when the resource class's culture is not invariant.
                ex.InvariantMessage = PelneRexExceptions.Vibes.ResourceManager.GetString("UploadQueueRootFolderCannotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The instance is returned, not thrown, and AddMetadata runs once all fields are set.
            return ex.AddMetadata<VibesPelneRexException>();
        }
    }
}
