#pragma warning disable 1591

namespace PelneRex.Client.Exceptions
{
    using System;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// Adds no fields of its own. Every property it sets is inherited from UserException. Every
    /// code set in this class has the form Group-File-Suffix and starts with "Client-Execution-".
    /// The factories rely on that inherited state being settable both from constructors and from
    /// object initializers.
    /// </summary>
    public class ExecutionUserException : UserException
    {
        /// <summary>
        /// Parameterless form. The base message is left to UserException's own parameterless
        /// constructor, and this constructor only sets the generic code and the DynamicMessage key.
        /// </summary>
        public ExecutionUserException()
        {
            // The same four assignments appear in all three constructors. Any change to the
            // default code, key, file or group must be made in every copy, or instances built by
            // different constructors will disagree.
            this.ResourceFileName = "Execution";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Execution-0000000";
        }

        /// <summary>
        /// The message is passed to the base unchanged. The code and resource fields still get the
        /// generic defaults, so a caller using this directly gets code Client-Execution-0000000
        /// whatever text it passes.
        /// </summary>
        public ExecutionUserException(string message)
            : base(message)
        {
            // These defaults match the parameterless constructor's, so only the message differs
            // between the two forms.
            this.ResourceFileName = "Execution";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Execution-0000000";
        }

        /// <summary>
        /// Keeps the caller's exception as InnerException through the base constructor. The
        /// original stack trace and type therefore stay reachable from the user-facing error.
        /// </summary>
        public ExecutionUserException(string message, System.Exception inner)
            : base(message, inner)
        {
            // The keyed factories below overwrite these values with an object initializer. C# runs
            // initializer assignments after the constructor body, so for FailedToDropTable the
            // final ResourceKey is "FailedToDropTable", not "DynamicMessage".
            this.ResourceFileName = "Execution";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Execution-0000000";
        }

        /// <summary>
        /// The attribute arguments are the full code, its suffix, the group, the resource file, the
        /// method name and the type name. The full code is the group, file and suffix joined by
        /// hyphens: "Client" + "-" + "Execution" + "-" + "0000000" gives
        /// "Client-Execution-0000000".
        /// </summary>
        [ExceptionDisplay("Client-Execution-0000000", "0000000", "Client", "Execution", "WithMessage", "ExecutionUserException")]
        public static ExecutionUserException WithMessage(string message)
        {
            // The text is the caller's own, with no resource lookup. The instance keeps the
            // constructor defaults, including ResourceKey "DynamicMessage". InvariantMessage is
            // never set on this path. Chaining AddMetadata and returning its result makes the
            // caller receive whatever AddMetadata hands back.
            return new ExecutionUserException(message).AddMetadata();
        }

