/*
 * Builds tagged, localized exceptions for the client's page layer. Each instance carries four
 * tags: an exception code, a resource key, a resource file and a resource group. The three
 * constructors give every instance the generic code and the DynamicMessage key. Each keyed static
 * factory then reads its own text from the generated PelneRexExceptions.Page resources, overwrites
 * the four tags in an object initializer, and, when the page resource culture is not invariant,
 * also stores the same entry read from the invariant resources in InvariantMessage. Every factory
 * ends by passing the instance through AddMetadata and returns it instead of throwing, so the
 * caller chooses where to throw.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public partial class PagePelneRexException : PelneRexException
    {
        /// <summary>
        /// Sets the generic tags after the base constructor has run: the Client group, the Page
        /// file, the DynamicMessage key and the Client-Page-0000000 code. An instance made without
        /// a factory therefore still has all four tags and is never left with them unset.
        /// </summary>
        public PagePelneRexException() : base()
        { 
            ResourceFileName = "Page";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Page-0000000";
        }

        /// <summary>
        /// Uses the same defaults as the parameterless constructor. The message goes to the base
        /// exactly as given, with no resource lookup, so InvariantMessage is not assigned by this
        /// path.
        /// </summary>
        public PagePelneRexException(string message) : base(message)
        { 
            ResourceFileName = "Page";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Page-0000000";
        }

        /// <summary>
        /// Hands both the message and the causing exception to the base constructor, and sets the
        /// same generic tags as the other two constructors.
        /// </summary>
        public PagePelneRexException(string message, Exception inner) : base(message, inner)
        { 
            ResourceFileName = "Page";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Page-0000000";
        }

        /// <summary>
        /// For caller-supplied text that has no resource entry of its own. The instance keeps the
        /// DynamicMessage key and the 0000000 code from the constructor. AddMetadata runs only
        /// after those tags are in place.
        /// </summary>
        [ExceptionDisplay("Client-Page-0000000", "0000000", "Client", "Page", "WithMessage", "PagePelneRexException")]
        public static PagePelneRexException WithMessage(string message)
        {
            return new PagePelneRexException(message)
                .AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Works like the one-argument overload, but uses the two-argument constructor so the
        /// causing exception travels with the message. The tags stay the generic defaults.
        /// </summary>
        public static PagePelneRexException WithMessage(string message, Exception exception)
        {
            return new PagePelneRexException(message, exception)
                .AddMetadata<PagePelneRexException>();
        }

        
        /// <summary>
        /// The attribute arguments are, in order: the full code, its suffix after Client-Page-, the
        /// group, the file, the resource key and the class name. They mirror the values the
        /// initializer below assigns, so a change to one must be made in both places.
        /// </summary>
        [ExceptionDisplay("Client-Page-675E2ECD", "675E2ECD", "Client", "Page", "AnErrorOccurredWhileLoadingModels", "PagePelneRexException")]
        public static PagePelneRexException AnErrorOccurredWhileLoadingModels()
        {
            // The localized text comes from the generated resource property, which resolves
            // against PelneRexExceptions.Page.Culture.
            string message = PelneRexExceptions.Page.AnErrorOccurredWhileLoadingModels;
            // The object initializer runs after the constructor body. Its values therefore replace
            // the generic Client-Page-0000000 code and DynamicMessage key that the constructor
            // set. Without it, an exception whose text came from a named resource would still
            // report the generic tags.
            PagePelneRexException toThrow = new PagePelneRexException(message) 
            { 
                ExceptionCode = "Client-Page-675E2ECD",
                ResourceKey = "AnErrorOccurredWhileLoadingModels",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            // When the check reports an invariant culture, the text read above already came from
            // the invariant resources, and InvariantMessage is left unassigned by this method.
            // Otherwise the same key is looked up a second time so that the exception carries both
            // the localized text and the invariant text.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // GetString is called with the invariant culture. ResourceManager then resolves the
                // key against the invariant resources, not against the current thread's
                // CultureInfo.CurrentUICulture or PelneRexExceptions.Page.Culture. A missing key gives
                // null and not an exception.
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("AnErrorOccurredWhileLoadingModels", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // AddMetadata comes last, once the code, key, file, group and both messages are set,
            // and its result is what the factory returns. The generic argument names this class so
            // that the result keeps the PagePelneRexException type.
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// Takes no arguments, so the message is the resource text as stored, with no formatting
        /// step. The code, the key and the method name must stay in step with the attribute.
        /// </summary>
        [ExceptionDisplay("Client-Page-6239EA3E", "6239EA3E", "Client", "Page", "AudienceSnapshotEditDialogWasOpenWithoutBeingLinkedToAudienceSnapshotViewModel", "PagePelneRexException")]
        public static PagePelneRexException AudienceSnapshotEditDialogWasOpenWithoutBeingLinkedToAudienceSnapshotViewModel()
        {
            string message = PelneRexExceptions.Page.AudienceSnapshotEditDialogWasOpenWithoutBeingLinkedToAudienceSnapshotViewModel;
            // The key in the initializer is the same string used in the GetString call below and
            // in the generated property name above. Renaming one of the three without the others
            // would make the two messages come from different entries.
            PagePelneRexException toThrow = new PagePelneRexException(message) 
            { 
                ExceptionCode = "Client-Page-6239EA3E",
                ResourceKey = "AudienceSnapshotEditDialogWasOpenWithoutBeingLinkedToAudienceSnapshotViewModel",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            // The same culture check as in every keyed factory. The second lookup happens only
            // when the page culture differs from the invariant one.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("AudienceSnapshotEditDialogWasOpenWithoutBeingLinkedToAudienceSnapshotViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// The method name and the resource key keep the run Listextendedlistitemviewmodel exactly
        /// as written. The generated property, ResourceKey and the GetString key must match it
        /// character for character.
        /// </summary>
        [ExceptionDisplay("Client-Page-5B63F7D4", "5B63F7D4", "Client", "Page", "BulkImportWorkerRequiresListextendedlistitemviewmodelArgument", "PagePelneRexException")]
        public static PagePelneRexException BulkImportWorkerRequiresListextendedlistitemviewmodelArgument()
        {
            string message = PelneRexExceptions.Page.BulkImportWorkerRequiresListextendedlistitemviewmodelArgument;
            // With no exception argument, this uses the message-only constructor, so the tags
            // alone identify the failure.
            PagePelneRexException toThrow = new PagePelneRexException(message) 
            { 
                ExceptionCode = "Client-Page-5B63F7D4",
                ResourceKey = "BulkImportWorkerRequiresListextendedlistitemviewmodelArgument",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            // When a culture is set, the invariant lookup below uses the same key string as the
            // initializer, so both messages describe the same entry.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("BulkImportWorkerRequiresListextendedlistitemviewmodelArgument", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // The factory returns the instance and does not throw it. The caller is expected to
            // throw the returned value.
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// A parameterless factory whose text is fixed. Two calls produce instances with identical
        /// messages and tags.
        /// </summary>
        [ExceptionDisplay("Client-Page-BCEE7433", "BCEE7433", "Client", "Page", "CurrentDesignerModeDoesNotSupportViewingResults", "PagePelneRexException")]
        public static PagePelneRexException CurrentDesignerModeDoesNotSupportViewingResults()
        {
            string message = PelneRexExceptions.Page.CurrentDesignerModeDoesNotSupportViewingResults;
            // The four tags assigned here replace every default from the constructor. The group
            // and file values are the same ones the constructor used, and only the code and key
            // differ.
            PagePelneRexException toThrow = new PagePelneRexException(message) 
            { 
                ExceptionCode = "Client-Page-BCEE7433",
                ResourceKey = "CurrentDesignerModeDoesNotSupportViewingResults",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            // InvariantMessage depends on PelneRexExceptions.Page.Culture, not on the culture of
            // the calling thread. Changing that property changes which branch runs for every
            // factory in this class.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("CurrentDesignerModeDoesNotSupportViewingResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // Metadata is added after InvariantMessage has had its chance to be set, so whatever
            // AddMetadata records sees the final message pair.
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// The only keyed factory here that formats a caller value into its text. Every other keyed
        /// factory either takes nothing or takes the causing exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-F31F1996", "F31F1996", "Client", "Page", "EmbeddingAudienceWillCauseCircularReference", "PagePelneRexException")]
        public static PagePelneRexException EmbeddingAudienceWillCauseCircularReference(object arg0)
        {
            // string.Format puts arg0 into the {0} placeholder of the localized text, using the
            // current culture's formatting. A null arg0 becomes an empty string, and if the text
            // has no {0} the argument is dropped. For example, a format of "X {0}" with arg0 set
            // to 7 yields "X 7".
            string message = string.Format(PelneRexExceptions.Page.EmbeddingAudienceWillCauseCircularReference, arg0);
            // Only the formatted text is passed on. arg0 is not stored on the exception by this
            // method, so the value survives only inside the message strings.
            PagePelneRexException toThrow = new PagePelneRexException(message) 
            { 
                ExceptionCode = "Client-Page-F31F1996",
                ResourceKey = "EmbeddingAudienceWillCauseCircularReference",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            // The invariant branch must repeat the formatting step. Assigning the raw resource
            // text would leave its {0} placeholder unfilled in InvariantMessage.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arg0, so both messages carry the
                // same value. If GetString returned null for this key, string.Format would throw
                // ArgumentNullException while the exception is still being built.
                toThrow.InvariantMessage = string.Format(PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("EmbeddingAudienceWillCauseCircularReference", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            
            // As in the other factories, AddMetadata is applied to the fully built instance, here
            // after both formatted messages exist.
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// This code's suffix is seven characters long, and the identical string appears in
        /// ExceptionCode below. Anything that looks the exception up by code must use it exactly as
        /// written here.
        /// </summary>
        [ExceptionDisplay("Client-Page-C8D8E45", "C8D8E45", "Client", "Page", "EngagementGroupLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded", "PagePelneRexException")]
        public static PagePelneRexException EngagementGroupLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded()
        {
            string message = PelneRexExceptions.Page.EngagementGroupLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded;
            // Uses the message-only constructor. The key keeps the lowercase run Isdynamic as
            // written, matching the generated property and the GetString key.
            PagePelneRexException toThrow = new PagePelneRexException(message) 
            { 
                ExceptionCode = "Client-Page-C8D8E45",
                ResourceKey = "EngagementGroupLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            // Identical branch logic to the other keyed factories. Only the key string differs.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("EngagementGroupLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// Parameterless, with fixed text. Its code and key are distinct from the factory above, so
        /// the two cases stay distinguishable in logs and displays even though their names are
        /// close.
        /// </summary>
        [ExceptionDisplay("Client-Page-5BBA9DAA", "5BBA9DAA", "Client", "Page", "EngagementGroupLoaderHasCompletedButNoEngagementGroupWasReturned", "PagePelneRexException")]
        public static PagePelneRexException EngagementGroupLoaderHasCompletedButNoEngagementGroupWasReturned()
        {
            string message = PelneRexExceptions.Page.EngagementGroupLoaderHasCompletedButNoEngagementGroupWasReturned;
            // The tags set here are what identify this case; the message alone would not, since it
            // is localized and may change per culture.
            PagePelneRexException toThrow = new PagePelneRexException(message) 
            { 
                ExceptionCode = "Client-Page-5BBA9DAA",
                ResourceKey = "EngagementGroupLoaderHasCompletedButNoEngagementGroupWasReturned",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            // The second lookup is made only for a non-invariant page culture. Otherwise
            // InvariantMessage keeps whatever value it had after construction.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("EngagementGroupLoaderHasCompletedButNoEngagementGroupWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// This begins the factories that take the causing exception. It goes to the
        /// message-and-inner constructor, while the message itself is only the resource text and
        /// does not include the inner exception's text.
        /// </summary>
        [ExceptionDisplay("Client-Page-5E910C03", "5E910C03", "Client", "Page", "ErrorOccurredWhileInitializingAnalysisPanelPlugins", "PagePelneRexException")]
        public static PagePelneRexException ErrorOccurredWhileInitializingAnalysisPanelPlugins(Exception exception)
        {
            string message = PelneRexExceptions.Page.ErrorOccurredWhileInitializingAnalysisPanelPlugins;
            // Passing the exception through the constructor, rather than setting it afterwards, is
            // needed because an exception's inner exception can only be given at construction.
            PagePelneRexException toThrow = new PagePelneRexException(message, exception) 
            { 
                ExceptionCode = "Client-Page-5E910C03",
                ResourceKey = "ErrorOccurredWhileInitializingAnalysisPanelPlugins",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            // The invariant lookup does not involve the inner exception. InvariantMessage is plain
            // resource text here too.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("ErrorOccurredWhileInitializingAnalysisPanelPlugins", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// Takes the failure raised while the toolbox was being set up. The caller passes the
        /// caught exception, and it is kept alongside the localized text.
        /// </summary>
        [ExceptionDisplay("Client-Page-4C8689DC", "4C8689DC", "Client", "Page", "ErrorOccurredWhileInitializingToolbox", "PagePelneRexException")]
        public static PagePelneRexException ErrorOccurredWhileInitializingToolbox(Exception exception)
        {
            string message = PelneRexExceptions.Page.ErrorOccurredWhileInitializingToolbox;
            // The same constructor and tag pattern as the factory above. Only the code and key
            // distinguish the two.
            PagePelneRexException toThrow = new PagePelneRexException(message, exception) 
            { 
                ExceptionCode = "Client-Page-4C8689DC",
                ResourceKey = "ErrorOccurredWhileInitializingToolbox",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            // The key string here must match the key in the initializer and the generated property
            // above, or the two messages may come from different entries.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("ErrorOccurredWhileInitializingToolbox", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// One of four plan-search factories that differ only by the words Recursively and
        /// StaticId. Each has its own code and key, so the one chosen at the call site decides
        /// which case is reported.
        /// </summary>
        [ExceptionDisplay("Client-Page-FCC09CA3", "FCC09CA3", "Client", "Page", "ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlan", "PagePelneRexException")]
        public static PagePelneRexException ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlan(Exception exception)
        {
            string message = PelneRexExceptions.Page.ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlan;
            // The causing exception from the search is attached here. The message names the search
            // only in general terms and carries no plan identifier.
            PagePelneRexException toThrow = new PagePelneRexException(message, exception) 
            { 
                ExceptionCode = "Client-Page-FCC09CA3",
                ResourceKey = "ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlan",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            // As in every keyed factory, this lookup uses the invariant culture explicitly, not
            // the thread's UI culture.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlan", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// The StaticId variant of the recursive search. Its code 6F13AEE8 differs from the
        /// recursive variant's FCC09CA3 even though the texts are near neighbours.
        /// </summary>
        [ExceptionDisplay("Client-Page-6F13AEE8", "6F13AEE8", "Client", "Page", "ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlanStaticId", "PagePelneRexException")]
        public static PagePelneRexException ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlanStaticId(Exception exception)
        {
            string message = PelneRexExceptions.Page.ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlanStaticId;
            // The tags and the inner exception are set together in one expression, so no partly
            // tagged instance is ever visible to a caller.
            PagePelneRexException toThrow = new PagePelneRexException(message, exception) 
            { 
                ExceptionCode = "Client-Page-6F13AEE8",
                ResourceKey = "ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlanStaticId",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("ErrorOccurredWhileRecursivelySearchingPlanViewModelsForSpecificPlanStaticId", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// The non-recursive search variant, paired with the StaticId factory that follows. Both
        /// take the exception caught during the search.
        /// </summary>
        [ExceptionDisplay("Client-Page-875B54DC", "875B54DC", "Client", "Page", "ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlan", "PagePelneRexException")]
        public static PagePelneRexException ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlan(Exception exception)
        {
            string message = PelneRexExceptions.Page.ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlan;
            // Apart from its key and code, this initializer is identical to the recursive
            // variant's.
            PagePelneRexException toThrow = new PagePelneRexException(message, exception) 
            { 
                ExceptionCode = "Client-Page-875B54DC",
                ResourceKey = "ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlan",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlan", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// The non-recursive StaticId variant, and the last of the four plan-search factories.
        /// </summary>
        [ExceptionDisplay("Client-Page-40A024F1", "40A024F1", "Client", "Page", "ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlanStaticId", "PagePelneRexException")]
        public static PagePelneRexException ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlanStaticId(Exception exception)
        {
            string message = PelneRexExceptions.Page.ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlanStaticId;
            // Its key and code appear in both the attribute and this initializer, and they must be
            // kept in step.
            PagePelneRexException toThrow = new PagePelneRexException(message, exception) 
            { 
                ExceptionCode = "Client-Page-40A024F1",
                ResourceKey = "ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlanStaticId",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            // A missing invariant entry leaves InvariantMessage null for this factory while the
            // localized message is still set.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("ErrorOccurredWhileSearchingPlanViewModelsForSpecificPlanStaticId", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// The After variant of a pair with the Before factory that follows. Each has its own code,
        /// so callers must pick the one matching when the failure happened relative to showing the
        /// page.
        /// </summary>
        [ExceptionDisplay("Client-Page-75D3E4E9", "75D3E4E9", "Client", "Page", "FailedInitializeEngagementGroupDesignerPageAfterItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedInitializeEngagementGroupDesignerPageAfterItHasBeenShown(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedInitializeEngagementGroupDesignerPageAfterItHasBeenShown;
            // The exception caught during initialization becomes the inner exception of the
            // returned instance.
            PagePelneRexException toThrow = new PagePelneRexException(message, exception) 
            { 
                ExceptionCode = "Client-Page-75D3E4E9",
                ResourceKey = "FailedInitializeEngagementGroupDesignerPageAfterItHasBeenShown",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("FailedInitializeEngagementGroupDesignerPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// The Before variant for the same designer page. Its code 27C7C13E is distinct from the
        /// After variant's 75D3E4E9.
        /// </summary>
        [ExceptionDisplay("Client-Page-27C7C13E", "27C7C13E", "Client", "Page", "FailedInitializeEngagementGroupDesignerPageBeforeItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedInitializeEngagementGroupDesignerPageBeforeItHasBeenShown(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedInitializeEngagementGroupDesignerPageBeforeItHasBeenShown;
            // The same construction as the After variant. Only the key and code change.
            PagePelneRexException toThrow = new PagePelneRexException(message, exception) 
            { 
                ExceptionCode = "Client-Page-27C7C13E",
                ResourceKey = "FailedInitializeEngagementGroupDesignerPageBeforeItHasBeenShown",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("FailedInitializeEngagementGroupDesignerPageBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// A separate designer page, with only a Before variant among the factories here.
        /// </summary>
        [ExceptionDisplay("Client-Page-503AFF78", "503AFF78", "Client", "Page", "FailedInitializeInteractionDesignerPageBeforeItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedInitializeInteractionDesignerPageBeforeItHasBeenShown(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedInitializeInteractionDesignerPageBeforeItHasBeenShown;
            // Built like the other initialization-failure factories: the message-and-inner
            // constructor followed by the four tags.
            PagePelneRexException toThrow = new PagePelneRexException(message, exception) 
            { 
                ExceptionCode = "Client-Page-503AFF78",
                ResourceKey = "FailedInitializeInteractionDesignerPageBeforeItHasBeenShown",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("FailedInitializeInteractionDesignerPageBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// Wraps the exception raised while resetting the designer frame.
        /// </summary>
        [ExceptionDisplay("Client-Page-F704ABA0", "F704ABA0", "Client", "Page", "FailedResetDigitalAssetDesignerFrame", "PagePelneRexException")]
        public static PagePelneRexException FailedResetDigitalAssetDesignerFrame(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedResetDigitalAssetDesignerFrame;
            // The key string doubles as the name of the generated resource property read just
            // above.
            PagePelneRexException toThrow = new PagePelneRexException(message, exception) 
            { 
                ExceptionCode = "Client-Page-F704ABA0",
                ResourceKey = "FailedResetDigitalAssetDesignerFrame",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("FailedResetDigitalAssetDesignerFrame", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// Wraps the failure from activating an audience for testing, with its own code and key.
        /// </summary>
        [ExceptionDisplay("Client-Page-AF47CD10", "AF47CD10", "Client", "Page", "FailedToActivateAudienceForTesting", "PagePelneRexException")]
        public static PagePelneRexException FailedToActivateAudienceForTesting(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToActivateAudienceForTesting;
            // The inner exception is kept as given. This method does not inspect or unwrap it.
            PagePelneRexException toThrow = new PagePelneRexException(message, exception) 
            { 
                ExceptionCode = "Client-Page-AF47CD10",
                ResourceKey = "FailedToActivateAudienceForTesting",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("FailedToActivateAudienceForTesting", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// Wraps the failure from adding a caller-provided filename to the bulk import list. The
        /// filename itself is not a parameter, so it appears in neither message.
        /// </summary>
        [ExceptionDisplay("Client-Page-66D715C1", "66D715C1", "Client", "Page", "FailedToAddFilenameProvidedToBulkFileImportList", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddFilenameProvidedToBulkFileImportList(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToAddFilenameProvidedToBulkFileImportList;
            // Only the fixed resource text is used as the message, even though the failure
            // concerns a specific file.
            PagePelneRexException toThrow = new PagePelneRexException(message, exception) 
            { 
                ExceptionCode = "Client-Page-66D715C1",
                ResourceKey = "FailedToAddFilenameProvidedToBulkFileImportList",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("FailedToAddFilenameProvidedToBulkFileImportList", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// Wraps the failure from adding an item to the workspace. It is paired with the
        /// linked-rules factory that follows, and each has its own code.
        /// </summary>
        [ExceptionDisplay("Client-Page-8A2BE5C0", "8A2BE5C0", "Client", "Page", "FailedToAddItemToWorkspace", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddItemToWorkspace(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToAddItemToWorkspace;
            // Follows the same tag pattern as every exception-taking factory in this class.
            PagePelneRexException toThrow = new PagePelneRexException(message, exception) 
            { 
                ExceptionCode = "Client-Page-8A2BE5C0",
                ResourceKey = "FailedToAddItemToWorkspace",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("FailedToAddItemToWorkspace", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// Wraps the failure from adding a list of linked rules to the workspace. Its key differs
        /// from the single-item factory above.
        /// </summary>
        [ExceptionDisplay("Client-Page-A0D4876E", "A0D4876E", "Client", "Page", "FailedToAddListOfLinkedRulesToWorkspace", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddListOfLinkedRulesToWorkspace(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToAddListOfLinkedRulesToWorkspace;
            // The constructor and tags are set in one expression before any culture check runs.
            PagePelneRexException toThrow = new PagePelneRexException(message, exception) 
            { 
                ExceptionCode = "Client-Page-A0D4876E",
                ResourceKey = "FailedToAddListOfLinkedRulesToWorkspace",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("FailedToAddListOfLinkedRulesToWorkspace", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// The metric-panel case. It is kept apart from the single-metric factory that follows by
        /// its code 3CF574F1.
        /// </summary>
        [ExceptionDisplay("Client-Page-3CF574F1", "3CF574F1", "Client", "Page", "FailedToAddMetricPanelToDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddMetricPanelToDesigner(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToAddMetricPanelToDesigner;
            // As elsewhere, the initializer overwrites the generic DynamicMessage key that the
            // constructor set.
            PagePelneRexException toThrow = new PagePelneRexException(message, exception) 
            { 
                ExceptionCode = "Client-Page-3CF574F1",
                ResourceKey = "FailedToAddMetricPanelToDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("FailedToAddMetricPanelToDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// The single-metric counterpart of the panel factory above, with code 4D062923.
        /// </summary>
        [ExceptionDisplay("Client-Page-4D062923", "4D062923", "Client", "Page", "FailedToAddMetricToDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddMetricToDesigner(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToAddMetricToDesigner;
            // Apart from its key and code, this initializer is identical to the metric-panel one.
            PagePelneRexException toThrow = new PagePelneRexException(message, exception) 
            { 
                ExceptionCode = "Client-Page-4D062923",
                ResourceKey = "FailedToAddMetricToDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("FailedToAddMetricToDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
        
        /// <summary>
        /// Wraps the failure from adding a designer tab from a provided plugin. The plugin is not a
        /// parameter, so only the inner exception says which one failed.
        /// </summary>
        [ExceptionDisplay("Client-Page-6195BABD", "6195BABD", "Client", "Page", "FailedToAddNewOfferDesignerTabBasedOnPluginProvided", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddNewOfferDesignerTabBasedOnPluginProvided(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToAddNewOfferDesignerTabBasedOnPluginProvided;
            // The inner exception passed here is the only place the plugin failure's details are
            // kept.
            PagePelneRexException toThrow = new PagePelneRexException(message, exception) 
            { 
                ExceptionCode = "Client-Page-6195BABD",
                ResourceKey = "FailedToAddNewOfferDesignerTabBasedOnPluginProvided",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            
            // The same invariant-culture branch as in every keyed factory. The key string must
            // match the initializer's ResourceKey.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                toThrow.InvariantMessage = PelneRexExceptions
                    .Page
                    .ResourceManager
                    .GetString("FailedToAddNewOfferDesignerTabBasedOnPluginProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // Returns the instance after AddMetadata, in line with every other factory in the
            // class.
            return toThrow.AddMetadata<PagePelneRexException>();
        }
    
    }
}
