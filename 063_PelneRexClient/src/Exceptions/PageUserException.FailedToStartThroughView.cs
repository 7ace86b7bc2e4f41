/*
 * Builds the exceptions a client page reports when starting, stopping, updating, validating or
 * viewing something fails, each one wrapping the caught exception as its inner cause. Every static
 * factory takes the same path: it reads the localized message from the Page resource class and
 * constructs a PageUserException with a fixed code and resource coordinates. It adds the
 * invariant-culture text when the resource culture is not invariant, then passes the result
 * through AddMetadata. The factories only create and return the exception; the caller decides
 * whether to throw it. Each factory's code, key, file and group strings repeat its
 * ExceptionDisplay attribute arguments, so the two must change together.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException : UserException
    {
        /// <summary>
        /// Failed to start loading engagement group in background.
        /// </summary>
        [ExceptionDisplay("Client-Page-9F5E7885", "9F5E7885", "Client", "Page", "FailedToStartLoadingEngagementGroupInBackground", "PageUserException")]
        public static PageUserException FailedToStartLoadingEngagementGroupInBackground(global::System.Exception exception)
        {
            // The message comes from the strongly typed property that has the same name as this
            // method. Renaming or removing that resource entry therefore stops this line from
            // compiling, instead of failing silently at run time.
            var msg = UserExceptions.Page.FailedToStartLoadingEngagementGroupInBackground;
            // The caught exception becomes the inner exception, which keeps its type and stack
            // trace reachable next to the page-level message. ExceptionCode is "Client-Page-" plus
            // the attribute's id 9F5E7885, giving "Client-Page-9F5E7885".
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-9F5E7885",
                ResourceKey = "FailedToStartLoadingEngagementGroupInBackground",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // The second lookup runs only when IsInvariantUICulture reports false for the resource
            // class culture. When it reports true, InvariantMessage is left as the constructor set
            // it.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with InvariantCulture reads the neutral resource set,
                // so under a de-DE culture the exception carries both the German text and the
                // neutral one. It returns null for an unknown key, so this literal must match
                // ResourceKey exactly.
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartLoadingEngagementGroupInBackground", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after every property and InvariantMessage are assigned. Its
            // result is what the caller receives; the factory returns the exception and never
            // throws it.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to start loading interaction in background.
        /// </summary>
        [ExceptionDisplay("Client-Page-1BDE3331", "1BDE3331", "Client", "Page", "FailedToStartLoadingInteractionInBackground", "PageUserException")]
        public static PageUserException FailedToStartLoadingInteractionInBackground(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToStartLoadingInteractionInBackground;
            // ResourceFileName "Page" matches the resource class read through UserExceptions.Page,
            // and ResourceGroupName "Client" matches the group in the code prefix. Both are the
            // same in every factory in this file, while ExceptionCode and ResourceKey change per
            // factory.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-1BDE3331",
                ResourceKey = "FailedToStartLoadingInteractionInBackground",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // Culture is read on every call, so changing UserExceptions.Page.Culture at run time
            // affects only exceptions built after the change.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartLoadingInteractionInBackground", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to start loading values for selected dimension.
        /// </summary>
        [ExceptionDisplay("Client-Page-B3608DA6", "B3608DA6", "Client", "Page", "FailedToStartLoadingValuesForSelectedDimension", "PageUserException")]
        public static PageUserException FailedToStartLoadingValuesForSelectedDimension(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToStartLoadingValuesForSelectedDimension;
            // The object initializer assigns these four properties after the constructor has run,
            // so the constructor itself sees only the message and the inner exception.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-B3608DA6",
                ResourceKey = "FailedToStartLoadingValuesForSelectedDimension",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // This key string is a literal copy of the property name rather than a nameof
                // expression. A property rename must be mirrored here and in ResourceKey, or
                // GetString returns null.
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartLoadingValuesForSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to start saving audience snapshots.
        /// </summary>
        [ExceptionDisplay("Client-Page-CB098F7", "CB098F7", "Client", "Page", "FailedToStartSavingAudienceSnapshots", "PageUserException")]
        public static PageUserException FailedToStartSavingAudienceSnapshots(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToStartSavingAudienceSnapshots;
            // The id CB098F7 has seven hex digits, and ExceptionCode copies it verbatim as
            // "Client-Page-CB098F7". Anything matching codes must use this exact seven-character
            // id rather than a padded form.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-CB098F7",
                ResourceKey = "FailedToStartSavingAudienceSnapshots",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartSavingAudienceSnapshots", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to start saving system tasks.
        /// </summary>
        [ExceptionDisplay("Client-Page-199385F3", "199385F3", "Client", "Page", "FailedToStartSavingSystemTasks", "PageUserException")]
        public static PageUserException FailedToStartSavingSystemTasks(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToStartSavingSystemTasks;
            // "Client-Page-199385F3" joins ResourceGroupName, ResourceFileName and the attribute
            // id with hyphens. These are the same three parts, in the same order, as the
            // attribute's first argument.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-199385F3",
                ResourceKey = "FailedToStartSavingSystemTasks",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartSavingSystemTasks", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The factory's return type is PageUserException, so whatever AddMetadata returns must
            // convert implicitly to it. Callers get a typed exception they can use directly in a
            // throw statement.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to start searching.
        /// </summary>
        [ExceptionDisplay("Client-Page-4604044E", "4604044E", "Client", "Page", "FailedToStartSearching", "PageUserException")]
        public static PageUserException FailedToStartSearching(global::System.Exception exception)
        {
            // The localized text is read once per call and not cached in a field, so each
            // exception reflects the resource culture at the moment it is built.
            var msg = UserExceptions.Page.FailedToStartSearching;
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-4604044E",
                ResourceKey = "FailedToStartSearching",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The lookup runs for any non-invariant culture, including en-US, even when the
                // localized and neutral texts may read alike. Only the invariant check decides
                // whether it runs.
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartSearching", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to start server log search.
        /// </summary>
        [ExceptionDisplay("Client-Page-8A17BB8B", "8A17BB8B", "Client", "Page", "FailedToStartServerLogSearch", "PageUserException")]
        public static PageUserException FailedToStartServerLogSearch(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToStartServerLogSearch;
            // Passing the caught exception as the second constructor argument is where this
            // factory keeps the original failure. Without it, only the page message would remain.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-8A17BB8B",
                ResourceKey = "FailedToStartServerLogSearch",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartServerLogSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to start SQL Trace Log Search.
        /// </summary>
        [ExceptionDisplay("Client-Page-5CCBE5FD", "5CCBE5FD", "Client", "Page", "FailedToStartSqlTraceLogSearch", "PageUserException")]
        public static PageUserException FailedToStartSqlTraceLogSearch(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToStartSqlTraceLogSearch;
            // ResourceKey, the method name and the GetString literal below all spell
            // FailedToStartSqlTraceLogSearch. All three must stay identical for the recorded key
            // and the invariant lookup to name the same resource entry.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-5CCBE5FD",
                ResourceKey = "FailedToStartSqlTraceLogSearch",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartSqlTraceLogSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to start validation of current data project.
        /// </summary>
        [ExceptionDisplay("Client-Page-2E9C19A6", "2E9C19A6", "Client", "Page", "FailedToStartValidationOfCurrentDataProject", "PageUserException")]
        public static PageUserException FailedToStartValidationOfCurrentDataProject(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToStartValidationOfCurrentDataProject;
            // For id 2E9C19A6 the attribute repeats the code twice, once in full and once alone,
            // and ExceptionCode repeats it a third time. A new code therefore means editing three
            // strings in this factory.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-2E9C19A6",
                ResourceKey = "FailedToStartValidationOfCurrentDataProject",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartValidationOfCurrentDataProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to start workflow instances search.
        /// </summary>
        [ExceptionDisplay("Client-Page-5A04BA53", "5A04BA53", "Client", "Page", "FailedToStartWorkflowInstancesSearch", "PageUserException")]
        public static PageUserException FailedToStartWorkflowInstancesSearch(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToStartWorkflowInstancesSearch;
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-5A04BA53",
                ResourceKey = "FailedToStartWorkflowInstancesSearch",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // When the check reports true, no second resource read happens, and building the
            // exception costs only the lookup that produced msg.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartWorkflowInstancesSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to stop audience instance.
        /// </summary>
        [ExceptionDisplay("Client-Page-B21DB5A1", "B21DB5A1", "Client", "Page", "FailedToStopAudienceInstance", "PageUserException")]
        public static PageUserException FailedToStopAudienceInstance(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToStopAudienceInstance;
            // This factory covers a stop step rather than a start, yet its construction is the
            // same as the others. Only the message property, the key and the code differ.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-B21DB5A1",
                ResourceKey = "FailedToStopAudienceInstance",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStopAudienceInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to stop background status updates for this interaction.
        /// </summary>
        [ExceptionDisplay("Client-Page-1E2FD03B", "1E2FD03B", "Client", "Page", "FailedToStopBackgroundStatusUpdatesForThisInteraction", "PageUserException")]
        public static PageUserException FailedToStopBackgroundStatusUpdatesForThisInteraction(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToStopBackgroundStatusUpdatesForThisInteraction;
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-1E2FD03B",
                ResourceKey = "FailedToStopBackgroundStatusUpdatesForThisInteraction",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // This key is long and easy to mistype. A mismatch between this literal and the
                // property name still compiles, but GetString then returns null, which is assigned
                // to InvariantMessage.
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStopBackgroundStatusUpdatesForThisInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to stop workflow.
        /// </summary>
        [ExceptionDisplay("Client-Page-B75EEFE3", "B75EEFE3", "Client", "Page", "FailedToStopWorkflow", "PageUserException")]
        public static PageUserException FailedToStopWorkflow(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToStopWorkflow;
            // "FailedToStopWorkflow" and the next factory's "FailedToStopWorkflowInstance" differ
            // only by a suffix. Edits copied between them must also carry the right code: B75EEFE3
            // here, 7252660 there.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-B75EEFE3",
                ResourceKey = "FailedToStopWorkflow",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStopWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to stop workflow instance.
        /// </summary>
        [ExceptionDisplay("Client-Page-7252660", "7252660", "Client", "Page", "FailedToStopWorkflowInstance", "PageUserException")]
        public static PageUserException FailedToStopWorkflowInstance(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToStopWorkflowInstance;
            // The id 7252660 has seven digits and appears unchanged in "Client-Page-7252660", as
            // in the attribute above.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-7252660",
                ResourceKey = "FailedToStopWorkflowInstance",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStopWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to test current audience.
        /// </summary>
        [ExceptionDisplay("Client-Page-F152C183", "F152C183", "Client", "Page", "FailedToTestCurrentAudience", "PageUserException")]
        public static PageUserException FailedToTestCurrentAudience(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToTestCurrentAudience;
            // Each call creates a new instance, so two failures never share one exception object
            // or the metadata added to it.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-F152C183",
                ResourceKey = "FailedToTestCurrentAudience",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToTestCurrentAudience", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to trigger selected audience snapshot to run now.
        /// </summary>
        [ExceptionDisplay("Client-Page-BB244B55", "BB244B55", "Client", "Page", "FailedToTriggerSelectedAudienceSnapshotToRunNow", "PageUserException")]
        public static PageUserException FailedToTriggerSelectedAudienceSnapshotToRunNow(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToTriggerSelectedAudienceSnapshotToRunNow;
            // The exception passed in is stored only as the inner exception. The outer message
            // always comes from the resource entry
            // FailedToTriggerSelectedAudienceSnapshotToRunNow, whatever the inner message says.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-BB244B55",
                ResourceKey = "FailedToTriggerSelectedAudienceSnapshotToRunNow",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToTriggerSelectedAudienceSnapshotToRunNow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returning the result of AddMetadata, rather than ex itself, is what makes the added
            // metadata reach the caller.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to update list of validation failures.
        /// </summary>
        [ExceptionDisplay("Client-Page-1880711A", "1880711A", "Client", "Page", "FailedToUpdateListOfValidationFailures", "PageUserException")]
        public static PageUserException FailedToUpdateListOfValidationFailures(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToUpdateListOfValidationFailures;
            // Code "Client-Page-1880711A" identifies this failure independently of language, while
            // Message follows the resource culture. Matching on the code keeps working when the UI
            // culture changes.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-1880711A",
                ResourceKey = "FailedToUpdateListOfValidationFailures",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToUpdateListOfValidationFailures", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to update statuses of all workflows.
        /// </summary>
        [ExceptionDisplay("Client-Page-8AD170AB", "8AD170AB", "Client", "Page", "FailedToUpdateStatusesOfAllWorkflows", "PageUserException")]
        public static PageUserException FailedToUpdateStatusesOfAllWorkflows(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToUpdateStatusesOfAllWorkflows;
            // ResourceFileName and ResourceGroupName are set together with ResourceKey. Together
            // the three name the resource entry: group "Client", file "Page", key
            // "FailedToUpdateStatusesOfAllWorkflows".
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-8AD170AB",
                ResourceKey = "FailedToUpdateStatusesOfAllWorkflows",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToUpdateStatusesOfAllWorkflows", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to update status of all engagement activities for current engagement group.
        /// </summary>
        [ExceptionDisplay("Client-Page-DF91C367", "DF91C367", "Client", "Page", "FailedToUpdateStatusOfAllEngagementActivitiesForCurrentEngagementGroup", "PageUserException")]
        public static PageUserException FailedToUpdateStatusOfAllEngagementActivitiesForCurrentEngagementGroup(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToUpdateStatusOfAllEngagementActivitiesForCurrentEngagementGroup;
            // The property, key and attribute name all carry the full resource name, so a
            // shortened name in any one of them would point at a different or missing entry.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-DF91C367",
                ResourceKey = "FailedToUpdateStatusOfAllEngagementActivitiesForCurrentEngagementGroup",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToUpdateStatusOfAllEngagementActivitiesForCurrentEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to update status of all workflows for current interaction.
        /// </summary>
        [ExceptionDisplay("Client-Page-C33C02FD", "C33C02FD", "Client", "Page", "FailedToUpdateStatusOfAllWorkflowsForCurrentInteraction", "PageUserException")]
        public static PageUserException FailedToUpdateStatusOfAllWorkflowsForCurrentInteraction(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToUpdateStatusOfAllWorkflowsForCurrentInteraction;
            // This factory and the next have near-identical wording, "for" versus "within" the
            // current interaction, but distinct codes C33C02FD and E86A8E8B. Callers must pick the
            // factory whose code they want reported.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-C33C02FD",
                ResourceKey = "FailedToUpdateStatusOfAllWorkflowsForCurrentInteraction",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToUpdateStatusOfAllWorkflowsForCurrentInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to update status of all workflows within the current interaction.
        /// </summary>
        [ExceptionDisplay("Client-Page-E86A8E8B", "E86A8E8B", "Client", "Page", "FailedToUpdateStatusOfAllWorkflowsWithinCurrentInteraction", "PageUserException")]
        public static PageUserException FailedToUpdateStatusOfAllWorkflowsWithinCurrentInteraction(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToUpdateStatusOfAllWorkflowsWithinCurrentInteraction;
            // E86A8E8B belongs to the "within" variant. Swapping the two near-identical keys here
            // would pair one factory's code with the other's resource text.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-E86A8E8B",
                ResourceKey = "FailedToUpdateStatusOfAllWorkflowsWithinCurrentInteraction",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToUpdateStatusOfAllWorkflowsWithinCurrentInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to update the list of models.
        /// </summary>
        [ExceptionDisplay("Client-Page-64613A9F", "64613A9F", "Client", "Page", "FailedToUpdateTheListOfModels", "PageUserException")]
        public static PageUserException FailedToUpdateTheListOfModels(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToUpdateTheListOfModels;
            // The invariant branch below reads the same key, "FailedToUpdateTheListOfModels", as
            // this initializer records in ResourceKey.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-64613A9F",
                ResourceKey = "FailedToUpdateTheListOfModels",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToUpdateTheListOfModels", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to update title using current dashboard.
        /// </summary>
        [ExceptionDisplay("Client-Page-59CC0922", "59CC0922", "Client", "Page", "FailedToUpdateTitleUsingCurrentDashboard", "PageUserException")]
        public static PageUserException FailedToUpdateTitleUsingCurrentDashboard(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToUpdateTitleUsingCurrentDashboard;
            // The object initializer runs after the constructor, so ExceptionCode
            // "Client-Page-59CC0922" is not yet set while the base constructor builds the
            // exception from msg.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-59CC0922",
                ResourceKey = "FailedToUpdateTitleUsingCurrentDashboard",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToUpdateTitleUsingCurrentDashboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to update toolbar buttons.
        /// </summary>
        [ExceptionDisplay("Client-Page-7D681E75", "7D681E75", "Client", "Page", "FailedToUpdateToolbarButtons", "PageUserException")]
        public static PageUserException FailedToUpdateToolbarButtons(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToUpdateToolbarButtons;
            // Each factory in this file passes exactly one argument, the caught exception, into
            // the new instance. All other values are fixed literals, so a given factory always
            // yields the same code and key.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-7D681E75",
                ResourceKey = "FailedToUpdateToolbarButtons",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // Under a non-invariant culture, for example fr-FR, InvariantMessage holds the
                // neutral text for "FailedToUpdateToolbarButtons" while Message holds the French
                // one.
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToUpdateToolbarButtons", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to validate current audience.
        /// </summary>
        [ExceptionDisplay("Client-Page-782ADF3F", "782ADF3F", "Client", "Page", "FailedToValidateCurrentAudience", "PageUserException")]
        public static PageUserException FailedToValidateCurrentAudience(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToValidateCurrentAudience;
            // The attribute's last argument, "PageUserException", names the type this factory
            // returns and is the same for every factory in this class.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-782ADF3F",
                ResourceKey = "FailedToValidateCurrentAudience",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToValidateCurrentAudience", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to validate page before it is closed.
        /// </summary>
        [ExceptionDisplay("Client-Page-5999931", "5999931", "Client", "Page", "FailedToValidatePageBeforeItIsClosed", "PageUserException")]
        public static PageUserException FailedToValidatePageBeforeItIsClosed(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToValidatePageBeforeItIsClosed;
            // The id 5999931 has seven digits. ExceptionCode "Client-Page-5999931" and both
            // attribute arguments must keep exactly these digits.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-5999931",
                ResourceKey = "FailedToValidatePageBeforeItIsClosed",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToValidatePageBeforeItIsClosed", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned, not thrown. The caller can still add context or choose to throw this
            // exception after it comes back from the factory.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to view audience snapshot options.
        /// </summary>
        [ExceptionDisplay("Client-Page-358573FD", "358573FD", "Client", "Page", "FailedToViewAudienceSnapshotOptions", "PageUserException")]
        public static PageUserException FailedToViewAudienceSnapshotOptions(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToViewAudienceSnapshotOptions;
            // Code 358573FD ties this instance to the resource entry
            // FailedToViewAudienceSnapshotOptions through ResourceKey, and to its ExceptionDisplay
            // attribute through the shared code string.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-358573FD",
                ResourceKey = "FailedToViewAudienceSnapshotOptions",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToViewAudienceSnapshotOptions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to view block instance details for block.
        /// </summary>
        [ExceptionDisplay("Client-Page-65221BB9", "65221BB9", "Client", "Page", "FailedToViewBlockInstanceDetailsForBlock", "PageUserException")]
        public static PageUserException FailedToViewBlockInstanceDetailsForBlock(global::System.Exception exception)
        {
            var msg = UserExceptions.Page.FailedToViewBlockInstanceDetailsForBlock;
            // As in every factory in this file, the ResourceKey literal below and the property
            // read into msg use the same name, FailedToViewBlockInstanceDetailsForBlock.
            var ex = new PageUserException(msg, exception)
            {
                ExceptionCode = "Client-Page-65221BB9",
                ResourceKey = "FailedToViewBlockInstanceDetailsForBlock",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToViewBlockInstanceDetailsForBlock", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The final factory follows the same order: message lookup, construction with inner
            // exception, optional invariant text, then AddMetadata. New factories added to this
            // class should keep that order.
            return ex.AddMetadata();
        }
    }
}
