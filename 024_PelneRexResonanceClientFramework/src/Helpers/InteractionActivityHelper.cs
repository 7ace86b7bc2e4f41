/*
 * Static helpers for the workflow designer client. They map activity types to icon resource paths,
 * read extra per-row values from result sets, and flatten interaction and engagement-group
 * workflows into ID-keyed collections or lists. They also write a workflow run summary to a
 * spreadsheet workbook. Flattening runs through the recursive BuildActivityObjectCollections,
 * which adds each activity once by ID and then descends into its children and dataflow actions.
 * The export path builds an in-memory summary sheet plus one sheet per activity result, all
 * sharing one stylesheet builder, and only then touches the file system. Activity sheet names are
 * made unique through a name list shared across one export call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.CustomerEngagement;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.ExcelReporting;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// Helper for all things concerning process blocks, there can be many so it is a helper building/creating
    /// flat lists and serialzing/deserializing
    /// </summary>
    public static class InteractionActivityHelper
    {
        /// <summary>
        /// Gets the activity icon image.
        /// </summary>
        /// <param name="activityType">The activity type.</param>
        public static string GetActivityIconImageSource(InteractionActivityType activityType)
        {
            // Each case yields a WPF pack URI for a resource compiled into the client assembly;
            // only the string is returned, so loading and any failure to find the resource happen
            // wherever the caller uses it.
            string haveImage;
            switch (activityType)
            {
                case InteractionActivityType.DesignerNote:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/note_64.png";
                    break;
                // All query run states share the data subfolder and differ only by the play, pause
                // or stop glyph in the file name.
                case InteractionActivityType.Query:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/data/play_64.png";
                    break;
                case InteractionActivityType.QueryCached:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/data/play_clock_64.png";
                    break;
                case InteractionActivityType.QueryRefreshed:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/data/play_reload_64.png";
                    break;
                case InteractionActivityType.QueryAppend:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/data/play_next_64.png";
                    break;
                case InteractionActivityType.Trigger:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/trigger_operational_64.png";
                    break;
                case InteractionActivityType.BatchTask:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/batch_activity_64.png";
                    break;
                case InteractionActivityType.Subprocess:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/interactive_activity_64.png";
                    break;
                case InteractionActivityType.QueryPausedAndRefreshed:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/data/pause_reload_64.png";
                    break;
                case InteractionActivityType.QueryPaused:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/data/pause_64.png";
                    break;
                case InteractionActivityType.QueryStopped:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/data/stop_64.png";
                    break;
                case InteractionActivityType.Export:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/export_activity_64.png";
                    break;
                case InteractionActivityType.Offer:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/offer_64.png";
                    break;
                case InteractionActivityType.TriggerCancel:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/template_mail_cancel_64.png";
                    break;
                case InteractionActivityType.FulfillmentInvoiceUpdate:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/invoice_64.png";
                    break;
                case InteractionActivityType.Link:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/node_64.png";
                    break;
                case InteractionActivityType.TriggerFlood:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/flood_mail_64.png";
                    break;
                case InteractionActivityType.OfferDecision:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/offer_decision_64.png";
                    break;
                case InteractionActivityType.FulfillmentList:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/messagelist_64.png";
                    break;
                case InteractionActivityType.OfferOperational:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/offer_operational_64.png";
                    break;
                case InteractionActivityType.DataManagementProject:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/dmproject_64.png";
                    break;
                case InteractionActivityType.JourneyReloadActivity:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/journeyactivity_next_64.png";
                    break;
                case InteractionActivityType.JourneyCachedActivity:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/journeyactivity_clock_64.png";
                    break;
                case InteractionActivityType.JourneyRefreshActivity:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/journeyactivity_reload_64.png";
                    break;

                // JourneyTriggerActivity uses a generic data-transfer image instead of one of the
                // journeyactivity images used by the three cases above.
                case InteractionActivityType.JourneyTriggerActivity:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/data_transfer_64.png";
                    break;

                // Any enum value without its own case falls back to the generic document icon;
                // every branch assigns a literal, so the method never returns null.
                default:
                    haveImage = @"pack://application:,,,/PelneRex.Client;component/images/document_64.png";
                    break;
            }

            // A single exit point returns whichever path the switch assigned.
            return haveImage;
        }

        /// <summary>
        /// Gets the additional channel execution ID on a channel result row
        /// </summary>
        public static int? GetChannelExecutionID(Process.Base.ProcessInstance.ResultSet offerResultSet, Process.Base.ProcessInstance.ResultRow resultRow)
        {
            // Reads the extra column named "Channel Execution ID" for the given row and parses it
            // as an integer. For example "42" yields 42, while "abc" or an empty value both yield
            // null, so callers cannot tell a missing value from a malformed one.
            try
            {
                // The lookup key is an exact literal; a column stored under any other spelling is
                // treated like a missing value only if GetAdditionalRowValue returns null or empty
                // for it.
                var channelExecutionID = offerResultSet.GetAdditionalRowValue(resultRow, "Channel Execution ID");
                if (string.IsNullOrEmpty(channelExecutionID))
                {
                    return default(int?);
                }
                int channelExecIDint;
                // Int32.TryParse uses the current culture and rejects values outside the int
                // range, so "3000000000" also ends as null rather than throwing.
                if (Int32.TryParse(channelExecutionID, out channelExecIDint))
                {
                    return channelExecIDint;
                }
                return default(int?);
            }
            catch (Exception ex)
            {
                // The exception is logged under the Business Error category and then rethrown with
                // a bare throw, so the caller still receives the original exception and stack
                // trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reports whether the row's extra "Supports Dynamic Content" value marks dynamic content
        /// as supported; an absent, empty or unparsable flag counts as false.
        /// </summary>
        public static bool IsDynamicContentSupported(Process.Base.ProcessInstance.ResultSet offerResultSet, Process.Base.ProcessInstance.ResultRow resultRow)
        {
            try
            {
                var haveDynamicContentFlag = offerResultSet.GetAdditionalRowValue(resultRow, "Supports Dynamic Content");
                if (string.IsNullOrEmpty(haveDynamicContentFlag))
                {
                    return false;
                }
                bool dynamicFlag;
                // bool.TryParse accepts "True" or "false" in any casing with surrounding
                // whitespace, so "TRUE" gives true, while "1" or "yes" fail to parse and fall
                // through to false.
                if (bool.TryParse(haveDynamicContentFlag, out dynamicFlag))
                {
                    return dynamicFlag;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Same log-and-rethrow handling as GetChannelExecutionID.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the activity input meta that the activity has available to pass up the workflow
        /// </summary>
        public static ObservableCollection<MetadataInput> GetActivityInputMeta(ClientFramework.ClientSession session, IInteractionActivity activity)
        {
            try
            {
                // An activity without dataflow inputs gets a new empty collection, not null; only
                // a parent dataflow lacking a template yields null, so callers must handle both an
                // empty result and null.
                if (!activity.HasDataflowInputs)
                {
                    return new ObservableCollection<MetadataInput>();
                }
                if (activity.ParentDataflow.DataflowTemplate == null)
                {
                    return null;
                }
                // The inputs an activity can use are whatever its parent dataflow exposes as
                // outputs; the parent's collection is returned directly rather than being built
                // here.
                return activity.ParentDataflow.MetadataOutputs;
            }
            catch (UserException)
            {
                // UserException passes through untouched so its user-facing message survives;
                // every other exception is handed to the helper exception factory instead.
                throw;
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToRetrieveTheActivityInputMetaForTheActivityProvided(ex);
            }
        }

        /// <summary>
        /// Gets the ProcessActivityCollection for the process with the activities in a flattend list
        /// </summary>
        public static ObjectCollection GetInteractionObjectCollection(Interaction interaction, bool excludeTriggers)
        {
            try
            {
                // The collection is keyed by activity ID, as the ContainsKey checks show;
                // duplicates are kept out by checking the key before each Add rather than relying
                // on Add to reject them.
                var activities = new ObjectCollection();

                if (interaction != null)
                {
                    foreach (var association in interaction.WorkflowAssociations)
                    {
                        // With excludeTriggers false, each workflow association is added as its
                        // own entry ahead of its activities; with true, only activities go in.
                        if (!excludeTriggers)
                        {
                            activities.Add(association);
                        }

                        // An association with no workflow or no activity list contributes at most
                        // itself.
                        if (association.Workflow != null && association.Workflow.Activities != null)
                        {
                            foreach (var activity in association.Workflow.Activities)
                            {
                                BuildActivityObjectCollections(activity, activities);
                            }
                        }
                    }

                    // Orphaned activities are visited after all workflows and skipped when their
                    // ID was already collected. That check matters because
                    // BuildActivityObjectCollections would otherwise still recurse through the
                    // orphan's whole subtree even though the orphan itself is not added again.
                    foreach (var orphaned in interaction.OrphanedActivities)
                    {
                        if (!activities.ContainsKey(orphaned.ID))
                        {
                            BuildActivityObjectCollections(orphaned, activities);
                        }
                    }
                }

                // A null interaction yields an empty collection rather than an exception.
                return activities;
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToRetrieveTheCollectionOfObjectsFromTheInteraction(ex);
            }
        }

        /// <summary>
        /// Same flattening as GetInteractionObjectCollection, with outbound engagement activities
        /// in the place of workflow associations. Each one may be added itself, then its workflow's
        /// activities are walked, and orphaned activities with new IDs follow.
        /// </summary>
        public static ObjectCollection GetEngagementGroupObjectCollection(EngagementGroup engagementGroup, bool excludeTriggers)
        {
            try
            {
                var activities = new ObjectCollection();

                if (engagementGroup != null)
                {
                    foreach (var activity in engagementGroup.OutboundEngagementActivities)
                    {
                        if (!excludeTriggers)
                        {
                            activities.Add(activity);
                        }

                        if (activity.Workflow != null && activity.Workflow.Activities != null)
                        {
                            foreach (var childActivity in activity.Workflow.Activities)
                            {
                                BuildActivityObjectCollections(childActivity, activities);
                            }
                        }
                    }

                    foreach (var orphanedActivity in engagementGroup.OrphanedActivities)
                    {
                        if (!activities.ContainsKey(orphanedActivity.ID))
                        {
                            BuildActivityObjectCollections(orphanedActivity, activities);
                        }
                    }
                }

                return activities;
            }
            catch (Exception ex)
            {
                // Failures here are reported through the same interaction collection error as
                // GetInteractionObjectCollection.
                throw HelperPelneRexException.FailedToRetrieveTheCollectionOfObjectsFromTheInteraction(ex);
            }
        }

        /// <summary>
        /// Flattens a single association's workflow into a list of activities; the association
        /// itself is never included, whatever kind of list the caller builds afterwards.
        /// </summary>
        public static List<IInteractionActivity> GetAssociationActivities(WorkflowAssociation association)
        {
            try
            {
                var activities = new List<IInteractionActivity>();

                if (association.Workflow != null && association.Workflow.Activities != null)
                {
                    // A temporary keyed collection is used so the recursive builder can drop
                    // repeated IDs before the values are copied into the list.
                    var objs = new ObjectCollection();
                    foreach (var activity in association.Workflow.Activities)
                    {
                        BuildActivityObjectCollections(activity, objs);
                    }
                    foreach (var obj in objs.Values)
                    {
                        // Every value added by BuildActivityObjectCollections is an
                        // IInteractionActivity, so the as-cast and null check keep each collected
                        // entry.
                        var acti = obj as IInteractionActivity;
                        if (acti != null)
                        {
                            activities.Add(acti);
                        }
                    }
                }

                return activities;
            }
            catch (Exception ex)
            {
                // A null association also ends here, as the NullReferenceException from
                // association.Workflow is wrapped like any other failure.
                throw HelperPelneRexException.FailedToRetrieveTheAssociationSActivitiesAsAFlatList(ex);
            }
        }

        /// <summary>
        /// Builds a throwaway activity list for a workflow container from stored status
        /// information, without touching the container's own workflow.
        /// </summary>
        public static List<IInteractionActivity> GetAssociationActivities(IWorkflowContainer interaction, WorkflowInfo workflowInfo)
        {
            try
            {
                // A fresh Interaction is built from the container's identifying fields only. The
                // private overload then clears and rebuilds its associations, so the container
                // passed in is never modified by this call.
                var controller = new Interaction
                {
                    Description = interaction.Description,
                    ID = interaction.ID,
                    IsDynamic = interaction.IsDynamic,
                    Name = interaction.Name,
                    VersionControlID = interaction.VersionControlID,
                    StorageItem = interaction.StorageItem,
                };
                return GetAssociationActivities(workflowInfo, controller);
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToRetrieveTheAssociationSActivitiesAsAFlatList(ex);
            }
        }

        /// <summary>
        /// Gets the linear list representation of the process block collection
        /// </summary>
        private static List<IInteractionActivity> GetAssociationActivities(WorkflowInfo workflowInfo, Interaction interaction)
        {
            // Rebuilds a one-association workflow from stored activity status records. The new
            // interaction's associations are cleared, one new association is added, and each
            // record carrying a type name becomes a freshly created activity with its ID and name
            // copied over.
            var activities = new List<IInteractionActivity>();
            // Clearing first guarantees the interaction ends with exactly the one association
            // added on the next lines.
            interaction.WorkflowAssociations.Clear();
            var association = new WorkflowAssociation();
            interaction.AddWorkflowAssociation(association);
            // With no status records, the result is an empty list and the interaction holds one
            // empty association.
            if (workflowInfo.ActivitiesStatus != null)
            {
                foreach (var kvp in workflowInfo.ActivitiesStatus)
                {
                    // Records that are null or have no assembly-qualified name are skipped
                    // silently.
                    if (kvp.Value != null && !string.IsNullOrEmpty(kvp.Value.AssemblyQualifiedName))
                    {
                        // If the name cannot be resolved, Type.GetType returns null, the next line
                        // throws, and the public overload wraps that error.
                        var activityType = Type.GetType(kvp.Value.AssemblyQualifiedName);
                        // Assembly.CreateInstance looks the type up by full name in its own
                        // assembly and calls its public parameterless constructor. It returns null
                        // when no type of that name is found, which the following check skips, and
                        // a type that does not implement IInteractionActivity throws on the cast.
                        var activityObj = (IInteractionActivity)activityType.Assembly.CreateInstance(activityType.FullName);
                        if (activityObj != null)
                        {
                            activityObj.ID = kvp.Value.ActivityID;
                            activityObj.Name = kvp.Value.Name;
                            // Every created activity joins the workflow, including dataflow
                            // activities that the next check leaves out of the returned list.
                            association.Workflow.AddActivity(activityObj);

                            // Dataflow activities are returned only when their status record is an
                            // ActivityInfoInteraction with a template association; every other
                            // activity kind is returned unconditionally. For example, a dataflow
                            // whose record lacks the association sits in the workflow but not in
                            // the result.
                            if (activityObj is InteractiveDataflowActivity)
                            {
                                var workflowDataflow = kvp.Value as ActivityInfoInteraction;
                                if (workflowDataflow != null && workflowDataflow.HasDataflowTemplateAssociation)
                                {
                                    activities.Add(activityObj);
                                }
                            }
                            else
                            {
                                activities.Add(activityObj);
                            }
                        }
                    }
                }
            }
            return activities;
        }

        /// <summary>
        /// Depth-first walk over an activity tree. It adds the activity when its ID is new, then
        /// recurses into Activities and, for dataflow activities, into ActionActivities. A null
        /// activity or collection does nothing.
        /// </summary>
        private static void BuildActivityObjectCollections(IInteractionActivity activity, ObjectCollection blocks)
        {
            try
            {
                if (blocks != null && activity != null)
                {
                    // The key check keeps an activity reachable by two paths from being added
                    // twice, but its children are still walked on each visit.
                    if (!blocks.ContainsKey(activity.ID))
                    {
                        blocks.Add(activity);
                    }

                    // Activities is enumerated without a null check, so every node must have a
                    // non-null child list; a null ends in the wrapped exception below.
                    foreach (var child in activity.Activities)
                    {
                        BuildActivityObjectCollections(child, blocks);
                    }

                    // Action activities of a dataflow are collected after its ordinary children,
                    // so they follow those children in insertion order.
                    var flow = activity as IDataFlowActivity;
                    if (flow != null)
                    {
                        foreach (var action in flow.ActionActivities)
                        {
                            BuildActivityObjectCollections(action, blocks);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Because each recursion level has this handler, an error deep in the tree is
                // wrapped once more at every level on the way out.
                throw HelperPelneRexException.FailedToBuildTheProcessBlockCollection(ex);
            }
        }

        /// <summary>
        /// Check if Excel is installed on this machine
        /// </summary>
        public static bool IsExcelInstalled()
        {
            try
            {
                // Presence of the Excel.Application ProgID key under HKEY_CLASSES_ROOT is taken as
                // an installation; the key's contents are not read.
                var HKCR = Registry.ClassesRoot;
                var key = HKCR.OpenSubKey("Excel.Application");
                return key != null;
            }
            catch (Exception ex)
            {
                // The failure is logged with the exception message under the General category
                // before the permissive true is returned.
                LoggerHelper.Log(PelneRex.Client.Globalization.Shared.ErrorWhileValidatingLocalExcelInstallation + ", " + ex.Message, "General", TraceEventType.Error);
                // Don't prevent the use of funcationality if Excel validation fails
                return true;
            }
        }

        /// <summary>
        /// Creates and exports the results as an excel workbook
        /// </summary>
        public static string ExportWorkflowResultsToExcel(string filePath, SummaryResults summaryResults)
        {
            try
            {
                // The same stylesheet builder instance is passed to every worksheet and then to
                // CreateExcelReport, so all sheets register styles in one place.
                var stylesheetBuilder = new ExcelStylesheetBuilder();

                // The whole workbook is built in memory before any file-system change, so a
                // failure while building leaves an existing file at filePath untouched.
                var worksheets = BuildResultsExcelWorkbook(summaryResults, stylesheetBuilder);

                // filePath needs a directory part; the directory, including any missing parents,
                // is created when absent.
                var path = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // An existing file is deleted before writing. If the delete fails, for instance
                // because the file is open elsewhere, the error becomes a user exception, which
                // the outer handler rethrows without logging.
                if (File.Exists(filePath))
                {
                    try
                    {
                        File.Delete(filePath);
                    }
                    catch (Exception ex)
                    {
                        throw HelperUserException.CouldNotOverwriteExistingFile(ex);
                    }
                }
                // CreateExcelReport takes the directory and the file name as separate arguments,
                // so both are split out of filePath.
                var package = new ExcelPackage();
                package.CreateExcelReport(path, Path.GetFileName(filePath), worksheets, stylesheetBuilder);

                // The returned path is the same string the caller passed in.
                return filePath;
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sheet 1 is the summary tab, and each activity result gets the next sheet ID (2, 3, and
        /// so on) in the order of ActivityResults. sheetNames gathers lowered names during this one
        /// call so activity sheets get unique names.
        /// </summary>
        private static List<ExcelWorkSheet> BuildResultsExcelWorkbook(SummaryResults summaryResults, ExcelStylesheetBuilder stylesheetBuilder)
        {
            var worksheets = new List<ExcelWorkSheet>();
            try
            {
                var sheetNames = new List<string>();

                // summary tab
                var sheetID = (uint)1;
                // The summary sheet is created and listed first, so it is the first worksheet
                // handed to the package.
                var xclSheet = new ExcelWorkSheet(PelneRex.Client.Globalization.Shared.Summary, sheetID, null, stylesheetBuilder);
                worksheets.Add(xclSheet);
                // Each summary row pairs a bold label cell with a value cell. Dates are converted
                // to local time and written with the full month name, two-digit day, four-digit
                // year and 24-hour clock.
                var summaryRows = new List<ExcelRowInsert>
                {
                    new(new List<ExcelDataInsert>
                    {
                        new("Interaction Name:") { StyleOverride = ExcelHelper.StyleHeaderDarkBackgroundBoldWhite },
                        new(summaryResults.InteractionName) { StyleOverride = ExcelHelper.StyleHeaderDarkBackgroundBoldWhite },
                    })
                    {
                        TrailingRows = 2,
                    },
                    new(new List<ExcelDataInsert>
                    {
                        new("Trigger Name:") { StyleOverride = ExcelHelper.StyleHeaderDarkBackgroundBoldWhite },
                        new(summaryResults.TriggerName),
                    })
                    {
                        TrailingRows = 2,
                    },
                    new(new List<ExcelDataInsert>
                    {
                        new("Start Date:") { StyleOverride = ExcelHelper.StyleHeaderDarkBackgroundBoldWhite },
                        new(summaryResults.DateStarted.ToLocalTime().ToString("MMMM dd yyyy HH:mm:ss")),
                    })
                    {
                        TrailingRows = 2,
                    },
                    new(new List<ExcelDataInsert>
                    {
                        new("Last Event Date:") { StyleOverride = ExcelHelper.StyleHeaderDarkBackgroundBoldWhite },
                        new(summaryResults.DateCompleted.ToLocalTime().ToString("MMMM dd yyyy HH:mm:ss")),
                    })
                    {
                        TrailingRows = 2,
                    },
                    new(new List<ExcelDataInsert>
                    {
                        new("Workflow ID:") { StyleOverride = ExcelHelper.StyleHeaderDarkBackgroundBoldWhite },
                        new(summaryResults.WorkflowAssociationInstanceID.ToString()),
                    })
                    {
                        TrailingRows = 2,
                    },
                    new(new List<ExcelDataInsert>
                    {
                        new("Execution Mode:") { StyleOverride = ExcelHelper.StyleHeaderDarkBackgroundBoldWhite },
                        new(summaryResults.IsSandbox ? "Test" : "Production"),
                    })
                    {
                        TrailingRows = 2,
                    }
                };
                xclSheet.AddRowValues(summaryRows, ExcelHelper.StyleHeaderDarkBackgroundWhite);

                // The fulfillment table starts with a title row and four column headers. It gains
                // one row per fulfillment of every activity inside the loop below, so it can only
                // be written to the summary sheet after that loop.
                var fulfillmentRows = new List<ExcelRowInsert>
                {
                    new(new List<ExcelDataInsert>
                    {
                        new("Fulfillment Summary:") { StyleOverride = ExcelHelper.StyleOffWhiteBackgroundBoldCharcoal },
                    })
                    {
                        TrailingRows = 3,
                        TrailingColumnsStyleOverride = ExcelHelper.StyleOffWhiteBackgroundCharcoal,
                    },

                    new(new List<ExcelDataInsert>
                    {
                        new("Offer Channel Name") { StyleOverride = ExcelHelper.StyleMidBackgroundWhiteBorderTop },
                        new("Activity") { StyleOverride = ExcelHelper.StyleMidBackgroundWhiteBorderTop },
                        new("Channel") { StyleOverride = ExcelHelper.StyleMidBackgroundWhiteBorderTop },
                        new("Count") { StyleOverride = ExcelHelper.StyleMidBackgroundWhiteBorderTopRight },
                    }),
                };

                // activity tabs
                foreach (var activityResult in summaryResults.ActivityResults)
                {
                    // sheetID is incremented before use, so the first activity sheet gets ID 2.
                    sheetID++;
                    worksheets.Add(BuildActivityResultsSheet(stylesheetBuilder, sheetID, activityResult, sheetNames));

                    // Activities with null FulfillmentResults still get their own sheet but add no
                    // rows to the summary table.
                    if (activityResult.FulfillmentResults != null)
                    {
                        foreach (SummaryResultFulfillment fulfillment in activityResult.FulfillmentResults)
                        {
                            fulfillmentRows.Add(new ExcelRowInsert(new List<ExcelDataInsert>
                            {
                                new(fulfillment.Name),
                                new(activityResult.ActivityName),
                                new(fulfillment.ChannelName),
                                new(fulfillment.Count),
                            }));
                        }
                    }
                }

                // The fulfillment rows are added after the summary rows on the same sheet, and
                // Finalise is called only once both groups are in.
                xclSheet.AddRowValues(fulfillmentRows, ExcelHelper.StyleOffWhiteBackground);
                xclSheet.Finalise();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            // On failure the exception is logged and rethrown, so a partially filled list is never
            // returned.
            return worksheets;
        }

        /// <summary>
        /// The attribute marks this method as holding non-localizable text; its labels are
        /// hard-coded English, unlike the sheet title taken from the globalization resources.
        /// </summary>
        [System.ComponentModel.Localizable(false)]
        private static ExcelWorkSheet BuildActivityResultsSheet(ExcelStylesheetBuilder stylesheetBuilder, uint sheetID, SummaryActivityResult activityResult, List<string> sheetNames)
        {
            try
            {
                // GetSheetName also records the chosen name in sheetNames, so a later activity
                // with the same name gets a numeric suffix.
                var xclSheet = new ExcelWorkSheet(GetSheetName(sheetNames, activityResult.ActivityName), sheetID, null, stylesheetBuilder);
                var rows = new List<ExcelRowInsert>
                {
                    new(new List<ExcelDataInsert>
                    {
                        new("Activity Name:") { StyleOverride = ExcelHelper.StyleHeaderDarkBackgroundBoldWhite },
                        new(activityResult.ActivityName) { StyleOverride = ExcelHelper.StyleHeaderDarkBackgroundBoldWhite },
                    })
                    {
                        TrailingRows = 1,
                    },
                    new(new List<ExcelDataInsert>
                    {
                        new("Activity Type:") { StyleOverride = ExcelHelper.StyleHeaderDarkBackgroundBoldWhite },
                        new(activityResult.ActivityType),
                    })
                    {
                        TrailingRows = 1,
                    },
                    new(new List<ExcelDataInsert>
                    {
                        new("Start Date:") { StyleOverride = ExcelHelper.StyleHeaderDarkBackgroundBoldWhite },
                        new(activityResult.DateStarted.ToLocalTime().ToString("MMMM dd yyyy HH:mm:ss")),
                    })
                    {
                        TrailingRows = 1,
                    },
                    new(new List<ExcelDataInsert>
                    {
                        new("Last Event Date:") { StyleOverride = ExcelHelper.StyleHeaderDarkBackgroundBoldWhite },
                        new(activityResult.DateCompleted.ToLocalTime().ToString("MMMM dd yyyy HH:mm:ss")),
                    })
                    {
                        TrailingRows = 1,
                    },
                    new(new List<ExcelDataInsert>
                    {
                        new("Input Activity:") { StyleOverride = ExcelHelper.StyleHeaderDarkBackgroundBoldWhite },
                        new(string.IsNullOrEmpty(activityResult.ActivityInput) ? "No data input" : activityResult.ActivityInput),
                    })
                    {
                        TrailingRows = 1,
                    },
                    new(new List<ExcelDataInsert>
                    {
                        new("Total Count:") { StyleOverride = ExcelHelper.StyleHeaderDarkBackgroundBoldWhite },
                        new(activityResult.TotalCount),
                    })
                    {
                        TrailingRows = 1,
                    }
                };
                // Input filters take one of two shapes. When an input exists but ActivityInputs is
                // empty, a single "[All inputs]" row joins the header block. When it has entries,
                // a separate block follows with one row per filter, and with no input neither
                // appears. ActivityInputs must be non-null whenever ActivityInput is set, since
                // Any() is called on it.
                if (!string.IsNullOrEmpty(activityResult.ActivityInput) && !activityResult.ActivityInputs.Any())
                {
                    rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>
                    {
                        new("Input Filters:") { StyleOverride = ExcelHelper.StyleHeaderDarkBackgroundBoldWhite },
                        new("[All inputs]"),
                    })
                    {
                        TrailingRows = 1,
                    });
                }
                // The header rows are written before the filter block and the result sections,
                // which fixes their order on the sheet.
                xclSheet.AddRowValues(rows, ExcelHelper.StyleHeaderDarkBackgroundWhite);
                if (!string.IsNullOrEmpty(activityResult.ActivityInput) && activityResult.ActivityInputs.Any())
                {
                    var nextRows = new List<ExcelRowInsert>
                    {
                        new(new List<ExcelDataInsert>())
                        {
                            TrailingRows = 3,
                        },
                        new(new List<ExcelDataInsert>
                        {
                            new("Input Filters:") { StyleOverride = ExcelHelper.StyleMidBackgroundWhiteBorderTop }
                        })
                        {
                            TrailingRows = 2,
                            TrailingColumnsStyleOverride = ExcelHelper.StyleMidBackgroundWhiteBorderTop
                        }
                    };
                    foreach (var input in activityResult.ActivityInputs)
                    {
                        nextRows.Add(new ExcelRowInsert(new List<ExcelDataInsert>
                        {
                            new(input)
                        })
                        {
                            TrailingRows = 2
                        });
                    }
                    // The filter rows use a lighter default style than the dark header block
                    // above.
                    xclSheet.AddRowValues(nextRows, ExcelHelper.StyleOffWhiteBackgroundCharcoal);
                }

                // Fulfillment results are written only when the list has entries, while dataflow
                // results are written whenever the object exists, even if its sections turn out
                // empty.
                if (activityResult.FulfillmentResults != null && activityResult.FulfillmentResults.Count > 0)
                {
                    BuildActivityFulfillmentResults(xclSheet, activityResult.FulfillmentResults);
                }

                if (activityResult.DataflowResults != null)
                {
                    BuildActivityDataflowResults(xclSheet, activityResult.DataflowResults);
                }

                // Finalise comes after every AddRowValues call for this sheet; rows added
                // afterwards would be outside the finalised sheet.
                xclSheet.Finalise();

                return xclSheet;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// For each fulfillment this adds an empty separating row, a dark header with its name, and
        /// label/value rows for offer channel name, channel and count. When it has state outputs, a
        /// State Results table follows, then one table for each output that has breakdowns. All
        /// rows are collected first and written with one AddRowValues call.
        /// </summary>
        private static void BuildActivityFulfillmentResults(ExcelWorkSheet xclSheet, List<SummaryResultFulfillment> results)
        {
            try
            {
                var rows = new List<ExcelRowInsert>();
                foreach (var result in results)
                {
                    rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>())
                    {
                        TrailingRows = 3
                    });
                    rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>
                    {
                        new("Fulfillment Channel") { StyleOverride = ExcelHelper.StyleHeaderDarkBackgroundBoldWhite },
                        new(result.Name) { StyleOverride = ExcelHelper.StyleHeaderDarkBackgroundWhite },
                    })
                    {
                        TrailingRows = 1,
                        TrailingColumnsStyleOverride = ExcelHelper.StyleHeaderDarkBackgroundWhite,
                    });
                    rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>
                    {
                        new("Offer Channel Name:") { StyleOverride = ExcelHelper.StyleOffWhiteBackgroundBoldCharcoal },
                        new(result.Name),
                    })
                    {
                        TrailingRows = 1,
                    });
                    rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>
                    {
                        new("Channel:") { StyleOverride = ExcelHelper.StyleOffWhiteBackgroundBoldCharcoal },
                        new(result.ChannelName),
                    })
                    {
                        TrailingRows = 1,
                    });
                    rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>
                    {
                        new("Count:") { StyleOverride = ExcelHelper.StyleOffWhiteBackgroundBoldCharcoal },
                        new(result.Count),
                    })
                    {
                        TrailingRows = 1,
                    });

                    // Breakdown tables are only reached through state outputs, so a fulfillment
                    // with no state outputs shows no breakdowns.
                    if (result.StateOutputs != null && result.StateOutputs.Any())
                    {
                        rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>())
                        {
                            TrailingRows = 3,
                        });
                        rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>
                        {
                            new("State Results") { StyleOverride = ExcelHelper.StyleOffWhiteBackgroundBoldCharcoal },
                        })
                        {
                            TrailingRows = 2,
                        });

                        // The state output table uses the fulfillment's AdditionalOutputValues as
                        // extra header columns between Name and Count.
                        AddOutputsToResultSheet(rows, result.AdditionalOutputValues, result.StateOutputs);

                        // Only outputs with at least one breakdown get a table of their own,
                        // titled with the output name.
                        var breakdownResults = result.StateOutputs.Where(sO => sO.Breakdowns != null && sO.Breakdowns.Any()).ToList();
                        foreach (var breakdownResult in breakdownResults)
                        {
                            rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>())
                            {
                                TrailingRows = 3,
                            });
                            rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>
                            {
                                new(breakdownResult.Name) { StyleOverride = ExcelHelper.StyleOffWhiteBackgroundBoldCharcoal },
                            })
                            {
                                TrailingRows = 2,
                            });

                            // Breakdown tables pass an empty header list, so their headers are
                            // just Name and Count, while each breakdown row still adds cells for
                            // its own AdditionalOutputValues.
                            AddOutputsToResultSheet(rows, new List<string>(), breakdownResult.Breakdowns);
                        }
                    }
                }

                xclSheet.AddRowValues(rows, ExcelHelper.StyleOffWhiteBackgroundCharcoal);

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// dataflowRows, rows and blockRows all refer to the same list, so every Add and AddRange
        /// below appends to the one list written at the end. Section order on the sheet is the
        /// order of these calls: Audience Summary, total passes, segment tables, then the block
        /// table.
        /// </summary>
        private static void BuildActivityDataflowResults(ExcelWorkSheet xclSheet, SummaryResultDataflow results)
        {
            try
            {
                var dataflowRows = new List<ExcelRowInsert>
                {
                    new(new List<ExcelDataInsert>())
                    {
                        TrailingRows = 3,
                    },
                    new(new List<ExcelDataInsert>
                    {
                        new("Audience Summary") { StyleOverride = ExcelHelper.StyleOffWhiteBackgroundBoldCharcoal },
                    })
                    {
                        TrailingRows = 2,
                    },
                    new(new List<ExcelDataInsert>())
                    {
                        TrailingRows = 3,
                    }
                };

                var rows = dataflowRows;
                // The total-passes row appears only for a positive count; zero omits it.
                if (results.TotalPasses > 0)
                {
                    rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>
                    {
                        new("Total passes (including re-entries):") { StyleOverride = ExcelHelper.StyleOffWhiteBackgroundBoldCharcoal },
                        new(results.TotalPasses),
                    })
                    {
                        TrailingRows = 2,
                    });
                }

                // The segment table and its breakdowns appear only when Outputs has entries;
                // AdditionalOutputDetails supplies the extra header columns.
                if (results.Outputs != null && results.Outputs.Any())
                {
                    rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>
                    {
                        new("Segment Summary"),
                    })
                    {
                        TrailingRows = 2
                    });
                    AddOutputsToResultSheet(rows, results.AdditionalOutputDetails, results.Outputs);
                    rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>())
                    {
                        TrailingRows = 3,
                    });

                    // Each output with breakdowns gets its own table titled with the output name
                    // plus " - by iteration", e.g. "Segment A - by iteration", followed by an
                    // empty separating row.
                    var breakdownResults = results.Outputs.Where(o => o.Breakdowns != null && o.Breakdowns.Any()).ToList();
                    foreach (var breakdownResult in breakdownResults)
                    {
                        rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>
                        {
                            new($"{breakdownResult.Name} - by iteration") { StyleOverride = ExcelHelper.StyleOffWhiteBackgroundBoldCharcoal }
                        })
                        {
                            TrailingRows = 2,
                        });
                        AddOutputsToResultSheet(rows, new List<string>(), breakdownResult.Breakdowns);
                        rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>())
                        {
                            TrailingRows = 3,
                        });
                    }
                }

                if (results.Blocks != null && results.Blocks.Any())
                {
                    var blockRows = dataflowRows;
                    var rowsHeader = new List<ExcelRowInsert>
                    {
                        new(new List<ExcelDataInsert>
                        {
                            new("Audience Block Summary")
                        })
                        {
                            TrailingRows = 2,
                        },
                        new(new List<ExcelDataInsert>
                        {
                            new("Name") { StyleOverride = ExcelHelper.StyleMidBackgroundWhiteBorderTop },
                            new("Input") { StyleOverride = ExcelHelper.StyleMidBackgroundWhiteBorderTop },
                            new("Count") { StyleOverride = ExcelHelper.StyleMidBackgroundWhiteBorderTopRight },
                        }),
                    };
                    // The block table header is appended to the shared list ahead of the block
                    // rows added in the loop.
                    blockRows.AddRange(rowsHeader);

                    foreach (var result in results.Blocks)
                    {
                        // Each block writes its output name, its input name (null shown as
                        // "[None]") and its count, followed by one pale blue key/value row per
                        // sub-count.
                        rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>
                        {
                            new(result.OutputName),
                            new(result.InputName == null ? "[None]" : result.InputName),
                            new(result.OutputCount)
                        }));

                        if (result.SubCounts != null && result.SubCounts.Any())
                        {
                            foreach (var subCount in result.SubCounts)
                            {
                                rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>
                                {
                                    new(subCount.Key) { StyleOverride = ExcelHelper.StylePaleBlueBackground },
                                    new(subCount.Value) { StyleOverride = ExcelHelper.StylePaleBlueBackground },
                                })
                                {
                                    TrailingRows = 1
                                });
                            }
                        }
                    }

                    rows.Add(new ExcelRowInsert(new List<ExcelDataInsert>())
                    {
                        TrailingRows = 3,
                    });
                }

                // Written once, after every section has been appended to the shared list.
                xclSheet.AddRowValues(dataflowRows, ExcelHelper.StyleOffWhiteBackgroundCharcoal);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Appends one table: a header row of Name, each extra header, then Count, followed by one
        /// row per output with its name, its own extra values and its count. For example, headers
        /// [Region] and an output A with values [North] and count 5 give the rows Name|Region|Count
        /// and A|North|5.
        /// </summary>
        private static void AddOutputsToResultSheet(List<ExcelRowInsert> rows, List<string> additionalHeaders, List<SummaryResultOutput> outputs)
        {
            try
            {
                var outputHeaders = new List<ExcelDataInsert>();
                outputHeaders.Add(new("Name") { StyleOverride = ExcelHelper.StyleMidBackgroundWhiteBorderTop });
                if (additionalHeaders != null && additionalHeaders.Any())
                {
                    foreach (var header in additionalHeaders)
                    {
                        outputHeaders.Add(new(header) { StyleOverride = ExcelHelper.StyleMidBackgroundWhiteBorderTop });
                    }
                }
                outputHeaders.Add(new("Count") { StyleOverride = ExcelHelper.StyleMidBackgroundWhiteBorderTopRight });
                rows.Add(new ExcelRowInsert(outputHeaders)
                {
                    TrailingRows = 1,
                    TrailingColumnsStyleOverride = ExcelHelper.StyleMidBackgroundWhiteBorderTop
                });

                // outputs is enumerated without a null check; each caller passes a list it has
                // already tested with Any() or taken from Breakdowns filtered as non-empty.
                foreach (var result in outputs)
                {
                    var outputValues = new List<ExcelDataInsert>();
                    outputValues.Add(new(result.Name));
                    if (result.AdditionalOutputValues != null && result.AdditionalOutputValues.Any())
                    {
                        foreach (var val in result.AdditionalOutputValues)
                        {
                            outputValues.Add(new(val));
                        }
                    }
                    outputValues.Add(new(result.Count));
                    rows.Add(new ExcelRowInsert(outputValues)
                    {
                        TrailingRows = 1
                    });
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Produces a unique, valid sheet name and records it in currentNames. Each forbidden
        /// character is replaced by an underscore, so "Q1/Q2 [draft]" becomes "Q1_Q2 _draft_".
        /// </summary>
        private static string GetSheetName(List<string> currentNames, string name)
        {
            // not allowed characters \/?*[]
            name = name.Replace('\\', '_');
            name = name.Replace('/', '_');
            name = name.Replace('?', '_');
            name = name.Replace('*', '_');
            name = name.Replace('[', '_');
            name = name.Replace(']', '_');

            // A name that is empty after replacement becomes "Unnamed". Longer names are cut to 28
            // characters, so a name plus a suffix of up to three digits stays within the
            // 31-character sheet name limit.
            if (string.IsNullOrEmpty(name))
            {
                name = "Unnamed";
            }
            // limit input size to 28 chars
            else if (name.Length > 28)
            {
                name = name.Substring(0, 28);
            }

            var suffix = 0;
            var originalName = name;

            // Uniqueness is checked case-insensitively because currentNames stores lowered names.
            // The suffix is appended to the trimmed base name, not stacked. Example: "Offer", then
            // "offer", then "Offer" give "Offer", "offer1" and "Offer2".
            while (currentNames.Contains(name.ToLower()))
            {
                suffix++;
                name = string.Format("{0}{1}", originalName, suffix.ToString());
            }

            // The lowered form is recorded, while the returned name keeps its original casing.
            currentNames.Add(name.ToLower());

            return name;
        }
    }
}
