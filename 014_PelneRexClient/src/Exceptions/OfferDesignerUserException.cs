/*
 * Builds the user-facing exceptions raised by the offer designer. Each one is tagged with an
 * exception code, a resource key, and the resource file and group names under which its message
 * text is kept. The named static factories read the message from the OfferDesigner resource class
 * and create the exception, wrapping the caught exception as the inner one when a cause is passed.
 * They then replace the constructor's default code and key with their own. When the resource
 * class's culture is not the invariant UI culture, they also store the invariant-culture text in
 * InvariantMessage. Every factory, WithMessage included, ends by passing the exception through
 * AddMetadata and returning that result.
 */
namespace PelneRex.Client.Exceptions
{
#pragma warning disable IDE0001
#pragma warning disable IDE0002
#pragma warning disable IDE0060
#pragma warning disable IDE1006
#pragma warning disable RS0016
#pragma warning disable RS0034
#pragma warning disable RS0041

    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;

    /// <summary>
    /// User exception resource strings.
    /// </summary>
    public class OfferDesignerUserException : UserException
    {
        /// <summary>
        /// Parameterless constructor: the message is whatever the UserException default constructor
        /// supplies. All three constructors set the same defaults: file OfferDesigner, group
        /// Client, key DynamicMessage and the code ending in 0000000.
        /// </summary>
        public OfferDesignerUserException()
        {
            // Setting these in the constructor means even an instance built directly, not through
            // a factory, carries a file, group, key and code. The named factories overwrite
            // ExceptionCode and ResourceKey in their object initializers, which run after this
            // body.
            ResourceFileName = "OfferDesigner";
            ResourceGroupName = "Client";
            // DynamicMessage is the key that the WithMessage factories keep, because they never
            // assign ResourceKey.
            ResourceKey = "DynamicMessage";
            // This is the same code that the ExceptionDisplay attribute on WithMessage declares,
            // so a free-text exception reports the code listed there.
            ExceptionCode = "Client-OfferDesigner-0000000";
        }

        /// <summary>
        /// Passes the caller's message to the base exception; the nullable parameter lets it be
        /// null. The named factories with no parameters build through this overload, so they have
        /// no inner exception.
        /// </summary>
        public OfferDesignerUserException(string? message) : base(message)
        {
            // The same four defaults are repeated here, so this overload stays consistent with the
            // parameterless one.
            ResourceFileName = "OfferDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-OfferDesigner-0000000";
        }

        /// <summary>
        /// Keeps inner as the cause. Every factory that takes an exception argument builds through
        /// this constructor, so the caught exception stays reachable from the one the user is
        /// shown.
        /// </summary>
        public OfferDesignerUserException(string? message, Exception inner) : base(message, inner)
        {
            // Repeats the defaults once more; the named factories then override the code and key
            // in their initializers.
            ResourceFileName = "OfferDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-OfferDesigner-0000000";
        }

        /// <summary>
        /// The attribute lists, in order: the full code, its suffix, the group, the resource file,
        /// the factory's name and the class name. On every factory here, the full code equals
        /// "Client-OfferDesigner-" followed by the suffix, and it matches the ExceptionCode the
        /// method assigns.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-0000000", "0000000", "Client", "OfferDesigner", "WithMessage", "OfferDesignerUserException")]
        public static OfferDesignerUserException WithMessage(string message)
        {
            // Free-text variant: the message is used exactly as given. ResourceKey stays
            // DynamicMessage and no InvariantMessage is looked up, since there is no fixed
            // resource entry to fetch.
            return new OfferDesignerUserException(message)
                .AddMetadata();
        }

        /// <summary>
        /// Two-argument form of WithMessage. The code and key stay at the constructor defaults,
        /// just as in the one-argument overload.
        /// </summary>
        public static OfferDesignerUserException WithMessage(string message, Exception exception)
        {
            // Same as the one-argument overload, except that the passed exception is kept as the
            // inner exception.
            return new OfferDesignerUserException(message, exception)
                .AddMetadata();
        }

