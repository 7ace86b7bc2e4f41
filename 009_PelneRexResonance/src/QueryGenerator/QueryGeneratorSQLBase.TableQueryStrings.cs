using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;

namespace PelneRex.Resonance.QueryGenerator
{
    /// <summary>
    /// The query generator implementation for the Microsoft SQL Server services.
    /// </summary>
    public abstract partial class QueryGeneratorSQLBase : QueryGeneratorBase
    {
        /// <summary>
        /// Specifies whether the query generator requires a temporary table to be created.  Currently only Top X sampling
        /// doesn't require a temporary table.
        /// </summary>
        /// <param name="sampler"></param>
        /// <returns></returns>
        protected virtual bool GetDataSampleQueries_TempTableRequired(IDataSampler sampler)
        {
            // Deduplication only forces a temp table when it is actually needed, that is, when the
            // resolution key column differs from the unique ID column. Complex sampling always
            // needs one.
            if ((sampler.DeduplicationRule != eDeduplicationRule.NoDeduplication &&
                GetDataSampleQueries_DeduplicationRequired(sampler)) ||
                sampler.GetSamplingComplexity() == SamplingComplexity.Complex)
            {
                return true;
            }
            else if (sampler is DataSamplerSelect)
            {
                var samplerSelect = (sampler as DataSamplerSelect);
                if (samplerSelect.IsCreatePersistTempTableEnabled)
                {
                    return true;
                }
                else if (
                    samplerSelect.OrderByAttributes != null &&
                    samplerSelect.OrderByAttributes.Count > 0 &&
                    samplerSelect.GetSamplingComplexity() == SamplingComplexity.Simple &&
                    samplerSelect.SamplingRule != eSamplingRule.Top)
                {
                    // An ordered simple sample needs a temp table unless it is a Top sample,
                    // because Top ordering can be applied in the select itself.
                    return true;
                }
            }
            else if (sampler is DataSamplerTable && ((sampler as DataSamplerTable).OutputMode == eOutputMode.CreateNew || (sampler as DataSamplerTable).CreatesNewTable))
            {
                return true;
            }

            // This covers all other cases, for example a Top sample, or a select sampler with no
            // ordering and no persisted temp table.
            return false;
        }         
        /// <summary>
        /// This will build and return the comma separated column names of a data sample.
        /// </summary>
        /// <param name="sampler">The DataSampler to build the column names for.</param>
        /// <param name="fields">The extra fields necessary.</param>
        protected StringBuilder GetDataSampleQueries_ColumnDisplayNames(IDataSampler sampler, List<DataSamplerAttribute> fields)
        {
            StringBuilder column_Displaynames = new StringBuilder(128);
            List<DataSamplerAttribute> attributesUsed = new List<DataSamplerAttribute>();
            foreach (var attr in sampler.Attributes)
            {
                if (attr.IsSupportedInDataSampler)
                {
                    // try and get matching field by actual instance, then by database column name
                    DataSamplerAttribute field = fields.Where(srAttr => srAttr.Attribute == attr && !attributesUsed.Contains(srAttr)).FirstOrDefault();
                    if (field == null)
                    {
                        field = fields.Where(srAttr => srAttr.Attribute == attr).FirstOrDefault();
                    }

                    // handle partition name change
                    String column_Name = String.Empty;
                    if (field == null)
                    {
                        // With no matching field, the attribute's own database column name is
                        // used.
                        column_Name = GetDatabaseObjectIndentifier(attr.DatabaseColumnName);
                    }
                    else
                    {
                        // A matching field that is not an output field is left out of the column
                        // list entirely.
                        if (!field.IsOutputField)
                        {
                            continue;
                        }
                        column_Name = GetDatabaseObjectIndentifier(field.FieldName);
                    }

                    if (column_Displaynames.Length != 0)
                    {
                        column_Displaynames.Append(", ");
                    }
                    column_Displaynames.Append(column_Name);
                }
            }
            if (sampler.GetSamplingComplexity() == SamplingComplexity.Complex)
            {
                // Complex samples also carry the sample label column, always appended last.
                column_Displaynames.Append(", " + GetDatabaseObjectIndentifier(sampler.SampleLabelField));
            }

            return column_Displaynames;
        }
        /// <summary>
        /// Will determines whether a de-duplication sampling sub query is required.
        /// </summary>
        /// <param name="Sampler">The DataSampler to check.</param>
        /// <returns>True if it is required.</returns>
        protected bool GetDataSampleQueries_DeduplicationRequired(IDataSampler Sampler)
        {
            // When the resolution key is itself the unique ID, every row is already distinct at
            // that level, so there is nothing to deduplicate.
            if (Sampler.Attributes.ResolutionLevel.ResolutionKey.ColumnName == Sampler.UniqueIDName)
            {
                return false;
            }

            return true;
        }

        #region DropColumn / DropTable

