/*
 * Builds ExecutionUserException instances for client-side failures around jobs, results, exports,
 * searches and clipboard actions. Each instance carries a fixed error code plus the resource file,
 * group and key of its message. The constructors seed a generic DynamicMessage key and a code
 * ending in 0000000. Each named static factory then reads its text from
 * Globalization.UserExceptions.Execution, overwrites the code and key, and stores an
 * invariant-culture copy in InvariantMessage when that resource class's Culture is not invariant.
 * Factories that take an Exception keep it as the inner exception, two factories fill placeholders
 * with String.Format, and every factory returns the result of AddMetadata.
 */
using System;
using System.Text;
using System.Resources;
using System.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Each factory's ExceptionDisplay attribute repeats, in order, the full code, its suffix, the
    /// group, the resource file, the factory's own name and this class name. For the named
    /// factories that fifth value is also the ResourceKey they assign. The two-argument WithMessage
    /// overload carries no attribute.
    /// </summary>
    public class ExecutionUserException : UserException
    {
        /// <summary>
        /// The base constructor runs before these assignments, so the four values below replace
        /// whatever UserException set. Client-Execution-0000000 with key DynamicMessage is the pair
        /// that the WithMessage factories end up with, because they never overwrite it.
        /// </summary>
        public ExecutionUserException()
            : base()
        {
            // Resource file Execution in group Client. Each named factory assigns these same two
            // values again after construction.
            this.ResourceFileName = "Execution";
            this.ResourceGroupName = "Client";
            // The key stays DynamicMessage unless a factory overwrites it. The WithMessage
            // overloads are the only factories here that leave it in place.
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = "Client-Execution-0000000";
        }

        /// <summary>
        /// Same defaults as the parameterless constructor, with the caller's text passed to the
        /// base. The named factories without an inner exception pass localized resource text
        /// through this overload.
        /// </summary>
        public ExecutionUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Execution";
            this.ResourceGroupName = "Client";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = "Client-Execution-0000000";
        }

        /// <summary>
        /// The caught exception is handed to the base constructor together with the message. Every
        /// factory that accepts an Exception parameter goes through this overload.
        /// </summary>
        public ExecutionUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Execution";
            this.ResourceGroupName = "Client";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = "Client-Execution-0000000";
        }

        /// <summary>
        /// Wraps caller-supplied text under the generic code. There is no resource lookup and no
        /// culture check here, so this method never assigns InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Client-Execution-0000000", "0000000", "Client", "Execution", "WithMessage", "ExecutionUserException")]
        public static ExecutionUserException WithMessage(string message)
        {
            // AddMetadata runs on the finished instance, and its result, not the bare instance, is
            // what the caller receives.
            return new ExecutionUserException(message).AddMetadata();
        }

        /// <summary>
        /// Shares the first overload's code and DynamicMessage key and only adds the caller's
        /// exception as inner. With no ExceptionDisplay attribute, this overload is the one factory
        /// here not described by such an attribute.
        /// </summary>
        public static ExecutionUserException WithMessage(string message, Exception exception)
        {
            return new ExecutionUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Parameterless factory with no placeholders, so the message is the localized resource
        /// text exactly as stored.
        /// </summary>
        [ExceptionDisplay("Client-Execution-3C984A00", "3C984A00", "Client", "Execution", "AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled", "ExecutionUserException")]
        public static ExecutionUserException AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled()
        {
            // The property name read here and the key string passed to GetString further down must
            // name the same resource entry. Otherwise the localized and invariant messages would
            // come from different entries.
            string message = Globalization.UserExceptions.Execution.AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled;
            ExecutionUserException exception = new ExecutionUserException(message);
            // Overwrites the constructor's 0000000 code. The suffix 3C984A00 is the same string
            // that the attribute above lists as its second argument.
            exception.ExceptionCode = "Client-Execution-3C984A00";
            // ResourceKey replaces DynamicMessage with the same literal later passed to GetString,
            // so the key property and the invariant lookup agree.
            exception.ResourceKey = "AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            // The check is made against the resource class's own Culture property, not the
            // thread's UI culture. When the check reports the invariant culture, InvariantMessage
            // is left as the constructors left it.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture returns the neutral
                // resource text. If the key string matches no entry, it returns null instead of
                // throwing, so a misspelt key here silently leaves InvariantMessage null.
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled", CultureInfo.InvariantCulture);
            }
            // AddMetadata is called after every assignment, so anything it reads sees the final
            // code, key, file, group and invariant text.
            return exception.AddMetadata();
        }

        /// <summary>
        /// Keeps the caught exception as inner while the message itself is only the localized
        /// resource text. The inner exception's own message is not copied into it.
        /// </summary>
        [ExceptionDisplay("Client-Execution-71D7FE7B", "71D7FE7B", "Client", "Execution", "ErrorOccurredWhileExecutingJobsPostActivity", "ExecutionUserException")]
        public static ExecutionUserException ErrorOccurredWhileExecutingJobsPostActivity(Exception exception)
        {
            string message = Globalization.UserExceptions.Execution.ErrorOccurredWhileExecutingJobsPostActivity;
            // The parameter already uses the name exception, so the new instance is held in
            // exception_. The same naming is used by every factory that takes an inner exception.
            ExecutionUserException exception_ = new ExecutionUserException(message, exception);
            exception_.ExceptionCode = "Client-Execution-71D7FE7B";
            exception_.ResourceKey = "ErrorOccurredWhileExecutingJobsPostActivity";
            exception_.ResourceFileName = "Execution";
            exception_.ResourceGroupName = "Client";
            // The same culture test as the parameterless factories. Having an inner exception does
            // not change when InvariantMessage is filled.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                // Only the resource text is fetched for the invariant copy. Details of the inner
                // exception stay reachable through InnerException and do not appear in either
                // message.
                exception_.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("ErrorOccurredWhileExecutingJobsPostActivity", CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// No cause is passed, so the instance is built through the message-only constructor and
        /// carries no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Execution-F5420A7A", "F5420A7A", "Client", "Execution", "ExportFilePathCouldNotBeFound", "ExecutionUserException")]
        public static ExecutionUserException ExportFilePathCouldNotBeFound()
        {
            // A plain property read with no String.Format, so braces in the stored text, if any,
            // are kept literally rather than treated as placeholders.
            string message = Globalization.UserExceptions.Execution.ExportFilePathCouldNotBeFound;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-F5420A7A";
            exception.ResourceKey = "ExportFilePathCouldNotBeFound";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("ExportFilePathCouldNotBeFound", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// This code's suffix has seven characters rather than eight. It is written identically in
        /// the attribute and in ExceptionCode, so any lookup or comparison on the code must use it
        /// exactly as written.
        /// </summary>
        [ExceptionDisplay("Client-Execution-B73FDD8", "B73FDD8", "Client", "Execution", "FailedToCopyErrorDetailsToClipboard", "ExecutionUserException")]
        public static ExecutionUserException FailedToCopyErrorDetailsToClipboard(Exception exception)
        {
            string message = Globalization.UserExceptions.Execution.FailedToCopyErrorDetailsToClipboard;
            ExecutionUserException exception_ = new ExecutionUserException(message, exception);
            // Written with the same seven-character suffix as the attribute; the two strings must
            // stay identical.
            exception_.ExceptionCode = "Client-Execution-B73FDD8";
            exception_.ResourceKey = "FailedToCopyErrorDetailsToClipboard";
            exception_.ResourceFileName = "Execution";
            exception_.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception_.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToCopyErrorDetailsToClipboard", CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// The results counterpart of the error-details factory above. It follows the same steps
        /// with its own key and code B441E660.
        /// </summary>
        [ExceptionDisplay("Client-Execution-B441E660", "B441E660", "Client", "Execution", "FailedToCopyResultsToClipboard", "ExecutionUserException")]
        public static ExecutionUserException FailedToCopyResultsToClipboard(Exception exception)
        {
            string message = Globalization.UserExceptions.Execution.FailedToCopyResultsToClipboard;
            // The incoming exception is stored as inner, so handlers can inspect the original
            // failure while the user-facing text stays generic.
            ExecutionUserException exception_ = new ExecutionUserException(message, exception);
            exception_.ExceptionCode = "Client-Execution-B441E660";
            exception_.ResourceKey = "FailedToCopyResultsToClipboard";
            exception_.ResourceFileName = "Execution";
            exception_.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception_.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToCopyResultsToClipboard", CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Neighbouring factories differ only in four places: the resource property, the key
        /// literal, the code, and the attribute. Adding or renaming a factory means changing all
        /// four together.
        /// </summary>
        [ExceptionDisplay("Client-Execution-261CB95C", "261CB95C", "Client", "Execution", "FailedToCreateJobToDownloadAttachmentForSelectedJob", "ExecutionUserException")]
        public static ExecutionUserException FailedToCreateJobToDownloadAttachmentForSelectedJob(Exception exception)
        {
            string message = Globalization.UserExceptions.Execution.FailedToCreateJobToDownloadAttachmentForSelectedJob;
            ExecutionUserException exception_ = new ExecutionUserException(message, exception);
            exception_.ExceptionCode = "Client-Execution-261CB95C";
            // Until this line, ResourceKey still holds DynamicMessage from the constructor. The
            // specific key is only in place once the factory has run this assignment.
            exception_.ResourceKey = "FailedToCreateJobToDownloadAttachmentForSelectedJob";
            exception_.ResourceFileName = "Execution";
            exception_.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception_.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToCreateJobToDownloadAttachmentForSelectedJob", CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Takes the failure that occurred as its inner exception and reports it under code
        /// BC38F47F.
        /// </summary>
        [ExceptionDisplay("Client-Execution-BC38F47F", "BC38F47F", "Client", "Execution", "FailedToDropTable", "ExecutionUserException")]
        public static ExecutionUserException FailedToDropTable(Exception exception)
        {
            // The message is read before the instance exists because the constructor takes it as
            // an argument. The resource lookup therefore happens even if construction later fails.
            string message = Globalization.UserExceptions.Execution.FailedToDropTable;
            ExecutionUserException exception_ = new ExecutionUserException(message, exception);
            exception_.ExceptionCode = "Client-Execution-BC38F47F";
            exception_.ResourceKey = "FailedToDropTable";
            exception_.ResourceFileName = "Execution";
            exception_.ResourceGroupName = "Client";
            // When IsInvariantUICulture returns true, the lookup below is skipped, which saves a
            // second resource read for the same text.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception_.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToDropTable", CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// A separate factory from ErrorOccurredWhileExecutingJobsPostActivity, with its own key
        /// and code 15C98EE6. Callers choose between the two by the situation they report.
        /// </summary>
        [ExceptionDisplay("Client-Execution-15C98EE6", "15C98EE6", "Client", "Execution", "FailedToExecuteJobsPostActivity", "ExecutionUserException")]
        public static ExecutionUserException FailedToExecuteJobsPostActivity(Exception exception)
        {
            string message = Globalization.UserExceptions.Execution.FailedToExecuteJobsPostActivity;
            ExecutionUserException exception_ = new ExecutionUserException(message, exception);
            exception_.ExceptionCode = "Client-Execution-15C98EE6";
            exception_.ResourceKey = "FailedToExecuteJobsPostActivity";
            exception_.ResourceFileName = "Execution";
            exception_.ResourceGroupName = "Client";
            // The culture test reads Execution.Culture at the moment the factory runs, so changing
            // that property later does not update an exception already built.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception_.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToExecuteJobsPostActivity", CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Wraps the exception raised when starting the test-message send, under code 811673F5.
        /// </summary>
        [ExceptionDisplay("Client-Execution-811673F5", "811673F5", "Client", "Execution", "FailedToInitiateSendingTestEmailMessages", "ExecutionUserException")]
        public static ExecutionUserException FailedToInitiateSendingTestEmailMessages(Exception exception)
        {
            string message = Globalization.UserExceptions.Execution.FailedToInitiateSendingTestEmailMessages;
            ExecutionUserException exception_ = new ExecutionUserException(message, exception);
            exception_.ExceptionCode = "Client-Execution-811673F5";
            exception_.ResourceKey = "FailedToInitiateSendingTestEmailMessages";
            // ResourceFileName and ResourceGroupName repeat the constructor values unchanged.
            // Together with ResourceKey, they locate the message's resource entry.
            exception_.ResourceFileName = "Execution";
            exception_.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception_.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToInitiateSendingTestEmailMessages", CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Wraps the failure of a job-list refresh. Compare
        /// RefreshWorkerCompletedButNoClientjobsearchresultsOrErrorWasReturned further down, which
        /// is a separate code for a related case.
        /// </summary>
        [ExceptionDisplay("Client-Execution-D0228C40", "D0228C40", "Client", "Execution", "FailedToRefreshListOfJobs", "ExecutionUserException")]
        public static ExecutionUserException FailedToRefreshListOfJobs(Exception exception)
        {
            string message = Globalization.UserExceptions.Execution.FailedToRefreshListOfJobs;
            ExecutionUserException exception_ = new ExecutionUserException(message, exception);
            exception_.ExceptionCode = "Client-Execution-D0228C40";
            exception_.ResourceKey = "FailedToRefreshListOfJobs";
            exception_.ResourceFileName = "Execution";
            exception_.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                // The invariant lookup uses the same literal as ResourceKey above, keeping the two
                // in step within this factory.
                exception_.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToRefreshListOfJobs", CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// One of two factories whose template has placeholders. It takes a single value and no
        /// inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Execution-F1DB2666", "F1DB2666", "Client", "Execution", "FailedToRetrieveDataViewerResults", "ExecutionUserException")]
        public static ExecutionUserException FailedToRetrieveDataViewerResults(Object arg0)
        {
            // String.Format puts arg0 into {0} of the localized template. For a template such as
            // "Load of {0} failed" and arg0 = 17, the message reads "Load of 17 failed". A null
            // arg0 formats as an empty string, and a template using {1} or higher throws
            // FormatException because only one argument is passed.
            string message = String.Format(Globalization.UserExceptions.Execution.FailedToRetrieveDataViewerResults, arg0);
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-F1DB2666";
            exception.ResourceKey = "FailedToRetrieveDataViewerResults";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                // The invariant template is formatted with the same arg0, so both texts carry the
                // same value. No format provider is passed, so numbers and dates in arg0 use the
                // current culture in both. A null from GetString would make String.Format throw
                // ArgumentNullException here.
                exception.InvariantMessage = String.Format(Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToRetrieveDataViewerResults", CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Wraps the failure under code 4E67864D. The single catch covers both steps named by the
        /// key, so the code does not tell which one failed.
        /// </summary>
        [ExceptionDisplay("Client-Execution-4E67864D", "4E67864D", "Client", "Execution", "FailedToRetrieveResultsForJobAndCopyPublishLocationToClipboard", "ExecutionUserException")]
        public static ExecutionUserException FailedToRetrieveResultsForJobAndCopyPublishLocationToClipboard(Exception exception)
        {
            string message = Globalization.UserExceptions.Execution.FailedToRetrieveResultsForJobAndCopyPublishLocationToClipboard;
            ExecutionUserException exception_ = new ExecutionUserException(message, exception);
            exception_.ExceptionCode = "Client-Execution-4E67864D";
            exception_.ResourceKey = "FailedToRetrieveResultsForJobAndCopyPublishLocationToClipboard";
            exception_.ResourceFileName = "Execution";
            exception_.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                // The unformatted GetString result is stored directly, since this template takes
                // no arguments.
                exception_.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToRetrieveResultsForJobAndCopyPublishLocationToClipboard", CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Wraps a failed search start under code 1BEE5BD8.
        /// </summary>
        [ExceptionDisplay("Client-Execution-1BEE5BD8", "1BEE5BD8", "Client", "Execution", "FailedToStartNewSearch", "ExecutionUserException")]
        public static ExecutionUserException FailedToStartNewSearch(Exception exception)
        {
            string message = Globalization.UserExceptions.Execution.FailedToStartNewSearch;
            ExecutionUserException exception_ = new ExecutionUserException(message, exception);
            exception_.ExceptionCode = "Client-Execution-1BEE5BD8";
            exception_.ResourceKey = "FailedToStartNewSearch";
            exception_.ResourceFileName = "Execution";
            exception_.ResourceGroupName = "Client";
            // Skipping this block under the invariant culture means InvariantMessage is only set
            // when the two texts could differ.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception_.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToStartNewSearch", CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Wraps a failed update of search parameters under code FC82B34D. Its structure is
        /// identical to FailedToStartNewSearch above.
        /// </summary>
        [ExceptionDisplay("Client-Execution-FC82B34D", "FC82B34D", "Client", "Execution", "FailedToUpdateSearchParameters", "ExecutionUserException")]
        public static ExecutionUserException FailedToUpdateSearchParameters(Exception exception)
        {
            string message = Globalization.UserExceptions.Execution.FailedToUpdateSearchParameters;
            ExecutionUserException exception_ = new ExecutionUserException(message, exception);
            // The code literal here and the attribute's first argument are kept as separate
            // strings. Editing one without the other makes them disagree.
            exception_.ExceptionCode = "Client-Execution-FC82B34D";
            exception_.ResourceKey = "FailedToUpdateSearchParameters";
            exception_.ResourceFileName = "Execution";
            exception_.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception_.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToUpdateSearchParameters", CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while showing analysis results, under code 184167AD.
        /// </summary>
        [ExceptionDisplay("Client-Execution-184167AD", "184167AD", "Client", "Execution", "FailedToViewAnalysisResults", "ExecutionUserException")]
        public static ExecutionUserException FailedToViewAnalysisResults(Exception exception)
        {
            string message = Globalization.UserExceptions.Execution.FailedToViewAnalysisResults;
            ExecutionUserException exception_ = new ExecutionUserException(message, exception);
            exception_.ExceptionCode = "Client-Execution-184167AD";
            exception_.ResourceKey = "FailedToViewAnalysisResults";
            exception_.ResourceFileName = "Execution";
            exception_.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                // The invariant text is fetched by key through ResourceManager, not through the
                // typed property, because the property always follows the resource class's
                // Culture.
                exception_.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToViewAnalysisResults", CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// A general results-view failure with code 781D6AB3. FailedToViewResultsForSelectedJob
        /// below is a separate code for the case involving a selected job.
        /// </summary>
        [ExceptionDisplay("Client-Execution-781D6AB3", "781D6AB3", "Client", "Execution", "FailedToViewResults", "ExecutionUserException")]
        public static ExecutionUserException FailedToViewResults(Exception exception)
        {
            string message = Globalization.UserExceptions.Execution.FailedToViewResults;
            ExecutionUserException exception_ = new ExecutionUserException(message, exception);
            exception_.ExceptionCode = "Client-Execution-781D6AB3";
            exception_.ResourceKey = "FailedToViewResults";
            exception_.ResourceFileName = "Execution";
            exception_.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception_.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToViewResults", CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Wraps a results-view failure for a selected job under code 65F0B1C2.
        /// </summary>
        [ExceptionDisplay("Client-Execution-65F0B1C2", "65F0B1C2", "Client", "Execution", "FailedToViewResultsForSelectedJob", "ExecutionUserException")]
        public static ExecutionUserException FailedToViewResultsForSelectedJob(Exception exception)
        {
            string message = Globalization.UserExceptions.Execution.FailedToViewResultsForSelectedJob;
            ExecutionUserException exception_ = new ExecutionUserException(message, exception);
            exception_.ExceptionCode = "Client-Execution-65F0B1C2";
            exception_.ResourceKey = "FailedToViewResultsForSelectedJob";
            exception_.ResourceFileName = "Execution";
            exception_.ResourceGroupName = "Client";
            // The same guard as above. Under a non-invariant culture, two resource reads happen
            // per call: the typed property and this GetString.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception_.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToViewResultsForSelectedJob", CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Takes a cause and two values for the template, so it combines the inner-exception and
        /// String.Format paths. The cause is the first parameter, before the template values.
        /// </summary>
        [ExceptionDisplay("Client-Execution-C21A1950", "C21A1950", "Client", "Execution", "FtpServerIsNotAvailableExportFileIsAvailableOnServerAt1", "ExecutionUserException")]
        public static ExecutionUserException FtpServerIsNotAvailableExportFileIsAvailableOnServerAt1(Exception exception, Object arg0, Object arg1)
        {
            // arg0 fills {0} and arg1 fills {1}. For example, a template "Not reachable: {0}; copy
            // at {1}" with arg0 = "A" and arg1 = "B" gives "Not reachable: A; copy at B". Passing
            // the values in the other order swaps them in the text without any error.
            string message = String.Format(Globalization.UserExceptions.Execution.FtpServerIsNotAvailableExportFileIsAvailableOnServerAt1, arg0, arg1);
            ExecutionUserException exception_ = new ExecutionUserException(message, exception);
            exception_.ExceptionCode = "Client-Execution-C21A1950";
            exception_.ResourceKey = "FtpServerIsNotAvailableExportFileIsAvailableOnServerAt1";
            exception_.ResourceFileName = "Execution";
            exception_.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                // The invariant template gets the same two arguments in the same order. If the key
                // literal matched no entry, GetString would return null and String.Format would
                // throw ArgumentNullException from inside this factory.
                exception_.InvariantMessage = String.Format(Globalization.UserExceptions.Execution.ResourceManager.GetString("FtpServerIsNotAvailableExportFileIsAvailableOnServerAt1", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Raised without a cause. The condition is detected by the caller rather than caught from
        /// another exception.
        /// </summary>
        [ExceptionDisplay("Client-Execution-3D9A1C43", "3D9A1C43", "Client", "Execution", "JobResultsHaveAlreadyBeenRetrieved", "ExecutionUserException")]
        public static ExecutionUserException JobResultsHaveAlreadyBeenRetrieved()
        {
            string message = Globalization.UserExceptions.Execution.JobResultsHaveAlreadyBeenRetrieved;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-3D9A1C43";
            exception.ResourceKey = "JobResultsHaveAlreadyBeenRetrieved";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                // No placeholders here, so the raw invariant resource string is stored.
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("JobResultsHaveAlreadyBeenRetrieved", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// No-cause factory with code 3089F80C, built through the message-only constructor.
        /// </summary>
        [ExceptionDisplay("Client-Execution-3089F80C", "3089F80C", "Client", "Execution", "NoClientJobResult", "ExecutionUserException")]
        public static ExecutionUserException NoClientJobResult()
        {
            string message = Globalization.UserExceptions.Execution.NoClientJobResult;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-3089F80C";
            exception.ResourceKey = "NoClientJobResult";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("NoClientJobResult", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Three separate factories cover the data project file cases: NoDataProjectFile,
        /// NoDataProjectFileDownloadResults and NoDataProjectFileFound. Each has its own key and
        /// code even where the wording may be close.
        /// </summary>
        [ExceptionDisplay("Client-Execution-FE6B9580", "FE6B9580", "Client", "Execution", "NoDataProjectFile", "ExecutionUserException")]
        public static ExecutionUserException NoDataProjectFile()
        {
            string message = Globalization.UserExceptions.Execution.NoDataProjectFile;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-FE6B9580";
            exception.ResourceKey = "NoDataProjectFile";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("NoDataProjectFile", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The second data project file variant, code 96CFB4DE. Callers must pick the factory whose
        /// key fits, because the code is what identifies the case.
        /// </summary>
        [ExceptionDisplay("Client-Execution-96CFB4DE", "96CFB4DE", "Client", "Execution", "NoDataProjectFileDownloadResults", "ExecutionUserException")]
        public static ExecutionUserException NoDataProjectFileDownloadResults()
        {
            string message = Globalization.UserExceptions.Execution.NoDataProjectFileDownloadResults;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-96CFB4DE";
            exception.ResourceKey = "NoDataProjectFileDownloadResults";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("NoDataProjectFileDownloadResults", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The third data project file variant, code D67C9BB4.
        /// </summary>
        [ExceptionDisplay("Client-Execution-D67C9BB4", "D67C9BB4", "Client", "Execution", "NoDataProjectFileFound", "ExecutionUserException")]
        public static ExecutionUserException NoDataProjectFileFound()
        {
            string message = Globalization.UserExceptions.Execution.NoDataProjectFileFound;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-D67C9BB4";
            exception.ResourceKey = "NoDataProjectFileFound";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("NoDataProjectFileFound", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Reports a missing diagnostic zip file, code DA09100E. NoZipFileWasFoundToDownload
        /// further down is a separate code.
        /// </summary>
        [ExceptionDisplay("Client-Execution-DA09100E", "DA09100E", "Client", "Execution", "NoDiagnosticZipFileIsAvailable", "ExecutionUserException")]
        public static ExecutionUserException NoDiagnosticZipFileIsAvailable()
        {
            string message = Globalization.UserExceptions.Execution.NoDiagnosticZipFileIsAvailable;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-DA09100E";
            exception.ResourceKey = "NoDiagnosticZipFileIsAvailable";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            // As in every named factory, the invariant copy is only populated under a
            // non-invariant resource culture.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("NoDiagnosticZipFileIsAvailable", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Reports that no catalog results were returned, with no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Execution-9F8934A8", "9F8934A8", "Client", "Execution", "NoDocumentDatabaseCatalogResultsWereReturned", "ExecutionUserException")]
        public static ExecutionUserException NoDocumentDatabaseCatalogResultsWereReturned()
        {
            string message = Globalization.UserExceptions.Execution.NoDocumentDatabaseCatalogResultsWereReturned;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-9F8934A8";
            exception.ResourceKey = "NoDocumentDatabaseCatalogResultsWereReturned";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("NoDocumentDatabaseCatalogResultsWereReturned", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The first of several "no results available" factories (export file, import, waterfall).
        /// Each is parameterless and differs only in key and code.
        /// </summary>
        [ExceptionDisplay("Client-Execution-7F7251F4", "7F7251F4", "Client", "Execution", "NoExportFileResultsAreAvailable", "ExecutionUserException")]
        public static ExecutionUserException NoExportFileResultsAreAvailable()
        {
            string message = Globalization.UserExceptions.Execution.NoExportFileResultsAreAvailable;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-7F7251F4";
            exception.ResourceKey = "NoExportFileResultsAreAvailable";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("NoExportFileResultsAreAvailable", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// NoFileExportFileInformationAvailableToDownload, NoFileExportInformationAvailable and
        /// NoFileExportSummaryInformationAvailable are three distinct codes. Their keys differ only
        /// in the words between NoFileExport and Available.
        /// </summary>
        [ExceptionDisplay("Client-Execution-430B275F", "430B275F", "Client", "Execution", "NoFileExportFileInformationAvailableToDownload", "ExecutionUserException")]
        public static ExecutionUserException NoFileExportFileInformationAvailableToDownload()
        {
            string message = Globalization.UserExceptions.Execution.NoFileExportFileInformationAvailableToDownload;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-430B275F";
            exception.ResourceKey = "NoFileExportFileInformationAvailableToDownload";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("NoFileExportFileInformationAvailableToDownload", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The general file export information case, code 415AE46C.
        /// </summary>
        [ExceptionDisplay("Client-Execution-415AE46C", "415AE46C", "Client", "Execution", "NoFileExportInformationAvailable", "ExecutionUserException")]
        public static ExecutionUserException NoFileExportInformationAvailable()
        {
            string message = Globalization.UserExceptions.Execution.NoFileExportInformationAvailable;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-415AE46C";
            exception.ResourceKey = "NoFileExportInformationAvailable";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("NoFileExportInformationAvailable", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Another seven-character suffix, 71617FA. Attribute and ExceptionCode again use the
        /// identical string.
        /// </summary>
        [ExceptionDisplay("Client-Execution-71617FA", "71617FA", "Client", "Execution", "NoFileExportSummaryInformationAvailable", "ExecutionUserException")]
        public static ExecutionUserException NoFileExportSummaryInformationAvailable()
        {
            string message = Globalization.UserExceptions.Execution.NoFileExportSummaryInformationAvailable;
            ExecutionUserException exception = new ExecutionUserException(message);
            // Must stay identical to the attribute's code string above.
            exception.ExceptionCode = "Client-Execution-71617FA";
            exception.ResourceKey = "NoFileExportSummaryInformationAvailable";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("NoFileExportSummaryInformationAvailable", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Import-results counterpart of NoExportFileResultsAreAvailable, code 5B97D10D.
        /// </summary>
        [ExceptionDisplay("Client-Execution-5B97D10D", "5B97D10D", "Client", "Execution", "NoImportResultsAreAvailable", "ExecutionUserException")]
        public static ExecutionUserException NoImportResultsAreAvailable()
        {
            string message = Globalization.UserExceptions.Execution.NoImportResultsAreAvailable;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-5B97D10D";
            exception.ResourceKey = "NoImportResultsAreAvailable";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("NoImportResultsAreAvailable", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Waterfall-results counterpart, code 90326514.
        /// </summary>
        [ExceptionDisplay("Client-Execution-90326514", "90326514", "Client", "Execution", "NoWaterfallResultsAreAvailable", "ExecutionUserException")]
        public static ExecutionUserException NoWaterfallResultsAreAvailable()
        {
            string message = Globalization.UserExceptions.Execution.NoWaterfallResultsAreAvailable;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-90326514";
            exception.ResourceKey = "NoWaterfallResultsAreAvailable";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("NoWaterfallResultsAreAvailable", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Reports a missing zip file for download, code 67D264FC, with no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Execution-67D264FC", "67D264FC", "Client", "Execution", "NoZipFileWasFoundToDownload", "ExecutionUserException")]
        public static ExecutionUserException NoZipFileWasFoundToDownload()
        {
            string message = Globalization.UserExceptions.Execution.NoZipFileWasFoundToDownload;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-67D264FC";
            exception.ResourceKey = "NoZipFileWasFoundToDownload";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("NoZipFileWasFoundToDownload", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Despite describing a case where neither results nor an error came back, this factory
        /// still takes an Exception and stores it as inner.
        /// </summary>
        [ExceptionDisplay("Client-Execution-BE919739", "BE919739", "Client", "Execution", "RefreshWorkerCompletedButNoClientjobsearchresultsOrErrorWasReturned", "ExecutionUserException")]
        public static ExecutionUserException RefreshWorkerCompletedButNoClientjobsearchresultsOrErrorWasReturned(Exception exception)
        {
            string message = Globalization.UserExceptions.Execution.RefreshWorkerCompletedButNoClientjobsearchresultsOrErrorWasReturned;
            // A null exception argument is passed on unchanged to the constructor. No check is
            // made here.
            ExecutionUserException exception_ = new ExecutionUserException(message, exception);
            exception_.ExceptionCode = "Client-Execution-BE919739";
            exception_.ResourceKey = "RefreshWorkerCompletedButNoClientjobsearchresultsOrErrorWasReturned";
            exception_.ResourceFileName = "Execution";
            exception_.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception_.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("RefreshWorkerCompletedButNoClientjobsearchresultsOrErrorWasReturned", CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Parameterless, with code 49C2F68E. No server-side cause is attached, so InnerException
        /// carries nothing for it.
        /// </summary>
        [ExceptionDisplay("Client-Execution-49C2F68E", "49C2F68E", "Client", "Execution", "ResultsCouldNotBeRetrievedFromServer", "ExecutionUserException")]
        public static ExecutionUserException ResultsCouldNotBeRetrievedFromServer()
        {
            string message = Globalization.UserExceptions.Execution.ResultsCouldNotBeRetrievedFromServer;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-49C2F68E";
            exception.ResourceKey = "ResultsCouldNotBeRetrievedFromServer";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("ResultsCouldNotBeRetrievedFromServer", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The third seven-character suffix, 3908916, written the same way in the attribute and in
        /// ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Client-Execution-3908916", "3908916", "Client", "Execution", "SelectedJobDoesNotHaveAnyResultsToView", "ExecutionUserException")]
        public static ExecutionUserException SelectedJobDoesNotHaveAnyResultsToView()
        {
            string message = Globalization.UserExceptions.Execution.SelectedJobDoesNotHaveAnyResultsToView;
            ExecutionUserException exception = new ExecutionUserException(message);
            // Keep identical to the attribute's first argument.
            exception.ExceptionCode = "Client-Execution-3908916";
            exception.ResourceKey = "SelectedJobDoesNotHaveAnyResultsToView";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("SelectedJobDoesNotHaveAnyResultsToView", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Reports an attempt to copy error details when there are none.
        /// FailedToCopyErrorDetailsToClipboard above covers a copy that was attempted and threw.
        /// </summary>
        [ExceptionDisplay("Client-Execution-9A483D62", "9A483D62", "Client", "Execution", "ThereAreNoErrorDetailsToCopyToClipboard", "ExecutionUserException")]
        public static ExecutionUserException ThereAreNoErrorDetailsToCopyToClipboard()
        {
            string message = Globalization.UserExceptions.Execution.ThereAreNoErrorDetailsToCopyToClipboard;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-9A483D62";
            exception.ResourceKey = "ThereAreNoErrorDetailsToCopyToClipboard";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("ThereAreNoErrorDetailsToCopyToClipboard", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Reports that no installed Excel was found, code EE807636. The factory itself performs no
        /// detection.
        /// </summary>
        [ExceptionDisplay("Client-Execution-EE807636", "EE807636", "Client", "Execution", "UnableToFindInstalledCopyOfExcel", "ExecutionUserException")]
        public static ExecutionUserException UnableToFindInstalledCopyOfExcel()
        {
            string message = Globalization.UserExceptions.Execution.UnableToFindInstalledCopyOfExcel;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-EE807636";
            exception.ResourceKey = "UnableToFindInstalledCopyOfExcel";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("UnableToFindInstalledCopyOfExcel", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The last factory. Like every named one, it stamps code, key, file and group, adds the
        /// invariant text when the culture check allows, and returns AddMetadata's result.
        /// </summary>
        [ExceptionDisplay("Client-Execution-3EB718DC", "3EB718DC", "Client", "Execution", "YouCannotReActivateSelectedJobsPostActivity", "ExecutionUserException")]
        public static ExecutionUserException YouCannotReActivateSelectedJobsPostActivity()
        {
            string message = Globalization.UserExceptions.Execution.YouCannotReActivateSelectedJobsPostActivity;
            ExecutionUserException exception = new ExecutionUserException(message);
            exception.ExceptionCode = "Client-Execution-3EB718DC";
            exception.ResourceKey = "YouCannotReActivateSelectedJobsPostActivity";
            exception.ResourceFileName = "Execution";
            exception.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Execution.Culture))
            {
                // The key literal here matches the resource property read above and the
                // ResourceKey just assigned.
                exception.InvariantMessage = Globalization.UserExceptions.Execution.ResourceManager.GetString("YouCannotReActivateSelectedJobsPostActivity", CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
    }
}
