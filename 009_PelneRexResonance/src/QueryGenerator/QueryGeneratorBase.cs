/*
 * Shared base for query generators. It owns the join list the generators read, hands out numbered
 * table aliases and converts rules to criteria. It also routes the convenience overloads
 * (GetDatabaseType, GetCountQueryString, GetWhereQuery, AddTemporaryJoin, Clone) into the abstract
 * members each database dialect implements. Temporary joins are added to a fresh copy of the list.
 * Clone gives a shallow copy with its own join list and the alias counter reset, so a clone
 * numbers its aliases from a1 again.
 */
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.ClientAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace PelneRex.Resonance.QueryGenerator
{
    /// <summary>
    /// The base of every query generator: the join list it reads, the table aliases it hands
    /// out (a1, a2, ...) and the shapes of the overloads that forward to one another. The SQL
    /// itself is written by the dialects (QueryGeneratorSQLBase and the generators built on it).
    /// </summary>
    public abstract class QueryGeneratorBase : IQueryGenerator
    {
        /// <summary>
        /// This field is protected so dialects can read the list directly. AddTemporaryJoin, Clone
        /// and the JoinList setter can replace it, so code holding the old reference can miss later
        /// joins.
        /// </summary>
        protected TableJoinList _JoinList;
        /// <summary>
        /// Starts at 0 and is raised only by GetNextAlias, so the first alias handed out is a1;
        /// calling GetCurrentAlias before any GetNextAlias returns a0.
        /// </summary>
        private int _aliasIndex;

        protected QueryGeneratorBase(TableJoinList joinList)
        {
            // A null join list becomes an empty one, so members can enumerate it without checks.
            // Clone(joinList) and the JoinList setter skip this guard and store the list as given.
            _JoinList = joinList ?? new TableJoinList();
            // These start as empty strings rather than null, so dialects can concatenate or
            // compare them without null checks.
            DefaultSchema = string.Empty;
            WriteSchema = string.Empty;
            DataImportSchema = string.Empty;
            PIIVaultSchema = string.Empty;
            AdditionalSchema = new List<string>();
            DataWarehouseVersion = string.Empty;
            // Both batch limits default to 1000 and can be changed through their virtual
            // properties.
            InsertBatchLimit = 1000;
            OfferHistoryStatesInsertBatchLimit = 1000;
        }

        /// <summary>The alias most recently handed out by <see cref="GetNextAlias"/>.</summary>
        protected string GetCurrentAlias() => "a" + _aliasIndex.ToString(CultureInfo.InvariantCulture);

        /// <summary>A rule runs through its selection rule; a plain criteria list runs as it is.</summary>
        protected ICriteria ConvertToCriteriaRule(IDatabaseRule rule)
        {
            // This is checked first, so an object that is both a rule and criteria is used
            // directly rather than re-derived through GetSelectionRule.
            if (rule is ICriteria criteria)
            {
                return criteria;
            }
            return rule.GetSelectionRule();
        }

        /// <summary>Rewrites a criteria tree into the shape the dialect writes best (see QueryGeneratorSQLBase).</summary>
        protected abstract CriterionAssociation Optimise(CriterionAssociation parentAssociation);

        protected abstract void GetAggregateTempTablesForCriteria(ref ActiveJoins aJoins, ICriteria criteria);

        protected abstract string AndSimpleJoinsString(TableJoinSimple simpleJoin, DatabaseTable parentTable, string parentAlias, DatabaseTable childTable, string childAlias);

        private static TableJoinList CopyJoinList(TableJoinList joins)
        {
            // A shallow copy: the new list holds the same join objects, so only adding or removing
            // joins is kept apart from the source list.
            var copy = new TableJoinList();
            copy.AddRange(joins);
            return copy;
        }

        /// <summary>
        /// The setter stores the list itself, with no copy and no null check.
        /// </summary>
        public TableJoinList JoinList { get { return _JoinList; } set { _JoinList = value; } }

        public abstract void SetSchema(ConnectionStrings connectionStrings);

        /// <summary>
        /// These capability flags are abstract with no default, so every dialect must give an
        /// answer for each one.
        /// </summary>
        public abstract int MinimumDateTimeYear { get; }

        public abstract bool IsIdentityFieldSupported { get; }

        public abstract bool IsIncrementingIntSupported { get; }

        public abstract bool IsAlterTableSupported { get; }

        public abstract bool IsIndexingSupported { get; }

        public abstract bool IsBooleanConstantQuoted { get; }

        public abstract bool IsGUIDConstantQuoted { get; }

        public abstract bool IsMoneyConstantQuoted { get; }

        public abstract bool IsDateConstantQuoted { get; }

        public abstract bool IsConcurrentInsertToIdentitySupported { get; }

        public abstract bool IsOrderByOnPrimaryKeySupported { get; }

        public abstract bool IsUpsertSupported { get; }

        public abstract bool IsDatatypeSupported(ColumnDataType dataType);

        public abstract bool AreTempTablesSupported { get; }

        public abstract int MaximumObjectNameLength { get; }

        public abstract bool IsUsingIntermediateFlagTables { get; }

        public abstract bool IsCreatingIndexOnTempTables { get; }

        public abstract bool IsTempTableForWaterfallEnabled { get; }

        public abstract bool IsAttributeXMLSQLSupported { get; }

        public abstract bool IsSelectAsJSONSupported { get; }

        public abstract bool IsBulkImportForInsertValueRowSupported { get; }

        public abstract bool IsDistributionKeySupported { get; }

        public abstract bool CounterTableSupportNonCounters { get; }

        public abstract bool IsCounterCalculatedPostUpdate { get; }

        public abstract bool AllowDatabaseObjectsAlias { get; }

        /// <summary>
        /// The schema properties and DataWarehouseVersion are virtual, so a dialect can override
        /// how they are stored or returned.
        /// </summary>
        public virtual string DefaultSchema { get; set; }

        public virtual string WriteSchema { get; set; }

        public virtual string DataImportSchema { get; set; }

        public virtual string PIIVaultSchema { get; set; }

        /// <summary>
        /// Clone copies only the reference, so a clone and its source share this list unless one of
        /// them replaces it.
        /// </summary>
        public virtual List<string> AdditionalSchema { get; set; }

        /// <summary>
        /// This is the only schema-style setting the constructor leaves null.
        /// </summary>
        public virtual string? TimezoneOverride { get; set; }

        public virtual string DataWarehouseVersion { get; set; }

        public abstract bool IsSelectLiteralSupported { get; }

        public abstract int MaximumVarcharLength { get; }

        public virtual int InsertBatchLimit { get; set; }

        public abstract bool MaintainImportTables { get; }

        public virtual int OfferHistoryStatesInsertBatchLimit { get; set; }

        public abstract string CaseSensitiveComparisonOperator { get; }

        public abstract QueryFunctionCollection GetFunctions();

        public abstract QueryFunctionCollection GetFunctions(CultureInfo cultureInfo);

        public abstract string GetDatabaseType(ColumnDataType dataType, int length);

        /// <summary>The database type of a column of that data type at its default length.</summary>
        public string GetDatabaseType(ColumnDataType dataType) => GetDatabaseType(dataType, 0);

        /// <summary>
        /// The nullable variant is a separate abstract member; the two-argument form above does not
        /// route to it.
        /// </summary>
        public abstract string GetDatabaseType(ColumnDataType dataType, int length, bool isNullable);

        public abstract string GetJsonDataType();

        /// <summary>
        /// A date and time column's database type with its <see cref="DatabaseColumn.DateTimePrecision"/> after
        /// the type's name, in place of the precision the type states ("timestamp NOT NULL" with 0:
        /// "timestamp(0) NOT NULL"; "datetime(3)": "datetime(0)"). Other columns and columns with no precision keep
        /// the type as given.
        /// </summary>
        protected static string WithDateTimePrecision(DatabaseColumn column, string type)
        {
            if (column.DateTimePrecision is not int precision
                || (column.DataType != ColumnDataType.DateTime && column.DataType != ColumnDataType.Time))
            {
                return type;
            }
            // The pattern is anchored at the start and replaces only the first word plus an
            // optional (digits) directly after it, so anything later, such as NOT NULL, is kept;
            // "datetime2(7)" with precision 3 becomes "datetime2(3)".
            return System.Text.RegularExpressions.Regex.Replace(type, @"^(\w+)(\(\d+\))?", "${1}(" + precision + ")");
        }

        public abstract string GetCounterDataType(bool isNullable);

        public abstract string RemoveIllegalCharacters(string DBName);

        public abstract string ValidateStringConstant(string constant);

        public virtual string GetNextAlias()
        {
            // The increment comes first, so each call returns a new alias: a1, a2, a3. The counter
            // belongs to the instance.
            _aliasIndex++;
            return GetCurrentAlias();
        }

        public abstract bool CanCacheAttribute(IAttribute attribute);

        /// <summary>
        /// Cardinality defaults to NotKnown when the caller gives none.
        /// </summary>
        public void AddTemporaryJoin(DatabaseTable table1, DatabaseColumn key1, DatabaseTable table2, DatabaseColumn key2) => AddTemporaryJoin(table1, key1, table2, key2, JoinCardinality.NotKnown);

        public void AddTemporaryJoin(DatabaseTable table1, DatabaseColumn key1, DatabaseTable table2, DatabaseColumn key2, JoinCardinality cardinality)
        {
            var join = new TableJoinSimple(table1, table2) { Cardinality = cardinality };
            // There is one key pair per join: key1 on table1 matches key2 on table2.
            join.AddJoinKeyPair(key1, key2);
            AddTemporaryJoin(join);
        }

        public void AddTemporaryJoin(ITableJoin join)
        {
            // The generator works on its own copy of the join list, so a temporary join never reaches the catalogue.
            _JoinList = CopyJoinList(_JoinList);
            // A new copy is made on every call, so n temporary joins copy the list n times. A
            // clone that shares the earlier list never sees the new join.
            _JoinList.Add(join);
        }

        public abstract string GetDBLimitedFieldName(string fieldName);

        public abstract string General_CovertToTempTableName(string TableName);

        /// <summary>
        /// This passes the current list, so the clone shares the same TableJoinList instance with
        /// its source until either one adds a temporary join.
        /// </summary>
        public virtual IQueryGenerator Clone() => Clone(_JoinList);

        public virtual IQueryGenerator Clone(TableJoinList joinList)
        {
            // MemberwiseClone is shallow: schema strings, settings, dialect fields and the
            // AdditionalSchema list reference are all copied as they stand.
            var clone = (QueryGeneratorBase)MemberwiseClone();
            clone._JoinList = joinList;
            // Because the counter is reset, aliases written by the clone can repeat ones its
            // source has already handed out.
            clone._aliasIndex = 0;
            return clone;
        }

        public abstract string AddActiveJoins(ref ActiveJoins activeJoins, ITableJoin join, DatabaseTable parentTable, string parentAlias, DatabaseTable childTable, bool applyAsOuterJoin);

        public abstract void AddInsertValueDataRow(DataTable importTable, List<AttributeConstant> constants, string identityField, int? identityOverride);

        public abstract string GetCountQueryFromSelectQuery(string selectQuery);

        public abstract bool UseWildcardCount { get; }

        public abstract string StandardCountSyntax { get; }

        public abstract string GetStandardCountFunction(DatabaseTable? table, string? alias);

        /// <summary>
        /// useDistinct is passed as false; a distinct count needs the three-argument overload.
        /// </summary>
        public string GetCountQueryString(IDatabaseRule criteria, bool applyNoLock) => GetCountQueryString(criteria, false, applyNoLock);

        public abstract string GetFunctionQueryString(ICriteria criteria, string functionString, bool applyNoLock);

        public abstract string GetCountQueryString(IDatabaseRule criteria, bool useDistinct, bool applyNoLock);

        /// <summary>
        /// The joins are worked out here with onlyOneToOne false and then handed to the overload
        /// below, which does the optimising.
        /// </summary>
        public virtual string GetWhereQuery(ICriteria criteria, string alias) => GetWhereQuery(criteria, alias, GetJoinsForCriteria(criteria, alias, false));

        /// <summary>
        /// This overload takes joins the caller has already worked out. The criteria are wrapped in
        /// a CriterionAssociation, passed through Optimise, and written by the abstract overload
        /// with applyNoLock false.
        /// </summary>
        public virtual string GetWhereQuery(ICriteria criteria, string alias, ActiveJoins aJoins) => GetWhereQuery(Optimise(new CriterionAssociation(criteria)), alias, aJoins, false);

        /// <summary>
        /// The applyNoLock default applies only to calls made through a QueryGeneratorBase-typed
        /// reference. C# takes default values from the declaration a call binds to, so calls
        /// through IQueryGenerator or a dialect type use those declarations' defaults.
        /// </summary>
        public abstract string GetWhereQuery(CriterionAssociation optimised, string alias, ActiveJoins aJoins, bool applyNoLock = false);

        public abstract void GetQueryStrings_DistinctValues(List<string> queryStrings, DatabaseTable resolutionTable, IAttribute attribute, SelectionRule filter, long? limitValues);

        public abstract string TranslateCriterion(ICriteria? parentCriteria, CriterionAssociation critAssociation, string tableAlias, bool isUnderNot, ActiveJoins aJoins, bool applyNoLock);

        public abstract ActiveJoins GetJoinsForCriteria(ICriteria criteria, string alias, bool onlyOneToOne);

        /// <summary>
        /// Example: with MaximumVarcharLength 255, "abc" gives 3, a 300-character string gives 255,
        /// and null or empty gives 1, so a column is never declared with length 0.
        /// </summary>
        public virtual int GetStringContstantColumnLength(string strValue) => Math.Max(1, Math.Min(strValue?.Length ?? 0, MaximumVarcharLength));

        /// <summary>
        /// tempTableAlias is an out parameter, so every dialect must assign it on each path through
        /// its implementation.
        /// </summary>
        public abstract string TranslateAggregate(AttributeAggregate attrAg, string alias, bool isCriterion, bool isInQueryFunction, out string tempTableAlias);

        public abstract string GetQueryString_AggregateFunction(AttributeAggregate.AggregateFunction function, string columnName);

        public abstract string GetBoolConstantValue(bool val);

        public abstract bool? ConvertBoolConstant(string val);

        /// <summary>
        /// Here and in the XML variant below, the query lists are supplied by the caller. The
        /// select and from fragments are out parameters that every dialect must assign.
        /// </summary>
        public abstract void GetAttributeFlagTempTableCreationStrings(AttributeFlag attribute, string parentAlias, string tempTableAlias, ResolutionLevel parentResolution, bool isInQueryFunction, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule tempTableFilter, out string selectSyntax, out string fromSyntax);

        public abstract void GetAttributeXMLTempTableCreationStrings(AttributeXML attribute, string parentAlias, string tempTableAlias, ResolutionLevel parentResolution, bool isInQueryFunction, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule tempTableFilter, out string selectSyntax, out string fromSyntax);

        /// <summary>
        /// The query lists come back only through out parameters, so each dialect creates them
        /// itself.
        /// </summary>
        public abstract void GetAttributeValueQueryStrings(IAttribute attr, int noRows, ICriterion filterCriterion, out List<string> queries, out List<string> tidyUpQueries);

        public abstract string GetQueryString_Case(string attributeDBName, List<IAttributeBand> bands, string defaultValue, string alias, ColumnDataType attributeDataType);

        public abstract long GetQueryStrings_GetCounterTableScripts(List<string> queries, bool isInitialize, DatabaseTable tblCache, string key, ResolutionLevel resolution, DatabaseColumn cacheKey, DatabaseColumn cacheIncrement, long increment, List<AttributeConstant> otherConstants, long? currentVal);

        public abstract bool IsSQLInjectionRisk(string SQL);

        public abstract string GetAttributeMapSyntax(AttributeMapItem attribute, string alias);

        public abstract List<string> GetDataSampleQueries(IDataSampler sampler);

        public abstract void GetDataSampleQueries_SimpleSampling(List<string> queries, string query, IDataSampler sampler, string orderBy, List<string> AddedFields, string countQuery);

        /// <summary>
        /// The four CreateTable overloads are all abstract, and the base routes none of them to
        /// another, so each dialect implements every form.
        /// </summary>
        public abstract void GetQueryStrings_CreateTable(List<string> queries, DatabaseTable tbl, string primaryKeyField, string identityField);

        public abstract void GetQueryStrings_CreateTable(List<string> queries, DatabaseTable tbl, List<string> primaryKeyFields, string identityField);

        public abstract void GetQueryStrings_CreateTable(List<string> queries, DatabaseTable tbl, PrimaryKeyIndex primaryKeyIndex, string identityField, bool onlyIfTableExists);

        public abstract void GetQueryStrings_CreateTable(List<string> queries, DatabaseTable tbl, PrimaryKeyIndex primaryKeyIndex, string identityField, bool onlyIfTableExists, NORTALIATableType tableType);

        public abstract string GetQueryString_DropColumn(string schema, string tableName, string columnName);

        public abstract void GetQueryStrings_AddColumn(List<string> queries, string schema, string tableName, string columnName, string databaseType, bool isIdentity);

        public abstract string GetQueryString_AlterColumn(string schema, string tableName, string columnName, string databaseType);

        public abstract void GetQueryStrings_DropTable(List<string> queries, string schema, string tableName);

        public abstract string GetQueryString_PostAlterTableCommand(string schema, string tableName);

        public abstract void GetQueryStrings_IndexColumn(List<string> queries, string schema, string tableName, DatabaseIndex index);

        public abstract void GetQueryStrings_DropIndexColumn(List<string> queries, string schema, string tableName, string columnName);

        public abstract string GetQueryString_AddUniqueConstraint(string schema, string tableName, List<string> columnNames, string constaintName);

        public abstract string GetQueryString_ChangeInsertIdentityStatus(string schema, string tableName, bool enable);

        public abstract string GetQueryString_TruncateTable(string schema, string tableName);

        public abstract List<string> GetQueryStrings_RenameTable(string schema, string oldTableName, string newTableName);

        public abstract string GetDataSampleQueries_GenerateTempTableName(string suffix);

        public abstract bool AddColumnModifcationQueries(List<string> queries, DatabaseTable currentTbl, DatabaseColumn newCol);

        public abstract string GetQueryString_GetCountGroupBy(IAttribute groupBy, SelectionRule filter, bool applyNoLock);

        /// <summary>
        /// A call with exactly these three arguments binds here rather than to the next overload,
        /// because C# prefers the candidate that needs no default values.
        /// </summary>
        public abstract string GetQueryString_GetCountGroupBy(List<IAttribute> groupByList, SelectionRule filter, bool applyNoLock);

        /// <summary>
        /// Calls that name distinct, or that pass four arguments, bind here.
        /// </summary>
        public abstract string GetQueryString_GetCountGroupBy(List<IAttribute> groupByList, SelectionRule filter, bool applyNoLock = false, bool distinct = false);

        public abstract string GetQueryString_TakeTop(string selectStatement, long count);

        public abstract string GetQueryString_SampleTable(DatabaseTable table, int count, ICriteria filter);

        public abstract void GetQueryStrings_UpdateColumnOnSelect(List<string> queries, string schema, string updateTableName, string updateColumnName, AttributeConstant updateValue, string selectQuery, string joinKey);

        public abstract void GetQueryStrings_UpdateColumn(List<string> queries, DatabaseTable updateTable, string updateColumn, IAttribute attributeValue, SelectionRule filter, string preUpdateValue);

        public abstract void GetQueryStrings_UpdateColumns(List<string> queries, DatabaseTable updateTable, List<string> updateColumns, List<IAttribute> attributeValues, SelectionRule filter, string preUpdateValue);

        public abstract void GetQueryStrings_UpdateColumns(List<string> queries, DatabaseTable updateTable, List<string> updateColumns, List<IAttribute> attributeValues, List<SelectionRule> filters, string preUpdateValue);

        /// <summary>
        /// The three TableInsertFromSource forms differ by filter (none, one SelectionRule, or a
        /// list), so overload resolution turns on that argument. useDistinctFromSource defaults to
        /// false.
        /// </summary>
        public abstract void GetQueryStrings_TableInsertFromSource( List<string> queries, string schema, string sourceTableName, string destinationTableName, AttributeGroup sourceAttributes, List<string> destinationColumnNames, List<string> destinationKeys, List<IAttribute> sourceKeys, string identityFieldName, bool alwaysExcludeOnKeys, bool useDistinctFromSource = false);

        public abstract void GetQueryStrings_TableInsertFromSource( List<string> queries, string schema, string sourceTableName, string destinationTableName, AttributeGroup sourceAttributes, List<string> destinationColumnNames, SelectionRule filter, List<string> destinationKeys, List<IAttribute> sourceKeys, string identityFieldName, bool alwaysExcludeOnKeys, bool useDistinctFromSource = false);

        public abstract void GetQueryStrings_TableInsertFromSource( List<string> queries, string schema, string sourceTableName, string destinationTableName, AttributeGroup sourceAttributes, List<string> destinationColumnNames, List<SelectionRule> filters, List<string> destinationKeys, List<IAttribute> sourceKeys, string identityFieldName, bool alwaysExcludeOnKeys, bool useDistinctFromSource = false);

        public abstract string GetQueryString_InsertValueRow(DatabaseTable insertTable, List<AttributeConstant> constants);

        public abstract void GetQueryStrings_UpsertValueRow(List<string> queries, DatabaseTable upsertTable, List<AttributeConstant> constants, List<string> keyFields);

        public abstract void GetQueryStrings_InsertValueRow(List<string> queries, DatabaseTable insertTable, List<AttributeConstant> constants, string identityField, int? identityOverride);

        public abstract string GetQueryString_DeleteRows(DatabaseTable deleteTable, SelectionRule filter);

        public abstract void GetQueryStrings_ComplexSampling(List<string> queries, string schema, string tableName, IDataSampler sampler);

        public abstract void GetQueryStrings_TranslateAnalyzeDefinition(AnalyzeDefinition analyzeDefinition, out string queryString, out List<string> preQueries, out List<string> tidyUpQueries);

        /// <summary>
        /// eventTimestampFieldName defaults to "Timestamp" here and in the next two methods. As
        /// with all defaults, this holds only for calls bound to these declarations.
        /// </summary>
        public abstract void GetQueryStrings_OfferHistoryStatesImportQueries(List<string> queries, string offerHistoryTableName, string offerHistoryStatesTableName, string statesTableName, string identityFieldName, string identityFunctionName, string subscriberKey, bool useCurrentTimestamp, string schema, string eventTimestampFieldName = "Timestamp");

        public abstract void GetQueryStrings_OfferHistoryStatesImportQueriesWithRPContactID( List<string> queries, string offerHistoryStatesTableName, string statesTableName, string identityFieldName, string identityFunctionName, bool useCurrentTimestamp, string schema, string eventTimestampFieldName = "Timestamp", bool useOperationalResolutionKey = false, string offerHistoryTableName = "");

        public abstract void GetQueryStrings_OfferHistoryStatesImportQueriesWithRPContactIdOrAddressKey(List<string> queries, string offerHistoryTableName, string offerHistoryStatesTableName, string statesTableName, string identityFieldName, string identityFunctionName, string subscriberKey, bool useCurrentTimestamp, string schema, string eventTimestampFieldName = "Timestamp");

        public abstract void GetQueryStrings_OfferHistoryAddSelectedRecordsQueries(List<string> queriesDedupe, DatabaseTable tempOfferHistoryTable, DatabaseTable dedupeTable, string selectedFieldName, string addressKeyFieldName, AttributeConstant selectedFieldValue, IAttribute addressKeyAttribute, SelectionRule ruleUpdate);

        public abstract void AddDeleteRowsQueries(string schema, string tableName, string keepQuery, string excludeQuery, string alias, List<string> queries, List<DataSamplerIndex> indexes);

        public abstract string GetJsonSelectQuery(SQLDatabaseDefinition sqlDef, SelectionRule filter, List<string> preSelectQueries, List<string> tidyupQueries);

        public abstract string ReformatJSONSelectOutput(SQLDatabaseDefinition sqlDef, string jsonOutput);

        public abstract string GetQueryString_CurrentTimeStamp();

        public abstract string GetQueryString_CurrentTimeStamp(ColumnDataType datatype);

        public abstract string GetDatabaseObjectIndentifier(string objectName);

        public abstract string RenameSelectReturnValue(string databaseColumnName, string datasetColumnName);

        public abstract string GetQueryString_NoLock(string query);

        public abstract string GetQueryString_RowLock(string query);

        public abstract string GetQueryString_JoinSubQuery(string query);

        public abstract void AddIdentityInitializationQueries(List<string> queries, string schema, string tableName, string identityFieldName);

        public abstract void AddIdentityFinalizationQueries(List<string> queries, string schema, string tableName, string identityFieldName);

        public abstract string GetIdentityFunction(string schema, string tableName, string identityFieldName);

        public abstract string GetFormattedDateTime(DateTime dateTime);

        public abstract string GetFormattedDate(DateTime dateTime);

        public abstract string GetFormattedTime(TimeSpan time);

        public abstract string GetTupleValue(string alias, TupleValue tuple);

        public abstract DateTime? TryParseFormattedDatetime(string date);

        public abstract List<string> GetQueryStrings_WordCountAnalysis(ResolutionLevel resolutionLevel, IAttribute attribute, List<string> exclusionWords, SelectionRule filter, int wordLimit);

        public abstract string GetQueryString_GenerateMessageListKeyExpression(string columName, int keyIndex);

        public abstract string GetSynonymName(string schema, string dbName);

        public abstract string StandardizeOfferHistoryTableName(string tableName);

        /// <summary>
        /// This is neither abstract nor virtual: the join itself works out its cardinality as seen
        /// from sourceTable, so no dialect can change this answer.
        /// </summary>
        public JoinCardinality GetRelativeCardinality(ITableJoin tableJoin, DatabaseTable sourceTable) => tableJoin.GetRelativeCardinality(sourceTable);
    }
}
