/*
 * Writes audit and metric records into an audit database through Entity Framework contexts, and
 * reads audit, log, SQL trace and housekeeping records back as display items. On the write path,
 * each IAuditItem or IMetricItem is mapped into a history row and saved, and client audit items
 * are also posted as pulse messages. On the read path, rows are queried through TableSearchHelper
 * or direct LINQ with paging, then copied into item objects. Audit items are recreated by
 * reflection from the assembly and class names stored when they were written, so the writer and
 * reader must agree on those names. The search field lists pair display names with column names;
 * SearchSQLTraceEntries also uses its list to resolve the sort column. Methods that touch a
 * database open and dispose their own context unless a context is passed in, and the class keeps
 * no state between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml.Linq;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.DataModels.Logging;
using PelneRex.Shared.DatabaseAccess.DatabaseService;
using PelneRex.Shared.Configuration.Core;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.Storage;
using AuditHistory = PelneRex.Shared.DataModels.ClientAudit.AuditHistory;

namespace PelneRex.Shared.Audit
{
    /// <summary>
    /// This class provides helper methods to add audit items
    /// and search and retrieve audit items.
    /// </summary>
    public static class AuditItemHelper
    {
        #region [ Variables ]

        #region [ Public ]

        /// <summary>
        /// The title for a log item emitted by a client.
        /// </summary>
        public const string ClientLogEntryTitle = "Client Log Entry";

        /// <summary>
        /// Gets or sets the list of audit types and their sub types.
        /// This will not display sub types.
        /// </summary>
        [Localizable(false)]
        public static Dictionary<string, List<string>> AvailableAuditTypes
        {
            // There is no setter. Each read builds a new dictionary and new lists, so a caller
            // that edits the result changes only its own copy.
            get
            {
                // Keys are audit types and values are their sub types. A sub type is unique only
                // within its type: "File Download" appears under both "Client Job" and
                // "Interaction Event", and "Selection Rule Waterfall" under both "Client Job" and
                // "Object Execution". A lookup therefore needs the type and sub type together.
                var auditTypes = new Dictionary<string, List<string>>
                {
                    {
                        "Client Job",
                        new List<string>
                        {
                            "Connectivity Test",
                            "File Download",
                            "File Export",
                            "File Import",
                            "Upload File To ECP",
                            "Fulfillment Test",
                            "Publish To Web",
                            "Delete staged email offer content",
                            "Rule Count",
                            "Validate Channels",
                            "Catalog Re-sync",
                            "Joins Refresh",
                            "Re-subscribe Contacts",
                            "Validate Audience Definitions",
                            "Download Asset from ECP",
                            "Email Delivery Test",
                            "Sample Database Table",
                            "Rule Export",
                            "Selection Rule Waterfall",
                            "File External Copy",
                            "Email Link Test",
                            "Upload Asset To ECP",
                            "Validate SQL Expression",
                            "Workflow Waterfall Report",
                            "Refresh value list",
                            "AML Model Builder",
                            "Send Test Emails"
                        }
                    },
                    {"Configuration", new List<string> {"Manage Attribute Values", "Delete Attribute Values",
                        "Clear All Attribute Values", "Create Attributes From Database", "Import Seeds",
                        "Export Seeds", "Update System Configuration" }},
                    {
                        "File Access",
                        new List<string>
                        {
                            "Add Folder",
                            "Delete File",
                            "Delete Folder",
                            "Load File",
                            "Modify Folder",
                            "Move Folder",
                            "Copy Folder",
                            "Copy File",
                            "Move File",
                            "Permanently Delete File",
                            "Rename File",
                            "Restore File",
                            "Roll Forward",
                            "Save File",
                            "Request File Approval",
                            "Approve File",
                            "Deny File Approval Request",
                            "Cancel File Approval Request",
                            "Resend File Approval Request",
                            "Overwrite File",
                            "Export To File",
                            "Import From File",
                            "Copy From Another Client",
                            "Copy To Another Client",
                            "Copy To External Content Provider",
                            "Copy From External Content Provider",
                            "Update Permissions"
                        }
                    },
                    {
                        "Interaction Event", new List<string>
                        {
                            "Activity Completed",
                            "Activity Failed",
                            "Activity Paused",
                            "Activity Restarted",
                            "Activity Started",
                            "Activity Stopped",
                            "Workflow Completed",
                            "Workflow Failed",
                            "Workflow Paused",
                            "Workflow Restarted",
                            "Workflow Started",
                            "Workflow Stopped",
                            "Workflow Activation Request",
                            "Workflow Deactivation Request",
                            "Workflow Pause Request",
                            "Workflow Resume Request",
                            "Workflow Stop Request",
                            "Workflow Rollback Request",
                            "Workflow Trigger Request",
                            "Activity Pause Request",
                            "Trigger Deactivated",
                            "Activity Resume Request",
                            "Activity Stop Request",
                            "Activity Skip Request",
                            "Activity Trigger Request",
                            "Initialize Audience Test",
                            "Workflow Reactivation Request",
                            "Workflow Termination Request",
                            "File Download",
                            "Validation Ignored",
                            "Workflow Activation Skipped"
                        }
                    },
                    {
                        "Object Execution",
                        new List<string>
                        {
                            "Landing Page Publish",
                            "Landing Page Unpublish",
                            "Smart Asset Publish",
                            "Smart Asset Unpublish",
                            "Selection Rule Count",
                            "Selection Rule Export",
                            "Selection Rule Waterfall",
                            "Audience Definitions Validate",
                            "Analysis Panel Refresh",
                            "Unstage",
                            "Offer Test Links",
                            "Offer Test Email",
                            "Offer Test SMS",
                            "Offer Email Delivery Test",
                            "Attribute Refresh Attribute Values",
                            "Attribute Validate SQL Expression"
                        }
                    },
                    {
                        "Operations",
                        new List<string>
                        {
                            "Trigger Snapshot",
                            "Update Snapshots",
                            "Force Workflow Status",
                            "Update System Task", 
                            "Execution Service Enabled Status",
                            "Cancel Command"
                        }
                    },
                    {
                        "Security",
                        new List<string>
                        {
                            "Create User Group",
                            "Edit User Group",
                            "Delete User Group",
                            "Edit User"
                        }
                    },
                    { "System Access", new List<string>
                        {
                            "Change Password",
                            "Change User Details",
                            "Log In",
                            "Log In Failed",
                            "Log Out",
                            "Reset User Password",
                            "Change Registered Alerts"
                        }
                    },
                    {
                        "System Task", new List<string>
                        {
                            "Channel Sync Task Start",
                            "Channel Sync Task End"
                        }
                    }
                };
                return auditTypes;
            }
        }
        #endregion

        #endregion

        #region [ Methods ]

        #region [ Public ]

        /// <summary>
        /// This method adds an audit item to the audit database.
        /// </summary>
        /// <param name="connectionStrings">
        /// An instance of the <see cref="ConnectionStrings"/> class that
        /// contains the connection strings for the client.
        /// </param>
        /// <param name="auditItem">An instance of the <see cref="IAuditItem"/> interface.</param>
        public static void AddAuditItem(ConnectionStrings connectionStrings, IAuditItem auditItem)
        {
            // The context is built from the audit connection string and is disposed before the
            // pulse message is sent, so the database write has finished first.
            using (var dbContext = ContextHelper.GetClientAuditContext(connectionStrings.AuditDatabase))
            {
                // The mapping reads Details.ToString directly, so an item with null Details fails
                // here before anything is added or saved.
                var history = GetAuditHistory(auditItem);
                dbContext.AuditHistory.Add(history);
                // SaveChanges runs before the pulse message. If it throws, the exception leaves
                // the method and no pulse message is posted for the item.
                dbContext.SaveChanges();
            }
            // Unlike in AddMultipleItems, this call is not wrapped in a try block. A pulse failure
            // reaches the caller even though the audit row has already been saved.
            PulseMessageHelper.PostPulseMessage(connectionStrings, auditItem);
        }

        /// <summary>As above, for the audit and operational databases given by their connection strings.</summary>
        public static void AddAuditItem(string auditConnectionString, string operationalConnectionString, IAuditItem auditItem)
        {
            // Wraps the two strings in a new ConnectionStrings so both overloads share one path.
            // Only AuditDatabase and OperationDatabase are set; other properties keep their
            // defaults.
            AddAuditItem(new ConnectionStrings { AuditDatabase = auditConnectionString, OperationDatabase = operationalConnectionString }, auditItem);
        }
        
        /// <summary>
        /// This method adds a metric item to the audit database.
        /// </summary>
        /// <param name="connectionStrings">
        /// An instance of the <see cref="ConnectionStrings"/> class that
        /// contains the connection strings for the client.
        /// </param>
        /// <param name="metricItem">An instance of the <see cref="IMetricItem"/> interface.</param>
        public static void AddMetricItem(ConnectionStrings connectionStrings, IMetricItem metricItem)
        {
            // Metric rows go to the same audit context as audit rows, but into MetricHistory. No
            // pulse message is posted for metrics.
            using (var dbContext = ContextHelper.GetClientAuditContext(connectionStrings.AuditDatabase))
            {
                var history = GetMetricHistory(metricItem);
                // Each call adds and saves exactly one row. There is no batching across calls, so
                // every metric costs its own context and round trip.
                dbContext.MetricHistory.Add(history);
                dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// This method adds an audit item to the cluster logging database.
        /// </summary>
        /// <param name="loggingConnection">
        /// A <see cref="string"/> containing the connection string for the cluster.
        /// </param>
        /// <param name="auditItem">An instance of the <see cref="IAuditItem"/> interface.</param>
        public static void AddClusterAuditItem(string loggingConnection, IAuditItem auditItem)
        {
            // The cluster logging connection string is opened with the client audit context type,
            // so cluster and client audit rows share one table layout. No pulse message is sent on
            // this path.
            using (var dbContext = ContextHelper.GetClientAuditContext(loggingConnection))
            {
                // The same mapping as the client path keeps cluster rows readable by GetAuditItem.
                var history = GetAuditHistory(auditItem);
                dbContext.AuditHistory.Add(history);
                dbContext.SaveChanges();
            }
        }
        
        /// <summary>
        /// Maps an audit item to a new AuditHistory row. AssemblyName and ClassName record the
        /// runtime type of the item, not the interface, so GetAuditItem can later create the same
        /// concrete class. The timestamp is stored in UTC. Details must be non-null, because
        /// ToString is called on it directly.
        /// </summary>
        private static AuditHistory GetAuditHistory(IAuditItem auditItem)
        {
            // ClassName uses Type.ToString, which for a non-generic type gives the
            // namespace-qualified name that Assembly.CreateInstance looks up when the row is read
            // back.
            var history = new AuditHistory
            {
                AssemblyName = auditItem.GetType().Assembly.GetName().Name,
                ClassName = auditItem.GetType().ToString(),

                AuditType = auditItem.AuditType,
                AuditSubType = auditItem.AuditSubType,
                ComputerIp = auditItem.ComputerIP,
                ComputerName = auditItem.ComputerName,
                ObjectName = auditItem.ObjectName,
                ObjectFolder = auditItem.ObjectFolder,
                ObjectId = auditItem.ObjectID,
                VersionMajor = auditItem.VersionMajor,
                VersionMinor = auditItem.VersionMinor,
                ServerName = auditItem.ServerName,
                UserName = auditItem.UserName,
                AuditTimestamp = auditItem.AuditTimestamp.ToUniversalTime(),
                Details = auditItem.Details.ToString(SaveOptions.None)
            };
            return history;
        }

        /// <summary>
        /// Maps a metric item to a new MetricHistory row in the same way as GetAuditHistory, adding
        /// ObjectType and the elapsed duration. The timestamp comes from the clock at mapping time,
        /// not from the item, and is converted to UTC.
        /// </summary>
        private static MetricHistory GetMetricHistory(IMetricItem metricItem)
        {
            var history = new MetricHistory
            {
                AssemblyName = metricItem.GetType().Assembly.GetName().Name,
                ClassName = metricItem.GetType().ToString(),
                MetricType = metricItem.MetricType,
                MetricSubType = metricItem.MetricSubType,
                ComputerIp = metricItem.ComputerIP,
                ComputerName = metricItem.ComputerName,
                ObjectName = metricItem.ObjectName,
                ObjectFolder = metricItem.ObjectFolder,
                ObjectId = metricItem.ObjectID,
                ObjectType = metricItem.ObjectType,
                VersionMajor = metricItem.VersionMajor,
                VersionMinor = metricItem.VersionMinor,
                ServerName = metricItem.ServerName,
                UserName = metricItem.UserName,
                ElapsedDurationInMS = metricItem.ElapsedDurationInMS,
                Timestamp = DateTime.Now.ToUniversalTime(),
                Details = metricItem.Details.ToString(SaveOptions.None)
            };
            return history;
        }

        /// <summary>
        /// This method adds multiple log items to the appropriate logging databases.
        /// </summary>
        /// <param name="connectionStrings">
        /// An instance of the <see cref="ConnectionStrings"/> class that contains the
        /// connection strings.
        /// </param>
        /// <param name="auditItems"></param>
        public static void AddMultipleItems(ConnectionStrings connectionStrings, List<IAuditItem> auditItems)
        {
            // One context and one SaveChanges cover the whole list, so the rows are written
            // together. An empty list saves nothing and posts no pulse messages; a null list
            // throws when the loop starts.
            using (var dbContext = ContextHelper.GetClientAuditContext(connectionStrings.AuditDatabase))
            {
                foreach (var auditItem in auditItems)
                {
                    // A null Details on any item throws here. The loop then stops, no rows are
                    // saved, and the pulse messages already posted for earlier items stay posted.
                    var history = GetAuditHistory(auditItem);
                    dbContext.AuditHistory.Add(history);
                    // Pulse messages are posted inside the loop, before SaveChanges, so they go
                    // out even if the later save fails. A failed post is swallowed so that one bad
                    // message cannot stop the remaining items or the save.
                    try
                    {
                        PulseMessageHelper.PostPulseMessage(connectionStrings, auditItem);
                    }
                    catch (Exception)
                    {
                        // Failures while posting the pulse message are ignored.
                    }
                }
                // A single SaveChanges after the loop means one failure discards the whole batch,
                // because Entity Framework Core wraps SaveChanges in a transaction by default.
                dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// This method adds multiple log items to the appropriate logging databases.
        /// </summary>
        /// <param name="loggingDatabase"></param>
        /// <param name="auditItems"></param>
        public static void AddMultipleItemsForCluster(string loggingDatabase, List<IAuditItem> auditItems)
        {
            // Uses the same batching as AddMultipleItems, but against the cluster logging database
            // and without pulse messages.
            using (var dbContext = ContextHelper.GetClientAuditContext(loggingDatabase))
            {
                foreach (var auditItem in auditItems)
                {
                    var history = GetAuditHistory(auditItem);
                    dbContext.AuditHistory.Add(history);
                }
                // An empty list reaches SaveChanges with no pending changes and writes nothing.
                dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// This method returns an instance of the <see cref="IAuditItem"/> object specialized according to the
        /// assembly and class name contained within the <see cref="AuditHistory"/> parameter.
        /// </summary>
        /// <param name="auditHistory">
        /// An instance of the <see cref="AuditHistory"/> object referencing the audit log entry that is required.
        /// </param>
        /// <returns>
        /// An instance of the <see cref="IAuditItem"/> object referencing the audit object
        /// specialized for the audit item referenced by the <paramref name="auditHistory"/> objects
        /// <see cref="AuditHistory.ClassName"/> property.
        /// </returns>
        private static IAuditItem GetAuditItem(AuditHistory auditHistory)
        {
            // Recreates the concrete audit item recorded in the row. The stored class must exist
            // in the named assembly and have a public parameterless constructor, because
            // CreateInstance is called without arguments and the result is cast to IAuditItem.
            IAuditItem auditItem;
            // The stored name is compared with this assembly's full display name. When they
            // differ, the assembly is loaded by the stored name instead.
            if (System.Reflection.Assembly.GetExecutingAssembly().FullName == auditHistory.AssemblyName)
            {
                // Class name exists in this assembly.
                auditItem = (IAuditItem)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(auditHistory.ClassName, true);
            }
            else
            {
                // Assembly.Load throws when the named assembly cannot be found, and that exception
                // reaches the search caller.
                auditItem = (IAuditItem)System.Reflection.Assembly.Load(auditHistory.AssemblyName).CreateInstance(auditHistory.ClassName, true);
            }
            // Only fields saved by GetAuditHistory are copied back. AuditType and AuditSubType are
            // not assigned, so the restored item reports whatever its own class provides for them.
            auditItem.ComputerIP = auditHistory.ComputerIp;
            auditItem.ComputerName = auditHistory.ComputerName;
            auditItem.ObjectName = auditHistory.ObjectName;
            auditItem.ObjectFolder = auditHistory.ObjectFolder;
            auditItem.ObjectID = auditHistory.ObjectId;
            auditItem.VersionMajor = auditHistory.VersionMajor;
            // VersionMinor is nullable in the row. A missing value stays null rather than becoming
            // 0, which is what Convert.ToInt32 would give for a null object.
            if (!auditHistory.VersionMinor.HasValue)
            {
                auditItem.VersionMinor = null;
            }
            else
            {
                auditItem.VersionMinor = Convert.ToInt32(auditHistory.VersionMinor);
            }
            auditItem.ServerName = auditHistory.ServerName;
            auditItem.UserName = auditHistory.UserName;
            // GetAuditHistory saved timestamps in UTC, and they are shown in local time here. The
            // row must carry a timestamp, because reading Value on an empty nullable throws
            // InvalidOperationException.
            auditItem.AuditTimestamp = auditHistory.AuditTimestamp.Value.ToLocalTime();
            // Blank or missing Details leave the item's own default Details in place instead of
            // reaching XElement.Parse, which throws on text that is not well-formed XML.
            if (!string.IsNullOrWhiteSpace(auditHistory.Details))
            {
                auditItem.Details = XElement.Parse(auditHistory.Details);
            }
            return auditItem;
        }

        /// <summary>
        /// This method searches the audit database based on the specified parameters.
        /// </summary>
        /// <param name="connectionString">
        /// A <see cref="string"/> containing the connection string to the audit database.
        /// </param>
        /// <param name="searches">
        /// A list of <see cref="SearchCriteria"/> objects to filter the search by.
        /// </param>
        /// <param name="pageSize">
        /// A <see cref="Int32"/> containing the number of items to return per page, so passing "15" will return
        /// 15 audit items per page.
        /// </param>
        /// <param name="pageNumber">
        /// A <see cref="Int32"/> containing the page number for which to retrieve the audit items.
        /// </param>
        /// <param name="numberOfPages">
        /// This is an output parameter that expects a <see cref="Int32"/> variable that will be set with the total
        /// number of possible pages, which is based on the <paramref name="pageSize"/> parameter value and the total
        /// search count of audit items.
        /// </param>
        /// <returns>This method returns a <see cref="List{IAuditItem}"/> containing the list of audit items corresponding to the filtering criteria.</returns>
        public static List<IAuditItem> SearchAuditItems(string connectionString, List<SearchCriteria> searches, int pageSize, int pageNumber, out int numberOfPages)
        {
            var items = new List<IAuditItem>();

            // The context is created from the connection string passed in, so this search can
            // target a client audit database or the cluster logging database.
            using (var dbContext = ContextHelper.GetClientAuditContext(connectionString))
            {
                // The helper receives the criteria, AuditTimestamp as the sort field in descending
                // order, and the paging values, and it sets numberOfPages. The sort is fixed here,
                // so callers cannot change the order of audit results.
                var query = TableSearchHelper.SearchAuditItems(
                    dbContext.AuditHistory.AsNoTracking(),
                    searches,
                    new SearchField
                    {
                        Name = "Timestamp",
                        FieldName = "AuditTimestamp",
                        FieldDataType = FieldDataType.DateTime
                    },
                    false /* Not ascending - newest items first. */,
                    pageSize,
                    pageNumber,
                    out numberOfPages);

                // The query is enumerated inside the using block, while the context is still open.
                // Moving this loop after the block would use a disposed context.
                foreach (var auditHistory in query)
                {
                    // Each row goes through reflection in GetAuditItem, so one row whose class
                    // cannot be created stops the whole page.
                    items.Add(GetAuditItem(auditHistory));
                }

                return items;
            }
        }

        /// <summary>
        /// This method searches the audit logs associated with the version controlled file item.
        /// </summary>
        /// <param name="opsConnectionString">The name of the operational database connection string.</param>
        /// <param name="auditConnectionString">The name of the audit database connection string.</param>
        /// <param name="versionControlID">The <see cref="Guid"/> of the version controlled file item.</param>
        /// <param name="pageSize">The size of the page.</param>
        /// <param name="pageNumber">The page number of the returned data.</param>
        /// <param name="numberOfPages">The total number of pages based on the entire audit records.</param>
        /// <returns>Returns a <see cref="List{T}"/> of audit log items.</returns>
        public static List<IAuditItem> SearchAuditItemsOnVersionControlID(string opsConnectionString, string auditConnectionString, Guid versionControlID, int pageSize, int pageNumber, out int numberOfPages)
        {
            // The file-ID overloads below also log and rethrow, so a single failure can be logged
            // up to three times under the same "Business Error" category.
            try
            {
                // File IDs come from the operational database because audit rows store only
                // ObjectId. Every file that shares the version control ID is included, so audits
                // for all versions of the file come back together.
                using (var dbContext = new StorageDataContext(opsConnectionString))
                {
                    // Get file ID's.
                    var fileIDs = dbContext.Files
                        .Where(file => file.VersionControlID == versionControlID)
                        .Select(file => file.ID).ToList();

                    // The operational context stays open only while its ID list is built; the
                    // audit search opens a context of its own.
                    return SearchAuditItemsOnFileIDs(auditConnectionString, fileIDs, pageSize, pageNumber, out numberOfPages);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged, then rethrown with throw; so the original stack trace
                // is kept.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This method searches the audit logs that are related to the specified file item.
        /// </summary>
        /// <param name="auditConnectionString">The name of the audit history database connection string.</param>
        /// <param name="fileIDs">The <see cref="Guid"/> of files that you wish to search for.</param>
        /// <param name="pageSize">The size of the page.</param>
        /// <param name="pageNumber">The page number of the returned data.</param>
        /// <param name="numberOfPages">The total number of pages based on the entire audit records.</param>
        /// <returns>Returns a <see cref="List{T}"/> of audit log items.</returns>
        public static List<IAuditItem> SearchAuditItemsOnFileIDs(string auditConnectionString, List<Guid> fileIDs, int pageSize, int pageNumber, out int numberOfPages)
        {
            try
            {
                using (var dbContext = ContextHelper.GetClientAuditContext(auditConnectionString))
                {
                    // Delegates to the overload that takes a context, so callers that already hold
                    // one can reuse it without opening another.
                    return SearchAuditItemsOnFileIDs(dbContext, fileIDs, pageSize, pageNumber, out numberOfPages);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This method searches the audit logs that are related to the specified file item.
        /// </summary>
        /// <param name="dbContext">The existing database context.</param>
        /// <param name="fileIDs">The <see cref="Guid"/> of files that you wish to search for.</param>
        /// <param name="pageSize">The size of the page.</param>
        /// <param name="pageNumber">The page number of the returned data.</param>
        /// <param name="numberOfPages">The total number of pages based on the entire audit records.</param>
        /// <returns>Returns a <see cref="List{T}"/> of audit log items.</returns>
        public static List<IAuditItem> SearchAuditItemsOnFileIDs(Shared.DataModels.ClientAudit.ClientAuditContext dbContext, List<Guid> fileIDs, int pageSize, int pageNumber, out int numberOfPages)
        {
            try
            {
                var auditItems = new List<IAuditItem>();
                // All matching rows are loaded into memory, newest first, before any paging is
                // applied. An empty fileIDs list matches no row, and rows with a null ObjectId are
                // excluded before the cast.
                var auditRecords = dbContext.AuditHistory
                    .AsNoTracking()
                    .Where(aI => aI.ObjectId != null && fileIDs.Contains((Guid)aI.ObjectId))
                    .OrderByDescending(aI => aI.AuditTimestamp)
                    .ToList();

                // A positive page size pages the list in memory. A page size of zero or below
                // returns every matching row as a single page.
                if (pageSize > 0)
                {
                    var itemCount = (double)auditRecords.Count;
                    // Worked example: 40 rows with a page size of 15 give Ceiling(40 / 15.0) = 3
                    // pages. The double cast avoids integer division, which would give 2. No rows
                    // give 0 pages.
                    numberOfPages = (int)Math.Ceiling(itemCount / pageSize);
                    // For page 3 of that example, (3 - 1) * 15 = 30 rows are skipped and the last
                    // 10 are taken. A page number past the end yields an empty list.
                    if (pageNumber > 1)
                    {
                        auditRecords = auditRecords
                            .Skip((pageNumber - 1) * pageSize)
                            .Take(pageSize).ToList();
                    }
                    else
                    {
                        // Page numbers 1, 0 and anything negative all return the first page.
                        auditRecords = auditRecords
                            .Take(pageSize).ToList();
                    }
                }
                else
                {
                    // Without paging, everything counts as one page, even when no rows matched.
                    numberOfPages = 1;
                }

                // Rows are already detached through AsNoTracking, and each is rebuilt into an item
                // by reflection in GetAuditItem.
                foreach (var record in auditRecords)
                {
                    auditItems.Add(GetAuditItem(record));
                }

                return auditItems;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        
        /// <summary>
        /// Returns log entries from the logging database, each labelled with a client name taken
        /// from the cluster's client list. The caller's searches list is changed in place: a
        /// "Client Name" criterion is removed and, when there are several clients, a ClientID
        /// criterion is added. Reusing the same list for a later call therefore carries these
        /// changes into it.
        /// </summary>
        public static List<LogItem> SearchLogItems(string clusterConnectionString, string loggingConnectionString, Guid? clientID, List<SearchCriteria> searches, int pageSize, int pageNumber, bool isClusterAdmin, out int numberOfPages)
        {
            var allClients = new List<NortaliaClients>();
            // Set only when results are limited to one client for a non-admin. When set, every
            // returned entry gets this name and no per-row lookup is done.
            string qlientClient = string.Empty;
            var logItems = new List<LogItem>();
            
            // The cluster database supplies the client list, while the logs themselves come from
            // the separate logging connection opened below.
            using (var clusterdbContext = ContextHelper.GetPulseContext(clusterConnectionString))
            {
                // The whole client list is loaded once and reused both to resolve the "Client
                // Name" filter and to label each log row.
                allClients = clusterdbContext.NortaliaClients.AsNoTracking().ToList();
            }
            // Only the first "Client Name" criterion is used. Logs are filtered by ClientID, so
            // the name is turned into an ID instead of being passed to the search helper.
            var scClient = searches.Where(sc => sc.Field != null && sc.Field.Name == "Client Name").FirstOrDefault();

            if (scClient != null)
            {
                // The criterion is removed even when clientID was already supplied; in that case
                // the supplied ID wins over the name.
                searches.Remove(scClient);
                if (clientID == null)
                {
                    // The name must match exactly, including case. An unknown name leaves clientID
                    // null, so no client filter is added and logs for all clients are returned.
                    var selectedClient = allClients.Where(cl => cl.Name == scClient.Value.ToString()).FirstOrDefault();
                    if (selectedClient != null)
                    {
                        clientID = selectedClient.ClientID;
                    }
                }
            }

            // Filtering applies only when the cluster has more than one client. With a single
            // client every row belongs to it, so no ClientID criterion is added.
            if (allClients.Count > 1 && clientID != null && !isClusterAdmin)
            {
                // Multiple client database; filter by the selected client.
                searches.Add(new SearchCriteria
                {
                    Field = new SearchField
                    {
                        FieldDataType = FieldDataType.Guid,
                        FieldName = "ClientID",
                        Name = "ClientID"
                    },
                    Operator = ExpressionOperator.EqualTo,
                    Value = clientID
                });
                // A non-admin sees only the selected client's rows, so that client's name can
                // label all of them.
                var currentClient = allClients.Where(cl => cl.ClientID == clientID).FirstOrDefault();
                if (currentClient != null)
                {
                    qlientClient = currentClient.Name;
                }
            }
            else if (allClients.Count > 1 && clientID != null && isClusterAdmin)
            {
                // in cluster context; include logs created by and associated with the currently selected client.
                searches.Add(new SearchCriteria
                {
                    Field = new SearchField
                    {
                        FieldDataType = FieldDataType.Guid,
                        FieldName = "ClientID",
                        Name = "ClientID"
                    },
                    Operator = ExpressionOperator.IsInList,
                    Value = new List<Guid?>() { null, Guid.Empty, clientID }
                });
            }

            // For a cluster admin, the IsInList criterion also matches rows whose ClientID is null
            // or empty, which are cluster entries. Their labels are therefore resolved row by row
            // below.
            using (var dbContext = ContextHelper.GetLoggingContext(loggingConnectionString))
            {
                // Uses the same search helper as the audit search, ordered by the log Timestamp
                // column with the newest first. numberOfPages comes from the helper.
                var query = TableSearchHelper.SearchAuditItems(
                    dbContext.Log.AsNoTracking(),
                    searches,
                    new SearchField
                    {
                        Name = "Timestamp",
                        FieldName = "Timestamp",
                        FieldDataType = FieldDataType.DateTime
                    },
                    false /* Not ascending - newest items first. */,
                    pageSize,
                    pageNumber,
                    out numberOfPages);

                foreach (var item in query)
                {
                    // IsClientGenerated is true when Title equals ClientLogEntryTitle, ignoring
                    // case and culture. A null Title gives false.
                    var logItem = new LogItem
                    {
                        LogID = item.LogId,
                        MachineName = item.MachineName,
                        Message = item.FormattedMessage,
                        ProcessName = item.ProcessName,
                        Severity = item.Severity,
                        Timestamp = item.Timestamp.ToLocalTime(),
                        IsClientGenerated = (item.Title != null && item.Title.Equals(ClientLogEntryTitle, StringComparison.InvariantCultureIgnoreCase)),
                        CorrelationId = item.CorrelationId
                    };
                    // Label order: the fixed name from the non-admin filter comes first.
                    // Otherwise, a null or empty ClientId marks a cluster entry, a known ID gives
                    // that client's name, and an ID missing from the client list gives "[Not
                    // found]".
                    if (!string.IsNullOrEmpty(qlientClient))
                    {
                        logItem.ClientName = qlientClient;
                    }
                    else
                    {
                        if (item.ClientId != null)
                        {
                            // Guid.Empty is handled the same way as a null ClientId; both label
                            // the entry as cluster-level.
                            if (item.ClientId == Guid.Empty)
                            {
                                //reference cluster log file entry
                                logItem.ClientName = "[Cluster]";
                            }
                            else
                            {
                                // The client list loaded at the start is searched linearly for
                                // each row; no further database call is made.
                                var targetClient = allClients.Where(cl => cl.ClientID == item.ClientId).FirstOrDefault();
                                if (targetClient != null)
                                {
                                    logItem.ClientName = targetClient.Name;
                                }
                                else
                                { logItem.ClientName = "[Not found]"; }
                            }
                        }
                        else
                        {
                            logItem.ClientName = "[Cluster]";
                        }
                    }
                    logItems.Add(logItem);
                }
            }

            return logItems;
        }

        /// <summary>
        /// This method returns a set of SQL Trace Entries based on the specified parameters.
        /// </summary>
        public static List<SQLTraceItem> SearchSQLTraceEntries(string connectionString, List<SearchCriteria> searches, int pageSize, int pageNumber, out int numberOfPages, string orderByFieldName = null, bool orderAscending = false)
        {
            // Opens an audit context for this call and delegates to the overload below. The order
            // is EndDate descending when orderByFieldName is null, empty or not recognised.
            using (var dbContext = ContextHelper.GetClientAuditContext(connectionString))
            {
                return SearchSQLTraceEntries(dbContext, searches, pageSize, pageNumber, out numberOfPages, orderByFieldName, orderAscending);
            }
        }

        /// <summary>
        /// This method returns a set of SQL Trace Entries based on the specified parameters.
        /// </summary>
        public static List<SQLTraceItem> SearchSQLTraceEntries(ClientAuditContext dbContext, List<SearchCriteria> searches, int pageSize, int pageNumber, out int numberOfPages, string orderByFieldName = null, bool orderAscending = false)
        {
            SearchField sortSearchField = null;
            if (!string.IsNullOrEmpty(orderByFieldName))
            {
                // The requested sort name is compared, ignoring case, with the display Name rather
                // than the column FieldName. "activity name" therefore selects the Name column,
                // while "Name" matches nothing and falls back to EndDate.
                sortSearchField = GetSQLTraceSearchFields().FirstOrDefault(f => f.Name.ToLower() == orderByFieldName.ToLower());
            }
            if (sortSearchField == null)
            {
                // Fallback sort on EndDate. Combined with the default orderAscending of false, the
                // most recently finished entries come first.
                sortSearchField = new SearchField
                {
                    Name = "EndDate",
                    FieldName = "EndDate",
                    FieldDataType = FieldDataType.DateTime
                };
            }

            // The resolved sort field and the direction are passed straight to the helper, which
            // also sets numberOfPages.
            var query = TableSearchHelper.SearchAuditItems(
                dbContext.SqlTraceLog.AsNoTracking(),
                searches,
                sortSearchField,
                orderAscending,
                pageSize,
                pageNumber,
                out numberOfPages);

            var items = new List<SQLTraceItem>();
            foreach (var record in query)
            {
                // Start and end dates are converted to local time for display, as in the audit and
                // log searches.
                var item = new SQLTraceItem
                {
                    ActivityName = record.Name,
                    Duration = record.Duration,
                    EndDate = record.EndDate.ToLocalTime(),
                    EntryID = record.EntryId,
                    ErrorMessage = record.ErrorMessage,
                    ExecutionType = record.ExecutionType,
                    FileID = record.FileId,
                    FileName = record.FileName,
                    QueryString = record.QueryString,
                    Result = record.Result,
                    StartDate = record.StartDate.ToLocalTime(),
                    Status = record.Status,
                    Context = record.Context
                };
                // An empty activity GUID means no activity, so ActivityID keeps its default
                // instead of showing Guid.Empty.
                if (record.ActivtyId != Guid.Empty)
                {
                    item.ActivityID = record.ActivtyId;
                }
                // A workflow association instance ID of zero is treated as not set in the same
                // way.
                if (record.WorkflowAssociationInstanceId != 0)
                {
                    item.WorkflowAssociationInstanceID = record.WorkflowAssociationInstanceId;
                }
                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// This method returns a list of search fields for audit entries.
        /// </summary>
        /// <returns>Returns a <see cref="List{T}"/> of search fields.</returns>
        public static List<SearchField> GetAuditSearchFields()
        {
            // Name is the label shown to users and FieldName is the column the search helper
            // filters on. The two must stay paired, and the Timestamp entry matches the fixed sort
            // field that SearchAuditItems uses.
            var searchFields = new List<SearchField>
            {
                new SearchField
                {
                    Name = "Audit Type", 
                    FieldName = "AuditType", 
                    FieldDataType = FieldDataType.String
                },
                new SearchField
                {
                    Name = "Audit Sub Type", 
                    FieldName = "AuditSubType",
                    FieldDataType = FieldDataType.String
                },
                new SearchField { 
                    Name = "Computer IP Address", 
                    FieldName = "ComputerIP",
                    FieldDataType = FieldDataType.String 
                },        
                new SearchField { 
                    Name = "Computer Name", 
                    FieldName = "ComputerName",
                    FieldDataType = FieldDataType.String 
                },
                new SearchField
                {
                    Name = "Object Name", 
                    FieldName = "ObjectName", 
                    FieldDataType = FieldDataType.String
                },
                new SearchField
                {
                    Name = "Object ID", 
                    FieldName = "ObjectID", 
                    FieldDataType = FieldDataType.Guid
                },
                new SearchField
                {
                    Name = "Object Version", 
                    FieldName = "ObjectVersion", 
                    FieldDataType = FieldDataType.Decimal
                },
                new SearchField
                {
                    Name = "Server Name",
                    FieldName = "ServerName", 
                    FieldDataType = FieldDataType.String
                },
                new SearchField
                {
                    Name = "User Name",
                    FieldName = "UserName",
                    FieldDataType = FieldDataType.String
                },
                new SearchField
                {
                    Name = "Timestamp",
                    FieldName = "AuditTimestamp",
                    FieldDataType = FieldDataType.DateTime
                },
                new SearchField { 
                    Name = "Object Folder",
                    FieldName = "ObjectFolder", 
                    FieldDataType = FieldDataType.String
                }
            };
            return searchFields;
        }

        /// <summary>
        /// This method returns a list of search fields for log entries.
        /// </summary>
        /// <returns>Returns a <see cref="List{T}"/> of search fields.</returns>
        public static List<SearchField> GetLogSearchFields()
        {
            // Severity filters are limited to the four listed values. "Client Name" is not used as
            // a column filter: SearchLogItems removes it and turns it into a ClientID criterion.
            var searchFields = new List<SearchField> {
                new SearchField
                {
                    Name = "Severity",
                    FieldName = "Severity",
                    FieldDataType = FieldDataType.String,
                    ConstrainedValues = new List<string>
                    {
                        "Information", 
                        "Warning", 
                        "Error", 
                        "Critical"
                    }
                },
                new SearchField
                {
                    Name = "Timestamp",
                    FieldName = "Timestamp",
                    FieldDataType = FieldDataType.DateTime
                },
                new SearchField {
                    Name = "Machine Name",
                    FieldName = "MachineName",
                    FieldDataType = FieldDataType.String
                },
                new SearchField { 
                    Name = "Process Name",
                    FieldName = "ProcessName", 
                    FieldDataType = FieldDataType.String
                },
                new SearchField
                {
                    Name = "Client Name",
                    FieldName = "Client", 
                    FieldDataType = FieldDataType.String
                },
                 new SearchField {
                    Name = "Title",
                    FieldName = "Title", 
                    FieldDataType = FieldDataType.String
                },
                 new SearchField {
                    Name = "CorrelationId",
                    FieldName = "CorrelationId", 
                    FieldDataType = FieldDataType.Guid
                }
            };

            return searchFields;
        }

        /// <summary>
        /// This method returns a list of search fields for SQL trace entries.
        /// </summary>
        /// <returns>Returns a <see cref="List{T}"/> of search fields.</returns>
        public static List<SearchField> GetSQLTraceSearchFields()
        {
            // SearchSQLTraceEntries also resolves its sort column from this list by Name. Renaming
            // a Name here changes which sort requests are recognised.
            var searchFields = new List<SearchField>
            {
                new SearchField
                {
                    Name = "Status",
                    FieldName = "Status",
                    FieldDataType = FieldDataType.String,
                    ConstrainedValues = new List<string>
                    {
                        "Completed",
                        "Failed",
                        "Long Running Query"
                    }
                },
                new SearchField
                {
                    Name = "Start Date",
                    FieldName = "StartDate",
                    FieldDataType = FieldDataType.DateTime
                },
                new SearchField
                {
                    Name = "End Date",
                    FieldName = "EndDate",
                    FieldDataType = FieldDataType.DateTime
                },
                new SearchField
                {
                    Name = "Duration",
                    FieldName = "Duration",
                    FieldDataType = FieldDataType.Integer
                },
                new SearchField
                {
                    Name = "Execution Type",
                    FieldName = "ExecutionType",
                    FieldDataType = FieldDataType.String,
                    ConstrainedValues = new List<string>
                    {
                        "Audience",
                        "Fulfillment"
                    }
                },
                new SearchField
                {
                    Name = "Activity ID",
                    FieldName = "ActivtyId",
                    FieldDataType = FieldDataType.Guid
                },
                new SearchField
                {
                    Name = "File ID",
                    FieldName = "FileID",
                    FieldDataType = FieldDataType.Guid
                },
                new SearchField
                {
                    Name = "File Name",
                    FieldName = "FileName",
                    FieldDataType = FieldDataType.String
                },
                new SearchField
                {
                    Name = "Workflow Association Instance ID",
                    FieldName = "WorkflowAssociationInstanceID",
                    FieldDataType = FieldDataType.Integer
                },
                new SearchField
                {
                    Name = "Activity Name",
                    FieldName = "Name",
                    FieldDataType = FieldDataType.String
                },
                new SearchField
                {
                    Name = "Context",
                    FieldName = "Context",
                    FieldDataType = FieldDataType.String
                },
                new SearchField
                {
                    Name = "Result",
                    FieldName = "Result",
                    FieldDataType = FieldDataType.String
                }
            };
            return searchFields;
        }

        /// <summary>
        /// This method returns a list of search fields for database tables.
        /// </summary>
        /// <returns>Returns a <see cref="List{T}"/> of search fields.</returns>
        public static List<SearchField> GetDatabaseQuerySearchFields()
        {
            // The constrained values are the member names of the ConnectionState and CommandState
            // enums. They are read at runtime, so they follow the enum definitions.
            var connectionStates = Enum.GetNames(typeof(ConnectionState)).ToList();
            var commandStates = Enum.GetNames(typeof(CommandState)).ToList();

            var searchFields = new List<SearchField>
            {
                new SearchField
                    {
                        Name = "Connection State",
                        FieldName = "ConnectionState",
                        FieldDataType = FieldDataType.String,
                        ConstrainedValues = connectionStates
                    },
                    new SearchField
                    {
                        Name = "Command State",
                        FieldName = "CommandState",
                        FieldDataType = FieldDataType.String,
                        ConstrainedValues = commandStates
                    }
            };
            return searchFields;
        }

        /// <summary>
        /// Returns the 20 most recently started housekeeping runs, newest first. With more than one
        /// client, rows are limited to the given client, plus rows without a client when
        /// includeCluster is true. With a single client, clientID and includeCluster are ignored
        /// and all rows are considered.
        /// </summary>
        public static List<HouseKeepingLogItem> GetLatestHousekeepingLogs(string connectionString, Guid clientID, bool includeCluster)
        {
            using (var dbContext = ContextHelper.GetLoggingContext(connectionString))
            {
                IQueryable<HousekeepingLog> query = null;
                // cluster context; clientID is currently selected client.
                if (ClientAccessHelper.GetNumberOfClients() > 1)
                {
                    if (includeCluster)
                    {
                        // A null ClientId marks a cluster-wide run. The null check comes before
                        // the cast so the comparison is evaluated only on rows that have a client.
                        query = dbContext.HousekeepingLog.AsNoTracking().Where(log => log.ClientId == null || (log.ClientId != null && (Guid)log.ClientId == clientID));
                    }
                    else
                    {
                        query = dbContext.HousekeepingLog.AsNoTracking().Where(log => log.ClientId != null && (Guid)log.ClientId == clientID);
                    }
                    // Order and limit are applied after filtering, so the 20 rows are the latest
                    // for this client, not the latest overall filtered afterwards.
                    query = query.OrderByDescending(log => log.DateStarted).Take(20);
                }
                else
                {
                    // The single-client path skips the ClientId filter entirely, so rows with any
                    // ClientId, including null, are included.
                    query = dbContext.HousekeepingLog.AsNoTracking().OrderByDescending(log => log.DateStarted).Take(20);
                }
                var items = new List<HouseKeepingLogItem>();
                // The query runs here, inside the using block. Each row is copied into a detached
                // HouseKeepingLogItem before the context is disposed.
                foreach (var item in query)
                {
                    items.Add(new HouseKeepingLogItem
                    {
                        DateStarted = item.DateStarted,
                        DateCompleted = item.DateCompleted,
                        IsRunning = item.IsRunning,
                        Log = item.Log,
                        Housekeeper = item.Housekeeper
                    });
                }
                return items;
            }
        }

        #endregion

        #endregion

    }
}