        /// <summary>
        /// Worked trace: the constructor first sets ExceptionCode to "Client-OfferDesigner-0000000"
        /// and ResourceKey to "DynamicMessage". The initializer then replaces them with
        /// "Client-OfferDesigner-759161AB" and
        /// "FailedToAddNewPieceOfDigitalContentToCurrentOfferTemplate", which match this
        /// attribute's first and fifth arguments.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-759161AB", "759161AB", "Client", "OfferDesigner", "FailedToAddNewPieceOfDigitalContentToCurrentOfferTemplate", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToAddNewPieceOfDigitalContentToCurrentOfferTemplate(System.Exception exception)
        {
            // The message comes from the resource class's property of the same name, which gives
            // the text for that class's current Culture setting. The caught exception becomes the
            // inner exception. File and group are assigned again with the same values the
            // constructor already set.
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToAddNewPieceOfDigitalContentToCurrentOfferTemplate, exception)
            {
                ExceptionCode = "Client-OfferDesigner-759161AB",
                ResourceKey = "FailedToAddNewPieceOfDigitalContentToCurrentOfferTemplate",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            // The invariant-culture copy is fetched only when the resource culture is not the
            // invariant UI culture. Otherwise InvariantMessage is not assigned here and keeps
            // whatever value the base class gives it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                // This fetches the entry under the same key as ResourceKey, by name and in the
                // invariant culture. The key string must match the resource entry exactly; a
                // misspelled key makes GetString return null rather than throw.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToAddNewPieceOfDigitalContentToCurrentOfferTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata runs last, after the code, key and invariant text are all in place. The
            // caller receives its result, not ex directly.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The code string appears twice, once in this attribute and once in the initializer's
        /// ExceptionCode. The key name appears three times: the resource property, ResourceKey and
        /// the GetString literal. Since all of these are written out separately, they have to be
        /// kept in step by hand.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-1EDD688A", "1EDD688A", "Client", "OfferDesigner", "FailedToAddNewWebSlotContent", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToAddNewWebSlotContent(System.Exception exception)
        {
            // The initializer fixes the code and key for this failure, so callers need only pass
            // the caught exception.
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToAddNewWebSlotContent, exception)
            {
                ExceptionCode = "Client-OfferDesigner-1EDD688A",
                ResourceKey = "FailedToAddNewWebSlotContent",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                // The lookup uses the key as a string literal rather than the property. The
                // property reads in the resource class's Culture, while this call pins the lookup
                // to the invariant culture.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToAddNewWebSlotContent", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Takes the caught exception as its only argument. No null check is made here; the
        /// argument goes straight to the base constructor as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-90CB4E9B", "90CB4E9B", "Client", "OfferDesigner", "FailedToCallUpDynamicContentBrowserDialog", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToCallUpDynamicContentBrowserDialog(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToCallUpDynamicContentBrowserDialog, exception)
            {
                ExceptionCode = "Client-OfferDesigner-90CB4E9B",
                ResourceKey = "FailedToCallUpDynamicContentBrowserDialog",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            // Same culture test as the other factories. When the resource culture is invariant,
            // the only message is the one passed to the constructor.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToCallUpDynamicContentBrowserDialog", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Without the ExceptionCode assignment in this initializer, the exception would keep the
        /// constructor's code ending in 0000000. The initializer wins because its assignments run
        /// after the constructor body.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-4340C2DF", "4340C2DF", "Client", "OfferDesigner", "FailedToCopyCurrentScriptsToClipboard", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToCopyCurrentScriptsToClipboard(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToCopyCurrentScriptsToClipboard, exception)
            {
                ExceptionCode = "Client-OfferDesigner-4340C2DF",
                ResourceKey = "FailedToCopyCurrentScriptsToClipboard",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                // Only this invariant lookup depends on the key literal. The displayed message
                // comes from the resource property on the constructor line and is unaffected by
                // it.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToCopyCurrentScriptsToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps a cause, like the other factories that take an exception. The six factories
        /// further down take no parameters and build the exception without an inner exception.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-BFF2B136", "BFF2B136", "Client", "OfferDesigner", "FailedToCreateJobToDeleteStagedContentForCurrentEmail", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToCreateJobToDeleteStagedContentForCurrentEmail(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToCreateJobToDeleteStagedContentForCurrentEmail, exception)
            {
                ExceptionCode = "Client-OfferDesigner-BFF2B136",
                ResourceKey = "FailedToCreateJobToDeleteStagedContentForCurrentEmail",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            // The test reads the Culture of this one resource class, not a value passed in, so
            // every factory in the class makes the same choice at a given moment.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToCreateJobToDeleteStagedContentForCurrentEmail", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Renaming this resource entry means changing four separate strings together: the property
        /// name, the ResourceKey value, the GetString literal and the attribute's fifth argument.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-196A6DE1", "196A6DE1", "Client", "OfferDesigner", "FailedToCreateJobToPublishWebOffer", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToCreateJobToPublishWebOffer(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToCreateJobToPublishWebOffer, exception)
            {
                ExceptionCode = "Client-OfferDesigner-196A6DE1",
                ResourceKey = "FailedToCreateJobToPublishWebOffer",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            // When the culture is not invariant, Message holds the resource-culture text and
            // InvariantMessage holds the invariant-culture text for the same key.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToCreateJobToPublishWebOffer", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Code "Client-OfferDesigner-B96653D7". It is built the same way as the other wrapping
        /// factories: resource message, caught cause, own code and key, optional invariant text,
        /// then AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-B96653D7", "B96653D7", "Client", "OfferDesigner", "FailedToCreateJobToSendTestSmsMessages", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToCreateJobToSendTestSmsMessages(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToCreateJobToSendTestSmsMessages, exception)
            {
                ExceptionCode = "Client-OfferDesigner-B96653D7",
                ResourceKey = "FailedToCreateJobToSendTestSmsMessages",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            // As in every named factory, GetString receives the same key string assigned to
            // ResourceKey above.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToCreateJobToSendTestSmsMessages", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// The key here is FailedToCreateJobToStageCurrentEmailContentForReview. The property,
        /// ResourceKey, the GetString literal and the attribute's fifth argument all use exactly
        /// this spelling.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-41996F95", "41996F95", "Client", "OfferDesigner", "FailedToCreateJobToStageCurrentEmailContentForReview", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToCreateJobToStageCurrentEmailContentForReview(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToCreateJobToStageCurrentEmailContentForReview, exception)
            {
                ExceptionCode = "Client-OfferDesigner-41996F95",
                ResourceKey = "FailedToCreateJobToStageCurrentEmailContentForReview",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            // Skipping this block would leave non-invariant cultures without an invariant copy of
            // the message. Message itself would still be set.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToCreateJobToStageCurrentEmailContentForReview", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Same construction as the other factories that take an exception. Only the code suffix
        /// and the key change.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-3FCA67FF", "3FCA67FF", "Client", "OfferDesigner", "FailedToCreateJobToTestInboxDeliverability", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToCreateJobToTestInboxDeliverability(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToCreateJobToTestInboxDeliverability, exception)
            {
                ExceptionCode = "Client-OfferDesigner-3FCA67FF",
                ResourceKey = "FailedToCreateJobToTestInboxDeliverability",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                // If this key were missing from the resources, the lookup would give null and
                // InvariantMessage would be set to null.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToCreateJobToTestInboxDeliverability", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// The attribute's first argument and the initializer's ExceptionCode carry the same full
        /// code, so whatever reads the attribute and the exception instance sees one value.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-6766ACE", "6766ACE", "Client", "OfferDesigner", "FailedToCreateJobToTestLinksInThisEmail", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToCreateJobToTestLinksInThisEmail(System.Exception exception)
        {
            // The caught exception passed in is kept as the inner exception, while the user sees
            // the resource text as the message.
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToCreateJobToTestLinksInThisEmail, exception)
            {
                ExceptionCode = "Client-OfferDesigner-6766ACE",
                ResourceKey = "FailedToCreateJobToTestLinksInThisEmail",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToCreateJobToTestLinksInThisEmail", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps a cause under its own code and key. Like every factory here, it returns a new
        /// instance on each call.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-4B76D2F5", "4B76D2F5", "Client", "OfferDesigner", "FailedToDownloadAndOpenFile", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToDownloadAndOpenFile(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToDownloadAndOpenFile, exception)
            {
                ExceptionCode = "Client-OfferDesigner-4B76D2F5",
                ResourceKey = "FailedToDownloadAndOpenFile",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            // The invariant text is looked up each time the factory runs, not cached, so it
            // follows the current resource data.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToDownloadAndOpenFile", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// The key FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters must match
        /// the resource entry exactly, including its capitalisation, in all four places it appears.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-55CE97E5", "55CE97E5", "Client", "OfferDesigner", "FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters, exception)
            {
                ExceptionCode = "Client-OfferDesigner-55CE97E5",
                ResourceKey = "FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            // Same culture gate as the other factories: invariant resource culture means no
            // separate invariant lookup.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Code "Client-OfferDesigner-F63077F4" with key FailedToGetWebChannelResources. Both
        /// replace the constructor defaults in the initializer.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-F63077F4", "F63077F4", "Client", "OfferDesigner", "FailedToGetWebChannelResources", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToGetWebChannelResources(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToGetWebChannelResources, exception)
            {
                ExceptionCode = "Client-OfferDesigner-F63077F4",
                ResourceKey = "FailedToGetWebChannelResources",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                // The key literal here must track ResourceKey in the initializer above, or the
                // invariant text would come from a different entry than the displayed one.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToGetWebChannelResources", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Wrapping factory: the caught exception is kept as the inner exception, and the message
        /// is the resource text for this key.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-811673F5", "811673F5", "Client", "OfferDesigner", "FailedToInitiateSendingTestEmailMessages", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToInitiateSendingTestEmailMessages(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToInitiateSendingTestEmailMessages, exception)
            {
                ExceptionCode = "Client-OfferDesigner-811673F5",
                ResourceKey = "FailedToInitiateSendingTestEmailMessages",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            // The invariant copy is added only for a non-invariant resource culture. In the
            // invariant case the displayed message is already in that culture's text.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToInitiateSendingTestEmailMessages", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Same pattern as the other wrapping factories, under code "Client-OfferDesigner-E61742AA"
        /// and key FailedToInitiateTestSmsMessages.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-E61742AA", "E61742AA", "Client", "OfferDesigner", "FailedToInitiateTestSmsMessages", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToInitiateTestSmsMessages(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToInitiateTestSmsMessages, exception)
            {
                ExceptionCode = "Client-OfferDesigner-E61742AA",
                ResourceKey = "FailedToInitiateTestSmsMessages",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToInitiateTestSmsMessages", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The code, key, file, group and optional invariant text are all in place before
            // AddMetadata is called.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps the caught exception under its own code. File and group are repeated in the
        /// initializer with the same values the constructor already set.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-5F2B54C8", "5F2B54C8", "Client", "OfferDesigner", "FailedToPerformFindWithinContent", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToPerformFindWithinContent(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToPerformFindWithinContent, exception)
            {
                ExceptionCode = "Client-OfferDesigner-5F2B54C8",
                ResourceKey = "FailedToPerformFindWithinContent",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                // The invariant culture is passed explicitly, so this lookup does not depend on
                // the resource class's Culture setting.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToPerformFindWithinContent", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Code "Client-OfferDesigner-1DA8A165". Its attribute and the initializer agree on code,
        /// key, group and file.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-1DA8A165", "1DA8A165", "Client", "OfferDesigner", "FailedToRefreshPreviewParameters", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToRefreshPreviewParameters(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToRefreshPreviewParameters, exception)
            {
                ExceptionCode = "Client-OfferDesigner-1DA8A165",
                ResourceKey = "FailedToRefreshPreviewParameters",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            // Same gate as elsewhere. With an invariant resource culture, InvariantMessage is not
            // assigned by this factory.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToRefreshPreviewParameters", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Wrapping factory for key FailedToRefreshPublishedStatus. The key appears in the
        /// attribute, the property, ResourceKey and the GetString literal.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-4F6C03B9", "4F6C03B9", "Client", "OfferDesigner", "FailedToRefreshPublishedStatus", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToRefreshPublishedStatus(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToRefreshPublishedStatus, exception)
            {
                ExceptionCode = "Client-OfferDesigner-4F6C03B9",
                ResourceKey = "FailedToRefreshPublishedStatus",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToRefreshPublishedStatus", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The result of AddMetadata is what the caller receives and throws.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Construction is identical to the other wrapping factories; only the code suffix and the
        /// key differ.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-57E0979F", "57E0979F", "Client", "OfferDesigner", "FailedToRemoveSelectedDigitalContentFromCurrentOfferTemplate", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToRemoveSelectedDigitalContentFromCurrentOfferTemplate(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToRemoveSelectedDigitalContentFromCurrentOfferTemplate, exception)
            {
                ExceptionCode = "Client-OfferDesigner-57E0979F",
                ResourceKey = "FailedToRemoveSelectedDigitalContentFromCurrentOfferTemplate",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                // The key literal matches ResourceKey above, so both messages come from the same
                // resource entry.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToRemoveSelectedDigitalContentFromCurrentOfferTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Code "Client-OfferDesigner-5EF3AF70" with key FailedToRemoveSelectedWebSlotContent, both
        /// set in the initializer after the constructor defaults.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-5EF3AF70", "5EF3AF70", "Client", "OfferDesigner", "FailedToRemoveSelectedWebSlotContent", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToRemoveSelectedWebSlotContent(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToRemoveSelectedWebSlotContent, exception)
            {
                ExceptionCode = "Client-OfferDesigner-5EF3AF70",
                ResourceKey = "FailedToRemoveSelectedWebSlotContent",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToRemoveSelectedWebSlotContent", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// This is the last factory that takes a cause; the caught exception becomes the inner
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-A2D9690B", "A2D9690B", "Client", "OfferDesigner", "FailedToSelectEmbeddedItem", "OfferDesignerUserException")]
        public static OfferDesignerUserException FailedToSelectEmbeddedItem(System.Exception exception)
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.FailedToSelectEmbeddedItem, exception)
            {
                ExceptionCode = "Client-OfferDesigner-A2D9690B",
                ResourceKey = "FailedToSelectEmbeddedItem",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                // The invariant lookup uses the same key as ResourceKey, as in every named factory
                // here.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("FailedToSelectEmbeddedItem", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// The first of six factories that take no parameters. It uses the message-only
        /// constructor, so the exception has no inner exception, but it still sets its own code and
        /// key and runs the same invariant lookup.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-8CD72A66", "8CD72A66", "Client", "OfferDesigner", "PleaseChooseChannelToTestInboxDeliverability", "OfferDesignerUserException")]
        public static OfferDesignerUserException PleaseChooseChannelToTestInboxDeliverability()
        {
            // Only the resource text is passed to the constructor, so the message comes from the
            // resource entry with no caught exception attached.
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.PleaseChooseChannelToTestInboxDeliverability)
            {
                ExceptionCode = "Client-OfferDesigner-8CD72A66",
                ResourceKey = "PleaseChooseChannelToTestInboxDeliverability",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            // The culture gate and invariant lookup work the same way as in the wrapping
            // factories.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("PleaseChooseChannelToTestInboxDeliverability", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory under code "Client-OfferDesigner-2E5BA889". Each call builds a new
        /// exception from the resource text alone.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-2E5BA889", "2E5BA889", "Client", "OfferDesigner", "PleaseSelectContentCellAndTryAgain", "OfferDesignerUserException")]
        public static OfferDesignerUserException PleaseSelectContentCellAndTryAgain()
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.PleaseSelectContentCellAndTryAgain)
            {
                ExceptionCode = "Client-OfferDesigner-2E5BA889",
                ResourceKey = "PleaseSelectContentCellAndTryAgain",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                // Same invariant-culture lookup, keyed by the literal that matches ResourceKey.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("PleaseSelectContentCellAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory. The attribute's first argument and the initializer's
        /// ExceptionCode carry the same full code.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-474DB94", "474DB94", "Client", "OfferDesigner", "SelectedFileCannotBeDownloadedAndPreviewed", "OfferDesignerUserException")]
        public static OfferDesignerUserException SelectedFileCannotBeDownloadedAndPreviewed()
        {
            // It builds through the message-only constructor, so InnerException is not set.
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.SelectedFileCannotBeDownloadedAndPreviewed)
            {
                ExceptionCode = "Client-OfferDesigner-474DB94",
                ResourceKey = "SelectedFileCannotBeDownloadedAndPreviewed",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("SelectedFileCannotBeDownloadedAndPreviewed", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory for key SelectedUrlIsNotValidAndCantBeOpened. The key spelling,
        /// including "Cant", must match the resource entry in all four places.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-279325C8", "279325C8", "Client", "OfferDesigner", "SelectedUrlIsNotValidAndCantBeOpened", "OfferDesignerUserException")]
        public static OfferDesignerUserException SelectedUrlIsNotValidAndCantBeOpened()
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.SelectedUrlIsNotValidAndCantBeOpened)
            {
                ExceptionCode = "Client-OfferDesigner-279325C8",
                ResourceKey = "SelectedUrlIsNotValidAndCantBeOpened",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            // Same gate as the other factories: the invariant copy is added only for a
            // non-invariant resource culture.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("SelectedUrlIsNotValidAndCantBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory under code "Client-OfferDesigner-F48F758A". The code and key
        /// replace the constructor defaults.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-F48F758A", "F48F758A", "Client", "OfferDesigner", "ThereAreNoLinksInThisEmailOfferToTest", "OfferDesignerUserException")]
        public static OfferDesignerUserException ThereAreNoLinksInThisEmailOfferToTest()
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ThereAreNoLinksInThisEmailOfferToTest)
            {
                ExceptionCode = "Client-OfferDesigner-F48F758A",
                ResourceKey = "ThereAreNoLinksInThisEmailOfferToTest",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                // The key literal here must match the resource entry exactly for the invariant
                // text to be found.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("ThereAreNoLinksInThisEmailOfferToTest", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// The last parameterless factory. It follows the same steps: resource message, own code
        /// and key, optional invariant text, then AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-31487044", "31487044", "Client", "OfferDesigner", "ThereIsNoUrlForSelectedPageToOpen", "OfferDesignerUserException")]
        public static OfferDesignerUserException ThereIsNoUrlForSelectedPageToOpen()
        {
            var ex = new OfferDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ThereIsNoUrlForSelectedPageToOpen)
            {
                ExceptionCode = "Client-OfferDesigner-31487044",
                ResourceKey = "ThereIsNoUrlForSelectedPageToOpen",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.Culture))
            {
                // The invariant lookup for this key, run only when the resource culture is not
                // invariant.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.OfferDesigner.ResourceManager.GetString("ThereIsNoUrlForSelectedPageToOpen", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The code, key and optional invariant text are set before AddMetadata, as in every
            // factory here.
            return ex.AddMetadata();
        }
    }
}
