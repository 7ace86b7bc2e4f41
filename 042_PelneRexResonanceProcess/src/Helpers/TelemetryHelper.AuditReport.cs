/*
 * Builds one tenant's audit report for a reporting period by reading several databases in turn and
 * filling a single AuditInfo object. Connection strings resolved from the client ID choose the
 * audit, pulse and operations databases, and each context is opened in its own using block and
 * disposed before the next one opens. The audit context supplies logins, telemetry counts, SQL
 * trace buckets and recent timing averages. The pulse context supplies trigger counts, and the
 * operations context supplies catalog sizes, administration file contents, designer and file
 * activity, and interaction workflow timelines. Any exception is logged and rethrown, so callers
 * get either the built report or the error.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Http;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Audit.Telemetry;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Cluster;

namespace PelneRex.Resonance.Process.Helpers
{
    public static partial class TelemetryHelper
    {
        /// <summary>
        /// Both period bounds are inclusive in every date filter below, so a row stamped exactly at
        /// periodStart or periodEnd is counted.
        /// </summary>
        public static AuditInfo GetAuditReport(Guid clientID, string pulseConnection, System.DateTime periodStart, System.DateTime periodEnd)
        {
            try
            {
                // The resolved strings give the client name and every database connection used
                // below. Trigger queries filter on connectionStrings.ClientID, while the report
                // records the clientID argument as passed.
                var connectionStrings = ClientAccessHelper.GetConnectionStrings(clientID, pulseConnection);
                var auditInfo = new AuditInfo()
                {
                    ReportPeriodEnd = periodEnd,
                    ReportPeriodStart = periodStart,
                    TenantName = connectionStrings.ClientName,
                    ClientID = clientID
                };
                using (var ctx = ContextHelper.GetClientAuditContext(connectionStrings.AuditDatabase))
                {
                    var auditInfoAudit = auditInfo;
                    // Counts each user name once, however many "Log In" audit rows it has. For
                    // example, three logins by one user and one login by another give 2.
                    auditInfoAudit.ActiveUsers = ctx.AuditHistory.Where(a => a.AuditSubType == "Log In" && a.AuditTimestamp >= auditInfo.ReportPeriodStart && a.AuditTimestamp <= auditInfo.ReportPeriodEnd).Select(a => a.UserName).Distinct().Count();
                    // Each telemetry row carries an event type, an optional detail and a count.
                    // The switch copies the count into the matching report field, and rows whose
                    // type matches no case are ignored.
                    foreach (var item in ctx.GetTelemetryData(periodStart, periodEnd))
                    {

                        switch (item.EventType)
                        {
                            case "Landing Page Publish":
                                // Plain assignment, so if two rows share this event type, the
                                // later row's count replaces the earlier one.
                                auditInfo.PublishLandingPage = item.Count;
                                break;
                            case "Realtime Decision Publish":
                            case "Selection Rule Publish":
                                // Both publish types add into one field rather than overwrite it.
                                // For example, 3 realtime decision publishes and 5 selection rule
                                // publishes give a PublishRule of 8.
                                auditInfo.PublishRule += item.Count;
                                break;
                            case "Realtime Context Publish":
                                auditInfo.PublishRealtimeLayout = item.Count;
                                break;
                            case "Selection Rule Count":
                                auditInfo.RuleCount = item.Count;
                                break;
                            case "Selection Rule Export":
                                auditInfo.RuleExport = item.Count;
                                break;
                            case "Selection Rule Waterfall":
                                auditInfo.RuleWaterfallCount = item.Count;
                                break;
                            case "Smart Asset Publish":
                                auditInfo.PublishSmartAsset = item.Count;
                                break;
                            case "Activity Completed":
                                // Only completions whose detail is "Interaction" are recorded.
                                // Completed activities with any other detail are dropped.
                                if (item.Detail == "Interaction")
                                {
                                    auditInfo.InteractionActivityCompleted = item.Count;
                                }
                                break;
                            case "Activity Failed":
                                // Failures are split by detail. Any detail other than the three
                                // named ones, including null, falls through to the interaction
                                // failure count.
                                if (item.Detail == "Audience Test")
                                {
                                    auditInfo.AudienceTestFailed = item.Count;
                                }
                                else if (item.Detail == "Data Synch")
                                {
                                    auditInfo.DataConnectorFailed = item.Count;
                                }
                                else if (item.Detail == "Audience Snapshot")
                                {
                                    auditInfo.AudienceSnapshotFailed = item.Count;
                                }
                                else
                                {
                                    auditInfo.InteractionActivityFailed = item.Count;
                                }
                                break;
                            case "Workflow Completed":
                                // Same detail split as for failures. Unrecognised details count as
                                // interaction workflow completions.
                                if (item.Detail == "Audience Test")
                                {
                                    auditInfo.AudienceTestCompleted = item.Count;
                                }
                                else if (item.Detail == "Data Synch")
                                {
                                    auditInfo.DataConnectorCompleted = item.Count;
                                }
                                else if (item.Detail == "Audience Snapshot")
                                {
                                    auditInfo.AudienceSnapshotCompleted = item.Count;
                                }
                                else
                                {
                                    auditInfo.InteractionWorkflowCompleted = item.Count;
                                }
                                break;
                            case "Workflow Rollback Request":
                                // Rollback requests are kept only for the "Interaction" detail.
                                if (item.Detail == "Interaction")
                                {
                                    auditInfo.InteractionWorkflowRollback = item.Count;
                                }
                                break;
                            case "Request File Approval":
                                auditInfo.AppovalRequest = item.Count;
                                break;
                            case "Approve File":
                                auditInfo.AppovalApproved = item.Count;
                                break;
                            case "Deny File Approval Request":
                                auditInfo.AppovalDenied = item.Count;
                                break;
                        }
                    }

                    // The three completed-query buckets are disjoint by duration. A value of 59
                    // counts under a minute, 60 through 3599 count in the middle bucket, and 3600
                    // or more count over an hour. Failed queries are counted separately regardless
                    // of duration.
                    auditInfo.QueriesOver1Hour = ctx.SqlTraceLog.Count(q =>
                        q.StartDate >= auditInfo.ReportPeriodStart &&
                        q.StartDate <= auditInfo.ReportPeriodEnd &&
                        q.Duration >= 3600 &&
                        q.Status == "Completed");

                    auditInfo.QueriesOver1Minute = ctx.SqlTraceLog.Count(q =>
                        q.StartDate >= auditInfo.ReportPeriodStart &&
                        q.StartDate <= auditInfo.ReportPeriodEnd &&
                        q.Duration >= 60 &&
                        q.Duration < 3600 &&
                        q.Status == "Completed");

                    auditInfo.QueriesUnder1Minute = ctx.SqlTraceLog.Count(q =>
                        q.StartDate >= auditInfo.ReportPeriodStart &&
                        q.StartDate <= auditInfo.ReportPeriodEnd &&
                        q.Duration < 60 &&
                        q.Status == "Completed");

                    auditInfo.QueriesFailed = ctx.SqlTraceLog.Count(q =>
                        q.StartDate >= auditInfo.ReportPeriodStart &&
                        q.StartDate <= auditInfo.ReportPeriodEnd &&
                        q.Status == "Failed");

                    const string metricSigninLogin = "Log In";
                    const string metricExecuteFileSearch = "User Execute File System Search";
                    const string metricGetInteractionStatus = "Get Interaction Status";
                    const string metricGetOpenFileInformation = "User Open File";

                    // Timing metrics use a rolling window of the last seven days from the current
                    // local time, not the report period. A report for an older period still shows
                    // recent timings.
                    var metricAvgPeriod = System.DateTime.Now.AddDays(-7);

                    var auditinfoMetric = ctx.MetricHistory
                                .Where(m => metricSigninLogin.Equals(m.MetricSubType) && m.Timestamp >= metricAvgPeriod);

                    // The Any check lets an empty set report 0 instead of averaging no rows.
                    // Convert.ToInt32 rounds rather than truncates, so an average of 1250.6 ms
                    // becomes 1251.
                    auditInfo.ClientMetrics.SigninDuration = auditinfoMetric.Any() ? Convert.ToInt32(auditinfoMetric.Average(m => m.ElapsedDurationInMS)) : 0;

                    var auditinfoType = ctx.MetricHistory
                                .Where(m => metricExecuteFileSearch.Equals(m.MetricSubType) && m.Timestamp >= metricAvgPeriod);

                    auditInfo.ClientMetrics.ExecuteFileSystemSearch = auditinfoType.Any() ? Convert.ToInt32(auditinfoType.Average(m => m.ElapsedDurationInMS)) : 0;

                    var auditinfoGetInteractionStatus = ctx.MetricHistory
                                .Where(m => metricGetInteractionStatus.Equals(m.MetricSubType) && m.Timestamp >= metricAvgPeriod);

                    auditInfo.ClientMetrics.GetInteractionStatus = auditinfoGetInteractionStatus.Any() ? Convert.ToInt32(auditinfoGetInteractionStatus.Average(m => m.ElapsedDurationInMS)) : 0;

                    // Averages open-file timings per object type. Every group holds at least one
                    // row, so no empty-set guard is needed here. A type with no rows in the window
                    // simply has no entry in the list.
                    auditInfo.ClientMetrics.OpenFileFromClientDuration = ctx.MetricHistory.Where(row => row.Timestamp >= metricAvgPeriod && metricGetOpenFileInformation.Equals(row.MetricSubType)).
                        GroupBy(row => row.ObjectType).
                        Select(rows => new OpenFileDuration()
                        {
                            FileType = rows.Key,
                            TimeToOpen = Convert.ToInt32(rows.Average(row => row.ElapsedDurationInMS))
                        }).ToList();
                }
                using (var para = ContextHelper.GetPulseContext(connectionStrings.ClientAccess))
                {
                    // Only active, non-sandbox triggers of this client are grouped by trigger
                    // type. Each group count goes to its field, and trigger types not listed in
                    // the switch are ignored.
                    foreach (var item in para.InteractionTriggers.Where(t => t.IsActive && !t.IsSandBox && t.ClientID == connectionStrings.ClientID).
                        GroupBy(t => t.TriggerType).
                        Select(g => new { Trigger = g.Key, Count = g.Count() }))
                    {
                        switch (item.Trigger)
                        {
                            case "Queue Listener":
                                auditInfo.InteractionTriggersQueueListener = item.Count;
                                break;
                            case "Scheduled":
                                auditInfo.InteractionTriggersScheduled = item.Count;
                                break;
                            case "Manual":
                                auditInfo.InteractionTriggersConstraints = item.Count;
                                break;
                            case "Recurring":
                                auditInfo.InteractionTriggersRecurring = item.Count;
                                break;
                            case "Activity State":
                                auditInfo.InteractionTriggersActivityState = item.Count;
                                break;
                        }
                    }
                }
                using (var ctx = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
                {
                    // Columns are counted only when their parent table is visible, so hiding a
                    // table removes its columns from the column count.
                    auditInfo.AdminCatalogTables = ctx.DatabaseTables.Where(t => t.IsVisible).Count();
                    auditInfo.AdminCatalogColumns = ctx.DatabaseColumns.Where(c => c.DatabaseTable.IsVisible).Count();

                    // Takes the latest non-deleted "Channels" file in the administration folder.
                    // FirstOrDefault yields null when there is none. The null-conditional chain
                    // then leaves AdminChannels null, rather than zero, whenever the file, its
                    // parsed XML or the "p" element is missing. Otherwise the value is the number
                    // of "o" elements directly under "p".
                    var channelFileDetails = ctx.Files.Where(f => f.IsLatest && !f.IsDeleted && f.FolderID == CollectionPersistence.AdministrationFolderID && f.Name == "Channels").Select(f => f.Details).FirstOrDefault();
                    var channelfile = ContextHelper.ConvertStringtoXML(channelFileDetails);
                    auditInfo.AdminChannels = channelfile?.Element("p")?.Elements("o")?.Count();

                    // Same lookup and count as for channels, applied to the "DataflowSnapshots"
                    // administration file.
                    var audienceSnapshotFileDetails = ctx.Files.Where(f => f.IsLatest && !f.IsDeleted && f.FolderID == CollectionPersistence.AdministrationFolderID && f.Name == "DataflowSnapshots").Select(f => f.Details).FirstOrDefault();
                    var audienceSnapshotfile = ContextHelper.ConvertStringtoXML(audienceSnapshotFileDetails);
                    auditInfo.AdminAudienceSnapshots = audienceSnapshotfile?.Element("p")?.Elements("o")?.Count();

                    var audienceDefinitionDetails = ctx.Files.Where(f => f.IsLatest && !f.IsDeleted && f.FolderID == CollectionPersistence.AdministrationFolderID && f.Name == "DataflowTemplateDefinitions").Select(f => f.Details).FirstOrDefault();
                    var audiencedefinitionfile = ContextHelper.ConvertStringtoXML(audienceDefinitionDetails);
                    // XName.Get("p") names the same element as the string "p" used above, so the
                    // counting rule matches the other administration files.
                    auditInfo.AdminAudienceDefinitions = audiencedefinitionfile?.Element(XName.Get("p"))?.Elements("o")?.Count();


                    var customerViewDetails = ctx.Files.Where(f => f.IsLatest && !f.IsDeleted && f.FolderID == CollectionPersistence.AdministrationFolderID && f.Name == "CustomerViews").Select(f => f.Details).FirstOrDefault();
                    var customerViewXML = ContextHelper.ConvertStringtoXML(customerViewDetails);
                    auditInfo.AdminSingleCustomerViews = customerViewXML?.Element(XName.Get("p"))?.Elements("o")?.Count();


                    // Counts entries in the "DatabaseDecisionCachedAttributesCollection"
                    // administration file, with null when it is absent or lacks the "p" element.
                    var decisionAttributeDetails = ctx.Files.Where(f => f.IsLatest && !f.IsDeleted && f.FolderID == CollectionPersistence.AdministrationFolderID && f.Name == "DatabaseDecisionCachedAttributesCollection").Select(f => f.Details).FirstOrDefault();
                    var decisionAttributeXML = ContextHelper.ConvertStringtoXML(decisionAttributeDetails);
                    auditInfo.AdminCachedAttributeLists = decisionAttributeXML?.Element(XName.Get("p"))?.Elements("o")?.Count();

                    var sqlDatabaseDefinitionsDetails = ctx.Files.Where(f => f.IsLatest && !f.IsDeleted && f.FolderID == CollectionPersistence.AdministrationFolderID && f.Name == "SQLDatabaseDefinitions").Select(f => f.Details).FirstOrDefault();
                    var sqlDatabaseDefinitionsFileXML = ContextHelper.ConvertStringtoXML(sqlDatabaseDefinitionsDetails);
                    auditInfo.AdminSQLDefinitions = sqlDatabaseDefinitionsFileXML?.Element(XName.Get("p"))?.Elements("o")?.Count();

                    //Unused Designers Section Start
                    var designerSubtypeswithfiletype = ctx.Files.
                          Where(f => f.IsLatest && f.DateCreated >= auditInfo.ReportPeriodStart && f.DateCreated <= auditInfo.ReportPeriodEnd && (f.Type != "Attribute") && (f.FolderID != CollectionPersistence.AdministrationFolderID)).
                          GroupBy(f => new { f.Type, f.SubType }).
                          Select(f => new { f.Key.Type, f.Key.SubType, Count = f.Count() });

                    // UnusedDesigners is filled before the loops because the loops below update
                    // designer entries. GetFileType returns the entry for a type and subtype, and
                    // its out parameter returns the audit record for that entry's designer.
                    auditInfo.UnusedDesigners = GetDesignerCollection();

                    foreach (var item in designerSubtypeswithfiletype)
                    {
                        var designer = GetFileType(auditInfo, item.Type, item.SubType, out var designerAudit);
                        // CreatedCount is set per type and subtype. The designer total on the next
                        // line adds up across subtypes, so subtypes with 4 and 2 new files give a
                        // designer CreatedFileCount of 6.
                        designer.CreatedCount = item.Count;
                        designerAudit.CreatedFileCount = designerAudit.CreatedFileCount += item.Count;

                    }
                    //Unused Designers Section End

                    //InUse Designers Section Start
                    var modifieddesignerCount =
                          ctx.Files.Where(f => f.IsLatest && f.DateModified >= auditInfo.ReportPeriodStart && f.DateModified <= auditInfo.ReportPeriodEnd && !(f.DateCreated >= auditInfo.ReportPeriodStart && f.DateCreated <= auditInfo.ReportPeriodEnd) && f.Type != "Attribute" && (f.FolderID != CollectionPersistence.AdministrationFolderID)).
                          GroupBy(f => new { f.Type, f.SubType }).
                          Select(f => new { f.Key.Type, f.Key.SubType, Count = f.Count() });

                    foreach (var item in modifieddesignerCount)
                    {
                        var designer = GetFileType(auditInfo, item.Type, item.SubType, out var designerAudit);
                        // ModifiedCount is per type and subtype. The designer's ModifiedFileCount
                        // accumulates across its subtypes, in the same way as the created total.
                        designer.ModifiedCount = item.Count;
                        designerAudit.ModifiedFileCount = designerAudit.ModifiedFileCount += item.Count;
                    }

                    // When a designer has at most one file type across its in-use and unused
                    // lists, both lists are set to null. The report then omits a per-type
                    // breakdown that would only repeat the designer's own totals.
                    foreach (var item in auditInfo.InUseDesigners)
                    {
                        if (item.InUseFileTypes.Count + item.UnusedFileTypes.Count <= 1)
                        {
                            item.InUseFileTypes = null;
                            item.UnusedFileTypes = null;
                        }
                    }
                    // Same collapsing rule, applied to designers in the unused collection.
                    foreach (var item in auditInfo.UnusedDesigners)
                    {
                        if (item.InUseFileTypes.Count + item.UnusedFileTypes.Count <= 1)
                        {
                            item.InUseFileTypes = null;
                            item.UnusedFileTypes = null;
                        }
                    }

                    //InUse Designers Section End

                    auditInfo.ActiveUserGroupsWithUsers = ctx.UsersInGroups.Select(u => u.GroupID).Distinct().Count();
                }
                // A second operations context lists individual files with the same filters as the
                // designer counts. NewFiles therefore matches the created counts, and
                // ModifiedFiles matches the modified counts.
                using (var customeraccessContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
                {
                    var nofileList = customeraccessContext.Files.
                        Where(f => f.IsLatest && f.DateCreated >= auditInfo.ReportPeriodStart &&
                        f.DateCreated <= auditInfo.ReportPeriodEnd && f.Type != "Attribute" && (f.FolderID != CollectionPersistence.AdministrationFolderID)).
                        Select(f => TelemetryHelper.FileToFileAuditInfoMapper(f));
                    // ToList runs the query while the context is still open. This materialises the
                    // list before the using block disposes the context.
                    auditInfo.NewFiles = nofileList.ToList();

                    var modifiedfileList = customeraccessContext.Files.
                        Where(f => f.IsLatest && f.DateModified >= auditInfo.ReportPeriodStart &&
                        f.DateModified <= auditInfo.ReportPeriodEnd && !(f.DateCreated >= auditInfo.ReportPeriodStart && f.DateCreated <= auditInfo.ReportPeriodEnd) && f.Type != "Attribute" && (f.FolderID != CollectionPersistence.AdministrationFolderID)).
                        Select(f => TelemetryHelper.FileToFileAuditInfoMapper(f));
                    // Uses the created-versus-modified split from above, so a file created and
                    // edited within the period appears only in NewFiles.
                    auditInfo.ModifiedFiles = modifiedfileList.ToList();
                }
                using (var ctx = ContextHelper.GetPulseContext(connectionStrings.ClientAccess))
                {
                    var triggers = ctx.InteractionTriggers
                        .Where(t => t.ClientID == connectionStrings.ClientID && !t.IsSandBox && t.TriggerType.Equals("Recurring"))
                        .GroupBy(t => new { t.WorkflowAssociationID, t.TriggerID, t.TriggerType })
                        .Select(
                            g => new WorkflowTriggerType()
                            {
                                WorkflowAssociationID = g.Key.WorkflowAssociationID,
                                TriggerID = g.Key.TriggerID,
                                TriggerType = g.Key.TriggerType
                            })
                        .ToList();
                }
                using (var customeraccessContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
                {
                    // Selects non-sandbox interaction workflows whose run overlaps the period:
                    // last event at or after the start and trigger at or before the end. A run
                    // triggered before the period whose last event falls inside it is included.
                    var interactionWorkflowObject = customeraccessContext.InteractionWorkflows.
                                        Where(iw => iw.IsSandBox == false && iw.LastEventTimestamp >= periodStart && iw.TriggeredTimestamp <= periodEnd && iw.WorkflowType == "Interaction").
                                        Select(iw => new
                                        {
                                            iw.WorkflowAssociationID,
                                            iw.InteractionID,
                                            InteractionName = iw.InteractionName,
                                            WorkflowName = iw.AssociationName,
                                            firstTriggereredTimestamp = iw.TriggeredTimestamp,
                                            lastEvenTimestamp = iw.LastEventTimestamp
                                        });

                    // Runs are grouped per workflow association, interaction and names. Each
                    // metric takes the earliest trigger time and the latest event time of its
                    // runs. For example, runs triggered on days 2 and 5 with last events on days 3
                    // and 9 give first 2 and last 9. Metrics are ordered by first trigger.
                    auditInfo.InteractionMetrics = interactionWorkflowObject.
                        GroupBy(iw => new { iw.WorkflowAssociationID, iw.InteractionID, iw.InteractionName, iw.WorkflowName }).
                        Select(targ => new InteractionMetric
                        {
                            WorkflowAssociationID = targ.Key.WorkflowAssociationID,
                            InteractionID = targ.Key.InteractionID,
                            InteractionName = targ.Key.InteractionName,
                            WorkflowName = targ.Key.WorkflowName,
                            DateFirstTriggered = targ.Min(dt => dt.firstTriggereredTimestamp),
                            DateLastActivity = targ.Max(dt => dt.lastEvenTimestamp)

                        }).OrderBy(targ => targ.DateFirstTriggered).
                        ToList();
                }
                return auditInfo;
            }
            catch (Exception ex)
            {
                // The error is logged under "Business Error". The bare throw then rethrows the
                // same exception with its stack trace, so the caller still sees the failure and
                // receives no partial report.
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
