/*
 * Builds PagePelneRexException instances through static factories, each pairing a fixed exception
 * code with a resource key in the Page resource file of the Client group. A named factory reads
 * its message text through the PelneRexExceptions.Page accessor, which follows that accessor's
 * Culture. It passes that text, plus any caught exception as the inner one, to a constructor, then
 * overwrites the constructor's generic defaults in an object initializer. When the accessor's
 * culture is not the invariant one, the factory also fetches the invariant text for the same key
 * into InvariantMessage. The ExceptionDisplay attribute on a factory repeats its code, code
 * suffix, group, file and name, so the attribute and the body have to be edited together.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public partial class PagePelneRexException : PelneRexException
    {
        /// <summary>
        /// Sets the generic defaults: resource key DynamicMessage with code Client-Page-0000000,
        /// which is the same code the WithMessage attribute lists.
        /// </summary>
        public PagePelneRexException()
        {
            // All three constructors assign these four values identically. A change to one default
            // has to be copied into the others, or exceptions would differ depending on which
            // constructor built them.
            ResourceFileName = "Page";
            ResourceGroupName = "Client";
            // DynamicMessage is the key that WithMessage keeps, because there the message text
            // comes from the caller and is not read from the Page resources.
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Page-0000000";
        }

        /// <summary>
        /// Passes the caller's text to the base unchanged. No resource lookup or formatting happens
        /// here, so the text is used exactly as given.
        /// </summary>
        public PagePelneRexException(string message)
            : base(message)
        {
            // Named factories replace these values through object initializers, which run after
            // this constructor body, so their code and key win over the defaults set here.
            ResourceFileName = "Page";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Page-0000000";
        }

        /// <summary>
        /// Keeps inner as the wrapped cause via the base constructor. Every factory below that
        /// takes a caught exception comes through this constructor.
        /// </summary>
        public PagePelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "Page";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Page-0000000";
        }

        /// <summary>
        /// The first argument matches the ExceptionCode the constructors assign. The fifth
        /// argument, WithMessage, names this factory rather than the DynamicMessage resource key,
        /// unlike the named factories, where both are the same string.
        /// </summary>
        [ExceptionDisplay("Client-Page-0000000", "0000000", "Client", "Page", "WithMessage", "PagePelneRexException")]
        public static PagePelneRexException WithMessage(string message)
        {
            // No InvariantMessage is set: the caller's text has no resource key, so there is no
            // invariant entry to look up. The instance keeps the constructor's DynamicMessage key
            // and 0000000 code.
            return new PagePelneRexException(message).AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Same as the single-argument overload, but it wraps exception as the inner exception.
        /// This overload carries no ExceptionDisplay attribute of its own.
        /// </summary>
        public static PagePelneRexException WithMessage(string message, Exception exception)
        {
            // Every factory returns what AddMetadata<PagePelneRexException> gives back, rather
            // than the constructed instance, so callers receive the concrete type.
            return new PagePelneRexException(message, exception).AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// This attribute shows the pattern shared by the named factories. Its first argument must
        /// equal the ExceptionCode in the initializer below, and its second is that code with the
        /// Client-Page- prefix removed. Its fifth is both the method name and the ResourceKey.
        /// </summary>
        [ExceptionDisplay("Client-Page-675E2ECD", "675E2ECD", "Client", "Page", "AnErrorOccurredWhileLoadingModels", "PagePelneRexException")]
        public static PagePelneRexException AnErrorOccurredWhileLoadingModels()
        {
            // The accessor property is read at call time, so Message is in whatever Culture the
            // accessor holds at that moment. The initializer then replaces DynamicMessage and
            // 0000000 with this entry's key and code, and reassigns the file and group to the
            // values the constructor already set.
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.AnErrorOccurredWhileLoadingModels)
            {
                ExceptionCode = "Client-Page-675E2ECD",
                ResourceKey = "AnErrorOccurredWhileLoadingModels",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // Message already holds text from the PelneRexExceptions.Page accessor, which follows
            // Culture. InvariantMessage is filled only when that culture is not the invariant one.
            // On an invariant culture it stays unset, because Message is already that text.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key string must match both the ResourceKey above and the accessor property
                // name. ResourceManager.GetString returns null for a key it cannot find in the
                // resources, which would leave InvariantMessage null.
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("AnErrorOccurredWhileLoadingModels", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is applied only after the message, code, key and invariant text are all
            // in place on the instance.
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Takes no arguments, so the message is the plain resource text with nothing from the
        /// caller filled in.
        /// </summary>
        [ExceptionDisplay("Client-Page-6239EA3E", "6239EA3E", "Client", "Page", "AudienceSnapshotEditDialogWasOpenWithoutBeingLinkedToAudienceSnapshotViewModel", "PagePelneRexException")]
        public static PagePelneRexException AudienceSnapshotEditDialogWasOpenWithoutBeingLinkedToAudienceSnapshotViewModel()
        {
            // Same construction as the factory above; the only per-factory differences are the
            // accessor property, the code and the key.
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.AudienceSnapshotEditDialogWasOpenWithoutBeingLinkedToAudienceSnapshotViewModel)
            {
                ExceptionCode = "Client-Page-6239EA3E",
                ResourceKey = "AudienceSnapshotEditDialogWasOpenWithoutBeingLinkedToAudienceSnapshotViewModel",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // The culture check runs on every call. Switching the accessor's Culture between calls
            // therefore changes whether InvariantMessage is filled only for exceptions built
            // afterwards, not for ones already created.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("AudienceSnapshotEditDialogWasOpenWithoutBeingLinkedToAudienceSnapshotViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// A parameterless factory like the ones above. Its long resource key appears three times
        /// in the body and once in the attribute, and all four must stay identical.
        /// </summary>
        [ExceptionDisplay("Client-Page-5B63F7D4", "5B63F7D4", "Client", "Page", "BulkImportWorkerRequiresListextendedlistitemviewmodelArgument", "PagePelneRexException")]
        public static PagePelneRexException BulkImportWorkerRequiresListextendedlistitemviewmodelArgument()
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.BulkImportWorkerRequiresListextendedlistitemviewmodelArgument)
            {
                ExceptionCode = "Client-Page-5B63F7D4",
                ResourceKey = "BulkImportWorkerRequiresListextendedlistitemviewmodelArgument",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // Asking the ResourceManager for InvariantCulture resolves to the neutral resource
                // set, the same set used as the fallback when no culture-specific entry exists.
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("BulkImportWorkerRequiresListextendedlistitemviewmodelArgument", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Parameterless factory: nothing from the caller reaches the message, so its text depends
        /// only on the accessor's Culture.
        /// </summary>
        [ExceptionDisplay("Client-Page-BCEE7433", "BCEE7433", "Client", "Page", "CurrentDesignerModeDoesNotSupportViewingResults", "PagePelneRexException")]
        public static PagePelneRexException CurrentDesignerModeDoesNotSupportViewingResults()
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.CurrentDesignerModeDoesNotSupportViewingResults)
            {
                ExceptionCode = "Client-Page-BCEE7433",
                ResourceKey = "CurrentDesignerModeDoesNotSupportViewingResults",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("CurrentDesignerModeDoesNotSupportViewingResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// The only factory here that formats a caller value into the message: arg0 fills the {0}
        /// placeholder of both the localized template and the invariant template.
        /// </summary>
        [ExceptionDisplay("Client-Page-F31F1996", "F31F1996", "Client", "Page", "EmbeddingAudienceWillCauseCircularReference", "PagePelneRexException")]
        public static PagePelneRexException EmbeddingAudienceWillCauseCircularReference(System.Object arg0)
        {
            // string.Format without a provider formats arg0 with the thread's current culture,
            // which may differ from the accessor's Culture. Take a template containing {0} and
            // arg0 set to 1.5: a thread culture that uses a comma decimal separator puts 1,5 in
            // that spot. A null arg0 becomes an empty string.
            var ex = new PagePelneRexException(
                string.Format(PelneRexExceptions.Page.EmbeddingAudienceWillCauseCircularReference, arg0))
            {
                ExceptionCode = "Client-Page-F31F1996",
                ResourceKey = "EmbeddingAudienceWillCauseCircularReference",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant template gets the same arg0, still formatted with the thread's
                // current culture, so numbers or dates in InvariantMessage can carry
                // locale-specific separators. The invariant resource must hold this key, since
                // string.Format throws ArgumentNullException when the format string it receives is
                // null.
                ex.InvariantMessage = string.Format(PelneRexExceptions.Page.ResourceManager.GetString("EmbeddingAudienceWillCauseCircularReference", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Parameterless factory with the same initializer shape. The code, the attribute's first
        /// two arguments and the key are its only specific values.
        /// </summary>
        [ExceptionDisplay("Client-Page-C8D8E45", "C8D8E45", "Client", "Page", "EngagementGroupLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded", "PagePelneRexException")]
        public static PagePelneRexException EngagementGroupLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded()
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.EngagementGroupLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded)
            {
                ExceptionCode = "Client-Page-C8D8E45",
                ResourceKey = "EngagementGroupLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("EngagementGroupLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        [ExceptionDisplay("Client-Page-5BBA9DAA", "5BBA9DAA", "Client", "Page", "EngagementGroupLoaderHasCompletedButNoEngagementGroupWasReturned", "PagePelneRexException")]
        public static PagePelneRexException EngagementGroupLoaderHasCompletedButNoEngagementGroupWasReturned()
        {
            // Message and InvariantMessage come from the same key read in two cultures. Nothing is
            // appended here, so the two differ only in language.
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.EngagementGroupLoaderHasCompletedButNoEngagementGroupWasReturned)
            {
                ExceptionCode = "Client-Page-5BBA9DAA",
                ResourceKey = "EngagementGroupLoaderHasCompletedButNoEngagementGroupWasReturned",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("EngagementGroupLoaderHasCompletedButNoEngagementGroupWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// First of the factories that wrap a caught exception. That exception becomes the inner
        /// exception, and neither Message nor InvariantMessage includes its text.
        /// </summary>
        [ExceptionDisplay("Client-Page-5E910C03", "5E910C03", "Client", "Page", "ErrorOccurredWhileInitializingAnalysisPanelPlugins", "PagePelneRexException")]
        public static PagePelneRexException ErrorOccurredWhileInitializingAnalysisPanelPlugins(System.Exception exception)
        {
            // The two-argument constructor is used so that the caught exception reaches the base
            // class as the inner exception, while the initializer still overrides the defaults.
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.ErrorOccurredWhileInitializingAnalysisPanelPlugins,
                exception)
            {
                ExceptionCode = "Client-Page-5E910C03",
                ResourceKey = "ErrorOccurredWhileInitializingAnalysisPanelPlugins",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // Only the resource text is looked up for the invariant message. The wrapped
                // exception's own message stays on InnerException in whatever language it was
                // raised.
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("ErrorOccurredWhileInitializingAnalysisPanelPlugins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Wraps exception the same way as the plugin factory above, differing only in key and
        /// code.
        /// </summary>
        [ExceptionDisplay("Client-Page-4C8689DC", "4C8689DC", "Client", "Page", "ErrorOccurredWhileInitializingToolbox", "PagePelneRexException")]
        public static PagePelneRexException ErrorOccurredWhileInitializingToolbox(System.Exception exception)
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.ErrorOccurredWhileInitializingToolbox,
                exception)
            {
                ExceptionCode = "Client-Page-4C8689DC",
                ResourceKey = "ErrorOccurredWhileInitializingToolbox",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("ErrorOccurredWhileInitializingToolbox", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Has a StaticId twin below with its own key and code. Both take only the caught
        /// exception, so callers pick between them solely by which factory they call.
        /// </summary>
        [ExceptionDisplay("Client-Page-FCC09CA3", "FCC09CA3", "Client", "Page", "ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlan", "PagePelneRexException")]
        public static PagePelneRexException ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlan(System.Exception exception)
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlan,
                exception)
            {
                ExceptionCode = "Client-Page-FCC09CA3",
                ResourceKey = "ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlan",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlan", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Companion of the factory above: the key gains a StaticId suffix, and the separate code
        /// keeps the two distinguishable by ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Client-Page-6F13AEE8", "6F13AEE8", "Client", "Page", "ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlanStaticId", "PagePelneRexException")]
        public static PagePelneRexException ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlanStaticId(System.Exception exception)
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlanStaticId,
                exception)
            {
                ExceptionCode = "Client-Page-6F13AEE8",
                ResourceKey = "ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlanStaticId",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlanStaticId", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Non-recursive counterpart of the recursive search factory above, with its own key and
        /// code. It also has a StaticId twin just below.
        /// </summary>
        [ExceptionDisplay("Client-Page-875B54DC", "875B54DC", "Client", "Page", "ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlan", "PagePelneRexException")]
        public static PagePelneRexException ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlan(System.Exception exception)
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlan,
                exception)
            {
                ExceptionCode = "Client-Page-875B54DC",
                ResourceKey = "ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlan",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlan", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// StaticId form of the factory above. Keep its attribute's first argument, its
        /// ExceptionCode and its key in step when editing either one.
        /// </summary>
        [ExceptionDisplay("Client-Page-40A024F1", "40A024F1", "Client", "Page", "ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlanStaticId", "PagePelneRexException")]
        public static PagePelneRexException ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlanStaticId(System.Exception exception)
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlanStaticId,
                exception)
            {
                ExceptionCode = "Client-Page-40A024F1",
                ResourceKey = "ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlanStaticId",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlanStaticId", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Paired with the BeforeItHasBeenShown factory below. The two share their shape and
        /// wrapped-exception handling and differ only in key and code.
        /// </summary>
        [ExceptionDisplay("Client-Page-75D3E4E9", "75D3E4E9", "Client", "Page", "FailedInitializeEngagementGroupDesignerPageAfterItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedInitializeEngagementGroupDesignerPageAfterItHasBeenShown(System.Exception exception)
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.FailedInitializeEngagementGroupDesignerPageAfterItHasBeenShown,
                exception)
            {
                ExceptionCode = "Client-Page-75D3E4E9",
                ResourceKey = "FailedInitializeEngagementGroupDesignerPageAfterItHasBeenShown",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedInitializeEngagementGroupDesignerPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Before-shown counterpart of the factory above. Its invariant lookup uses its own key, so
        /// each of the pair reports its own neutral text.
        /// </summary>
        [ExceptionDisplay("Client-Page-27C7C13E", "27C7C13E", "Client", "Page", "FailedInitializeEngagementGroupDesignerPageBeforeItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedInitializeEngagementGroupDesignerPageBeforeItHasBeenShown(System.Exception exception)
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.FailedInitializeEngagementGroupDesignerPageBeforeItHasBeenShown,
                exception)
            {
                ExceptionCode = "Client-Page-27C7C13E",
                ResourceKey = "FailedInitializeEngagementGroupDesignerPageBeforeItHasBeenShown",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedInitializeEngagementGroupDesignerPageBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Same wrapping pattern as the engagement group pair above, with its own code and resource
        /// key.
        /// </summary>
        [ExceptionDisplay("Client-Page-503AFF78", "503AFF78", "Client", "Page", "FailedInitializeInteractionDesignerPageBeforeItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedInitializeInteractionDesignerPageBeforeItHasBeenShown(System.Exception exception)
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.FailedInitializeInteractionDesignerPageBeforeItHasBeenShown,
                exception)
            {
                ExceptionCode = "Client-Page-503AFF78",
                ResourceKey = "FailedInitializeInteractionDesignerPageBeforeItHasBeenShown",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedInitializeInteractionDesignerPageBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Wraps the caught exception; as with every factory in this group, the caught exception
        /// never changes the message text chosen from the resources.
        /// </summary>
        [ExceptionDisplay("Client-Page-F704ABA0", "F704ABA0", "Client", "Page", "FailedResetDigitalAssetDesignerFrame", "PagePelneRexException")]
        public static PagePelneRexException FailedResetDigitalAssetDesignerFrame(System.Exception exception)
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.FailedResetDigitalAssetDesignerFrame,
                exception)
            {
                ExceptionCode = "Client-Page-F704ABA0",
                ResourceKey = "FailedResetDigitalAssetDesignerFrame",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedResetDigitalAssetDesignerFrame", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Same pattern as the others. If the accessor's Culture is the invariant one,
        /// InvariantMessage stays unset and Message alone carries the neutral text.
        /// </summary>
        [ExceptionDisplay("Client-Page-AF47CD10", "AF47CD10", "Client", "Page", "FailedToActivateAudienceForTesting", "PagePelneRexException")]
        public static PagePelneRexException FailedToActivateAudienceForTesting(System.Exception exception)
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.FailedToActivateAudienceForTesting,
                exception)
            {
                ExceptionCode = "Client-Page-AF47CD10",
                ResourceKey = "FailedToActivateAudienceForTesting",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToActivateAudienceForTesting", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Wrapping factory whose key names a bulk file import list. Like every factory here, it
        /// sets ResourceFileName to Page and ResourceGroupName to Client.
        /// </summary>
        [ExceptionDisplay("Client-Page-66D715C1", "66D715C1", "Client", "Page", "FailedToAddFilenameProvidedToBulkFileImportList", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddFilenameProvidedToBulkFileImportList(System.Exception exception)
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.FailedToAddFilenameProvidedToBulkFileImportList,
                exception)
            {
                ExceptionCode = "Client-Page-66D715C1",
                ResourceKey = "FailedToAddFilenameProvidedToBulkFileImportList",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToAddFilenameProvidedToBulkFileImportList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Wrapping factory with the standard shape: inner exception from the caller, message and
        /// invariant text from the same resource key.
        /// </summary>
        [ExceptionDisplay("Client-Page-8A2BE5C0", "8A2BE5C0", "Client", "Page", "FailedToAddItemToWorkspace", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddItemToWorkspace(System.Exception exception)
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.FailedToAddItemToWorkspace,
                exception)
            {
                ExceptionCode = "Client-Page-8A2BE5C0",
                ResourceKey = "FailedToAddItemToWorkspace",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToAddItemToWorkspace", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Same construction as the workspace factory above, differing in key and code only.
        /// </summary>
        [ExceptionDisplay("Client-Page-A0D4876E", "A0D4876E", "Client", "Page", "FailedToAddListOfLinkedRulesToWorkspace", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddListOfLinkedRulesToWorkspace(System.Exception exception)
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.FailedToAddListOfLinkedRulesToWorkspace,
                exception)
            {
                ExceptionCode = "Client-Page-A0D4876E",
                ResourceKey = "FailedToAddListOfLinkedRulesToWorkspace",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToAddListOfLinkedRulesToWorkspace", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Paired in naming with the metric factory below. Each has its own code, so the two can be
        /// told apart after being thrown.
        /// </summary>
        [ExceptionDisplay("Client-Page-3CF574F1", "3CF574F1", "Client", "Page", "FailedToAddMetricPanelToDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddMetricPanelToDesigner(System.Exception exception)
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.FailedToAddMetricPanelToDesigner,
                exception)
            {
                ExceptionCode = "Client-Page-3CF574F1",
                ResourceKey = "FailedToAddMetricPanelToDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToAddMetricPanelToDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Same construction as the metric panel factory above, with its own resource key and code.
        /// </summary>
        [ExceptionDisplay("Client-Page-4D062923", "4D062923", "Client", "Page", "FailedToAddMetricToDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddMetricToDesigner(System.Exception exception)
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.FailedToAddMetricToDesigner,
                exception)
            {
                ExceptionCode = "Client-Page-4D062923",
                ResourceKey = "FailedToAddMetricToDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToAddMetricToDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Wrapping factory in the same shape. Its key is used both to read the localized accessor
        /// property and for the invariant GetString lookup.
        /// </summary>
        [ExceptionDisplay("Client-Page-6195BABD", "6195BABD", "Client", "Page", "FailedToAddNewOfferDesignerTabBasedOnPluginProvided", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddNewOfferDesignerTabBasedOnPluginProvided(System.Exception exception)
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.FailedToAddNewOfferDesignerTabBasedOnPluginProvided,
                exception)
            {
                ExceptionCode = "Client-Page-6195BABD",
                ResourceKey = "FailedToAddNewOfferDesignerTabBasedOnPluginProvided",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToAddNewOfferDesignerTabBasedOnPluginProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    
        /// <summary>
        /// Last factory, same pattern as the others: the caught exception becomes the inner
        /// exception, the resource text becomes the message, the invariant text is filled only off
        /// the invariant culture, and AddMetadata is applied last.
        /// </summary>
        [ExceptionDisplay("Client-Page-6251FA02", "6251FA02", "Client", "Page", "FailedToAddPlanViewToListOfWorkingItems", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddPlanViewToListOfWorkingItems(System.Exception exception)
        {
            var ex = new PagePelneRexException(
                PelneRexExceptions.Page.FailedToAddPlanViewToListOfWorkingItems,
                exception)
            {
                ExceptionCode = "Client-Page-6251FA02",
                ResourceKey = "FailedToAddPlanViewToListOfWorkingItems",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToAddPlanViewToListOfWorkingItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    }
}
