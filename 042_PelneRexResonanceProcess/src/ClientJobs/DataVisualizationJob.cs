/*
 * Runs a Data Viewer request on the server. It picks the connection for the export template's
 * database and rejects anonymous databases. It then adds the filter rule and, for a named workflow
 * activity, a filter on that activity's completed output to the template's data sampler, and runs
 * the sample queries that sampler generates. Each returned row is mapped onto the template's
 * non-filler attributes through GetValue, which falls back to a column's position when its name is
 * not found. A failure to build the activity filter is logged and replaced by a user exception.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Metadata;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.SingleView;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// Reads the rows of an export template for the Data Viewer: the template's columns for the
    /// records that pass the filter (with the rule's test parameters applied when asked) and, when
    /// a workflow activity is named, that are in the activity's completed output. The rows come
    /// back as a customer view search result whose attribute group holds one view attribute per
    /// template column and one row per record.
    /// </summary>
    public class DataVisualizationJob : ClientJobBase
    {
        public ExportTemplate Export { get; set; }

        public IDatabaseRule Filter { get; set; }

        public int? WorkflowAssociationInstanceID { get; set; }

        public Guid? ActivityID { get; set; }

        public string ActivityName { get; set; }

        public bool ApplyRuleTestParameters { get; set; }

        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                // The template's database, when it is not the one the job was started on, gets its
                // own connection details.
                if (DatabaseID != null
                    && DatabaseID.Value != DatabaseAdapterFactory.MainDatabaseID
                    && DatabaseID.Value != connectionDetails.DatabaseObjects?.DatabaseID)
                {
                    // The client ID is taken from the incoming connection, and the connection
                    // context, when there is one, is cloned for the new database. A null
                    // DatabaseID, the main database or the database already connected keeps the
                    // passed details.
                    connectionDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(
                        connectionDetails.ConnectionStrings.ClientID,
                        DatabaseID.Value,
                        false,
                        connectionDetails.ConnectionContext?.Clone(DatabaseID.Value));
                }

                // This check runs after the switch, so it tests the template's database rather
                // than the one the job started on.
                if (connectionDetails.DatabaseObjects.IsAnonymousDB)
                {
                    throw ClientJobsUserException.AnonymousDatabasesCannotBeUsedWithTheDataViewer();
                }

                // The overrides are applied to the Filter instance itself, before it is added to
                // the sampler, so the sample query uses them.
                if (ApplyRuleTestParameters && Filter != null && Filter.IsPlaceholderParametersSupported)
                {
                    new SelectionRuleParameters(Filter).ApplyOverrides(Filter);
                }

                var sampler = Export.DataSampler;
                if (Filter != null)
                {
                    sampler.Filters.Add(Filter);
                }
                // The activity filter needs both IDs. ActivityName alone only changes the status
                // message.
                if (WorkflowAssociationInstanceID != null && ActivityID != null)
                {
                    sampler.Filters.Add(GetActivityFilter(connectionDetails));
                }

                var queries = connectionDetails.DatabaseObjects.QueryGenerator.GetDataSampleQueries(sampler);
                var table = connectionDetails.DatabaseObjects.DatabaseAccess.GetDatatable(queries);

                var group = new CustomerViewAttributeGroup { ViewType = AttributeGroupViewType.TableView };
                var columns = new List<ExportAttribute>();
                // Null entries, entries without an attribute and filler entries get no column.
                // Order is the count of columns kept so far, so a template of A, filler, B gives A
                // order 0 and B order 1. Name stays null unless the template overrides attribute
                // naming.
                foreach (var exportAttribute in Export.Attributes.Where(a => a?.Attribute != null && !a.IsFiller))
                {
                    group.ViewAttributes.Add(new CustomerViewAttribute
                    {
                        ID = exportAttribute.ID,
                        Name = Export.OverrideAttributeNaming ? exportAttribute.ExportedAttributeName : null,
                        Attribute = exportAttribute.Attribute,
                        Order = columns.Count
                    });
                    columns.Add(exportAttribute);
                }

                // Columns are read by name; a result without the name gives the value at the
                // column's position, the sampler selecting them in the template's order.
                var rows = new List<AttributeGroupRow>();
                foreach (DataRow dataRow in table.Rows)
                {
                    var row = new AttributeGroupRow();
                    // The index i counts kept columns only, and it is the position GetValue falls
                    // back to.
                    for (int i = 0; i < columns.Count; i++)
                    {
                        row.Values.Add(new AttributeGroupRowValue
                        {
                            ViewAttributeID = columns[i].ID,
                            Value = GetValue(table, dataRow, columns[i].Attribute.DatabaseColumnName, i)
                        });
                    }
                    rows.Add(row);
                }
                group.ResultRows = rows;
                group.IsLastPage = true;

                // For example, 25 rows with ActivityName "Welcome" give "Retrieved 25 records of
                // Welcome".
                LastStatusMessage = string.IsNullOrEmpty(ActivityName)
                    ? string.Format("Retrieved {0} records", rows.Count)
                    : string.Format("Retrieved {0} records of {1}", rows.Count, ActivityName);

                // All rows are returned in one result, so both the group and the result are marked
                // as the last page.
                return new CustomerViewSearchResult
                {
                    CustomerViewID = Export.ID,
                    AttributeGroup = group,
                    IsLastPage = true
                };
            }
            catch (Exception e)
            {
                // The bare throw rethrows the original exception with its stack trace once it has
                // been logged.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The name is matched ignoring case under the invariant culture, so "EMAIL" finds a column
        /// named "email". A position at or beyond the column count finds nothing, and a missing
        /// column or a DBNull value gives null.
        /// </summary>
        private static object GetValue(DataTable table, DataRow row, string columnName, int position)
        {
            var column = table.Columns.Cast<DataColumn>()
                .FirstOrDefault(c => c.ColumnName.Equals(columnName, StringComparison.InvariantCultureIgnoreCase))
                ?? (position < table.Columns.Count ? table.Columns[position] : null);
            return column == null || row.IsNull(column) ? null : row[column];
        }

        /// <summary>
        /// The records of the activity's completed run: every output of its audience instance.
        /// </summary>
        private IDatabaseRule GetActivityFilter(DatabaseConnectionDetails connectionDetails)
        {
            // A completed instance that is not a dataflow instance gives null through the as cast
            // and is treated as not found.
            var instance = WorkflowHelper.GetCompletedProcessInstance(
                connectionDetails.ConnectionStrings.OperationDatabase,
                WorkflowAssociationInstanceID.Value,
                ActivityID.Value) as IProcessInstanceDataflow;
            if (instance == null)
            {
                throw ClientJobsUserException.UnableToLoadCompletedActivityInstance();
            }

            try
            {
                // The filter is built with empty input and metadata collections.
                return instance.GetOutputFilter(new ObservableCollection<DataflowInput>(), new ObservableCollection<MetadataInput>());
            }
            catch (Exception e)
            {
                // The inner error is logged before it is replaced, so the user sees
                // ErrorCreatingActivityFilter while the cause stays in the system log.
                LoggerHelper.HandleException(e, "Business Error");
                throw ClientJobsUserException.ErrorCreatingActivityFilter();
            }
        }
    }
}
