/*
 * Persists suppression activity rows in a TwilioSMS_Suppression table in the generator's write
 * schema and reads them back for one messaging service. ForTenant builds a store from a tenant's
 * database objects, refusing document-database mode. Reads and non-empty appends first run
 * EnsureTableExists, so the table is created from CreateSuppressionTable's definition before it is
 * touched. Appends become a DataTable passed to the BulkInsert extension, and reads return rows in
 * ActivityDate order for TwilioSuppressionList.FromActivityRows to replay.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Suppression
{
    /// <summary>
    /// The append-only activity log that records each observed STOP/START activity, one row per
    /// activity, in the <c>TwilioSMS_Suppression</c> table.
    /// </summary>
    public sealed class TwilioSuppressionStore : ITwilioSuppressionStore
    {
        public TwilioSuppressionStore(IDatabaseAccess databaseAccess, IQueryGenerator queryGenerator)
        {
            DatabaseAccess = databaseAccess;
            QueryGenerator = queryGenerator;
        }

        private IDatabaseAccess DatabaseAccess { get; }
        private IQueryGenerator QueryGenerator { get; }

        /// <summary>
        /// Creates a store on the tenant's database. Document-database warehouses are not supported.
        /// </summary>
        /// <param name="connectionStrings">The tenant's resolved connection strings.</param>
        /// <param name="databaseObjects">The tenant database objects to resolve a store against.</param>
        public static TwilioSuppressionStore ForTenant(
            ConnectionStrings connectionStrings,
            DatabaseAdapterObjects databaseObjects)
        {
            // The check runs before any store is built, so such a tenant gets
            // NotSupportedException rather than a store.
            if (databaseObjects.IsDocumentDatabaseMode)
            {
                throw new NotSupportedException(
                    "The Twilio channel does not support a document-database warehouse.");
            }
            return new TwilioSuppressionStore(databaseObjects.DatabaseAccess, databaseObjects.QueryGenerator);
        }

        /// <summary>
        /// Every stored activity row for the given messaging service, sorted by activity date
        /// ascending - not folded into a set here (that's <see cref="TwilioSuppressionList.FromActivityRows"/>'
        /// job).
        /// </summary>
        public List<SuppressionActivityEntry> ReadActivityEntries(string messagingServiceId)
        {
            return ReadActivityEntriesFromTable(messagingServiceId);
        }

        public void Append(IReadOnlyList<TwilioSuppression> rows)
        {
            // An empty batch returns before EnsureTableExists, so it issues no statements at all.
            if (rows.Count == 0)
            {
                return;
            }
            AppendToTable(rows);
        }

        private List<SuppressionActivityEntry> ReadActivityEntriesFromTable(string messagingServiceId)
        {
            // Creating the table first lets a tenant with no history read an empty list.
            EnsureTableExists();
            var queryGenerator = QueryGenerator;
            // MessagingServiceID is compared by equality to a quoted constant, so rows stored with
            // a NULL service id never match; ORDER BY has no tiebreaker, so rows sharing an
            // ActivityDate come back in no defined order relative to each other.
            var sql =
                $"SELECT {queryGenerator.GetDatabaseObjectIndentifier("PhoneNumber")}, {queryGenerator.GetDatabaseObjectIndentifier("Activity")} " +
                $"FROM {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier("TwilioSMS_Suppression")} " +
                $"WHERE {queryGenerator.GetDatabaseObjectIndentifier("MessagingServiceID")} = '{queryGenerator.ValidateStringConstant(messagingServiceId)}' " +
                $"ORDER BY {queryGenerator.GetDatabaseObjectIndentifier("ActivityDate")}";
            var table = DatabaseAccess.GetDatatable(sql);
            var rows = new List<SuppressionActivityEntry>(table.Rows.Count);
            foreach (System.Data.DataRow row in table.Rows)
            {
                var phoneNumber = NullableString(row, "PhoneNumber");
                var activity = NullableString(row, "Activity");
                // Rows lacking a phone number or activity (null, empty or whitespace) are dropped,
                // so the replay only sees usable pairs.
                if (string.IsNullOrWhiteSpace(phoneNumber) || string.IsNullOrWhiteSpace(activity))
                {
                    continue;
                }
                rows.Add(new SuppressionActivityEntry(phoneNumber, activity));
            }
            return rows;
        }

        private void AppendToTable(IReadOnlyList<TwilioSuppression> rows)
        {
            EnsureTableExists();
            // Column names must match the table definition, since the literal path uses them as
            // the INSERT column list.
            var dataTable = new System.Data.DataTable();
            dataTable.Columns.Add("PhoneNumber", typeof(string));
            dataTable.Columns.Add("ActivityDate", typeof(DateTime));
            dataTable.Columns.Add("MessagingServiceID", typeof(string));
            dataTable.Columns.Add("TwilioNumber", typeof(string));
            dataTable.Columns.Add("Activity", typeof(string));
            foreach (var row in rows)
            {
                // Values are added by position in the column order above; a null service id or
                // number becomes DBNull, which the literal path writes as NULL.
                dataTable.Rows.Add(
                    row.PhoneNumber,
                    row.ActivityDate,
                    row.MessagingServiceId ?? (object)DBNull.Value,
                    row.TwilioNumber ?? (object)DBNull.Value,
                    row.Activity);
            }
            // BulkInsert chooses between one literal INSERT for vanilla PostgreSQL and the
            // provider's bulk insert.
            DatabaseAccess.BulkInsert(QueryGenerator, QueryGenerator.WriteSchema, "TwilioSMS_Suppression", dataTable);
        }

        private void EnsureTableExists()
        {
            // The definition is rebuilt from the generator on each call, so every read and
            // non-empty append issues the create-table statements.
            var table = CreateSuppressionTable(QueryGenerator);
            var statements = new List<string>();
            QueryGenerator.GetQueryStrings_CreateTable(statements, table, null, string.Empty, true);
            // All generated statements go to the database in one Execute call that takes the whole
            // list.
            DatabaseAccess.Execute(statements);
        }

        public static DatabaseTable CreateSuppressionTable(IQueryGenerator queryGenerator)
        {
            var tableName = queryGenerator.GetDBLimitedFieldName("TwilioSMS_Suppression");
            var table = new DatabaseTable
            {
                TableName = tableName,
                Schema = queryGenerator.WriteSchema,
            };
            // Sizes passed to GetDatabaseType are 50 for PhoneNumber, TwilioNumber and Activity
            // and 100 for MessagingServiceID, while ActivityDate gets size 0.
            table.AddColumn(
                name: "PhoneNumber",
                dataType: ColumnDataType.String,
                databaseType: queryGenerator.GetDatabaseType(ColumnDataType.String, 50, true),
                dateTimePrecision: 0);
            table.AddColumn(
                name: "ActivityDate",
                dataType: ColumnDataType.DateTime,
                databaseType: queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, true),
                dateTimePrecision: 0);
            table.AddColumn(
                name: "MessagingServiceID",
                dataType: ColumnDataType.String,
                databaseType: queryGenerator.GetDatabaseType(ColumnDataType.String, 100, true),
                dateTimePrecision: 0);
            table.AddColumn(
                name: "TwilioNumber",
                dataType: ColumnDataType.String,
                databaseType: queryGenerator.GetDatabaseType(ColumnDataType.String, 50, true),
                dateTimePrecision: 0);
            table.AddColumn(
                name: "Activity",
                dataType: ColumnDataType.String,
                databaseType: queryGenerator.GetDatabaseType(ColumnDataType.String, 50, true),
                dateTimePrecision: 0);
            return table;
        }

        private static string? NullableString(System.Data.DataRow row, string column)
        {
            // DBNull becomes null and any other value becomes its ToString text, so non-string
            // columns still yield a string.
            return row[column] is DBNull ? null : row[column]?.ToString();
        }
    }
}
