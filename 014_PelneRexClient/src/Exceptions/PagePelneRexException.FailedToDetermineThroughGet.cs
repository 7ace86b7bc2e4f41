/*
 * Builds the Page-group errors of type PagePelneRexException through static factory methods, one
 * per failure. Each factory constructs the exception with a message read from the generated
 * PelneRexExceptions.Page resources and, where it has one, the caught cause as the inner
 * exception. It then stamps a fixed code and the resource group, file and key onto the object.
 * When the resource culture is not invariant, it also stores the neutral-culture text in
 * InvariantMessage. It passes the object through ExceptionExtensions.AddMetadata and returns the
 * result. The factories keep no state of their own; the only thing they read at call time is the
 * Page resource class.
 */
using global::System;
using global::PelneRex.Client.Exceptions.Globalization;
using global::PelneRex.Shared;
using global::PelneRex.Shared.Exceptions;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
namespace PelneRex.Client.Exceptions
{
    public partial class PagePelneRexException : PelneRexException
    {
        /// <summary>
        /// ExceptionDisplay repeats the code, id, group, file, key and type name set in the
        /// initializer below. Any change to one place has to be made in both, or the displayed
        /// entry and the thrown object will disagree.
        /// </summary>
        [ExceptionDisplay("Client-Page-9C8AF347", "9C8AF347", "Client", "Page", "FailedToDetermineIfThisPageContainsStorageItemProvided", "PagePelneRexException")]
        public static PagePelneRexException FailedToDetermineIfThisPageContainsStorageItemProvided(Exception exception)
        {
            // ExceptionCode is built as group, file and id joined by hyphens. Group "Client", file
            // "Page" and id "9C8AF347" give "Client-Page-9C8AF347". It must stay equal to the
            // first ExceptionDisplay argument, and the id to the second, so that a code found in a
            // log leads back to this factory.
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToDetermineIfThisPageContainsStorageItemProvided, exception){ExceptionCode = "Client-Page-9C8AF347", ResourceKey = "FailedToDetermineIfThisPageContainsStorageItemProvided", ResourceFileName = "Page", ResourceGroupName = "Client"};
            // InvariantMessage is filled only when the resource culture is not the invariant one.
            // Under the invariant culture the message passed to the constructor already comes from
            // the neutral resources, so a second copy would add nothing. Under any other culture
            // it keeps the neutral-resource text next to the localized message, so the same error
            // reads the same way whatever the user's language.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                // The key given to GetString must match ResourceKey on the line above and the
                // strongly typed property passed to the constructor. If one is renamed without the
                // others, the localized message and InvariantMessage will come from different
                // resource entries.
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineIfThisPageContainsStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is the last step so that it sees every property already set, including
            // InvariantMessage. Every factory returns its result rather than the local, so
            // whatever AddMetadata hands back is what callers throw.
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// The designer-specific variants from here through the rule designer each carry their own
        /// code. Logs can then tell which screen could not determine its file context, even though
        /// the message pattern is shared.
        /// </summary>
        [ExceptionDisplay("Client-Page-21F6ACD2", "21F6ACD2", "Client", "Page", "FailedToDetermineWhatCurrentFileContextIsWithinMessageListDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToDetermineWhatCurrentFileContextIsWithinMessageListDesigner(Exception exception)
        {
            // The caught exception goes straight to the two-argument constructor, so it becomes
            // the inner exception as it is. The initializer's code repeats the attribute's first
            // argument character for character, so a log search for 21F6ACD2 lands on this
            // factory.
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToDetermineWhatCurrentFileContextIsWithinMessageListDesigner, exception){ExceptionCode = "Client-Page-21F6ACD2", ResourceKey = "FailedToDetermineWhatCurrentFileContextIsWithinMessageListDesigner", ResourceFileName = "Page", ResourceGroupName = "Client"};
            // Culture is read at the moment the error is built, not cached. A culture change made
            // after start-up therefore affects errors created after that change.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                // The lookup names CultureInfo.InvariantCulture explicitly, which overrides
                // Page.Culture for this one call only. If the key exists nowhere in the neutral
                // resources, ResourceManager.GetString returns null, and InvariantMessage is left
                // null while the factory still completes.
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineWhatCurrentFileContextIsWithinMessageListDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The method's return type is PagePelneRexException, so AddMetadata must hand back
            // something of that type. The factory contains no throw, so the caller decides whether
            // to throw, log or wrap the result.
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// The metric designer variant differs from the message list one only in its id, AA5974A9,
        /// and its key. Attribute arguments are compile-time constants, so none of them can be
        /// derived from the method name, and each is typed out in full.
        /// </summary>
        [ExceptionDisplay("Client-Page-AA5974A9", "AA5974A9", "Client", "Page", "FailedToDetermineWhatCurrentFileContextIsWithinMetricDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToDetermineWhatCurrentFileContextIsWithinMetricDesigner(Exception exception)
        {
            // The object initializer runs only after the constructor has returned. The message is
            // therefore fixed before ExceptionCode, ResourceKey, ResourceFileName and
            // ResourceGroupName are assigned, and the constructor cannot read any of those four.
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToDetermineWhatCurrentFileContextIsWithinMetricDesigner, exception){ExceptionCode = "Client-Page-AA5974A9", ResourceKey = "FailedToDetermineWhatCurrentFileContextIsWithinMetricDesigner", ResourceFileName = "Page", ResourceGroupName = "Client"};
            // Both outcomes of this check reach the same AddMetadata call; the culture decides
            // only whether InvariantMessage is assigned first.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                // The key here is a plain string, so a misspelling compiles and simply yields null
                // from GetString. The strongly typed property in the constructor call, by
                // contrast, is checked by the compiler.
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineWhatCurrentFileContextIsWithinMetricDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// PlanSchedulePage ends in Page where its neighbours end in Designer. That exact spelling
        /// has to appear in the method name, the attribute, the initializer, the resource property
        /// and the GetString key.
        /// </summary>
        [ExceptionDisplay("Client-Page-400FEEC5", "400FEEC5", "Client", "Page", "FailedToDetermineWhatCurrentFileContextIsWithinPlanSchedulePage", "PagePelneRexException")]
        public static PagePelneRexException FailedToDetermineWhatCurrentFileContextIsWithinPlanSchedulePage(Exception exception)
        {
            // Writing the type as PelneRex.Client.Exceptions.PagePelneRexException names the class
            // this factory belongs to, so the constructor called is one of its own. The plain
            // class name would resolve the same way inside this namespace.
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToDetermineWhatCurrentFileContextIsWithinPlanSchedulePage, exception){ExceptionCode = "Client-Page-400FEEC5", ResourceKey = "FailedToDetermineWhatCurrentFileContextIsWithinPlanSchedulePage", ResourceFileName = "Page", ResourceGroupName = "Client"};
            // The argument is PelneRexExceptions.Page.Culture, a property of the resource class,
            // rather than CultureInfo.CurrentUICulture read directly. The decision therefore
            // follows whatever culture that resource class has been given.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineWhatCurrentFileContextIsWithinPlanSchedulePage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// The sixth attribute argument, "PagePelneRexException", is the name of the class that
        /// holds and returns this factory. Renaming the class means editing this string in every
        /// attribute, since nothing ties the literal to the type.
        /// </summary>
        [ExceptionDisplay("Client-Page-7F540E0A", "7F540E0A", "Client", "Page", "FailedToDetermineWhatCurrentFileContextIsWithinRealtimeDecisionDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToDetermineWhatCurrentFileContextIsWithinRealtimeDecisionDesigner(Exception exception)
        {
            // ResourceFileName "Page" and ResourceGroupName "Client" are the same in every
            // initializer here. Only ExceptionCode and ResourceKey change from factory to factory;
            // here they are 7F540E0A and the realtime decision designer key.
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToDetermineWhatCurrentFileContextIsWithinRealtimeDecisionDesigner, exception){ExceptionCode = "Client-Page-7F540E0A", ResourceKey = "FailedToDetermineWhatCurrentFileContextIsWithinRealtimeDecisionDesigner", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineWhatCurrentFileContextIsWithinRealtimeDecisionDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// The rule designer factory is the last of the FailedToDetermine designer variants. Its
        /// code, Client-Page-56AF93FF, is what a rule designer file context failure shows in a log.
        /// </summary>
        [ExceptionDisplay("Client-Page-56AF93FF", "56AF93FF", "Client", "Page", "FailedToDetermineWhatCurrentFileContextIsWithinRuleDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToDetermineWhatCurrentFileContextIsWithinRuleDesigner(Exception exception)
        {
            // For this factory the hyphen rule gives "Client" + "-" + "Page" + "-" + "56AF93FF" =
            // "Client-Page-56AF93FF". That is both the value assigned here and the attribute's
            // first argument.
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToDetermineWhatCurrentFileContextIsWithinRuleDesigner, exception){ExceptionCode = "Client-Page-56AF93FF", ResourceKey = "FailedToDetermineWhatCurrentFileContextIsWithinRuleDesigner", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineWhatCurrentFileContextIsWithinRuleDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// The exception passed in becomes the inner exception unchanged, so the download failure's
        /// own details stay available to whatever logs or displays this error.
        /// </summary>
        [ExceptionDisplay("Client-Page-BD6C3A28", "BD6C3A28", "Client", "Page", "FailedToDownloadFile", "PagePelneRexException")]
        public static PagePelneRexException FailedToDownloadFile(Exception exception)
        {
            // The download cause is the constructor's second argument. The first argument is the
            // localized FailedToDownloadFile property, and the initializer repeats that name as
            // the ResourceKey string.
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToDownloadFile, exception){ExceptionCode = "Client-Page-BD6C3A28", ResourceKey = "FailedToDownloadFile", ResourceFileName = "Page", ResourceGroupName = "Client"};
            // Under a non-invariant culture, the finished object carries two texts for the
            // download failure: the constructor's message in the language of Page.Culture, and
            // InvariantMessage from the neutral resources.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDownloadFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// FailedToDropDataProjectTable uses code 66020F90. Like every factory in this class, it
        /// constructs a new exception on each call, and nothing is kept between calls.
        /// </summary>
        [ExceptionDisplay("Client-Page-66020F90", "66020F90", "Client", "Page", "FailedToDropDataProjectTable", "PagePelneRexException")]
        public static PagePelneRexException FailedToDropDataProjectTable(Exception exception)
        {
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToDropDataProjectTable, exception){ExceptionCode = "Client-Page-66020F90", ResourceKey = "FailedToDropDataProjectTable", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDropDataProjectTable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// Editing a selected report fails under code 69D61A6F. The attribute's key argument, the
        /// initializer's ResourceKey and the GetString literal are the same three-way copy as in
        /// every factory here.
        /// </summary>
        [ExceptionDisplay("Client-Page-69D61A6F", "69D61A6F", "Client", "Page", "FailedToEditSelectedReport", "PagePelneRexException")]
        public static PagePelneRexException FailedToEditSelectedReport(Exception exception)
        {
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToEditSelectedReport, exception){ExceptionCode = "Client-Page-69D61A6F", ResourceKey = "FailedToEditSelectedReport", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToEditSelectedReport", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// The layout column and layout row edits use separate factories and codes, 25FC7F25 and
        /// 861AD1C9.
        /// </summary>
        [ExceptionDisplay("Client-Page-25FC7F25", "25FC7F25", "Client", "Page", "FailedToEditTheLayoutColumn", "PagePelneRexException")]
        public static PagePelneRexException FailedToEditTheLayoutColumn(Exception exception)
        {
            // The column factory and the row factory below differ only in code and key. The caller
            // must pick the one that matches the layout element it was editing, as nothing here
            // checks which was meant.
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToEditTheLayoutColumn, exception){ExceptionCode = "Client-Page-25FC7F25", ResourceKey = "FailedToEditTheLayoutColumn", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToEditTheLayoutColumn", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// Row edits report 861AD1C9. The body is identical to the column factory apart from the
        /// key, so a change to one has to be copied to the other.
        /// </summary>
        [ExceptionDisplay("Client-Page-861AD1C9", "861AD1C9", "Client", "Page", "FailedToEditTheLayoutRow", "PagePelneRexException")]
        public static PagePelneRexException FailedToEditTheLayoutRow(Exception exception)
        {
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToEditTheLayoutRow, exception){ExceptionCode = "Client-Page-861AD1C9", ResourceKey = "FailedToEditTheLayoutRow", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToEditTheLayoutRow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// The audience and workflow log exports have separate codes, 7C499E1C and 6251AD8D, so a
        /// failure report identifies which export failed.
        /// </summary>
        [ExceptionDisplay("Client-Page-7C499E1C", "7C499E1C", "Client", "Page", "FailedToExportAudienceInstancesLog", "PagePelneRexException")]
        public static PagePelneRexException FailedToExportAudienceInstancesLog(Exception exception)
        {
            // The audience export passes its cause through just as the workflow export does. The
            // two share every initializer value except ExceptionCode and ResourceKey.
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToExportAudienceInstancesLog, exception){ExceptionCode = "Client-Page-7C499E1C", ResourceKey = "FailedToExportAudienceInstancesLog", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToExportAudienceInstancesLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// The system health export sits between the two log exports and has its own code,
        /// 145C8D9B, separate from both.
        /// </summary>
        [ExceptionDisplay("Client-Page-145C8D9B", "145C8D9B", "Client", "Page", "FailedToExportSystemHealthDetails", "PagePelneRexException")]
        public static PagePelneRexException FailedToExportSystemHealthDetails(Exception exception)
        {
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToExportSystemHealthDetails, exception){ExceptionCode = "Client-Page-145C8D9B", ResourceKey = "FailedToExportSystemHealthDetails", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToExportSystemHealthDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// Workflow log exports use 6251AD8D. Apart from the key, this body matches the audience
        /// export factory line for line.
        /// </summary>
        [ExceptionDisplay("Client-Page-6251AD8D", "6251AD8D", "Client", "Page", "FailedToExportWorkflowInstancesLog", "PagePelneRexException")]
        public static PagePelneRexException FailedToExportWorkflowInstancesLog(Exception exception)
        {
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToExportWorkflowInstancesLog, exception){ExceptionCode = "Client-Page-6251AD8D", ResourceKey = "FailedToExportWorkflowInstancesLog", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToExportWorkflowInstancesLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// The "FailedToFind" variants for the audience, engagement group and interaction designers
        /// form a separate set from the "FailedToDetermine" ones above. Each has its own code and
        /// key, so the two sets are not interchangeable.
        /// </summary>
        [ExceptionDisplay("Client-Page-66F7FADD", "66F7FADD", "Client", "Page", "FailedToFindCurrentFileContextWithinAudienceDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindCurrentFileContextWithinAudienceDesigner(Exception exception)
        {
            // Each FailedToFind designer factory requires an inner exception, unlike the
            // FailedToFindDesignerElement factories further down, which take no arguments.
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToFindCurrentFileContextWithinAudienceDesigner, exception){ExceptionCode = "Client-Page-66F7FADD", ResourceKey = "FailedToFindCurrentFileContextWithinAudienceDesigner", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                // If the neutral resources lack this key, this assignment stores null and the
                // factory still returns normally; only the localized text passed to the
                // constructor is then available.
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindCurrentFileContextWithinAudienceDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// The engagement group designer variant, code 3E05E4EB, shares the message pattern of the
        /// audience and interaction variants but none of their codes.
        /// </summary>
        [ExceptionDisplay("Client-Page-3E05E4EB", "3E05E4EB", "Client", "Page", "FailedToFindCurrentFileContextWithinEngagementGroupDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindCurrentFileContextWithinEngagementGroupDesigner(Exception exception)
        {
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToFindCurrentFileContextWithinEngagementGroupDesigner, exception){ExceptionCode = "Client-Page-3E05E4EB", ResourceKey = "FailedToFindCurrentFileContextWithinEngagementGroupDesigner", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindCurrentFileContextWithinEngagementGroupDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        [ExceptionDisplay("Client-Page-CE22EC6F", "CE22EC6F", "Client", "Page", "FailedToFindCurrentFileContextWithinInteractionDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindCurrentFileContextWithinInteractionDesigner(Exception exception)
        {
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToFindCurrentFileContextWithinInteractionDesigner, exception){ExceptionCode = "Client-Page-CE22EC6F", ResourceKey = "FailedToFindCurrentFileContextWithinInteractionDesigner", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindCurrentFileContextWithinInteractionDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// This error and FailedToFindTheCurrentFileContextWithinTheReportViewer below have
        /// different codes and resource keys. Code that catches or filters by ExceptionCode has to
        /// name each one separately.
        /// </summary>
        [ExceptionDisplay("Client-Page-8C441A8C", "8C441A8C", "Client", "Page", "FailedToFindCurrentFileContextWithinReportViewer", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindCurrentFileContextWithinReportViewer(Exception exception)
        {
            // Apart from the code, the two report viewer keys differ by two inserted occurrences
            // of "The". Both strings are matched exactly in the resources, so editing only one of
            // them does not make the two entries interchangeable.
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToFindCurrentFileContextWithinReportViewer, exception){ExceptionCode = "Client-Page-8C441A8C", ResourceKey = "FailedToFindCurrentFileContextWithinReportViewer", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindCurrentFileContextWithinReportViewer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// The currently selected item factory has code CAD3FA99 and, like the factories before it,
        /// keeps the caught exception as the cause.
        /// </summary>
        [ExceptionDisplay("Client-Page-CAD3FA99", "CAD3FA99", "Client", "Page", "FailedToFindCurrentlySelectedItem", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindCurrentlySelectedItem(Exception exception)
        {
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToFindCurrentlySelectedItem, exception){ExceptionCode = "Client-Page-CAD3FA99", ResourceKey = "FailedToFindCurrentlySelectedItem", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindCurrentlySelectedItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// From here through the realtime decision panel, the factories take no parameters, so they
        /// use the single-argument constructor and the result has no inner exception. They suit a
        /// check that found no element to remove, rather than a caught failure.
        /// </summary>
        [ExceptionDisplay("Client-Page-ED0F9195", "ED0F9195", "Client", "Page", "FailedToFindDesignerElementFromBlockPanelToBeRemoved", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindDesignerElementFromBlockPanelToBeRemoved()
        {
            // The initializer sets the same four properties as the overloads that take a cause.
            // Only the inner exception is absent, so the code and resource lookups behave
            // identically.
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToFindDesignerElementFromBlockPanelToBeRemoved){ExceptionCode = "Client-Page-ED0F9195", ResourceKey = "FailedToFindDesignerElementFromBlockPanelToBeRemoved", ResourceFileName = "Page", ResourceGroupName = "Client"};
            // With no arguments, what this factory sets depends only on the culture at call time.
            // Two calls under the same Page.Culture yield exceptions with the same message, code
            // and keys as set here.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindDesignerElementFromBlockPanelToBeRemoved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// The metric panel removal code is 86C0C75E. The block, metric, generic and realtime
        /// decision panels each get their own parameterless factory and code.
        /// </summary>
        [ExceptionDisplay("Client-Page-86C0C75E", "86C0C75E", "Client", "Page", "FailedToFindDesignerElementFromMetricPanelToBeRemoved", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindDesignerElementFromMetricPanelToBeRemoved()
        {
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToFindDesignerElementFromMetricPanelToBeRemoved){ExceptionCode = "Client-Page-86C0C75E", ResourceKey = "FailedToFindDesignerElementFromMetricPanelToBeRemoved", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindDesignerElementFromMetricPanelToBeRemoved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// The generic panel variant has code 30ECA5C2 and a key that names no panel kind.
        /// </summary>
        [ExceptionDisplay("Client-Page-30ECA5C2", "30ECA5C2", "Client", "Page", "FailedToFindDesignerElementFromPanelToBeRemoved", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindDesignerElementFromPanelToBeRemoved()
        {
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToFindDesignerElementFromPanelToBeRemoved){ExceptionCode = "Client-Page-30ECA5C2", ResourceKey = "FailedToFindDesignerElementFromPanelToBeRemoved", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindDesignerElementFromPanelToBeRemoved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// The realtime decision panel variant, 6503B08F, is the last parameterless factory here;
        /// every factory after it takes the caught exception again.
        /// </summary>
        [ExceptionDisplay("Client-Page-6503B08F", "6503B08F", "Client", "Page", "FailedToFindDesignerElementFromRealtimeDecisionPanelToBeRemoved", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindDesignerElementFromRealtimeDecisionPanelToBeRemoved()
        {
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToFindDesignerElementFromRealtimeDecisionPanelToBeRemoved){ExceptionCode = "Client-Page-6503B08F", ResourceKey = "FailedToFindDesignerElementFromRealtimeDecisionPanelToBeRemoved", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindDesignerElementFromRealtimeDecisionPanelToBeRemoved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// This factory is kept distinct from FailedToFindCurrentFileContextWithinReportViewer by
        /// its own id, D2BD74DC, and its own resource key.
        /// </summary>
        [ExceptionDisplay("Client-Page-D2BD74DC", "D2BD74DC", "Client", "Page", "FailedToFindTheCurrentFileContextWithinTheReportViewer", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindTheCurrentFileContextWithinTheReportViewer(Exception exception)
        {
            // This report viewer factory and the one above share ResourceFileName and
            // ResourceGroupName, so only ExceptionCode or ResourceKey can tell them apart when
            // filtering.
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToFindTheCurrentFileContextWithinTheReportViewer, exception){ExceptionCode = "Client-Page-D2BD74DC", ResourceKey = "FailedToFindTheCurrentFileContextWithinTheReportViewer", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindTheCurrentFileContextWithinTheReportViewer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// Dashboard part naming failures carry the cause, so the reason a unique name could not be
        /// produced is kept with the error.
        /// </summary>
        [ExceptionDisplay("Client-Page-31518E4C", "31518E4C", "Client", "Page", "FailedToGetAUniquePartNameFromTheCurrentDashboard", "PagePelneRexException")]
        public static PagePelneRexException FailedToGetAUniquePartNameFromTheCurrentDashboard(Exception exception)
        {
            // The part naming cause is stored as given. This factory does not inspect it, so a
            // null argument reaches the constructor unchanged.
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToGetAUniquePartNameFromTheCurrentDashboard, exception){ExceptionCode = "Client-Page-31518E4C", ResourceKey = "FailedToGetAUniquePartNameFromTheCurrentDashboard", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToGetAUniquePartNameFromTheCurrentDashboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
        
        /// <summary>
        /// ResourceFileName is "Page" here as in every factory in this class, so every message is
        /// read from the same Page resource set through PelneRexExceptions.Page.
        /// </summary>
        [ExceptionDisplay("Client-Page-A7641B96", "A7641B96", "Client", "Page", "FailedToGetListOfFileIdsOnDecisionRuleDesignerPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToGetListOfFileIdsOnDecisionRuleDesignerPage(Exception exception)
        {
            // The file id list factory carries code A7641B96. The attribute's group "Client" and
            // file "Page" match the initializer's ResourceGroupName and ResourceFileName.
            var exceptionResult = new PelneRex.Client.Exceptions.PagePelneRexException(PelneRexExceptions.Page.FailedToGetListOfFileIdsOnDecisionRuleDesignerPage, exception){ExceptionCode = "Client-Page-A7641B96", ResourceKey = "FailedToGetListOfFileIdsOnDecisionRuleDesignerPage", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture)) {
                exceptionResult.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToGetListOfFileIdsOnDecisionRuleDesignerPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is reached on both paths. This factory, like the rest, therefore returns
            // normally unless the constructor, a resource lookup or AddMetadata itself throws.
            return ExceptionExtensions.AddMetadata(exceptionResult);
        }
    }
}