        /// <summary>
        /// Same result as the one-argument overload, plus an inner exception. It carries no
        /// ExceptionDisplay attribute of its own, though it produces the same code
        /// Client-Execution-0000000.
        /// </summary>
        public static ExecutionUserException WithMessage(string message, System.Exception exception)
        {
            // Only the message and inner exception come from the caller. The code and resource
            // fields stay at the constructor defaults.
            return new ExecutionUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Suffix 3C984A00 joins with group and file to form Client-Execution-3C984A00. The same
        /// string is set as ExceptionCode in the factory body. If either copy changes alone, the
        /// attribute and the thrown code stop matching.
        /// </summary>
        [ExceptionDisplay("Client-Execution-3C984A00", "3C984A00", "Client", "Execution", "AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled", "ExecutionUserException")]
        public static ExecutionUserException AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled()
        {
            // The message is the static resource property, read under the resource class's current
            // Culture. No inner exception is taken, so this factory is for conditions detected
            // directly rather than caught.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled)
            {
                ExceptionCode = "Client-Execution-3C984A00",
                ResourceKey = "AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // When the resource culture is invariant, the localized message is already the neutral
            // text, so no second lookup is made and InvariantMessage is left unassigned by this
            // method.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString is given the invariant culture, so it resolves the
                // neutral resource text. The key string here must match ResourceKey above. If a
                // key is missing, GetString returns null and InvariantMessage becomes null.
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after all four keyed fields and any InvariantMessage are in
            // place. Whatever it adds can therefore see the final code and key.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-71D7FE7B. This factory requires the caught exception, which
        /// the constructor stores as InnerException.
        /// </summary>
        [ExceptionDisplay("Client-Execution-71D7FE7B", "71D7FE7B", "Client", "Execution", "ErrorOccurredWhileExecutingJobsPostActivity", "ExecutionUserException")]
        public static ExecutionUserException ErrorOccurredWhileExecutingJobsPostActivity(System.Exception exception)
        {
            // Unlike the no-argument factories, this uses the two-argument constructor, so the
            // message comes from the resource while the cause is the passed exception.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ErrorOccurredWhileExecutingJobsPostActivity, exception)
            {
                ExceptionCode = "Client-Execution-71D7FE7B",
                ResourceKey = "ErrorOccurredWhileExecutingJobsPostActivity",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the same culture test as in every keyed factory. It compares the culture set
            // on the resource class, not the thread's current UI culture.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                // The lookup key must equal the ResourceKey set above. Both are the literal
                // "ErrorOccurredWhileExecutingJobsPostActivity".
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("ErrorOccurredWhileExecutingJobsPostActivity", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-F5420A7A. It takes no arguments, so the message is the
        /// fixed resource text.
        /// </summary>
        [ExceptionDisplay("Client-Execution-F5420A7A", "F5420A7A", "Client", "Execution", "ExportFilePathCouldNotBeFound", "ExecutionUserException")]
        public static ExecutionUserException ExportFilePathCouldNotBeFound()
        {
            // The message is the plain resource property with no format arguments. Any placeholder
            // braces in that text would appear literally.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ExportFilePathCouldNotBeFound)
            {
                ExceptionCode = "Client-Execution-F5420A7A",
                ResourceKey = "ExportFilePathCouldNotBeFound",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // InvariantMessage is filled only on this branch. With an invariant culture, readers
            // of InvariantMessage get whatever default the base type holds.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("ExportFilePathCouldNotBeFound", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the decorated instance. Because it takes no inner exception, nothing
            // from the failing operation travels with it.
            return e.AddMetadata();
        }

        /// <summary>
        /// The suffix here is B73FDD8, which has seven characters. The full code is still the
        /// hyphen join, giving Client-Execution-B73FDD8, exactly as written in ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Client-Execution-B73FDD8", "B73FDD8", "Client", "Execution", "FailedToCopyErrorDetailsToClipboard", "ExecutionUserException")]
        public static ExecutionUserException FailedToCopyErrorDetailsToClipboard(System.Exception exception)
        {
            // Wraps the caught exception, keeping the failure's original type and stack under
            // InnerException.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.FailedToCopyErrorDetailsToClipboard, exception)
            {
                ExceptionCode = "Client-Execution-B73FDD8",
                ResourceKey = "FailedToCopyErrorDetailsToClipboard",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This reads the resource class's Culture on each call, so a culture change takes
            // effect on the next exception built.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToCopyErrorDetailsToClipboard", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result is the AddMetadata output. The method never throws it itself.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-B441E660. It is a wrapping factory like the previous one
        /// but with a different resource key.
        /// </summary>
        [ExceptionDisplay("Client-Execution-B441E660", "B441E660", "Client", "Execution", "FailedToCopyResultsToClipboard", "ExecutionUserException")]
        public static ExecutionUserException FailedToCopyResultsToClipboard(System.Exception exception)
        {
            // The key FailedToCopyResultsToClipboard is used three times in this method: resource
            // property, ResourceKey and lookup string. All three must name the same resource
            // entry.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.FailedToCopyResultsToClipboard, exception)
            {
                ExceptionCode = "Client-Execution-B441E660",
                ResourceKey = "FailedToCopyResultsToClipboard",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The invariant branch gives a second copy of the message in neutral text alongside
            // the localized one.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                // The literal key matches ResourceKey. A null result from GetString leaves
                // InvariantMessage null.
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToCopyResultsToClipboard", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-261CB95C. It takes the caught exception and attaches it as
        /// the inner cause.
        /// </summary>
        [ExceptionDisplay("Client-Execution-261CB95C", "261CB95C", "Client", "Execution", "FailedToCreateJobToDownloadAttachmentForSelectedJob", "ExecutionUserException")]
        public static ExecutionUserException FailedToCreateJobToDownloadAttachmentForSelectedJob(System.Exception exception)
        {
            // The message is fixed resource text, and details of the failure live only in the
            // inner exception.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.FailedToCreateJobToDownloadAttachmentForSelectedJob, exception)
            {
                ExceptionCode = "Client-Execution-261CB95C",
                ResourceKey = "FailedToCreateJobToDownloadAttachmentForSelectedJob",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is skipped when the resource culture is invariant, since then the two lookups
            // would give the same text.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToCreateJobToDownloadAttachmentForSelectedJob", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is applied after InvariantMessage is set, so its output already includes
            // the neutral message.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-BC38F47F. It is a wrapping factory, and the inner exception
        /// is required by the signature.
        /// </summary>
        [ExceptionDisplay("Client-Execution-BC38F47F", "BC38F47F", "Client", "Execution", "FailedToDropTable", "ExecutionUserException")]
        public static ExecutionUserException FailedToDropTable(System.Exception exception)
        {
            // The initializer replaces all four constructor defaults. The base message is the
            // localized text, not the inner exception's message.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.FailedToDropTable, exception)
            {
                ExceptionCode = "Client-Execution-BC38F47F",
                ResourceKey = "FailedToDropTable",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the same culture check as elsewhere. The neutral lookup below uses
            // CultureInfo.InvariantCulture explicitly.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                // The lookup key is the literal "FailedToDropTable", which matches ResourceKey.
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToDropTable", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-15C98EE6. Its key is close to
        /// ErrorOccurredWhileExecutingJobsPostActivity's but distinct, with its own code and
        /// resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Execution-15C98EE6", "15C98EE6", "Client", "Execution", "FailedToExecuteJobsPostActivity", "ExecutionUserException")]
        public static ExecutionUserException FailedToExecuteJobsPostActivity(System.Exception exception)
        {
            // This keeps the caught exception as inner, with the message from the resource.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.FailedToExecuteJobsPostActivity, exception)
            {
                ExceptionCode = "Client-Execution-15C98EE6",
                ResourceKey = "FailedToExecuteJobsPostActivity",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the culture test for the neutral copy of the message.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToExecuteJobsPostActivity", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the decorated wrapper for the caller to throw.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-811673F5, and the exception passed in becomes
        /// InnerException.
        /// </summary>
        [ExceptionDisplay("Client-Execution-811673F5", "811673F5", "Client", "Execution", "FailedToInitiateSendingTestEmailMessages", "ExecutionUserException")]
        public static ExecutionUserException FailedToInitiateSendingTestEmailMessages(System.Exception exception)
        {
            // The fixed resource text forms the message. The caught exception supplies the
            // details.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.FailedToInitiateSendingTestEmailMessages, exception)
            {
                ExceptionCode = "Client-Execution-811673F5",
                ResourceKey = "FailedToInitiateSendingTestEmailMessages",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The neutral message is added only under a non-invariant resource culture.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToInitiateSendingTestEmailMessages", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after every field is assigned.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-D0228C40. It wraps the failure passed by the caller.
        /// </summary>
        [ExceptionDisplay("Client-Execution-D0228C40", "D0228C40", "Client", "Execution", "FailedToRefreshListOfJobs", "ExecutionUserException")]
        public static ExecutionUserException FailedToRefreshListOfJobs(System.Exception exception)
        {
            // The message comes from the resource property. The key in the initializer repeats the
            // property name.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.FailedToRefreshListOfJobs, exception)
            {
                ExceptionCode = "Client-Execution-D0228C40",
                ResourceKey = "FailedToRefreshListOfJobs",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the same culture gate as in the other keyed factories.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToRefreshListOfJobs", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the result of AddMetadata.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-F1DB2666. It is the only factory here with a single format
        /// argument and no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Execution-F1DB2666", "F1DB2666", "Client", "Execution", "FailedToRetrieveDataViewerResults", "ExecutionUserException")]
        public static ExecutionUserException FailedToRetrieveDataViewerResults(object arg0)
        {
            // string.Format fills the localized template with arg0, so the template is expected to
            // hold a {0} placeholder. Under standard string.Format rules, a null arg0 becomes an
            // empty string, and a template asking for {1} throws FormatException because only one
            // argument is supplied.
            var e = new ExecutionUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.FailedToRetrieveDataViewerResults, arg0))
            {
                ExceptionCode = "Client-Execution-F1DB2666",
                ResourceKey = "FailedToRetrieveDataViewerResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // Both the localized and the neutral message receive the same arg0, so the two texts
            // describe the same value.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                // The neutral template is formatted with the same argument. For arg0 = 42, each
                // template has its {0} replaced by "42". string.Format throws
                // ArgumentNullException if the neutral entry is missing and GetString returns
                // null.
                e.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToRetrieveDataViewerResults", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-4E67864D. It wraps a caught exception and has no format
        /// arguments.
        /// </summary>
        [ExceptionDisplay("Client-Execution-4E67864D", "4E67864D", "Client", "Execution", "FailedToRetrieveResultsForJobAndCopyPublishLocationToClipboard", "ExecutionUserException")]
        public static ExecutionUserException FailedToRetrieveResultsForJobAndCopyPublishLocationToClipboard(System.Exception exception)
        {
            // This uses the inner-exception constructor, and the long key is repeated verbatim in
            // the initializer and the lookup.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.FailedToRetrieveResultsForJobAndCopyPublishLocationToClipboard, exception)
            {
                ExceptionCode = "Client-Execution-4E67864D",
                ResourceKey = "FailedToRetrieveResultsForJobAndCopyPublishLocationToClipboard",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the same culture test as in the other keyed factories.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToRetrieveResultsForJobAndCopyPublishLocationToClipboard", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the decorated instance.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-1BEE5BD8, and the caught exception is kept as the inner
        /// cause.
        /// </summary>
        [ExceptionDisplay("Client-Execution-1BEE5BD8", "1BEE5BD8", "Client", "Execution", "FailedToStartNewSearch", "ExecutionUserException")]
        public static ExecutionUserException FailedToStartNewSearch(System.Exception exception)
        {
            // The message is the fixed resource text under the current resource culture.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.FailedToStartNewSearch, exception)
            {
                ExceptionCode = "Client-Execution-1BEE5BD8",
                ResourceKey = "FailedToStartNewSearch",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The neutral copy is made only when that culture is not invariant.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToStartNewSearch", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is the last step, as in every factory.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-FC82B34D. It is a wrapping factory.
        /// </summary>
        [ExceptionDisplay("Client-Execution-FC82B34D", "FC82B34D", "Client", "Execution", "FailedToUpdateSearchParameters", "ExecutionUserException")]
        public static ExecutionUserException FailedToUpdateSearchParameters(System.Exception exception)
        {
            // The initializer sets the key FailedToUpdateSearchParameters, replacing
            // DynamicMessage.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.FailedToUpdateSearchParameters, exception)
            {
                ExceptionCode = "Client-Execution-FC82B34D",
                ResourceKey = "FailedToUpdateSearchParameters",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the culture gate for InvariantMessage.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToUpdateSearchParameters", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the AddMetadata result.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-184167AD, and it takes the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Execution-184167AD", "184167AD", "Client", "Execution", "FailedToViewAnalysisResults", "ExecutionUserException")]
        public static ExecutionUserException FailedToViewAnalysisResults(System.Exception exception)
        {
            // The message is fixed resource text, and the inner exception carries the cause.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.FailedToViewAnalysisResults, exception)
            {
                ExceptionCode = "Client-Execution-184167AD",
                ResourceKey = "FailedToViewAnalysisResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the same culture test as in the other keyed factories.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToViewAnalysisResults", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the decorated instance.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-781D6AB3. FailedToViewResultsForSelectedJob below is a
        /// separate entry with its own code.
        /// </summary>
        [ExceptionDisplay("Client-Execution-781D6AB3", "781D6AB3", "Client", "Execution", "FailedToViewResults", "ExecutionUserException")]
        public static ExecutionUserException FailedToViewResults(System.Exception exception)
        {
            // Wraps the caught exception with the localized message.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.FailedToViewResults, exception)
            {
                ExceptionCode = "Client-Execution-781D6AB3",
                ResourceKey = "FailedToViewResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The neutral lookup is skipped for an invariant resource culture.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToViewResults", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the AddMetadata result.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-65F0B1C2. It wraps a caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Execution-65F0B1C2", "65F0B1C2", "Client", "Execution", "FailedToViewResultsForSelectedJob", "ExecutionUserException")]
        public static ExecutionUserException FailedToViewResultsForSelectedJob(System.Exception exception)
        {
            // The message comes from the resource property of the same name as the key.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.FailedToViewResultsForSelectedJob, exception)
            {
                ExceptionCode = "Client-Execution-65F0B1C2",
                ResourceKey = "FailedToViewResultsForSelectedJob",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the culture gate, as in the other keyed factories.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("FailedToViewResultsForSelectedJob", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the decorated exception.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-C21A1950. This is the only factory that takes both an inner
        /// exception and format arguments, two of them.
        /// </summary>
        [ExceptionDisplay("Client-Execution-C21A1950", "C21A1950", "Client", "Execution", "FtpServerIsNotAvailableExportFileIsAvailableOnServerAt1", "ExecutionUserException")]
        public static ExecutionUserException FtpServerIsNotAvailableExportFileIsAvailableOnServerAt1(System.Exception exception, object arg0, object arg1)
        {
            // The localized template is filled with arg0 then arg1, matching placeholders {0} and
            // {1}. The formatted text and the caught exception then go to the two-argument
            // constructor. With arg0 = "a" and arg1 = "b", a template containing {0} and {1} gets
            // "a" and "b" in those spots.
            var e = new ExecutionUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.FtpServerIsNotAvailableExportFileIsAvailableOnServerAt1, arg0, arg1), exception)
            {
                ExceptionCode = "Client-Execution-C21A1950",
                ResourceKey = "FtpServerIsNotAvailableExportFileIsAvailableOnServerAt1",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The neutral message is built only for a non-invariant resource culture, using the
            // same two arguments in the same order.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                // Both templates must expose the same placeholders. If the neutral text referenced
                // {2}, string.Format would throw FormatException because only two arguments are
                // passed.
                e.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("FtpServerIsNotAvailableExportFileIsAvailableOnServerAt1", global::System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            // This returns the decorated instance, with InnerException set to the passed
            // exception.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-3D9A1C43. It takes no arguments and no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Execution-3D9A1C43", "3D9A1C43", "Client", "Execution", "JobResultsHaveAlreadyBeenRetrieved", "ExecutionUserException")]
        public static ExecutionUserException JobResultsHaveAlreadyBeenRetrieved()
        {
            // The message is the fixed localized text.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.JobResultsHaveAlreadyBeenRetrieved)
            {
                ExceptionCode = "Client-Execution-3D9A1C43",
                ResourceKey = "JobResultsHaveAlreadyBeenRetrieved",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the same culture test as in the other keyed factories.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("JobResultsHaveAlreadyBeenRetrieved", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the AddMetadata result.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-3089F80C. It is a no-argument factory.
        /// </summary>
        [ExceptionDisplay("Client-Execution-3089F80C", "3089F80C", "Client", "Execution", "NoClientJobResult", "ExecutionUserException")]
        public static ExecutionUserException NoClientJobResult()
        {
            // The resource property supplies the message, and the key matches the method name.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.NoClientJobResult)
            {
                ExceptionCode = "Client-Execution-3089F80C",
                ResourceKey = "NoClientJobResult",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The neutral copy is made only for a non-invariant resource culture.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("NoClientJobResult", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the decorated exception.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-FE6B9580. The three NoDataProjectFile factories each have a
        /// distinct key and code.
        /// </summary>
        [ExceptionDisplay("Client-Execution-FE6B9580", "FE6B9580", "Client", "Execution", "NoDataProjectFile", "ExecutionUserException")]
        public static ExecutionUserException NoDataProjectFile()
        {
            // The message is the fixed resource text for NoDataProjectFile.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.NoDataProjectFile)
            {
                ExceptionCode = "Client-Execution-FE6B9580",
                ResourceKey = "NoDataProjectFile",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the same culture gate as in the other keyed factories.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("NoDataProjectFile", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the AddMetadata result.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-96CFB4DE. It is a no-argument factory.
        /// </summary>
        [ExceptionDisplay("Client-Execution-96CFB4DE", "96CFB4DE", "Client", "Execution", "NoDataProjectFileDownloadResults", "ExecutionUserException")]
        public static ExecutionUserException NoDataProjectFileDownloadResults()
        {
            // The key NoDataProjectFileDownloadResults is reused in the initializer and the
            // lookup.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.NoDataProjectFileDownloadResults)
            {
                ExceptionCode = "Client-Execution-96CFB4DE",
                ResourceKey = "NoDataProjectFileDownloadResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the culture test for the neutral message.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("NoDataProjectFileDownloadResults", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the decorated instance.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-D67C9BB4. It is a no-argument factory.
        /// </summary>
        [ExceptionDisplay("Client-Execution-D67C9BB4", "D67C9BB4", "Client", "Execution", "NoDataProjectFileFound", "ExecutionUserException")]
        public static ExecutionUserException NoDataProjectFileFound()
        {
            // The message comes from the NoDataProjectFileFound resource property.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.NoDataProjectFileFound)
            {
                ExceptionCode = "Client-Execution-D67C9BB4",
                ResourceKey = "NoDataProjectFileFound",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The neutral lookup happens only when the resource culture is not invariant.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("NoDataProjectFileFound", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the AddMetadata result.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-DA09100E. It takes no inputs.
        /// </summary>
        [ExceptionDisplay("Client-Execution-DA09100E", "DA09100E", "Client", "Execution", "NoDiagnosticZipFileIsAvailable", "ExecutionUserException")]
        public static ExecutionUserException NoDiagnosticZipFileIsAvailable()
        {
            // The message is fixed resource text, with no formatting.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.NoDiagnosticZipFileIsAvailable)
            {
                ExceptionCode = "Client-Execution-DA09100E",
                ResourceKey = "NoDiagnosticZipFileIsAvailable",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the same culture gate as in the other keyed factories.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("NoDiagnosticZipFileIsAvailable", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the decorated exception.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-9F8934A8. It is a no-argument factory.
        /// </summary>
        [ExceptionDisplay("Client-Execution-9F8934A8", "9F8934A8", "Client", "Execution", "NoDocumentDatabaseCatalogResultsWereReturned", "ExecutionUserException")]
        public static ExecutionUserException NoDocumentDatabaseCatalogResultsWereReturned()
        {
            // The message comes from the resource, and the key repeats the property name.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.NoDocumentDatabaseCatalogResultsWereReturned)
            {
                ExceptionCode = "Client-Execution-9F8934A8",
                ResourceKey = "NoDocumentDatabaseCatalogResultsWereReturned",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the culture test for InvariantMessage.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("NoDocumentDatabaseCatalogResultsWereReturned", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the AddMetadata result.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-7F7251F4. It takes no inputs.
        /// </summary>
        [ExceptionDisplay("Client-Execution-7F7251F4", "7F7251F4", "Client", "Execution", "NoExportFileResultsAreAvailable", "ExecutionUserException")]
        public static ExecutionUserException NoExportFileResultsAreAvailable()
        {
            // The message is the fixed localized text.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.NoExportFileResultsAreAvailable)
            {
                ExceptionCode = "Client-Execution-7F7251F4",
                ResourceKey = "NoExportFileResultsAreAvailable",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the same culture check as in the other keyed factories.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("NoExportFileResultsAreAvailable", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the decorated instance.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-430B275F. NoFileExportInformationAvailable and
        /// NoFileExportSummaryInformationAvailable below are separate entries.
        /// </summary>
        [ExceptionDisplay("Client-Execution-430B275F", "430B275F", "Client", "Execution", "NoFileExportFileInformationAvailableToDownload", "ExecutionUserException")]
        public static ExecutionUserException NoFileExportFileInformationAvailableToDownload()
        {
            // The key NoFileExportFileInformationAvailableToDownload appears in all three places
            // in this method.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.NoFileExportFileInformationAvailableToDownload)
            {
                ExceptionCode = "Client-Execution-430B275F",
                ResourceKey = "NoFileExportFileInformationAvailableToDownload",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the culture gate for the neutral text.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("NoFileExportFileInformationAvailableToDownload", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the AddMetadata result.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-415AE46C. It is a no-argument factory.
        /// </summary>
        [ExceptionDisplay("Client-Execution-415AE46C", "415AE46C", "Client", "Execution", "NoFileExportInformationAvailable", "ExecutionUserException")]
        public static ExecutionUserException NoFileExportInformationAvailable()
        {
            // The message comes from the NoFileExportInformationAvailable resource property.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.NoFileExportInformationAvailable)
            {
                ExceptionCode = "Client-Execution-415AE46C",
                ResourceKey = "NoFileExportInformationAvailable",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the same culture test as in the other keyed factories.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("NoFileExportInformationAvailable", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the decorated exception.
            return e.AddMetadata();
        }

        /// <summary>
        /// The suffix 71617FA has seven characters, and joined with group and file it gives
        /// Client-Execution-71617FA, matching ExceptionCode exactly.
        /// </summary>
        [ExceptionDisplay("Client-Execution-71617FA", "71617FA", "Client", "Execution", "NoFileExportSummaryInformationAvailable", "ExecutionUserException")]
        public static ExecutionUserException NoFileExportSummaryInformationAvailable()
        {
            // The message is the fixed resource text.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.NoFileExportSummaryInformationAvailable)
            {
                ExceptionCode = "Client-Execution-71617FA",
                ResourceKey = "NoFileExportSummaryInformationAvailable",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The neutral lookup is made only for a non-invariant resource culture.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("NoFileExportSummaryInformationAvailable", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the AddMetadata result.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-5B97D10D. It takes no inputs.
        /// </summary>
        [ExceptionDisplay("Client-Execution-5B97D10D", "5B97D10D", "Client", "Execution", "NoImportResultsAreAvailable", "ExecutionUserException")]
        public static ExecutionUserException NoImportResultsAreAvailable()
        {
            // The message is the localized NoImportResultsAreAvailable text.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.NoImportResultsAreAvailable)
            {
                ExceptionCode = "Client-Execution-5B97D10D",
                ResourceKey = "NoImportResultsAreAvailable",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the culture gate, as in the other keyed factories.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("NoImportResultsAreAvailable", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the decorated instance.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-90326514. It is a no-argument factory.
        /// </summary>
        [ExceptionDisplay("Client-Execution-90326514", "90326514", "Client", "Execution", "NoWaterfallResultsAreAvailable", "ExecutionUserException")]
        public static ExecutionUserException NoWaterfallResultsAreAvailable()
        {
            // The resource property, ResourceKey and lookup string all name
            // NoWaterfallResultsAreAvailable.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.NoWaterfallResultsAreAvailable)
            {
                ExceptionCode = "Client-Execution-90326514",
                ResourceKey = "NoWaterfallResultsAreAvailable",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the same culture test as in the other keyed factories.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("NoWaterfallResultsAreAvailable", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the AddMetadata result.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-67D264FC. It takes no inputs.
        /// </summary>
        [ExceptionDisplay("Client-Execution-67D264FC", "67D264FC", "Client", "Execution", "NoZipFileWasFoundToDownload", "ExecutionUserException")]
        public static ExecutionUserException NoZipFileWasFoundToDownload()
        {
            // The message is the fixed resource text.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.NoZipFileWasFoundToDownload)
            {
                ExceptionCode = "Client-Execution-67D264FC",
                ResourceKey = "NoZipFileWasFoundToDownload",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The neutral copy is made only when the resource culture is not invariant.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("NoZipFileWasFoundToDownload", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the decorated exception.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-BE919739. Unlike most factories named for a missing result,
        /// this one takes an inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Execution-BE919739", "BE919739", "Client", "Execution", "RefreshWorkerCompletedButNoClientjobsearchresultsOrErrorWasReturned", "ExecutionUserException")]
        public static ExecutionUserException RefreshWorkerCompletedButNoClientjobsearchresultsOrErrorWasReturned(System.Exception exception)
        {
            // The caught exception is stored as InnerException, with the message from the
            // resource.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.RefreshWorkerCompletedButNoClientjobsearchresultsOrErrorWasReturned, exception)
            {
                ExceptionCode = "Client-Execution-BE919739",
                ResourceKey = "RefreshWorkerCompletedButNoClientjobsearchresultsOrErrorWasReturned",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the culture gate for InvariantMessage.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("RefreshWorkerCompletedButNoClientjobsearchresultsOrErrorWasReturned", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the AddMetadata result.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-49C2F68E. It takes no inner exception, so any underlying
        /// cause is not attached here.
        /// </summary>
        [ExceptionDisplay("Client-Execution-49C2F68E", "49C2F68E", "Client", "Execution", "ResultsCouldNotBeRetrievedFromServer", "ExecutionUserException")]
        public static ExecutionUserException ResultsCouldNotBeRetrievedFromServer()
        {
            // The message is the fixed localized text.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResultsCouldNotBeRetrievedFromServer)
            {
                ExceptionCode = "Client-Execution-49C2F68E",
                ResourceKey = "ResultsCouldNotBeRetrievedFromServer",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the same culture test as in the other keyed factories.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("ResultsCouldNotBeRetrievedFromServer", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the decorated instance.
            return e.AddMetadata();
        }

        /// <summary>
        /// The suffix 3908916 has seven characters, giving the full code Client-Execution-3908916,
        /// which matches ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Client-Execution-3908916", "3908916", "Client", "Execution", "SelectedJobDoesNotHaveAnyResultsToView", "ExecutionUserException")]
        public static ExecutionUserException SelectedJobDoesNotHaveAnyResultsToView()
        {
            // The message is the fixed resource text.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.SelectedJobDoesNotHaveAnyResultsToView)
            {
                ExceptionCode = "Client-Execution-3908916",
                ResourceKey = "SelectedJobDoesNotHaveAnyResultsToView",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The neutral lookup runs only under a non-invariant resource culture.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("SelectedJobDoesNotHaveAnyResultsToView", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the AddMetadata result.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-9A483D62. It has no arguments, unlike
        /// FailedToCopyErrorDetailsToClipboard, which wraps a caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Execution-9A483D62", "9A483D62", "Client", "Execution", "ThereAreNoErrorDetailsToCopyToClipboard", "ExecutionUserException")]
        public static ExecutionUserException ThereAreNoErrorDetailsToCopyToClipboard()
        {
            // The message comes from the resource property with the same name as the key.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ThereAreNoErrorDetailsToCopyToClipboard)
            {
                ExceptionCode = "Client-Execution-9A483D62",
                ResourceKey = "ThereAreNoErrorDetailsToCopyToClipboard",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the culture gate, as in the other keyed factories.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("ThereAreNoErrorDetailsToCopyToClipboard", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the decorated exception.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-EE807636. It is a no-argument factory.
        /// </summary>
        [ExceptionDisplay("Client-Execution-EE807636", "EE807636", "Client", "Execution", "UnableToFindInstalledCopyOfExcel", "ExecutionUserException")]
        public static ExecutionUserException UnableToFindInstalledCopyOfExcel()
        {
            // The message is the fixed localized text.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.UnableToFindInstalledCopyOfExcel)
            {
                ExceptionCode = "Client-Execution-EE807636",
                ResourceKey = "UnableToFindInstalledCopyOfExcel",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the same culture test as in the other keyed factories.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("UnableToFindInstalledCopyOfExcel", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the AddMetadata result.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code is Client-Execution-3EB718DC, the last factory in the class. It takes no
        /// arguments.
        /// </summary>
        [ExceptionDisplay("Client-Execution-3EB718DC", "3EB718DC", "Client", "Execution", "YouCannotReActivateSelectedJobsPostActivity", "ExecutionUserException")]
        public static ExecutionUserException YouCannotReActivateSelectedJobsPostActivity()
        {
            // The initializer sets the key YouCannotReActivateSelectedJobsPostActivity, which the
            // lookup below repeats.
            var e = new ExecutionUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.YouCannotReActivateSelectedJobsPostActivity)
            {
                ExceptionCode = "Client-Execution-3EB718DC",
                ResourceKey = "YouCannotReActivateSelectedJobsPostActivity",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The neutral message is added only for a non-invariant resource culture.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution.ResourceManager.GetString("YouCannotReActivateSelectedJobsPostActivity", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // This returns the decorated instance, finished by AddMetadata like every other
            // factory.
            return e.AddMetadata();
        }
    }
}