        public override string GetQueryString_DropColumn(string schema, string tableName, string columnName)
        {
            // The drop runs only when the column exists, so repeating it is harmless.
            return GetIfColumnsExistsString(schema, tableName, columnName, true, String.Format("ALTER TABLE {2}.{0} DROP COLUMN {1}",
                                                                                      tableName, columnName, schema));
        }


        /// <summary>
        /// This will build and return a table drop query that deletes a database table.
        /// </summary>
        /// <param name="queries">The list of queries to generate from.</param>
        /// <param name="schema">The table schema.</param>
        /// <param name="tableName">The name of the table to drop.</param>
        public override void GetQueryStrings_DropTable(List<string> queries, string schema, string tableName)
        {
            // Schema and table are both passed through the identifier formatting, and the drop
            // runs only when the table exists.
            queries.Add(GetIfTableExistsString(schema, tableName, true, String.Format("DROP TABLE {0}.{1}", GetDatabaseObjectIndentifier(schema), GetDatabaseObjectIndentifier(tableName))));
        }

        #endregion

        /// <summary>
        /// Will extract the string length from a database data type.  It is assumed the string length
        /// is contained within brackets.
        /// </summary>
        /// <param name="databaseDataType"></param>
        /// <returns>Returns 0 if not found or unable to be parsed.</returns>
        protected int ExtractStringLength(string databaseDataType)
        {
            try
            {
                if (databaseDataType == null) { return 0; }

                // For example, "varchar(50)" gives bracketStart 7 and bracketEnd 10, so numChars
                // is 2 and the text "50" parses to 50. For "decimal(18,2)" the text "18,2" fails
                // to parse and the result is 0.
                int bracketStart = databaseDataType.IndexOf('(');
                if (bracketStart < 0) { return 0; }

                int bracketEnd = databaseDataType.IndexOf(')', bracketStart);
                if (bracketEnd < 0) { return 0; }

                int numChars = bracketEnd - bracketStart - 1;
                if (numChars == 0) { return 0; }

                int outputNum;
                // A failed parse leaves outputNum at 0, which matches the documented "not found"
                // result.
                int.TryParse(databaseDataType.Substring(bracketStart + 1, numChars), out outputNum);

                return outputNum;
            }
            catch (Exception ex)
            {
                // The exception is rethrown with a bare throw, so the caller still gets the
                // original exception and stack trace after it is logged.
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This will add the required querstrings to redefine a column.
        /// </summary>
        /// <param name="queries">A reference to the query list used.</param>
        /// <param name="currentTbl">The current definition of the database table.</param>
        /// <param name="newCol">The new column.</param>
        /// <returns>True if any modifications were required.</returns>
        public override bool AddColumnModifcationQueries(List<string> queries, Resonance.DatabaseObjects.DatabaseTable currentTbl,
                                                         Resonance.DatabaseObjects.DatabaseColumn newCol)
        {
            try
            {
                DatabaseObjects.DatabaseColumn currentCol = currentTbl.GetColumn(newCol.ColumnName);
                if (currentCol == null)
                {
                    // A column missing from the current table produces no queries. This method
                    // only alters existing columns.
                    return false;
                }

                string newColDatabaseDataType = newCol.DatabaseDataType.ToLower();
                if (newColDatabaseDataType.EndsWith(" not null"))
                {
                    // The " not null" check must come before the " null" check, since " not null"
                    // also ends in " null"; in the other order "varchar(50) not null" would be cut
                    // to "varchar(50) not". The 9 and 5 are the lengths of " not null" and "
                    // null".
                    newColDatabaseDataType = newColDatabaseDataType.Substring(0, newColDatabaseDataType.Length - 9);
                }
                else if (newColDatabaseDataType.EndsWith(" null"))
                {
                    newColDatabaseDataType = newColDatabaseDataType.Substring(0, newColDatabaseDataType.Length - 5);
                }

                string currentColDatabaseDataType = currentCol.DatabaseDataType.ToLower();
                if (currentColDatabaseDataType.EndsWith(" not null"))
                {
                    currentColDatabaseDataType = currentColDatabaseDataType.Substring(0, currentColDatabaseDataType.Length - 9);
                }
                else if (currentColDatabaseDataType.EndsWith(" null"))
                {
                    currentColDatabaseDataType = currentColDatabaseDataType.Substring(0, currentColDatabaseDataType.Length - 5);
                }

                // no need to modify if its the same
                if (newColDatabaseDataType == currentColDatabaseDataType)
                {
                    return false;
                }

                bool modify = false;
                switch (newCol.DataType)
                {
                    case Resonance.DatabaseObjects.ColumnDataType.String:
                        if (currentCol.DataType != Resonance.DatabaseObjects.ColumnDataType.String)
                        {
                            // if the column is currently not a string, then always override the definition
                            // with our definition.
                            modify = true;
                        }
                        else
                        {
                            // if the current string column is less wide than the new column requirement,
                            // expand it.
                            int newLength = ExtractStringLength(currentColDatabaseDataType);
                            // Modify only when both widths parse and the existing width is smaller
                            // than the requested one. For example, existing varchar(50) against
                            // new varchar(100) gives 50 < 100, so the column is widened. A
                            // narrower request never shrinks a column, and "(max)" parses to 0, so
                            // it never triggers a change.
                            int currentLength = ExtractStringLength(newColDatabaseDataType);

                            if (newLength > 0 && currentLength > 0 && newLength < currentLength)
                            {
                                modify = true;
                            }
                        }
                        break;
                    case Resonance.DatabaseObjects.ColumnDataType.Integer:
                    // Integer and BigInteger count as the same family, so switching between them
                    // emits no ALTER. The Decimal/Money and Date/DateTime cases below work the
                    // same way.
                    case Resonance.DatabaseObjects.ColumnDataType.BigInteger:
                        if (currentCol.DataType != Resonance.DatabaseObjects.ColumnDataType.Integer &&
                            currentCol.DataType != Resonance.DatabaseObjects.ColumnDataType.BigInteger)
                        {
                            modify = true;
                        }
                        break;
                    case Resonance.DatabaseObjects.ColumnDataType.Decimal:
                    case Resonance.DatabaseObjects.ColumnDataType.Money:
                        if (currentCol.DataType != Resonance.DatabaseObjects.ColumnDataType.Decimal &&
                            currentCol.DataType != Resonance.DatabaseObjects.ColumnDataType.Money)
                        {
                            modify = true;
                        }
                        break;
                    case Resonance.DatabaseObjects.ColumnDataType.Date:
                    case Resonance.DatabaseObjects.ColumnDataType.DateTime:
                        if (currentCol.DataType != Resonance.DatabaseObjects.ColumnDataType.Date &&
                            currentCol.DataType != Resonance.DatabaseObjects.ColumnDataType.DateTime)
                        {
                            modify = true;
                        }
                        break;
                    default:
                        // Any other type is altered only when the column data type itself differs.
                        // A declared type that differs within the same data type is left as is.
                        if (currentCol.DataType != newCol.DataType)
                        {
                            modify = true;
                        }
                        break;
                }

                if (modify)
                {
                    // The ALTER uses the lower-cased type with its nullability suffix stripped, so
                    // the altered column gets no explicit NULL or NOT NULL from the new
                    // definition.
                    queries.Add(GetQueryString_AlterColumn(currentTbl.Schema, currentTbl.TableName, newCol.ColumnName, newColDatabaseDataType));
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #region InsertValueRow

        /// <summary>
        /// Gets the Update / Insert SQL query string to be used to insert a row into a table.
        /// </summary>
        /// <param name="insertTable"></param>
        /// <param name="constants"></param>
        /// <returns></returns>
        public override string GetQueryString_InsertValueRow(DatabaseObjects.DatabaseTable insertTable, List<AttributeConstant> constants)
        {
            // Null identity arguments mean no identity column is added to this insert.
            return GetQueryString_InsertValueRow(insertTable, constants, null, null);
        }
        /// <summary>
        /// Get the list of queries that are requried to insert into the specified table a single row.
        /// </summary>
        /// <param name="queries">The queries that will be specified.</param>
        /// <param name="insertTable">The table to insert into.</param>
        /// <param name="constants">The constant values to insert.</param>
        /// <param name="identityField">An identity field, if it exists.</param>
        /// <param name="identityOverride">An override identity field, if the database does not support adding rows with identity fields automatically.</param>
        public override void GetQueryStrings_InsertValueRow(List<string> queries, DatabaseObjects.DatabaseTable insertTable, List<AttributeConstant> constants, string identityField, int? identityOverride)
        {
            // MS SQL Server 2000 and 2005 do not support identity fields on inserts, so we have to turn
            // identity insert on before (and off after) the insert.
            if (!String.IsNullOrEmpty(identityField) && !IsIdentityFieldSupported)
            {
                // The identity initialization must come before the insert and the finalization
                // after it, so the insert runs while explicit identity values are allowed.
                AddIdentityInitializationQueries(queries, insertTable.Schema, insertTable.TableName, identityField);
            }
            queries.Add(GetQueryString_InsertValueRow(insertTable, constants, identityField, identityOverride));
            if (!String.IsNullOrEmpty(identityField) && !IsIdentityFieldSupported)
            {
                AddIdentityFinalizationQueries(queries, insertTable.Schema, insertTable.TableName, identityField);
            }
        }

        /// <summary>
        /// Will build and return the InsertValueRow query string.
        /// </summary>
        /// <param name="insertTable">The table to insert on.</param>
        /// <param name="constants">The constants to append if any.</param>
        /// <param name="identityField">An identity field, if it exists.</param>
        /// <param name="identityOverride">An override identity field, if the database does not support adding rows with identity fields automatically.</param>
        /// <returns>The query string.</returns>
        protected virtual string GetQueryString_InsertValueRow(DatabaseObjects.DatabaseTable insertTable, List<AttributeConstant> constants, string identityField, int? identityOverride)
        {
            StringBuilder column_DisplayNames = new StringBuilder(128);
            StringBuilder column_Values = new StringBuilder(256);

            foreach (AttributeConstant dbValue in constants)
            {
                string actualValue = dbValue.DatabaseName("", this);
                // only include columns that have a value for them
                if (String.IsNullOrEmpty(actualValue) == false)
                {
                    if (column_DisplayNames.Length > 0) { column_DisplayNames.Append(", "); }
                    if (column_Values.Length > 0) { column_Values.Append(", "); }
                    column_DisplayNames.Append(String.Format("{0}", GetDatabaseObjectIndentifier(dbValue.DatabaseColumnName)));
                    column_Values.Append(actualValue);
                }
            }

            if (!String.IsNullOrEmpty(identityField) && !IsIdentityFieldSupported)
            {
                // An incrementing-int function takes precedence over identityOverride. If neither
                // is available, the identity column is left out of the insert.
                if (IsIncrementingIntSupported)
                {
                    if (column_DisplayNames.Length > 0) { column_DisplayNames.Append(", "); }
                    if (column_Values.Length > 0) { column_Values.Append(", "); }
                    column_DisplayNames.Append(GetDatabaseObjectIndentifier(identityField));
                    column_Values.Append(GetIdentityFunction(insertTable.Schema, insertTable.TableName, identityField));
                }
                else if (identityOverride.HasValue)
                {
                    if (column_DisplayNames.Length > 0) { column_DisplayNames.Append(", "); }
                    if (column_Values.Length > 0) { column_Values.Append(", "); }
                    column_DisplayNames.Append(GetDatabaseObjectIndentifier(identityField));
                    column_Values.Append(identityOverride.Value);
                }
            }
            return String.Format("INSERT INTO {0} ({1}) VALUES ({2})", insertTable.FullDBName(this), column_DisplayNames, column_Values);
        }

        #endregion

        #region TruncateTable

        public override string GetQueryString_TruncateTable(string schema, string tableName)
        {
            try
            {
                return "TRUNCATE TABLE " + GetDatabaseObjectIndentifier(schema) + "." + GetDatabaseObjectIndentifier(tableName);

            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

        #region GetCountGroupBy

        public override string GetQueryString_GetCountGroupBy(List<Resonance.Attribute.IAttribute> groupByList,
                                                              Resonance.SelectionRules.SelectionRule filter,
                                                              bool applyNoLock)
        {
            return GetQueryString_GetCountGroupBy(groupByList, filter, applyNoLock, false);
        }

        /// <summary>
        /// As above; with <paramref name="distinct"/> each group counts the distinct values of the
        /// table's primary key (COUNT(DISTINCT key)), so a key on several rows of a group counts once.
        /// A table without a primary key falls back to the standard count.
        /// </summary>
        public override string GetQueryString_GetCountGroupBy(List<Resonance.Attribute.IAttribute> groupByList,
                                                              Resonance.SelectionRules.SelectionRule filter,
                                                              bool applyNoLock,
                                                              bool distinct)
        {
            string alias = GetNextAlias();

            StringBuilder groupByVal = new StringBuilder(128);
            StringBuilder groupByOrderVal = new StringBuilder(128);
            foreach (var g in groupByList)
            {
                if (groupByVal.Length > 0) { groupByVal.Append(", "); }
                // Each select expression is renamed to its column name, which is the same
                // identifier used in the GROUP BY and ORDER BY lists built below.
                groupByVal.Append(RenameSelectReturnValue(g.DatabaseName(alias, this), g.DatabaseColumnName));

                if (groupByOrderVal.Length > 0) { groupByOrderVal.Append(", "); }
                groupByOrderVal.Append(GetDatabaseObjectIndentifier(g.DatabaseColumnName));
            }

            // The table comes from the first group-by attribute, so groupByList must not be empty,
            // or First throws. All attributes are expected to share that table.
            DatabaseObjects.DatabaseTable databaseTable = groupByList.First().DatabaseTable;
            String table = databaseTable.FullDBName(this) + " " + alias;

            if (applyNoLock)
            {
                table = GetQueryString_NoLock(table);
            }

            string countFunction = GetStandardCountFunction(databaseTable, alias);
            string? distinctKey = !string.IsNullOrEmpty(databaseTable?.PrimaryKey) ? databaseTable.PrimaryKey : databaseTable?.PrimaryKeyColumn?.ColumnName;
            if (distinct && !string.IsNullOrWhiteSpace(distinctKey))
            {
                countFunction = $"{StandardCountSyntax}(DISTINCT {alias}.{GetDatabaseObjectIndentifier(distinctKey!)})";
            }

            // The SELECT keyword is inserted only after the loop, because the loop tests the
            // builder's length to decide where commas go.
            groupByVal.Insert(0, "SELECT ");
            groupByVal.Append($", {countFunction} FROM {table}");
            if (filter != null)
            {
                string criteriaString = GetWhereQuery(filter, alias);
                if (criteriaString != "")
                {
                    groupByVal.Append(String.Format(" WHERE {0}", criteriaString));
                }
            }
            // The same identifier list is used for both clauses, so groups come back sorted by
            // their keys.
            groupByVal.Append(String.Format(" GROUP BY {0} ORDER BY {0}", groupByOrderVal));

            return groupByVal.ToString();
        }

        #endregion

        #region Delete

        /// <summary>
        /// Generates the delete rows query.
        /// </summary>
        /// <param name="deleteTable">The table to delete rows from.</param>
        /// <param name="filter">The filter to apply to the delete.</param>
        /// <returns>The constructed query.</returns>
        public override string GetQueryString_DeleteRows(Resonance.DatabaseObjects.DatabaseTable deleteTable, Resonance.SelectionRules.SelectionRule filter)
        {
            string query = "DELETE FROM " + deleteTable.FullDBName(this);
            if (filter != null)
            {
                // An empty alias is used because the DELETE target has no alias. A null filter, or
                // one that yields no criteria, deletes every row.
                string criteriaString = GetWhereQuery(filter, "");
                if (criteriaString != "")
                {
                    query += " WHERE " + criteriaString;
                }
            }

            return query;
        }

        #endregion

        #region Sample Table

        /// <summary>
        /// Gets the database query to sample a table.
        /// </summary>
        /// <param name="table">The database table to retrieve data from.</param>
        /// <param name="count">The 'Top' N query modifier.</param>
        /// <param name="filter">The 'Where' criteria to apply.</param>
        /// <returns></returns>
        public override string GetQueryString_SampleTable(DatabaseObjects.DatabaseTable table, int count, SelectionRules.ICriteria filter)
        {
            try
            {
                string criteriaString = string.Empty;
                if (filter != null)
                {
                    // A filter built on another table is wrapped in a criteria list bound to the
                    // sampled table, so its conditions can be linked to that table.
                    if (filter.DatabaseTable.TableName != table.TableName)
                    {
                        var newCriteriaList = new SelectionRules.CriteriaList("", table);
                        newCriteriaList.Add(filter);
                        criteriaString = GetWhereQuery(newCriteriaList, "rt");
                    }
                    else
                    {
                        // The "rt" alias must match the alias given to the table in the query
                        // below.
                        criteriaString = GetWhereQuery(filter, "rt");
                    }
                }

                if (string.IsNullOrWhiteSpace(criteriaString))
                {
                    // With no criteria the table is selected without an alias.
                    return GetQueryString_TakeTop("SELECT * FROM " + GetDatabaseObjectIndentifier(table.Schema) + "." + GetDatabaseObjectIndentifier(table.TableName), count);
                }

                return GetQueryString_TakeTop("SELECT * FROM " + GetDatabaseObjectIndentifier(table.Schema) + "." + GetDatabaseObjectIndentifier(table.TableName) + " rt WHERE " + criteriaString, count);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

        #region UpdateColumnOnSelect
        public override void GetQueryStrings_UpdateColumnOnSelect(List<string> queries, string schema, string updateTableName, string updateColumnName, AttributeConstant updateValue, string selectQuery, string joinKey)
        {
            // The placeholders are {0} table, {1} new value, {2} select query, {3} join key, {4}
            // column to set and {5} schema. The select query must return the join key column,
            // which is matched through the alias t1.
            queries.Add(string.Format("UPDATE {5}.{0} SET {4}={1} FROM ({2}) as t1 WHERE {0}.{3}=t1.{3}", GetDatabaseObjectIndentifier(updateTableName), updateValue.DatabaseName("", this), selectQuery, GetDatabaseObjectIndentifier(joinKey), GetDatabaseObjectIndentifier(updateColumnName), GetDatabaseObjectIndentifier(schema)));
        }
        #endregion

        #region UpdateColumns

        /// <summary>
        /// Will build and returns the queries that are required in the UpdateColumns query.
        /// </summary>
        /// <param name="queries">The query list.</param>
        /// <param name="updateTable">The table to update.</param>
        /// <param name="updateColumns">The column list to update.</param>
        /// <param name="attributeValues">The values to commit to.</param>
        /// <param name="filters">The filters to apply.</param>
        /// <param name="preUpdateValue">Pre-update query value.</param>
        public override void GetQueryStrings_UpdateColumns(List<string> queries, DatabaseObjects.DatabaseTable updateTable,
                                                           List<string> updateColumns, List<IAttribute> attributeValues,
                                                           List<SelectionRules.SelectionRule> filters, string preUpdateValue)
        {
            try
            {
                // The SELECT INTO path is taken only when the subclass supports it, the caller has
                // enabled it, and the target is an audience temp table.
                if (this.IsSelectIntoOverUpdateSupported && this.UseSelectIntoOverUpdate && QueryGeneratorHelper.IsAudienceTempTable(updateTable.TableName))
                {
                    GetQueryStrings_UpdateColumnsSelectInto(queries, updateTable, updateColumns, attributeValues, filters, preUpdateValue);
                    return;
                }

                StringBuilder queryOutput = new StringBuilder(256);

                // if we're updating another table, we need to use a relation to setup the links.
                var alias = "";
                var actualQueryValueAlias = "";
                var joinQuery = "";

                var activeJoins = new ActiveJoins(null, "");
                var firstValue = attributeValues.FirstOrDefault();
                // Only the first value's table decides whether a join is needed. Every value in
                // the SET list is then read through the same alias. attributeValues must be
                // non-empty and hold at least as many entries as updateColumns, since they are
                // read by the same index.
                if (firstValue.DatabaseTable != null && updateTable.TableName != firstValue.DatabaseTable.TableName)
                {
                    alias = GetNextAlias();
                    activeJoins = new ActiveJoins(updateTable, alias);
                    ResolutionLevel resolutionLevel = new ResolutionLevel("Temp", updateTable);
                    var newAttributeGroup = new AttributeGroup("Temp", resolutionLevel);
                    var tableJoin = firstValue.GetJoin(newAttributeGroup.ResolutionLevel, this._JoinList);

                    actualQueryValueAlias = alias;
                    // The returned alias belongs to the joined table that holds the value columns,
                    // and the SET expressions read from it.
                    actualQueryValueAlias = AddActiveJoins(ref activeJoins, tableJoin, updateTable, alias, firstValue.DatabaseTable, false);

                    joinQuery = activeJoins.GetFullJoinQuery(this, updateTable, alias);
                }

                // Without a join, the SET values are read with an empty alias, that is, from the
                // updated table's own columns.
                queryOutput.Append("UPDATE " + updateTable.FullDBName(this));
                queryOutput.Append(" SET");
                for (int i = 0; i < updateColumns.Count; i++)
                {
                    if (i > 0) { queryOutput.Append(","); }
                    queryOutput.Append(String.Format(" {0} = {1}", GetDatabaseObjectIndentifier(updateColumns[i]), attributeValues[i].DatabaseName(actualQueryValueAlias, this)));
                }

                // if we're updating another table, add the from clause
                if (firstValue.DatabaseTable != null && updateTable.TableName != firstValue.DatabaseTable.TableName)
                {
                    // The FROM clause carries the joins, so the SET values can come from the
                    // joined table.
                    queryOutput.Append(String.Format(" FROM {0}", joinQuery));
                }
                else if (filters.Count > 0 && String.IsNullOrEmpty(alias))
                {
                    // if we're filtering by fields on the table, we have to apply the 
                    // filters back to the table itself, so just fully qualify the table name.
                    alias = updateTable.FullDBName(this);
                }

                string whereQuery = "";
                foreach (SelectionRules.SelectionRule criteria in filters)
                {
                    string actualSelectionRuleAlias;

                    if (criteria.DatabaseTable.TableName != updateTable.TableName && activeJoins.ExistsByTable(criteria.DatabaseTable.TableName) == false)
                    {
                        // A filter on a table that is not in the join is re-rooted on the updated
                        // table's resolution level, so GetWhereQuery can link it back to the rows
                        // being updated.
                        var updatedCriteria_Filter = new SelectionRules.SelectionRule("Temp Filter", new ResolutionLevel("Temp", updateTable));
                        updatedCriteria_Filter.AddCriteria(criteria);
                        actualSelectionRuleAlias = GetWhereQuery(updatedCriteria_Filter, alias);
                    }
                    else if (criteria.DatabaseTable.TableName != updateTable.TableName && activeJoins.ExistsByTable(criteria.DatabaseTable.TableName))
                    {
                        actualSelectionRuleAlias = GetWhereQuery(criteria, activeJoins.GetActiveJoinByTable(criteria.DatabaseTable.TableName).Alias);
                    }
                    else
                    {
                        actualSelectionRuleAlias = GetWhereQuery(criteria, alias);
                    }

                    if (string.IsNullOrEmpty(actualSelectionRuleAlias) == false)
                    {
                        if (string.IsNullOrEmpty(whereQuery))
                        {
                            // Each rule is wrapped in parentheses before being ANDed. For example,
                            // "a=1" and "b=2 OR c=3" become " WHERE (a=1) AND (b=2 OR c=3)", which
                            // keeps the OR from spilling over the AND.
                            whereQuery = String.Format(" WHERE ({0})", actualSelectionRuleAlias);
                        }
                        else
                        {
                            whereQuery = String.Format("{0} AND ({1})", whereQuery, actualSelectionRuleAlias);
                        }
                    }
                }
                if (!String.IsNullOrEmpty(whereQuery))
                {
                    queryOutput.Append(whereQuery);
                }

                queries.Add(queryOutput.ToString());
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion

        #region InsertFrom(Table or View)

        /// <summary>
        /// This will build and return the insert into clause to insert a table from a single source.
        /// </summary>
        /// <param name="schema">Database schema</param>
        /// <param name="sourceTableName">The source table to read from.</param>
        /// <param name="destinationTableName">The destination table to insert into.</param>
        /// <param name="sourceAttributes">The attribute values to select == insert.</param>
        /// <param name="filters">The selection rules to apply.</param>
        /// <param name="queries">The list of queries to write to.</param>
        /// <param name="destinationKeys">Data keys to exclude on</param>
        /// <param name="alwaysExcludeOnKeys">If no source matching keys are found we normally insert every matching row. True if no match found do not insert that row</param>
        /// <param name="useDistinctFromSource">True if query should be distinct.</param>
        public override void GetQueryStrings_TableInsertFromSource(List<string> queries, string schema, string sourceTableName, String destinationTableName,
                                                                   AttributeGroup sourceAttributes,
                                                                   List<String> destinationColumnNames,
                                                                   List<SelectionRules.SelectionRule> filters,
                                                                   List<String> destinationKeys, List<IAttribute> sourceKeys,
                                                                   string identityFieldName, bool alwaysExcludeOnKeys, bool useDistinctFromSource = false)
        {
            try
            {
                StringBuilder queryOutput = new StringBuilder(256);
                // A name without a dot gets the schema prefix. "dbo.t" splits into two parts and
                // is kept as given.
                if (destinationTableName.Split('.').Length == 1)
                {
                    destinationTableName = String.Format("{0}.{1}", schema, destinationTableName);
                }
                queryOutput.Append(String.Format("INSERT INTO {0} (", destinationTableName));
                bool firstColumnName = true;
                foreach (var columnName in destinationColumnNames)
                {
                    if (!firstColumnName)
                    {
                        queryOutput.Append(", ");
                    }
                    firstColumnName = false;
                    queryOutput.Append(GetDatabaseObjectIndentifier(columnName));
                }
                // MS SQL Server 2000 and 2005 don't supply an identity field for inserts.  We must manually
                // select the identity field.
                if (!IsIdentityFieldSupported && !String.IsNullOrEmpty(identityFieldName))
                {
                    // The identity column is appended last in the column list. It lines up with
                    // the identity function appended last in the SELECT list, so the two appends
                    // must stay in step.
                    queryOutput.Append(String.Format(", {0}", GetDatabaseObjectIndentifier(identityFieldName)));
                }
                queryOutput.Append(") SELECT ");

                if (useDistinctFromSource)
                {
                    queryOutput.Append("DISTINCT ");
                }

                // The resolution level's default table is the root of the select, under the fixed
                // alias "i".
                ActiveJoins joins = new ActiveJoins(sourceAttributes.ResolutionLevel.DefaultTable, "i");

                bool firstRow = true;
                foreach (IAttribute attribute in sourceAttributes)
                {
                    string alias = "i";
                    // An attribute from another table gets a join, and its value is read through
                    // that join's alias. Outer joins are used where the attribute group asks for
                    // them.
                    if (attribute.DatabaseTable != null && attribute.DatabaseTable.TableName != sourceAttributes.ResolutionLevel.DefaultTable.TableName)
                    {
                        var newJoin = attribute.GetJoin(sourceAttributes.ResolutionLevel, this.JoinList);
                        alias = AddActiveJoins(ref joins, newJoin, sourceAttributes.ResolutionLevel.DefaultTable, "i", attribute.DatabaseTable, sourceAttributes.IsOuterJoinRequired(attribute));
                    }

                    if (!firstRow)
                    {
                        queryOutput.Append(", ");
                    }
                    firstRow = false;
                    queryOutput.Append(attribute.DatabaseName(alias, this));
                }

                // MS SQL Server 2000 and 2005 don't supply an identity field for inserts.  We must manually
                // select the identity field.
                if (!IsIdentityFieldSupported && !String.IsNullOrEmpty(identityFieldName))
                {
                    // The identity initialization query is added before the insert, which is
                    // queued later, and the finalization query is added after it. The three must
                    // stay in that order in the list.
                    AddIdentityInitializationQueries(queries, schema, GetTableNameFromFullyQualifiedName(destinationTableName), identityFieldName);
                    queryOutput.Append(String.Format(", {0}",
                                                GetIdentityFunction(schema, GetTableNameFromFullyQualifiedName(destinationTableName), identityFieldName)));
                }

                string joinClause = joins.GetFullJoinQuery(this, sourceAttributes.ResolutionLevel.DefaultTable, "i");

                if (alwaysExcludeOnKeys && destinationKeys != null && destinationKeys.Count > 0)
                {
                    // Anti-join: a source row is kept only when no destination row matches on
                    // every key pair. destinationKeys and sourceKeys are paired by index, so
                    // sourceKeys needs at least as many entries. Because a match implies a
                    // non-null first key, testing that one key for NULL is enough to find rows
                    // that are not yet present.
                    queryOutput.Append(String.Format(" FROM {0} LEFT JOIN {1} s ON", joinClause, destinationTableName));
                    for (int m = 0; m < destinationKeys.Count; m++)
                    {
                        if (m > 0)
                        {
                            queryOutput.Append(" AND");
                        }
                        string destKey = destinationKeys[m];
                        IAttribute sourceKey = sourceKeys[m];
                        queryOutput.Append(String.Format(" s.{0} = {1}", GetDatabaseObjectIndentifier(destKey), sourceKey.DatabaseName("i", this)));
                    }
                    queryOutput.Append(String.Format(" WHERE s.{0} IS NULL", GetDatabaseObjectIndentifier(destinationKeys[0])));
                }
                else
                {
                    queryOutput.Append(String.Format(" FROM {0}", joinClause));
                }

                StringBuilder whereClause = new StringBuilder(128);

                // Add the filter rules

                foreach (var filter in filters)
                {
                    var actualFilter = filter;
                    var alias = "i";

                    // A filter at a different resolution level uses the alias of a table already
                    // joined for the select list when there is one. Otherwise it is re-rooted on
                    // the source resolution level and read against alias "i".
                    if (filter.ResolutionLevel.Name != sourceAttributes.ResolutionLevel.Name)
                    {
                        if (joins.ExistsByTable(filter.DatabaseTable.TableName))
                        {
                            alias = joins.GetActiveJoinByTable(filter.DatabaseTable.TableName).Alias;
                        }
                        else
                        {
                            var newSlrFilter = new SelectionRules.SelectionRule("", sourceAttributes.ResolutionLevel);
                            newSlrFilter.AddCriteria(filter);
                            actualFilter = newSlrFilter;
                        }
                    }

                    var actualSelectionRuleWhereClause = GetWhereQuery(actualFilter, alias);
                    if (!String.IsNullOrEmpty(actualSelectionRuleWhereClause))
                    {
                        // When the key exclusion has written a WHERE, every filter starts with AND,
                        // continuing the WHERE written by the key exclusion.
                        if ((alwaysExcludeOnKeys && destinationKeys != null && destinationKeys.Count > 0) || whereClause.Length > 0)
                        {
                            whereClause.Append($" AND {actualSelectionRuleWhereClause}");
                        }
                        else
                        {
                            whereClause.Append($" WHERE {actualSelectionRuleWhereClause}");
                        }
                    }
                }

                if (whereClause.Length > 0)
                {
                    queryOutput.Append(whereClause.ToString());
                }

                queries.Add(queryOutput.ToString());

                // MS SQL Server 2000 and 2005 don't supply an identity field for inserts.  We must manually
                // select the identity field.
                if (!IsIdentityFieldSupported && !String.IsNullOrEmpty(identityFieldName))
                {
                    AddIdentityFinalizationQueries(queries, schema, GetTableNameFromFullyQualifiedName(destinationTableName), identityFieldName);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

        #region Analyze

        /// <summary>
        /// This will take a define Analyze Definition and create a SelectionRule
        /// based on it.  Usually done to apply a filter on an analyze definition using
        /// the database.
        /// 
        /// In these circumstances it is important that all filters are SQL filters, 
        /// not functors, because we do not want to read the database in full (to apply
        /// a functor).
        /// </summary>
        /// <param name="analyzeDefinition">The analyze definition, with or without its query.</param>
        /// <param name="resLevel">The resolution level to use.</param>
        /// <returns>A SelectionRule.</returns>
        protected SelectionRules.SelectionRule GetAnalyzeDefinitionFilter(Analyze.AnalyzeDefinition analyzeDefinition,
                                                                           DatabaseObjects.ResolutionLevel resLevel)
        {
            try
            {
                var filter = new SelectionRules.SelectionRule("Top filter", resLevel);
                // A Filter that is missing or not a SQL rule is left out entirely, and then only
                // an AdditionalFilter that is a SQL rule is used. When Filter is a SQL rule,
                // AdditionalFilter is added with it if it is also a SQL rule.
                if (analyzeDefinition.Filter?.IsSQLRule ?? false)
                {
                    filter.Add(analyzeDefinition.Filter.GetSelectionRule());
                    if (analyzeDefinition.AdditionalFilter?.IsSQLRule ?? false)
                    {
                        filter.Add(analyzeDefinition.AdditionalFilter.GetSelectionRule());
                    }
                }
                else if (analyzeDefinition.AdditionalFilter?.IsSQLRule ?? false)
                {
                    filter.Add(analyzeDefinition.AdditionalFilter.GetSelectionRule());
                }
                // The rule can come back with no criteria when neither filter qualifies.
                return filter;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion
    }
}
