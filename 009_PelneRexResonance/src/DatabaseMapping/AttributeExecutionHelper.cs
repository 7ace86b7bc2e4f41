/*
 * Flattens sampled rows into one compact XML string per resolution key and exposes it as a column
 * joined onto the resolution's main table. CreateAttributeXMLField samples the attribute's columns
 * ordered by key, groups consecutive rows that share a key into one root element, buffers the
 * results in DataTables built by GetDatatable, and bulk inserts them into a new temp table. The
 * join to that table is then registered on the query generator. CreateAttributeXMLForParameters
 * builds the same root and element shape from in-memory parameter lists instead of the database.
 * GetValueString turns each cell into its attribute text.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DatabaseAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// Static helpers that produce XML attribute values, either from the database or from parameter
    /// values.
    /// </summary>
    public class AttributeExecutionHelper
    {
        public static DatabaseColumn CreateAttributeXMLField(ConnectionStrings connectionStrings, DatabaseAdapterObjects dbObjects, AttributeXML attribute, ResolutionLevel resolution, string dateFormat, SelectionRule filter, IDocumentDefinitionLoader docDefLoader, CommandInvokerContext invoker)
        {
            try
            {
                IQueryGenerator queryGenerator = dbObjects.QueryGenerator;
                IDatabaseAccess databaseAccess = dbObjects.DatabaseAccess;
                // The resolution key goes into the group first, so every sampled row carries the
                // key that the read loop groups on.
                AttributeColumn keyColumn = new AttributeColumn(resolution.ResolutionKey);
                bool doesColumnAlreadyExist = false;
                AttributeGroup atGroup = new AttributeGroup(resolution);
                // Duplicates are allowed so each of the attribute's own columns is added as given,
                // even when it repeats one already in the group.
                atGroup.AreDuplicateAttributesAllowed = true;
                atGroup.Add(keyColumn);
                foreach (IAttribute att in attribute.Attributes)
                {
                    IAttribute groupItem = att;
                    // An AttributeColumn matching the key column is not added a second time. The
                    // flag records that the attribute asked for the key, so the key is later
                    // written into each element as well.
                    if (groupItem is AttributeColumn && groupItem.DatabaseColumnName == keyColumn.DatabaseColumnName)
                    {
                        doesColumnAlreadyExist = true;
                        continue;
                    }
                    var flag = att as AttributeFlag;
                    // Only flags are copied. Other attribute types are added to the group as the
                    // same instances that the XML attribute holds.
                    if (flag != null)
                    {
                        // Need to deep copy it, so the DataSampler doesn't mess with the flag as part of the XML attribute.
                        groupItem = att.Copy();
                        ((AttributeFlag)groupItem).UseAttributeResolution = true; // use the resolution table, so it's in the right context.
                    }
                    atGroup.Add(groupItem);
                }

                DataSamplerSelect dss = new DataSamplerSelect(atGroup);
                dss.DeduplicationRule = eDeduplicationRule.NoDeduplication;
                if (filter != null)
                {
                    dss.Filters.Add(filter);
                }
                // The attribute's own filter is added on top of the caller's filter, so both
                // restrict the sample.
                if (attribute.Filter != null)
                {
                    // Only when both database IDs are present and they differ does the filter go
                    // into AuxTransDecisionRules. If either ID is missing, or they are equal, it
                    // is an ordinary filter.
                    if (attribute.Filter.DatabaseID.HasValue == true
                        && resolution.DatabaseID.HasValue == true
                        && attribute.Filter.DatabaseID.Value != resolution.DatabaseID.Value)
                    {
                        dss.AuxTransDecisionRules.Add(attribute.Filter);
                    }
                    else
                    {
                        dss.Filters.Add(attribute.Filter);
                    }
                }

                // Ascending key order is required. The read loop starts a new fragment whenever
                // the key differs from the previous row, so unordered rows would split one key
                // into several fragments, and these would collide on the temp table's primary key.
                dss.OrderByAttributes.Add(new OrderByAttribute { Attribute = keyColumn, OrderDirection = eOrderBy.Ascending });

                //Create temp table, insert data.
                DatabaseTable table = new DatabaseTable();

                // The temp table lives in the main database under the generator's write schema,
                // with a name generated from the "axml" prefix.
                table.DatabaseID = DatabaseAdapterFactory.MainDatabaseID;
                table.Schema = queryGenerator.WriteSchema;
                table.TableName = queryGenerator.GetDataSampleQueries_GenerateTempTableName("axml");

                //Add the attributeXML key column
                DatabaseColumn keyCol = table.AddColumn(keyColumn.DatabaseColumnName, keyColumn.DataType, keyColumn.DatabaseDataType(queryGenerator));

                // The XML column is sized at the generator's maximum varchar length. The whole
                // fragment for one key has to fit there.
                DatabaseColumn xmlField = table.AddColumn("ATTRIBUTEXML", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, queryGenerator.MaximumVarcharLength));
                xmlField.Length = queryGenerator.MaximumVarcharLength;

                //Create insert query for attributeXML field columns
                DataTable dt = GetDatatable(table.TableName, keyColumn.DatabaseColumnName, keyColumn.DataType);
                
                List<string> insertIntoQueries = new List<string>();
                // The create-table statements put a primary key on the key column, so each key may
                // produce only one row.
                queryGenerator.GetQueryStrings_CreateTable(insertIntoQueries, table, new PrimaryKeyIndex(keyColumn.DatabaseColumnName), null, false);

                databaseAccess.Execute(insertIntoQueries);

                //Create the data sample context
                DataSamplerContext sampleContext = new DataSamplerContext(connectionStrings, dbObjects, dss, docDefLoader, invoker);
                sampleContext.RecommenderModelsOutputAllRanks = true;

                try
                {
                    var dataReader = sampleContext.OpenDataReader(false);

                    List<string> columns = new List<string>();
                    string keyColumnName = string.Empty;
                    object valueToTest = string.Empty; //The current value in the loop.
                    string stringValueToTest = string.Empty; //The string of the current value in the loop.
                    object previousValue = null; //The value last loop.
                    XElement mainRow = null;

                    // Every column the reader returns is written into the elements, except the key
                    // column, which is included only when the attribute listed it. keyColumnName
                    // keeps the reader's own spelling of the key.
                    foreach (DataRow r in dataReader.GetSchemaTable().Rows)
                    {
                        string colName = (string)r["ColumnName"];
                        if ((colName != null && (colName.Equals(keyColumn.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase) == false || doesColumnAlreadyExist)))
                        {
                            columns.Add(colName);
                        }
                        if (colName != null && colName.Equals(keyColumn.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            keyColumnName = colName;
                        }
                    }

                    string previousStringValue = string.Empty;
                    // Example: keys 1, 1, 2 read in order give key 1 a root with two elements.
                    // That root is written to the buffer when the first row of key 2 arrives, and
                    // key 2 is written after the loop.
                    while (dataReader.Read())
                    {
                        stringValueToTest = string.Empty;
                        // Rows whose key is DBNull, null or an empty string are skipped entirely
                        // and add no element.
                        if (dataReader.GetRowValue(keyColumnName) != DBNull.Value)
                        {
                            valueToTest = dataReader.GetRowValue(keyColumnName);
                            if (valueToTest != null)
                            {
                                stringValueToTest = valueToTest.ToString();
                            }
                            if (stringValueToTest != string.Empty)
                            {
                                // Keys are compared by their string form, so two values with the
                                // same ToString result count as one key.
                                if (stringValueToTest != previousStringValue)
                                {
                                    if (mainRow != null && previousValue != null)
                                    {
                                        //We have gone on to the next key. Write the entry to temp table.
                                        DataRow row = dt.NewRow();
                                        row[keyColumn.DatabaseColumnName] = previousValue;
                                        row["ATTRIBUTEXML"] = mainRow.ToString(SaveOptions.DisableFormatting);
                                        dt.Rows.Add(row);

                                        // Every 100 buffered rows are bulk inserted, and the
                                        // buffer is replaced by a fresh one so rows already sent
                                        // are not sent again.
                                        if (dt.Rows.Count >= 100)
                                        {
                                            databaseAccess.PerformBulkInsert(table.Schema, table.TableName, dt);
                                            try
                                            {
                                                dt.Dispose();
                                                dt = null;
                                            }
                                            catch (Exception disposeEx)
                                            {
                                                LoggerHelper.HandleException(disposeEx, "Business Error");
                                            }

                                            dt = GetDatatable(table.TableName, keyColumn.DatabaseColumnName, keyColumn.DataType);
                                        }
                                    }
                                    // A new root starts for every key change, including the first
                                    // row, where there is nothing yet to write.
                                    mainRow = new XElement(attribute.RootName);
                                }
                                previousStringValue = stringValueToTest;
                                previousValue = valueToTest;
                                var element = new XElement(attribute.ElementName);
                                mainRow.Add(element);
                                
                                foreach (string col in columns)
                                {
                                    string element_value = string.Empty;
                                    // A DBNull cell still produces the XML attribute, but with an
                                    // empty string value.
                                    if (dataReader.GetRowValue(col) != DBNull.Value)
                                    {
                                        //Needs to be served as formatted datatime.
                                        ColumnDataType dataType = ColumnDataType.String;
                                        // The column's type is looked up by case-insensitive name
                                        // among the attribute's own attributes. Columns with no
                                        // match, such as the key, fall back to String, so Money
                                        // formatting does not apply to them.
                                        IAttribute attr = attribute.Attributes.Where(attr1 => attr1.DatabaseColumnName != null && attr1.DatabaseColumnName.Equals(col, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                                        if (attr != null)
                                        {
                                            dataType = attr.DataType;
                                        }
                                        element_value = GetValueString(dataReader.GetRowValue(col), dataType, dateFormat);
                                    }
                                    element.SetAttributeValue(col, element_value);
                                }
                            }
                        }
                    }

                    // The last key never sees a following key change, so its fragment is written
                    // here. That includes the case where only one key was read. If no usable row
                    // was read, nothing is inserted.
                    if (mainRow != null && previousValue != null)
                    {
                        //Add the last row
                        DataRow row = dt.NewRow();
                        row[keyColumn.DatabaseColumnName] = previousValue;
                        row["ATTRIBUTEXML"] = mainRow.ToString(SaveOptions.DisableFormatting);
                        dt.Rows.Add(row);
                        //Write the last set of values to the temp table.
                        databaseAccess.PerformBulkInsert(table.Schema, table.TableName, dt);
                        dt.Rows.Clear();
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }
                finally
                {
                    // The reader is closed whether the loop finished or threw. The exception is
                    // logged and rethrown above.
                    sampleContext.CloseDataReader();
                }

                //Create join between main table and temp table on the ID column
                queryGenerator.AddTemporaryJoin(resolution.DefaultTable, resolution.ResolutionKey, table, keyCol);
                return xmlField;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Takes a list of parameter repeaters and returns a XML string of the results.
        /// </summary>
        public static string CreateAttributeXMLForParameters(AttributeXML attribute, List<AttributeConstant> constants, List<List<AttributeParameter>> repeaters)
        {
            // Example: two repeaters and attributes A and B give a root holding two elements, each
            // with A and B set from that repeater. Empty repeaters give an empty root.
            try
            {
                XElement root = new XElement(attribute.RootName);

                foreach (List<AttributeParameter> paramList in repeaters)
                {
                    XElement element = new XElement(attribute.ElementName);

                    root.Add(element);

                    foreach (IAttribute attr in attribute.Attributes)
                    {
                        string value = string.Empty;

                        // The value is looked up by column name in the current repeater first,
                        // then in the shared constants, then in the attribute itself if it is a
                        // constant. If none of these has a non-null value, the XML attribute is
                        // written as an empty string.
                        AttributeConstant par = paramList.Where(rep => rep.DatabaseColumnName == attr.DatabaseColumnName).FirstOrDefault();
                        if (par == null)
                        {
                            par = constants.Where(rep => rep.DatabaseColumnName == attr.DatabaseColumnName).FirstOrDefault();
                        }

                        if (par == null && attr is AttributeConstant)
                        {
                            par = (AttributeConstant)attr; //the attribute itself is a constant.
                        }

                        if (par != null && par.Value != null)
                        {
                            value = par.Value.ToString();
                        }
                        element.SetAttributeValue(attr.DatabaseColumnName, value);
                    }
                }

                return root.ToString(SaveOptions.DisableFormatting);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a two-column buffer named after the temp table. Integer maps to int, Decimal and
        /// Money to decimal, Date, Time and DateTime to DateTime, BigInteger to long, and every
        /// other type to string. ATTRIBUTEXML is always a string.
        /// </summary>
        private static DataTable GetDatatable(string tableName, string columnName, ColumnDataType keyDataType)
        {
            try
            {
                DataTable dt = new DataTable(tableName);
                switch (keyDataType)
                {
                    case ColumnDataType.Integer:
                        dt.Columns.Add(new DataColumn(columnName, typeof(int)));
                        break;
                    case ColumnDataType.Decimal:
                    case ColumnDataType.Money:
                        dt.Columns.Add(new DataColumn(columnName, typeof(decimal)));
                        break;
                    case ColumnDataType.Date:
                    case ColumnDataType.Time:
                    case ColumnDataType.DateTime:
                        dt.Columns.Add(new DataColumn(columnName, typeof(DateTime)));
                        break;
                    case ColumnDataType.BigInteger:
                        dt.Columns.Add(new DataColumn(columnName, typeof(long)));
                        break;
                    default:
                        dt.Columns.Add(new DataColumn(columnName, typeof(string)));
                        break;
                }
                dt.Columns.Add(new DataColumn("ATTRIBUTEXML", typeof(string)));
                return dt;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs each query only when the connection is open. Each query is tried on its own: a
        /// failure is swallowed and the remaining queries still run, and nothing propagates to the
        /// caller.
        /// </summary>
        private static void TidyUp(List<string> tidyUpQueries, IDatabaseAccess databaseAccess, IDbConnection connection)
        {
            try
            {
                if (connection != null && connection.State == ConnectionState.Open)
                {

                    foreach (string tuQuery in tidyUpQueries)
                    {
                        try
                        {
                            databaseAccess.Execute(tuQuery, connection);
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch (Exception)
            {
                //don't want to error...
            }
        }

        /// <summary>
        /// Expects a non-null value, since the caller filters out DBNull. Any DateTime uses
        /// dataFormat whatever dataType is. Money formats a double or decimal to two places, so
        /// 12.5 gives "12.50" in the current culture. Strings are returned as they are, and
        /// anything else uses ToString.
        /// </summary>
        private static string GetValueString(object val, ColumnDataType dataType, string dataFormat)
        {
            try
            {
                string xmlValue = null;
                if (val is DateTime)
                {
                    DateTime tempDate = (DateTime)val;
                    xmlValue = tempDate.ToString(dataFormat);
                    return xmlValue;
                }
                else
                {
                    if (dataType == ColumnDataType.Money)
                    {
                        if (val is double || val is decimal)
                        {
                            return String.Format("{0:#0.00}", val);
                        }
                    }
                    xmlValue = val as string;
                    if (xmlValue != null)
                    {
                        return xmlValue;
                    }
                }

                return val.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }

    /// <summary>
    /// Pairs a key value with the XML element built for it.
    /// </summary>
    public class XMLAttributeValues
    {
        public Object KeyValue { get; set; }

        public XElement Values { get; set; }
    }
}
