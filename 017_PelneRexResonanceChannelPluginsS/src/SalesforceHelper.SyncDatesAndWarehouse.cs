/*
 * Keeps last-sync timestamps as attributes in an XML details element at three depths: a single
 * import element, a channelExecution element keyed by id, and a channelExecution nested inside
 * another. The Set overloads create any missing level, and the Get overloads fall back to a
 * default when the attribute is absent. The code also maps delivery channels to their method
 * names. It writes values from a DataTable back to warehouse tables as UPDATE statements,
 * collecting them all first and then running them in one batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Data;
using System.Text;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    using Client = API.Client;
    internal sealed partial class SalesforceHelper
    {
        /// <summary>
        /// Maps each channel id of the Email, SMS and Data Extract delivery methods to that
        /// method's name. Dictionary.Add throws if one id is returned for two methods.
        /// </summary>
        private static Dictionary<Guid, string> RetrieveChannels(DatabaseAdapterObjects databaseObjects)
        {
            var channelDict = new Dictionary<Guid, string>();
            var channels = CollectionPersistence.GetObjectCollection<Channels>(databaseObjects.DatabaseMapping.OperationsConnectionString, false);

            foreach (var item in channels.GetChannelsForDeliveryMethod("Email", false).Select(c => c.ID))
            {
                channelDict.Add(item, "Email");
            }

            foreach (var item in channels.GetChannelsForDeliveryMethod("SMS", false).Select(c => c.ID))
            {
                channelDict.Add(item, "SMS");
            }

            foreach (var item in channels.GetChannelsForDeliveryMethod("Data Extract", false).Select(c => c.ID))
            {
                channelDict.Add(item, "Data Extract");
            }
            return channelDict;
        }

        /// <summary>
        /// Writes the date on the only import element, creating the element when absent;
        /// SingleOrDefault throws if there are several. An existing attribute is rewritten in
        /// round-trip "o" format, while a new one takes the DateTime through XAttribute's own
        /// conversion.
        /// </summary>
        private static void SetLastSyncDate(XContainer elementDetails, string tag, DateTime lastSynch)
        {
            var element = elementDetails.Elements("import").SingleOrDefault();
            if (element == null)
            {
                var elem = new XElement("import", new XAttribute(tag, lastSynch));
                elementDetails.Add(elem);
            }
            else
            {
                var attribute = element.Attribute(tag);
                if (attribute != null)
                {
                    attribute.Value = lastSynch.ToString("o");
                }
                else
                {
                    element.Add(new XAttribute(tag, lastSynch));
                }
            }
        }


        /// <summary>
        /// Elements are matched by comparing the id attribute with the id's text, so the id is
        /// stored and read as a decimal string. Duplicate ids make SingleOrDefault throw.
        /// </summary>
        private static void SetLastSyncDate(XContainer elementDetails, string tag, int channelExecutionID, DateTime lastSynch)
        {
            var element = elementDetails.Elements("channelExecution").SingleOrDefault(p => p.Attribute("id")?.Value == channelExecutionID.ToString());
            if (element == null)
            {
                var elem = new XElement("channelExecution", new XAttribute("id", channelExecutionID.ToString()), new XAttribute(tag, lastSynch));
                elementDetails.Add(elem);
            }
            else
            {
                var attribute = element.Attribute(tag);
                if (attribute != null)
                {
                    attribute.Value = lastSynch.ToString("o");
                }
                else
                {
                    element.Add(new XAttribute(tag, lastSynch));
                }
            }
        }

        /// <summary>
        /// Keeps the date two levels deep: an outer channelExecution for the first id holds an
        /// inner one for the second. Missing outer or inner elements are created with the date
        /// already in "o" format. Only a new attribute on an existing inner element is converted by
        /// XAttribute.
        /// </summary>
        private static void SetLastSyncDate(XElement elementDetails, string tag, int sfChannelExecutionID, int esChannelExecutionID, DateTime lastSynch)
        {
            var element = elementDetails.Elements("channelExecution").SingleOrDefault(p => p.Attribute("id")?.Value == sfChannelExecutionID.ToString());


            if (element == null)
            {
                XElement elem = new XElement("channelExecution", new XAttribute("id", sfChannelExecutionID.ToString()), new XElement("channelExecution", new XAttribute("id", esChannelExecutionID.ToString()), new XAttribute(tag, lastSynch.ToString("o"))));
                elementDetails.Add(elem);
            }
            else
            {
                var elem = element.Elements("channelExecution").SingleOrDefault(p => p.Attribute("id")?.Value == esChannelExecutionID.ToString());

                if (elem == null)
                {
                    element.Add(new XElement("channelExecution", new XAttribute("id", esChannelExecutionID.ToString()), new XAttribute(tag, lastSynch.ToString("o"))));
                }
                else
                {
                    var attribute = elem.Attribute(tag);
                    if (attribute != null)
                    {
                        attribute.Value = lastSynch.ToString("o");
                    }
                    else
                    {
                        elem.Add(new XAttribute(tag, lastSynch));
                    }
                }

            }
        }

        private static DateTime GetLastSyncDate(XElement elementDetails, string tag)
        {
            // The fallback used when nothing was stored. Unlike the channel-execution overloads,
            // no flag tells the caller that the fallback was used.
            DateTime lastSyncDate = new DateTime(1900, 01, 01);
            var element = elementDetails.Elements("import").SingleOrDefault()?.Attribute(tag);
            if (element != null)
            {
                // The stored text is parsed and converted to UTC, and a value without an offset is
                // taken as local time.
                lastSyncDate = DateTime.Parse(element.Value).ToUniversalTime();
            }
            return lastSyncDate;
        }

        /// <summary>
        /// Returns the current local time and a false flag when the element or attribute is
        /// missing, so callers should test the flag before trusting the date.
        /// </summary>
        private static DateTime GetLastSyncDate(XElement elementDetails, string tag, int channelExecutionID, out bool hasLastSyncDate)
        {
            hasLastSyncDate = false;
            var lastSyncDate = DateTime.Now;

            var ele = elementDetails.Elements("channelExecution").SingleOrDefault(p => p.Attribute("id")?.Value == channelExecutionID.ToString());
            if (ele?.Attribute(tag) == null)
            {
                return lastSyncDate;
            }

            hasLastSyncDate = true;
            lastSyncDate = DateTime.Parse(ele.Attribute(tag)?.Value).ToUniversalTime();

            return lastSyncDate;
        }

        /// <summary>
        /// Reads the date from the inner element under the two ids, falling back like the one-id
        /// overload. Here the parsed value is returned as DateTime.Parse gives it, with no
        /// conversion to UTC.
        /// </summary>
        private static DateTime GetLastSyncDate(XElement elementDetails, string tag, int sfChannelExecutionID, int esChannelExecutionID, out bool hasLastSyncDate)
        {
            hasLastSyncDate = false;
            var lastSyncDate = DateTime.Now;

            var sfChannelExecution = elementDetails.Elements("channelExecution").SingleOrDefault(p => p.Attribute("id")?.Value == sfChannelExecutionID.ToString());
            var esChannelExecution = sfChannelExecution?.Elements("channelExecution").SingleOrDefault(p => p.Attribute("id")?.Value == esChannelExecutionID.ToString());


            if (esChannelExecution?.Attribute(tag) == null)
            {
                return lastSyncDate;
            }

            hasLastSyncDate = true;
            lastSyncDate = DateTime.Parse(esChannelExecution.Attribute(tag)?.Value);

            return lastSyncDate;
        }

        /// <summary>
        /// Reads the tag from the outer channelExecution element alone, the one that the one-id
        /// setter writes. It uses the same current-time fallback and applies no conversion to UTC.
        /// </summary>
        private static DateTime GetLastActivityHistorySyncDate(XElement elementDetails, string tag, int sfChannelExecutionID, out bool hasLastSyncDate)
        {
            hasLastSyncDate = false;
            var lastSyncDate = DateTime.Now;

            var sfChannelExecution = elementDetails.Elements("channelExecution").SingleOrDefault(p => p.Attribute("id")?.Value == sfChannelExecutionID.ToString());


            if (sfChannelExecution?.Attribute(tag) == null)
            {
                return lastSyncDate;
            }

            hasLastSyncDate = true;
            lastSyncDate = DateTime.Parse(sfChannelExecution.Attribute(tag)?.Value);

            return lastSyncDate;
        }

        /// <summary>
        /// Writes a table of values back to the warehouse. Each row holds a key value in column 0,
        /// a table name in column 1, a channel execution id in column 2, and from column 3 on the
        /// values to set, named by their columns. A row gives an UPDATE only when its execution's
        /// dataflow definition has a resolution key and its default table matches the last-name
        /// mapping's table. All statements run together in one Execute call after the loop.
        /// </summary>
        private static void UpdateDataWarehouse(DataTable dataTable, IReadOnlyCollection<ChannelExecution> activeFulfillmentActivities, SalesforceFieldMapping lastNameMapping, DatabaseAdapterObjects databaseObjects, string opsConnectionString)
        {
            try
            {
                // A null or empty table returns before any query or lookup.
                if (dataTable == null || dataTable.Rows.Count == 0)
                {
                    return;
                }

                var queries = new List<string>();
                var sb = new StringBuilder(128);
                var definitionsCache = new Dictionary<int, DataflowTemplateDefinition>();

                var resolutionKey = string.Empty;
                var tableName = string.Empty;
                var schema = string.Empty;

                foreach (var dataRow in dataTable.Rows)
                {
                    var row = ((DataRow)dataRow).ItemArray;
                    // A non-numeric id makes int.Parse throw, which the catch logs and rethrows,
                    // so no statement of the table runs.
                    var channelExecId = int.Parse(row[2].ToString());
                    resolutionKey = string.Empty;
                    tableName = string.Empty;
                    schema = string.Empty;
                    
                    // Definitions are cached by execution id, so rows of the same execution load
                    // them only once.
                    var asd = definitionsCache.Where(c => c.Key == channelExecId).Select(c => c.Value).SingleOrDefault();
                    if (asd != null)
                    {
                        resolutionKey = asd.ResolutionLevel.ResolutionKey.ColumnName;
                        tableName = asd.ResolutionLevel.DefaultTable.TableName;
                        schema = asd.ResolutionLevel.DefaultTable.Schema;
                    }
                    else
                    {
                        // SingleOrDefault throws if two active activities share the execution id.
                        var dataflowTemplateID =
                            activeFulfillmentActivities.Where(c => c.ChannelExecutionID == channelExecId)
                                .Select(c => c.DataflowTemplateDefinitionID)
                                .SingleOrDefault();

                        // The whole definition collection is loaded on each cache miss. A
                        // definition that is not found is not cached, so later rows of that
                        // execution look it up again.
                        var channelDefinition = CollectionPersistence.GetObjectCollection<DataflowTemplateDefinitions>(
                            opsConnectionString, false).SingleOrDefault(a => a.ID == dataflowTemplateID);
                        if (channelDefinition != null)
                        {
                            resolutionKey = channelDefinition.ResolutionLevel.ResolutionKey.ColumnName;
                            tableName = channelDefinition.ResolutionLevel.DefaultTable.TableName;
                            schema = channelDefinition.ResolutionLevel.DefaultTable.Schema;
                            definitionsCache.Add(channelExecId, channelDefinition);
                        }
                    }

                    if (!string.IsNullOrEmpty(resolutionKey))
                    {
                        // Table names are compared ignoring case, and rows for other tables are
                        // skipped.
                        if (lastNameMapping?.Attribute != null &&
                            string.Equals(lastNameMapping.Attribute.DatabaseTable.TableName, tableName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            sb.Clear();
                            // Only the table name goes through the identifier quoting; the schema
                            // is inserted as it is.
                            sb.AppendFormat(
                                "UPDATE {1}.{0} SET ",
                                databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(tableName), schema);

                            // Each value is written by its column type. Int and long values are
                            // parsed, giving 0 when parsing fails, and anything else becomes a
                            // quoted string with single quotes doubled, so it's becomes 'it''s'.
                            for (int i = 3; i < row.Length; i++)
                            {
                                if (dataTable.Columns[i].DataType == typeof(int))
                                {
                                    int.TryParse((((DataRow)dataRow).ItemArray[i] ?? string.Empty).ToString(),
                                        out var val);
                                    sb.Append(
                                        $"{databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(dataTable.Columns[i].ColumnName)} = {val},");
                                }
                                else if (dataTable.Columns[i].DataType == typeof(long))
                                {
                                    long.TryParse(((DataRow)dataRow).ItemArray[i].ToString(),
                                        out var val);
                                    sb.Append(
                                        $"{databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(dataTable.Columns[i].ColumnName)} = {val},");
                                }
                                else
                                {
                                    var val = ((DataRow)dataRow).ItemArray[i].ToString().Replace("'", "''");
                                    sb.Append(
                                        $"{databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(dataTable.Columns[i].ColumnName)} = '{val}',");
                                }
                            }

                            // Drops the last comma of the SET list.
                            sb.Remove(sb.Length - 1, 1);
                            // The resolution key is matched through a subquery on the write
                            // schema's table named in column 1, selecting the key of the rows
                            // whose column-0 column equals this row's key. For an int key column
                            // holding 42, the subquery's condition ends with = 42.
                            sb.AppendFormat(
                                " WHERE {0} = (SELECT {0} FROM {4}.{1} WHERE {2} = {3})",
                                databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(resolutionKey),
                                databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(((DataRow)dataRow).ItemArray[1].ToString()),
                                databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(dataTable.Columns[0].ColumnName), FormatKeyLiteral(dataTable.Columns[0], ((DataRow)dataRow).ItemArray[0]),
                                databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(databaseObjects.QueryGenerator.WriteSchema));
                            queries.Add(sb.ToString());
                        }
                    }
                }

                // All collected statements go to the database in one call, which is made even when
                // the list is empty.
                databaseObjects.DatabaseAccess.Execute(queries);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }


        /// <summary>
        /// Renders a key value as an SQL literal by column type. Int or long columns give the
        /// parsed number, or 0 when parsing fails, so "7x" gives 0; other types give a quoted
        /// string with single quotes doubled.
        /// </summary>
        private static string FormatKeyLiteral(DataColumn column, object value)
        {
            var text = (value ?? string.Empty).ToString();
            if (column.DataType == typeof(int))
            {
                int.TryParse(text, out var intValue);
                return intValue.ToString();
            }

            if (column.DataType == typeof(long))
            {
                long.TryParse(text, out var longValue);
                return longValue.ToString();
            }

            return "'" + text.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Uses the same row layout and UPDATE as UpdateDataWarehouse, but takes the resolution
        /// key, table and schema from the execution record whose id equals column 2's text. The
        /// resolution key is matched directly against column 0 as a quoted string, whatever that
        /// column's type.
        /// </summary>
        private static void UpdateDataWarehouseDataTransfer(DataTable dataTable, IReadOnlyCollection<ExecutionRecord> dcRecords, SalesforceFieldMapping lastNameMapping, DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                if (dataTable == null || dataTable.Rows.Count == 0)
                {
                    return;
                }

                var queries = new List<string>();
                var sb = new StringBuilder(128);

                foreach (var dataRow in dataTable.Rows)
                {
                    var row = ((DataRow)dataRow).ItemArray;
                    var channelExecId = row[2].ToString();

                    // The first record with the id is used. When there is none, the key stays null
                    // and the row is skipped.
                    var record = dcRecords.FirstOrDefault(rec => rec.ExecutionId == channelExecId);
                    var resolutionKey = record?.Details.ResolutionKey;
                    var tableName = record?.Details.DefaultTable;
                    var schema = record?.Details.TableSchema;

                    if (!string.IsNullOrEmpty(resolutionKey))
                    {
                        if (lastNameMapping?.Attribute != null &&
                            string.Equals(lastNameMapping.Attribute.DatabaseTable.TableName, tableName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            sb.Clear();
                            sb.AppendFormat(
                                "UPDATE {1}.{0} SET ",
                                databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(tableName), schema);

                            for (int i = 3; i < row.Length; i++)
                            {
                                if (dataTable.Columns[i].DataType == typeof(int))
                                {
                                    int.TryParse((((DataRow)dataRow).ItemArray[i] ?? string.Empty).ToString(),
                                        out var val);
                                    sb.Append(
                                        $"{databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(dataTable.Columns[i].ColumnName)} = {val},");
                                }
                                else if (dataTable.Columns[i].DataType == typeof(long))
                                {
                                    long.TryParse(((DataRow)dataRow).ItemArray[i].ToString(),
                                        out var val);
                                    sb.Append(
                                        $"{databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(dataTable.Columns[i].ColumnName)} = {val},");
                                }
                                else
                                {
                                    var val = ((DataRow)dataRow).ItemArray[i].ToString().Replace("'", "''");
                                    sb.Append(
                                        $"{databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(dataTable.Columns[i].ColumnName)} = '{val}',");
                                }
                            }

                            sb.Remove(sb.Length - 1, 1);
                            sb.AppendFormat(
                                " WHERE {0} = '{1}'",
                                databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(resolutionKey),
                                ((DataRow)dataRow).ItemArray[0].ToString().Replace("'", "''"));
                            queries.Add(sb.ToString());
                        }
                    }
                }

                // Runs all collected statements in one call.
                databaseObjects.DatabaseAccess.Execute(queries);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
