using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.ClientAccess;
using System.Data;
using System.Globalization;

namespace PelneRex.Resonance.QueryGenerator
{
    /// <summary>
    /// Kinds of table a generator can be asked to create, passed to the GetQueryStrings_CreateTable
    /// overload that takes an NORTALIATableType. OfferHistory, OfferHistoryMeta, MessageHistory and
    /// Audience name specific table roles, and Other covers every table that fits none of them.
    /// </summary>
    public enum NORTALIATableType
    {
        OfferHistory,
        OfferHistoryMeta,
        Other,
        MessageHistory,
        Audience,
        Eternal
    }

    /// <summary>
    /// Contract each database-specific generator implements to turn selection rules, counts,
    /// samples, table changes and offer-history imports into SQL text for its own dialect. Most
    /// methods return a string or fill a caller-supplied list, so the caller owns the order and
    /// execution of the queries. The Is/Are properties let callers choose a different query shape
    /// before they ask for one, rather than sending SQL the target cannot run.
    /// </summary>
    public interface IQueryGenerator
    {
        #region Properties

        /// <summary>
        /// Gets and sets the join list for table joins to populate and use when generating queries
        /// </summary>
        TableJoinList JoinList { get; set; }

        /// <summary>
        /// Applies the schema settings from the given connection strings to this generator. The
        /// schema properties below are the values that later queries are qualified with, so this
        /// call belongs before any query is generated.
        /// </summary>
        void SetSchema(ConnectionStrings connectionStrings);

        /// <summary>
        /// Gets the minimum year supported for DateTime columns by this database
        /// </summary>
        int MinimumDateTimeYear { get; }

        /// <summary>
        /// Gets whether the database type supports identity columns
        /// </summary>
        bool IsIdentityFieldSupported { get; }

        /// <summary>
        /// Gets whether the database type supports incremental ints
        /// </summary>
        bool IsIncrementingIntSupported { get; }

        /// <summary>
        /// Gets whether the database type supports altering existing tables
        /// </summary>
        bool IsAlterTableSupported { get; }

        /// <summary>
        /// Gets whether the database type supports index columns
        /// </summary>
        bool IsIndexingSupported { get; }

        /// <summary>
        /// Gets whether boolean constants are quoted in queries
        /// </summary>
        bool IsBooleanConstantQuoted { get; }

        /// <summary>
        /// Gets whether GUID constants are quoted in queries
        /// </summary>
        bool IsGUIDConstantQuoted { get; }

        /// <summary>
        /// Gets whether money constants are quoted in queries
        /// </summary>
        bool IsMoneyConstantQuoted { get; }

        /// <summary>
        /// Gets whether date constants are quoted in queries
        /// </summary>
        bool IsDateConstantQuoted { get; }

        /// <summary>
        /// Gets if this database supports the ability to do INSERT INTO while also adding to the
        /// identity column, but provides all existing identity values from table1 ing that they
        /// do not overlap with values already existing in table2.
        /// </summary>
        bool IsConcurrentInsertToIdentitySupported { get; }

        /// <summary>
        /// Gets whether this database supports order by on primary key columns
        /// </summary>
        bool IsOrderByOnPrimaryKeySupported { get; }

        /// <summary>
        /// Gets whether this database supports UPSERT style operations; insert/update or just update only if needed.
        /// </summary>
        bool IsUpsertSupported { get; }

        /// <summary>
        /// Gets wether the current database type supports the specific datatype
        /// </summary>
        /// <param name="dataType">Datatype to check for support of</param>
        /// <returns>True if this database type supports the datatype, false otherwise</returns>
        bool IsDatatypeSupported(ColumnDataType dataType);

        /// <summary>
        /// Gets whether temporary tables are supported by this database type
        /// </summary>
        bool AreTempTablesSupported { get; }

        /// <summary>
        /// Gets the maximum number of characters in an object name on this database type
        /// </summary>
        int MaximumObjectNameLength { get; }

        /// <summary>
        /// Gets whether to use intermediate flag tables when performing complex queries
        /// by quering them into smaller chunks first in an effort to optimize query performance
        /// </summary>
        bool IsUsingIntermediateFlagTables { get; }

        /// <summary>
        /// Gets whether this database requires indexes on temporary tables to optimize performance
        /// </summary>
        bool IsCreatingIndexOnTempTables { get; }

        /// <summary>
        /// Gets whether this database supports complex rules which require temporary tables.
        /// This is used in complex rule generation where an AND of two OR criterion will perform better with a temporary table.
        /// This functionality relies on complex stored procedure options that are not available on all database providers.
        /// </summary>
        bool IsTempTableForWaterfallEnabled { get; }

        /// <summary>
        /// Gets whether this database supports HTML/XML aggregate functions
        /// </summary>
        bool IsAttributeXMLSQLSupported { get; }

        /// <summary>
        /// Gets whether this database supports select queries returning JSON
        /// </summary>
        bool IsSelectAsJSONSupported { get; }

        /// <summary>
        /// Gets whether this database supports bulk import table using in-memory datasets for value row commands
        /// </summary>
        bool IsBulkImportForInsertValueRowSupported { get; }

        /// <summary>
        /// Gets whether this database supports a distribution key to help with the locality of query storage
        /// </summary>
        bool IsDistributionKeySupported { get; }

        /// <summary>
        /// Gets whether CounterTables can contain anything but counters, for example merging two databases which are using counter tables for targeting sets
        /// </summary>
        bool CounterTableSupportNonCounters { get; }

        /// <summary>
        /// Determines that counter tables should get the next value AFTER the insert is complete
        /// </summary>
        bool IsCounterCalculatedPostUpdate { get; }

        /// <summary>
        /// whether Official Data Warehouse has implement feature "AllowDatabaseObjectsAlias"
        /// </summary>
        bool AllowDatabaseObjectsAlias { get; }

        /// <summary>
        /// Gets or sets the default schema to use with operations (not including reading)
        /// </summary>
        string DefaultSchema { get; set; }

        /// <summary>
        /// Gets or sets the schema to use with write operations
        /// </summary>
        string WriteSchema { get; set; }

        /// <summary>
        /// Gets or sets the additional schema to use with read operations
        /// </summary>
        string DataImportSchema { get; set; }

        /// <summary>
        /// Gets or sets the PII schema to use with write operations
        /// </summary>
        string PIIVaultSchema { get; set; }

        /// <summary>
        /// Gets or sets the additional schema to use with read operations
        /// </summary>
        List<string> AdditionalSchema { get; set; }

        /// <summary>
        /// Gets or sets the timezone override that forces all reads and writers to use this time zone
        /// </summary>
        string? TimezoneOverride { get; set; }

        /// <summary>
        /// Gets or sets the Pelnerex DW version
        /// </summary>
        string DataWarehouseVersion { get; set; }

        /// <summary>
        /// Gets whether this database supports literal value select rows (i.e. SELECT always NULL)
        /// </summary>
        bool IsSelectLiteralSupported { get; }

        /// <summary>
        /// Gets the maximum length VARCHAR can be in this database
        /// </summary>
        int MaximumVarcharLength { get; }

        /// <summary>
        /// Maximum limit on parameters in update or insert commands.
        /// </summary>
        int InsertBatchLimit { get; set; }

        /// <summary>
        /// Determine if the Database Object should have Import tables maintained.
        /// </summary>
        bool MaintainImportTables { get; }

        /// <summary>
        /// Maximum limit on parameters in update or insert commands for OfferHistoryStates table
        /// It is separate coz it requires different batch limit when comprared to other types of OfferHistory tables
        /// Default value can be same as InsertBatchLimit value but can be increased for performance based on DB SPEC
        /// </summary>
        int OfferHistoryStatesInsertBatchLimit { get; set; }

        /// <summary>
        /// Gets the operator to perform a case-sensitive comparison that returns the same true/false result as when comparing NULLs with empty strings.
        /// Queries using this operator may not be indexed.
        /// </summary>
        string CaseSensitiveComparisonOperator { get; }

        #endregion

        #region Query Ouput Methods

        /// <summary>
        /// Gets the functions available for this database type (in the invariant culture).
        /// </summary>
        /// <seealso cref="GetFunctions(CultureInfo)"/>
        /// <returns>The supporting functions for this generator</returns>
        QueryFunctionCollection GetFunctions();

        /// <summary>
        /// Gets the functions available for this database type.
        /// </summary>
        /// <param name="cultureInfo">
        /// The culture to use to validate the correct syntax for dates and times
        /// in function calls.
        /// </param>
        /// <returns>The supporting functions for this generator</returns>
        QueryFunctionCollection GetFunctions(CultureInfo cultureInfo);

        /// <summary>
        /// Gets the query generators string representation for the database type
        /// based on the .NET data types
        /// </summary>
        /// <returns>String containing the database generators datatype for the associated ColumnDataType</returns>
        string GetDatabaseType(ColumnDataType dataType, int length);

        /// <summary>The dialect's type for the data type at its default length.</summary>
        string GetDatabaseType(ColumnDataType dataType) => GetDatabaseType(dataType, 0);
        /// <summary>
        /// Gets the query generators string representation for the database type
        /// based on the .NET data types
        /// </summary>
        /// <returns>String containing the database generators datatype for the associated ColumnDataType</returns>
        string GetDatabaseType(ColumnDataType dataType, int length, bool isNullable);

        /// <summary>As above, with no length.</summary>
        string GetDatabaseType(ColumnDataType dataType, bool isNullable) => GetDatabaseType(dataType, 0, isNullable);

        /// <summary>
        /// As above; with <paramref name="unlimitedHint"/> the length of a text column is only a hint,
        /// and the dialect's text type without a limit is taken (a value longer than the hint still fits).
        /// </summary>
        string GetDatabaseType(ColumnDataType dataType, int length, bool isNullable = true, bool unlimitedHint = false)
            => GetDatabaseType(dataType, unlimitedHint && dataType == ColumnDataType.String ? 0 : length, isNullable);

        /// <summary>
        /// Gets the default data type for JSON objects
        /// </summary>
        /// <returns></returns>
        string GetJsonDataType();

        /// <summary>
        /// Gets the data type for a counter field, based on whether it is nullable or not
        /// </summary>
        /// <param name="isNullable"></param>
        /// <returns></returns>
        string GetCounterDataType(bool isNullable);

        /// <summary>
        /// Removes any illegal characters from a SQL database name.
        /// See comments on method for note about validity of name
        /// </summary>
        /// <param name="DBName">The name of the attribute</param>
        /// <returns>Name of database object with all illegal characters removed</returns>
        string RemoveIllegalCharacters(string DBName);

        /// <summary>
        /// Validates the characters in a string constant and adds escape sequences if necessary
        /// </summary>
        string ValidateStringConstant(string constant);

        /// <summary>
        /// Gets the next alias for this query generator, aliases are prefixed with 'D_' followed by an incremented value
        /// </summary>
        /// <returns>The </returns>
        string GetNextAlias();

        /// <summary>
        /// Determines whether an attribute can be cached based on the inline query support of this
        /// database provider. Checks for on-the-fly function limitations.
        /// </summary>
        /// <param name="attribute"></param>
        /// <returns></returns>
        bool CanCacheAttribute(IAttribute attribute);

        /// <summary>
        /// Adds temporary joins for queries that require multiple different resolution levels of queries
        /// to be returned as a single set.
        /// </summary>
        /// <param name="table1">First table to join (resolution name field used to identify this object)</param>
        /// <param name="key1">Key field to use for relational join (resolution name field used to identify this key)</param>
        /// <param name="table2">Second table to join (resolution name field used to identify this object)</param>
        /// <param name="key2">Key field to use for relational join (resolution name field used to identify this key)</param>
        void AddTemporaryJoin(DatabaseTable table1, DatabaseColumn key1, DatabaseTable table2, DatabaseColumn key2);

        /// <summary>
        /// Same as the four-argument overload, but the caller states the cardinality of the join
        /// rather than leaving it to the generator. The join is temporary, meaning it is added to
        /// this generator's JoinList for queries that combine several resolution levels and is not
        /// part of the stored relationships.
        /// </summary>
        void AddTemporaryJoin(DatabaseTable table1, DatabaseColumn key1, DatabaseTable table2, DatabaseColumn key2, JoinCardinality cardinality);

        /// <summary>
        /// Adds a temporary join to the generator's join list
        /// </summary>
        /// <param name="join">The join to add</param>
        void AddTemporaryJoin(ITableJoin join);

        /// <summary>
        /// Gets the name of a database object limited in length by the database.
        /// </summary>
        /// <param name="fieldName">The name of the database object to limit</param>
        /// <returns></returns>
        string GetDBLimitedFieldName(string fieldName);

        /// <summary>
        /// Reroutes the temporary table name conversion
        /// <para>If you are developing a new database target need to learn about this.</para>
        /// </summary>
        /// <param name="TableName"></param>
        /// <returns></returns>

        string General_CovertToTempTableName(string TableName);

        /// <summary>
        /// Clones this query generator into a new independent in non-static instance
        /// </summary>
        /// <returns>An independent but cloned query generator</returns>
        IQueryGenerator Clone();

        /// <summary>
        /// Clones this query generator into a new independent in non-static instance,
        /// while applying the join list of some entity.
        /// This is intented ONLY for use on entity exports.
        /// </summary>
        IQueryGenerator Clone(TableJoinList joinList);

        /// <summary>
        /// Adds the new join resolution to the join type
        /// </summary>
        /// <param name="activeJoins">List of joins to populate</param>
        /// <param name="join">Join object to add</param>
        /// <param name="parentTable">The starting parent table of the join (i.e. will be the other side of the 1-* join)</param>
        /// <param name="parentAlias">The alias of the join table</param>
        /// <param name="childTable">The ending parent table of the join (i.e. will be the other side of the *-1 join)</param>
        /// <param name="applyAsOuterJoin">Apply the join as an outer join in cases where all parent table rows are expected</param>
        /// <returns>The alias used for the child table</returns>
        string AddActiveJoins(ref ActiveJoins activeJoins, ITableJoin join, DatabaseTable parentTable, string parentAlias, DatabaseTable childTable, bool applyAsOuterJoin);

        /// <summary>
        /// Adds an insert row to the dataset, replaces passing in parameters in traditional SQL Insert.
        /// </summary>
        void AddInsertValueDataRow(DataTable importTable, List<AttributeConstant> constants, string identityField, int? identityOverride);

        /// <summary>As above, for a table with no identity field.</summary>
        void AddInsertValueDataRow(DataTable importTable, List<AttributeConstant> constants) => AddInsertValueDataRow(importTable, constants, null!, null);
        #endregion

        /// <summary>
        /// Returns a query string containing a count query from a select query.
        /// Will fail for unions where there are multiple input select queries.
        /// </summary>
        /// <returns></returns>
        string GetCountQueryFromSelectQuery(string selectQuery);

        /// <summary>
        /// Gets whether COUNT(*) should be used for counting query results, or a specified field
        /// </summary>
        bool UseWildcardCount { get; }

        /// <summary>
        /// Returns COUNT_BIG for MSSQL, COUNT for Postgres and Redshift.
        /// </summary>
        string StandardCountSyntax { get; }

        /// <summary>
        /// Returns standard COUNT etc functions translated to database's syntax
        /// </summary>
        string GetStandardCountFunction(DatabaseTable? table, string? alias);

        /// <summary>
        /// Returns a WHERE query by calling GetWhereQuery and then translates this into a count query
        /// </summary>
        /// <param name="criteria">Filter defining subset of processing area to perform a count query against</param>
        /// <param name="applyNoLock">Whether NOLOCK should be applied to the query used</param>
        /// <returns>A database query string containing a count query</returns>
        string GetCountQueryString(IDatabaseRule criteria, bool applyNoLock);

        /// <summary>The count query of the rule, read without locks.</summary>
        string GetCountQueryString(IDatabaseRule criteria) => GetCountQueryString(criteria, true);

        /// <summary>
        /// Returns a WHERE query by calling GetWhereQuery and then translates this into a count
        /// query with the given Max function string instead of the standard count method
        /// </summary>
        /// <param name="criteria">Filter defining subset of processing area to perform a count query against</param>
        /// <param name="functionString">Function that will be applied instead of the regular agg to the field in the given criteria</param>
        /// <param name="applyNoLock">Whether NOLOCK should be applied to the query used</param>
        /// <returns>A database query string containing a count query</returns>
        string GetFunctionQueryString(ICriteria criteria, string functionString, bool applyNoLock);

        /// <summary>
        /// Similarly to <see cref="GetCountQueryString(IDatabaseRule, bool)"/>, but it returns a count distinct
        /// </summary>
        /// <param name="criteria">Filter defining subset of processing area to perform a count query against</param>
        /// <param name="useDistinct">Whether to apply distinct changes to the count query on a per provider basis</param>
        /// <param name="applyNoLock">Whether NOLOCK should be applied to the query used</param>
        /// <returns>A database query string containing a count query</returns>
        string GetCountQueryString(IDatabaseRule criteria, bool useDistinct, bool applyNoLock);

        /// <summary>
        /// Returns a WHERE section of a query string with table references based on the alias given
        /// </summary>
        /// <param name="criteria">Filter defining subset to generate the WHERE section from</param>
        /// <param name="alias">Database alias to use in the FROM/WHERE sections</param>
        /// <returns>A database query string containing a select query</returns>
        string GetWhereQuery(ICriteria criteria, string alias);

        /// <summary>
        /// Returns a WHERE section of a query string with table references based on the alias given
        /// </summary>
        /// <param name="criteria">Filter defining subset to generate the WHERE section from</param>
        /// <param name="alias">Database alias to use in the FROM/WHERE sections</param>
        /// <param name="aJoins">Current set of joins used directly to return the correct alias for a join rule type</param>
        /// <returns></returns>
        string GetWhereQuery(ICriteria criteria, string alias, ActiveJoins aJoins);

        /// <summary>
        /// Returns a WHERE section of a query string with table references based on the alias given
        /// </summary>
        string GetWhereQuery(CriterionAssociation optimised, string alias, ActiveJoins aJoins, bool applyNoLock = false);

        /// <summary>
        /// Returns the query strings necessary to perfom a distinct value query against the attribute given.
        /// </summary>
        /// <param name="queryStrings">Cache to populate</param>
        /// <param name="resolutionTable">Resolution table that the attribute is in</param>
        /// <param name="attribute">Attribute to populate values from</param>
        /// <param name="filter">Filter to run database query with</param>
        /// <param name="limitValues">Limit number of values to given value</param>
        void GetQueryStrings_DistinctValues(List<string> queryStrings, DatabaseTable resolutionTable, IAttribute attribute, SelectionRule filter, long? limitValues);

        /// <summary>
        /// Returns a string containing a criterion that has been optimised or will be
        /// optimised to (i.e. all binary operations will be replaced with a single
        /// AND or OR)
        /// </summary>
        /// <param name="parentCriteria">The criteria that contains critAssociation, may be null</param>
        /// <param name="critAssociation">The criteria to translate</param>
        /// <param name="tableAlias">The alias that the criterion table uses to reference the attribute stream table</param>
        /// <param name="isUnderNot">Whether this critertion is in a NOT criterion branch</param>
        /// <param name="aJoins">The active joins to use for retireval of correct aliases of joins</param>
        /// <param name="applyNoLock">Whether NOLOCK should be applied</param>
        /// <returns>Critera translated to database syntax</returns>
        string TranslateCriterion(ICriteria? parentCriteria, CriterionAssociation critAssociation, string tableAlias, bool isUnderNot, ActiveJoins aJoins, bool applyNoLock);

        /// <summary>
        /// Returns the active joins that are necessary to perform the given criteria as a whole against
        /// the attribute stream table with the given alias.  Will analyze the criteria to check which
        /// joins are actually necesary based on the criteria defn and the attribute stream defn
        /// </summary>
        /// <param name="criteria">The criteria to create joins for</param>
        /// <param name="alias">The name of the current alias for the attribute stream table</param>
        /// <param name="onlyOneToOne">Only add constant attributes (i.e. don't have a join)</param>
        /// <returns>A list of all readonly table references that are referenced by this criteria</returns>
        ActiveJoins GetJoinsForCriteria(ICriteria criteria, string alias, bool onlyOneToOne);

        /// <summary>
        /// Returns the appropriate size for a string constant expression
        /// </summary>
        /// <param name="strValue">String value to return appropriate size for</param>
        /// <returns>Integer containing closest size to the length of the given string constant</returns>
        int GetStringContstantColumnLength(string strValue);

        /// <summary>
        /// Translates the attribute aggregate function (i.e. MAX, MIN etc) into the query generator syntax
        /// </summary>
        /// <param name="attrAg">Attribute Aggregate to translate</param>
        /// <param name="alias">Database table alias to prefix attributes with</param>
        /// <param name="isCriterion">Whether the aggregate function forms part of a criteria (requires subquery) or not</param>
        /// <param name="isInQueryFunction">Whether the function is part of another query function or part of a horizontal query</param>
        /// <param name="tempTableAlias">Temporary table that was created (needs to be joined on)</param>
        /// <returns>Definition of attribute aggregate function (i.e. SELECT XXXXXXXX</returns>
        string TranslateAggregate(AttributeAggregate attrAg, string alias, bool isCriterion, bool isInQueryFunction, out string tempTableAlias);

        /// <summary>
        /// Returns the Aggregate Functions syntax.
        /// E.g. `SUM`, `SUM_BIG`, `MAX`, `MIN`, etc...
        /// </summary>
        string GetQueryString_AggregateFunction(AttributeAggregate.AggregateFunction function, string columnName);

        /// <summary>
        /// Gets the boolean constant based on whether it is true or false, in a manner compatible with the generator's booleans
        /// </summary>
        string GetBoolConstantValue(bool val);

        /// <summary>
        /// Takes a boolean constant and returns True or False.
        /// </summary>
        bool? ConvertBoolConstant(string val);

        /// <summary>
        /// Translates a flag attribute into a column or into temporary table queries 
        /// </summary>
        /// <param name="attribute">Attribute to translate</param>
        /// <param name="parentAlias">Database alias to join on for resolution level</param>
        /// <param name="tempTableAlias">Database alias for temporary table (if generated)</param>
        /// <param name="parentResolution">Parent resolution level for this attribute</param>
        /// <param name="isInQueryFunction">Whether the function is part of another query function or part of a horizontal query</param>
        /// <param name="preSamplerQueries">A list to populate with pre-sampling queries</param>
        /// <param name="tidyUpQueries">A list to populate with tidyup queries</param>
        /// <param name="tempTableFilter">Filter to apply to temporary table query (if necessary)</param>
        /// <param name="selectSyntax">The attribute definition at this resolution level</param>
        /// <param name="fromSyntax">The table definition at this resolution level</param>
        void GetAttributeFlagTempTableCreationStrings(AttributeFlag attribute, string parentAlias, string tempTableAlias, ResolutionLevel parentResolution, bool isInQueryFunction, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule tempTableFilter, out string selectSyntax, out string fromSyntax);

        /// <summary>
        /// Translates a xml attribute into a column or into temporary table queries 
        /// </summary>
        /// <param name="attribute">Attribute to translate</param>
        /// <param name="parentAlias">Database alias to join on for resolution level</param>
        /// <param name="tempTableAlias">Database alias for temporary table (if generated)</param>
        /// <param name="parentResolution">Parent resolution level for this attribute</param>
        /// <param name="isInQueryFunction">Whether the function is part of another query function or part of a horizontal query</param>
        /// <param name="preSamplerQueries">A list to populate with pre-sampling queries</param>
        /// <param name="tidyUpQueries">A list to populate with tidyup queries</param>
        /// <param name="tempTableFilter">Filter to apply to temporary table query (if necessary)</param>
        /// <param name="selectSyntax">The attribute definition at this resolution level</param>
        /// <param name="fromSyntax">The table definition at this resolution level</param>
        void GetAttributeXMLTempTableCreationStrings(AttributeXML attribute, string parentAlias, string tempTableAlias, ResolutionLevel parentResolution, bool isInQueryFunction, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule tempTableFilter, out string selectSyntax, out string fromSyntax);

        /// <summary>
        /// Returns a string containing an FROM ... SQL query that samples the given attribute value in the database
        /// using the given number of row.
        /// </summary>
        /// <param name="attr">Attribute to build a query string for to get the attribute's value</param>
        /// <param name="noRows">The number of rows to return in the query</param>
        /// <param name="filterCriterion">The filter rule which rows are applied in this sampling</param>
        void GetAttributeValueQueryStrings(IAttribute attr, int noRows, ICriterion filterCriterion, out List<string> queries, out List<string> tidyUpQueries);

        /// <summary>
        /// Returns a string which contains a CASE .. queryString expression assigning the 'real' name
        /// of a field value to the 'friendly' name for the value (if defined).
        /// </summary>
        /// <param name="attributeDBName">The DB field name of the attribute to return the band names for</param>
        /// <param name="bands">The bands definition to return the bands for</param>
        /// <param name="defaultValue">The default band given if the value for the attribute is NULL or not known</param>
        /// <param name="alias">The alias of the database table to retrieve the attribute value from</param>
        /// <param name="attributeDataType">The datatype of the attribute which we are generating queries for (since attribute provides the band defaults)</param>
        /// <returns></returns>
        string GetQueryString_Case(string attributeDBName, List<IAttributeBand> bands, string defaultValue, string alias, ColumnDataType attributeDataType);

        /// <summary>
        /// Returns a WHERE query by calling GetWhereQuery and then translates this into a count query
        /// </summary>
        /// <param name="queries">Queries list to add the counter table to</param>
        /// <param name="isInitialize">Whether this is an initialization or a pre-export method</param>
        /// <param name="tblCache">The database table where the counter cache values are stored</param>
        /// <param name="key">The name of the cache to add a new attribute to or to use the existing cache</param>
        /// <param name="resolution">The resolution to perform the cache</param>
        /// <param name="cacheKey">The key column from the cache table to use</param>
        /// <param name="cacheIncrement">The value to apply to the external variable on each row</param>
        /// <param name="increment">The value to increment the counter by each time</param>
        /// <param name="otherConstants">Other values to attach to the row</param>
        /// <param name="currentVal">The starting point of the cached variable external integer variable hack</param>
        /// <returns>The last value seen in the cache</returns>
        long GetQueryStrings_GetCounterTableScripts(List<string> queries, bool isInitialize, DatabaseTable tblCache, string key, ResolutionLevel resolution, DatabaseColumn cacheKey, DatabaseColumn cacheIncrement, long increment, List<AttributeConstant> otherConstants, long? currentVal = null);

        /// <summary>
        /// Returns true when the given SQL text is judged risky to run. Callers that build SQL from
        /// user-entered text use this as a check before executing it, and the rules it applies are
        /// specific to each implementation.
        /// </summary>
        bool IsSQLInjectionRisk(string SQL);

        /// <summary>
        /// Gets the field with the given tablename
        /// </summary>
        /// <param name="attribute">The attribute the reference</param>
        /// <param name="alias">The alias to use for the table</param>
        /// <returns>The key field name</returns>
        string GetAttributeMapSyntax(AttributeMapItem attribute, string alias);

        /// <summary>
        /// Returns a list of string containing queries used to sample a set of data
        /// </summary>
        /// <param name="query">Query that forms a SELECT query for retreiveing a dataset</param>
        /// <param name="countQuery">Query that forms a COUNT query for calulating the base database population for the specified attribute set</param>
        /// <param name="sampler">Sampler defining how the query is to be sampled</param>
        /// <param name="orderBy">SQL syntax (ORDER BY) to determine how the sampling is performed</param>
        /// <param name="AddedFields">Returns the list of added fields in query, which is not in predefined list of attributes, and user have to import order.</param>
        /// <returns>List of queries</returns>
        List<string> GetDataSampleQueries(IDataSampler sampler);
        /// <summary>
        /// Fills the list with the queries for plain sampling of the given select query, which
        /// GetDataSampleQueries may use as one of its steps. The orderBy text decides which rows
        /// the sample takes, countQuery gives the population the sample is drawn from, and
        /// AddedFields lists the extra columns the query carries.
        /// </summary>
        void GetDataSampleQueries_SimpleSampling(List<string> queries, string query, IDataSampler sampler, string orderBy, List<string> AddedFields, string countQuery);

        /// <summary>
        /// Creates the Raw SQL queries that will create the specified table in the database
        /// </summary>
        /// <param name="tbl">The definition of the table to create</param>
        /// <param name="primaryKeyField">The field(s) to use as a primary key in the table, will add identity support as needed by the database provider</param>
        /// <param name="identityField">The field to add identity support to</param>
        void GetQueryStrings_CreateTable(List<string> queries, DatabaseTable tbl, string primaryKeyField, string identityField);

        /// <summary>As above, for a table without an identity field.</summary>
        void GetQueryStrings_CreateTable(List<string> queries, DatabaseTable tbl, string primaryKeyField) => GetQueryStrings_CreateTable(queries, tbl, primaryKeyField, null!);

        /// <summary>As above, for a table without a primary key or identity field.</summary>
        void GetQueryStrings_CreateTable(List<string> queries, DatabaseTable tbl) => GetQueryStrings_CreateTable(queries, tbl, string.Empty, string.Empty);

        /// <summary>
        /// Creates the Raw SQL queries that will create the specified table in the database
        /// </summary>
        /// <param name="tbl">The definition of the table to create</param>
        /// <param name="primaryKeyFields">The field(s) to use as a primary key in the table, will add identity support as needed by the database provider</param>
        /// <param name="identityField">The field to add identity support to</param>
        void GetQueryStrings_CreateTable(List<string> queries, DatabaseTable tbl, List<string> primaryKeyFields, string identityField);

        /// <summary>
        /// Creates the Raw SQL queries that will create the specified table in the database
        /// </summary>
        /// <param name="tbl">The definition of the table to create</param>
        /// <param name="primaryKeyIndex">The primary index to use</param>
        /// <param name="identityField">The field to add identity support to</param>
        void GetQueryStrings_CreateTable(List<string> queries, DatabaseTable tbl, PrimaryKeyIndex primaryKeyIndex, string identityField, bool onlyIfTableExists);

        /// <summary>
        /// Same as the overload above, but also passes the kind of table being created, so an
        /// implementation can apply rules that depend on the table kind. When onlyIfTableExists is
        /// set, the queries are meant to run only against an existing table, as the name says.
        /// </summary>
        void GetQueryStrings_CreateTable(List<string> queries, DatabaseTable tbl, PrimaryKeyIndex primaryKeyIndex, string identityField, bool onlyIfTableExists, NORTALIATableType tableType);

        /// <summary>
        /// Creates the Raw SQL queries that will drop the specified column from the table
        /// </summary>
        /// <param name="schema">The schema that contains the table the column is in</param>
        /// <param name="tableName">The name of the table that contains the column</param>
        /// <param name="columnName">The name of the new column</param>
        string GetQueryString_DropColumn(string schema, string tableName, string columnName);

        /// <summary>
        /// Creates the Raw SQL queries that will add the specified column to the table
        /// </summary>
        /// <param name="schema">The schema where the table resides</param>
        /// <param name="tableName">The name of the table to add the column to</param>
        /// <param name="columnName">The name of the new column</param>
        /// <param name="databaseType">The database type of the new column</param>
        /// <param name="isIdentity">Whether the new column is to be an identity value</param>
        void GetQueryStrings_AddColumn(List<string> queries, string schema, string tableName, string columnName, string databaseType, bool isIdentity);

        /// <summary>As above, for a column that is not an identity.</summary>
        void GetQueryStrings_AddColumn(List<string> queries, string schema, string tableName, string columnName, string databaseType) => GetQueryStrings_AddColumn(queries, schema, tableName, columnName, databaseType, false);

        /// <summary>
        /// Creates the Raw SQL queries that will alter the specified column in the table
        /// </summary>
        /// <param name="schema">The schema reference</param>
        /// <param name="tableName">The name of the table to add the column to</param>
        /// <param name="columnName">The name of the new column</param>
        /// <param name="databaseType">The database type of the new column</param>
        /// <returns>The SQL query</returns>
        string GetQueryString_AlterColumn(string schema, string tableName, string columnName, string databaseType);

        /// <summary>
        /// Adds to the list the queries that drop the given table. The work is added to a list
        /// rather than returned as one string, so a provider can add more than one statement.
        /// </summary>
        void GetQueryStrings_DropTable(List<string> queries, string schema, string tableName);

        /// <summary>
        /// Returns a statement to run after altering the given table. What the statement does, if
        /// anything, depends on the provider, so callers should run it after every ALTER and never
        /// assume it is empty.
        /// </summary>
        string GetQueryString_PostAlterTableCommand(string schema, string tableName);

        /// <summary>
        /// Creates the Raw SQL queries that will index the specified column referencing it appropriately on the
        /// database table
        /// </summary>
        /// <param name="schema">The schema of the table to apply the index to</param>
        /// <param name="tableName">The name of the table to apply the index to</param>
        /// <param name="index">The index to index on the table</param>
        void GetQueryStrings_IndexColumn(List<string> queries, string schema, string tableName, DatabaseIndex index);

        /// <summary>
        /// Adds the queries that drop the index on the named column, the reverse of
        /// GetQueryStrings_IndexColumn. Use this only when IsIndexingSupported is true.
        /// </summary>
        void GetQueryStrings_DropIndexColumn(List<string> queries, string schema, string tableName, string columnName);

        /// <summary>
        /// Returns a statement that adds a unique constraint with the given name across the listed
        /// columns, in the order given.
        /// </summary>
        string GetQueryString_AddUniqueConstraint(string schema, string tableName, List<string> columnNames, string constaintName);

        /// <summary>
        /// Returns a statement that turns explicit inserts into the identity column on or off for
        /// the table. Keep the On and Off calls paired around the inserts, because a table left in
        /// the On state affects later inserts.
        /// </summary>
        string GetQueryString_ChangeInsertIdentityStatus(string schema, string tableName, bool isIndentityInsertOn);

        /// <summary>
        /// Gets the truncate table command for this database.
        /// </summary>
        string GetQueryString_TruncateTable(string schema, string tableName);

        /// <summary>
        /// Returns the statements that rename a table within one schema. A list is returned because
        /// some databases need more than one statement to do this.
        /// </summary>
        List<string> GetQueryStrings_RenameTable(string schema, string oldTableName, string newTableName);

        /// <summary>
        /// Generate a temp table name with the given suffix
        /// </summary>
        string GetDataSampleQueries_GenerateTempTableName(string suffix);

        /// <summary>
        /// Adds to the list the queries that bring an existing column of currentTbl into line with
        /// newCol. The boolean result tells whether anything was added.
        /// </summary>
        bool AddColumnModifcationQueries(List<string> queries, DatabaseTable currentTbl, DatabaseColumn newCol);

        /// <summary>
        /// Returns a count query grouped by one attribute and filtered by the given rule.
        /// </summary>
        string GetQueryString_GetCountGroupBy(IAttribute groupBy, SelectionRule filter, bool applyNoLock);

        /// <summary>As above, without NOLOCK.</summary>
        string GetQueryString_GetCountGroupBy(IAttribute groupBy, SelectionRule filter) => GetQueryString_GetCountGroupBy(groupBy, filter, false);

        /// <summary>
        /// Same as the single-attribute overload, grouped by every attribute in the list, in list
        /// order.
        /// </summary>
        string GetQueryString_GetCountGroupBy(List<IAttribute> groupByList, SelectionRule filter, bool applyNoLock);

        /// <summary>
        /// As above; with <paramref name="distinct"/> each group's count is of distinct primary key
        /// values rather than of rows.
        /// </summary>
        string GetQueryString_GetCountGroupBy(List<IAttribute> groupByList, SelectionRule filter, bool applyNoLock = false, bool distinct = false);

        /// <summary>
        /// Wraps a select statement so that it returns at most count rows, using this database's
        /// syntax for limiting rows.
        /// </summary>
        string GetQueryString_TakeTop(string selectStatement, long count);

        /// <summary>
        /// Returns a query that samples up to count rows of the table, restricted by the given
        /// filter.
        /// </summary>
        string GetQueryString_SampleTable(DatabaseTable table, int count, ICriteria filter);

        /// <summary>
        /// Will generate 2 SQL queries: one UPDATE statement and another SELECT statement.
        /// The UPDATE statement is used to update the an attribute value to the actual set value
        /// or update an attribute value based on another table for selected records
        /// </summary>
        /// <param name="schema">The name of the schema this qurery will be used. Required as we do not use ODBC connection name</param>
        /// <param name="updateTableName">Name of the database table (Resonance database object) to update with the new value</param>
        /// <param name="updateColumnName">Name of the column in the database table (Resonance database object) to update with the new value</param>
        /// <param name="updateValue">Value to update on the specified column of the database table (Resonance database object)</param>
        /// <param name="selectQuery">Select query of flat handler which defines which records to reset</param>
        /// <param name="joinKey">The key to determine how records between the update table and the operational database are matched. Usual this will be MC_RPContactID</param>
        void GetQueryStrings_UpdateColumnOnSelect(List<string> queries, string schema, string updateTableName, string updateColumnName, AttributeConstant updateValue, string selectQuery, string joinKey);

        /// <summary>
        /// Generates a SQL query for updating a specified table in the database
        /// </summary>
        /// <param name="updateTable">The resolution object containing the table to update</param>
        /// <param name="updateColumn">The column to update</param>
        /// <param name="attributeValue">The attribute value to update</param>
        /// <param name="filter">The filter to apply to the update</param>
        /// <param name="preUpdateValue">The value to evaluate the attribute value against, i.e. attributeValue is ignored if this condition is false</param>
        void GetQueryStrings_UpdateColumn(List<string> queries, DatabaseTable updateTable, string updateColumn, IAttribute attributeValue, SelectionRule filter, string preUpdateValue);

        /// <summary>As above, with no pre-update value.</summary>
        void GetQueryStrings_UpdateColumn(List<string> queries, DatabaseTable updateTable, string updateColumn, IAttribute attributeValue, SelectionRule filter) => GetQueryStrings_UpdateColumn(queries, updateTable, updateColumn, attributeValue, filter, null!);

        /// <summary>
        /// Generates a SQL query for updating a specified table in the database
        /// </summary>
        /// <param name="updateTable">The resolution object containing the table to update</param>
        /// <param name="updateColumns">The columns to update</param>
        /// <param name="attributeValue">The attribute value to update</param>
        /// <param name="filter">The filter to apply to the update</param>
        /// <param name="preUpdateValue">The value to evaluate the attribute value against, i.e. attributeValue is ignored if this condition is false</param>
        void GetQueryStrings_UpdateColumns(List<string> queries, DatabaseTable updateTable, List<string> updateColumns, List<IAttribute> attributeValues, SelectionRule filter, string preUpdateValue);

        /// <summary>As above, with no pre-update value.</summary>
        void GetQueryStrings_UpdateColumns(List<string> queries, DatabaseTable updateTable, List<string> updateColumns, List<IAttribute> attributeValues, SelectionRule filter) => GetQueryStrings_UpdateColumns(queries, updateTable, updateColumns, attributeValues, filter, null!);

        /// <summary>
        /// Generates a SQL query for updating a specified table in the database
        /// </summary>
        /// <param name="updateTable">The resolution object containing the table to update</param>
        /// <param name="updateColumns">The columns to update</param>
        /// <param name="attributeValue">The attribute value to update</param>
        /// <param name="filter">The filter to apply to the update</param>
        /// <param name="preUpdateValue">The value to evaluate the attribute value against, i.e. attributeValue is ignored if this condition is false</param>
        void GetQueryStrings_UpdateColumns(List<string> queries, DatabaseTable updateTable, List<string> updateColumns, List<IAttribute> attributeValues, List<SelectionRule> filters, string preUpdateValue);

        /// <summary>As above, with no pre-update value.</summary>
        void GetQueryStrings_UpdateColumns(List<string> queries, DatabaseTable updateTable, List<string> updateColumns, List<IAttribute> attributeValues, List<SelectionRule> filters) => GetQueryStrings_UpdateColumns(queries, updateTable, updateColumns, attributeValues, filters, null!);

        /// <summary>
        /// Creates the Raw SQL queries that will insert data into a specified target table from a source table
        /// </summary>
        /// <param name="schema">The name of the schema this qurery will be used. Required as we do not use ODBC connection name</param>
        /// <param name="sourceTableName">The source table to pull data from</param>
        /// <param name="destinationTableName">The target table to insert data into</param>
        /// <param name="mappings">The list of string mappings of source to target columns to transfer between</param>
        /// <param name="sourceKeys">The attributes defining the source keys defining old records</param>
        /// <param name="identityFieldName">The identity field name used to create a new identity primary key. A new column name if the table is new</param>
        /// <param name="inputDataThreshold">Input threshold to leave blank when the data value is between x and y</param>
        /// <param name="classifierTableDefn">Staging table to get the classifier info from</param>
        /// <param name="inputDataUnassigned">The value to replace unassigned data with when data is blank</param>
        /// <param name="alwaysExcludeOnKeys">
        /// Determines whether keys should always be included in source queries when checking the exclude/filter condition
        /// Workaround for a flaw in selection rules support
        /// </param>
        void GetQueryStrings_TableInsertFromSource(
            List<string> queries,
            string schema,
            string sourceTableName,
            string destinationTableName,
            AttributeGroup sourceAttributes,
            List<string> destinationColumnNames,
            List<string> destinationKeys,
            List<IAttribute> sourceKeys,
            string identityFieldName,
            bool alwaysExcludeOnKeys,
            bool useDistinctFromSource = false);

        /// <summary>
        /// Creates the Raw SQL queries that will insert data into a specified target table from a source table
        /// </summary>
        /// <param name="schema">The name of the schema this qurery will be used. Required as we do not use ODBC connection name</param>
        /// <param name="sourceTableName">The source table to pull data from</param>
        /// <param name="destinationTableName">The target table to insert data into</param>
        /// <param name="mappings">The list of string mappings of source to target columns to transfer between</param>
        /// <param name="sourceKeys">The attributes defining the source keys defining old records</param>
        /// <param name="identityFieldName">The identity field name used to create a new identity primary key. A new column name if the table is new</param>
        /// <param name="inputDataThreshold">Input threshold to leave blank when the data value is between x and y</param>
        /// <param name="classifierTableDefn">Staging table to get the classifier info from</param>
        /// <param name="inputDataUnassigned">The value to replace unassigned data with when data is blank</param>
        /// <param name="alwaysExcludeOnKeys">
        /// Determines whether keys should always be included in source queries when checking the exclude/filter condition
        /// Workaround for a flaw in selection rules support
        /// </param>
        void GetQueryStrings_TableInsertFromSource(
            List<string> queries,
            string schema,
            string sourceTableName,
            string destinationTableName,
            AttributeGroup sourceAttributes,
            List<string> destinationColumnNames,
            SelectionRule filter,
            List<string> destinationKeys,
            List<IAttribute> sourceKeys,
            string identityFieldName,
            bool alwaysExcludeOnKeys,
            bool useDistinctFromSource = false);

        /// <summary>
        /// Creates the Raw SQL queries that will insert data into a specified target table from a source table
        /// </summary>
        /// <param name="schema">The name of the schema this qurery will be used. Required as we do not use ODBC connection name</param>
        /// <param name="sourceTableName">The source table to pull data from</param>
        /// <param name="destinationTableName">The target table to insert data into</param>
        /// <param name="mappings">The list of string mappings of source to target columns to transfer between</param>
        /// <param name="destinationKeys">The list of keys of the destination table that define whether a set of source records already exists in the database</param>
        /// <param name="sourceKeys">The attributes defining the source keys defining old records</param>
        /// <param name="identityFieldName">The identity field name used to create a new identity primary key. A new column name if the table is new</param>
        /// <param name="inputDataThreshold">Input threshold to leave blank when the data value is between x and y</param>
        /// <param name="classifierTableDefn">Staging table to get the classifier info from</param>
        /// <param name="inputDataUnassigned">The value to replace unassigned data with when data is blank</param>
        /// <param name="alwaysExcludeOnKeys">
        /// Determines whether keys should always be included in source queries when checking the exclude/filter condition
        /// Workaround for a flaw in selection rules support
        /// </param>
        void GetQueryStrings_TableInsertFromSource(
            List<string> queries,
            string schema,
            string sourceTableName,
            string destinationTableName,
            AttributeGroup sourceAttributes,
            List<string> destinationColumnNames,
            List<SelectionRule> filters,
            List<string> destinationKeys,
            List<IAttribute> sourceKeys,
            string identityFieldName,
            bool alwaysExcludeOnKeys,
            bool useDistinctFromSource = false);

        /// <summary>
        /// Returns one INSERT statement for a single row, built from the constant values given.
        /// </summary>
        string GetQueryString_InsertValueRow(DatabaseTable insertTable, List<AttributeConstant> constants);

        /// <summary>
        /// Adds queries that insert the row, or update the existing row matched on keyFields. Check
        /// IsUpsertSupported first, since an implementation may need more than one statement to do
        /// this.
        /// </summary>
        void GetQueryStrings_UpsertValueRow(List<string> queries, DatabaseTable upsertTable, List<AttributeConstant> constants, List<string> keyFields);

        /// <summary>
        /// Adds the queries that insert one row. When identityOverride is set, that value is
        /// written to identityField instead of a generated one, which is why it is often wrapped
        /// with the identity status change.
        /// </summary>
        void GetQueryStrings_InsertValueRow(List<string> queries, DatabaseTable insertTable, List<AttributeConstant> constants, string identityField, int? identityOverride);

        /// <summary>As above, for a table without an identity field.</summary>
        void GetQueryStrings_InsertValueRow(List<string> queries, DatabaseTable insertTable, List<AttributeConstant> constants) => GetQueryStrings_InsertValueRow(queries, insertTable, constants, null, null);

        /// <summary>
        /// Generates the SQL query string necessary to delete the rows from the database table with the given filter rule
        /// </summary>
        /// <param name="deleteTable">The table to delete the rows from</param>
        /// <param name="filter">The filter rule to use to identify the rows to delete</param>
        /// <returns></returns>
        string GetQueryString_DeleteRows(DatabaseTable deleteTable, SelectionRule filter);

        /// <summary>
        /// Generates the SQL query string necessary to sample a table
        /// </summary>
        /// <param name="queries">List of queries to populate</param>
        /// <param name="schema">The schema where the object exists</param>
        /// <param name="tableName">The name of the table to sample</param>
        /// <param name="sampler">The sampling to apply</param>
        void GetQueryStrings_ComplexSampling(List<string> queries, string schema, string tableName, IDataSampler sampler);

        /// <summary>
        /// Translates an analyze definition into its main query. It also returns the queries to run
        /// before that query and the tidy-up queries to run after it, and all three must run in
        /// that order.
        /// </summary>
        void GetQueryStrings_TranslateAnalyzeDefinition(AnalyzeDefinition analyzeDefinition, out string queryString, out List<string> preQueries, out List<string> tidyUpQueries);

        /// <summary>
        /// Adds the queries that import states into offer history, matching rows on subscriberKey.
        /// New identities come from identityFunctionName, and rows are stamped with either the
        /// current time or eventTimestampFieldName, which defaults to "Timestamp".
        /// </summary>
        void GetQueryStrings_OfferHistoryStatesImportQueries(List<string> queries, string offerHistoryTableName, string offerHistoryStatesTableName, string statesTableName, string identityFieldName, string identityFunctionName, string subscriberKey, bool useCurrentTimestamp, string schema, string eventTimestampFieldName = "Timestamp");
        
        /// <summary>
        /// Variant of the import above that matches rows on the contact ID rather than a subscriber
        /// key. It optionally uses the operational resolution key instead, and
        /// offerHistoryTableName defaults to an empty string.
        /// </summary>
        void GetQueryStrings_OfferHistoryStatesImportQueriesWithRPContactID(
                List<string> queries, string offerHistoryStatesTableName, string statesTableName,
                string identityFieldName, string identityFunctionName, bool useCurrentTimestamp, string schema,
                string eventTimestampFieldName = "Timestamp", bool useOperationalResolutionKey = false, string offerHistoryTableName = "");

        /// <summary>
        /// Variant of the states import that matches rows on either the contact ID or an address
        /// key, derived from subscriberKey.
        /// </summary>
        void GetQueryStrings_OfferHistoryStatesImportQueriesWithRPContactIdOrAddressKey(List<string> queries, string offerHistoryTableName, string offerHistoryStatesTableName, string statesTableName, string identityFieldName, string identityFunctionName, string subscriberKey, bool useCurrentTimestamp, string schema, string eventTimestampFieldName = "Timestamp");

        /// <summary>
        /// Adds deduplication queries that mark the selected records in the temporary offer history
        /// table. It sets selectedFieldName to the given value, keyed by the address-key attribute,
        /// for the rows matched by ruleUpdate.
        /// </summary>
        void GetQueryStrings_OfferHistoryAddSelectedRecordsQueries(List<string> queriesDedupe, DatabaseTable tempOfferHistoryTable, DatabaseTable dedupeTable, string selectedFieldName, string addressKeyFieldName, AttributeConstant selectedFieldValue, IAttribute addressKeyAttribute, SelectionRule ruleUpdate);

        /// <summary>
        /// Adds queries that delete rows from the table, keeping the rows chosen by keepQuery and
        /// removing the rows chosen by excludeQuery. The given indexes are used to support these
        /// deletes.
        /// </summary>
        void AddDeleteRowsQueries(string schema, string tableName, string keepQuery, string excludeQuery, string alias, List<string> queries, List<DataSamplerIndex> indexes);

        /// <summary>
        /// Returns a select query that outputs JSON. It fills the lists with the queries to run
        /// before the select and the tidy-up queries to run after it. Check IsSelectAsJSONSupported
        /// before calling it.
        /// </summary>
        string GetJsonSelectQuery(SQLDatabaseDefinition sqlDef, SelectionRule filter, List<string> preSelectQueries, List<string> tidyupQueries);

        /// <summary>
        /// Post-processes the raw JSON text returned by GetJsonSelectQuery into the shape described
        /// by sqlDef.
        /// </summary>
        string ReformatJSONSelectOutput(SQLDatabaseDefinition sqlDef, string jsonOutput);

        /// <summary>
        /// Returns this database's expression for the current timestamp.
        /// </summary>
        string GetQueryString_CurrentTimeStamp();

        /// <summary>
        /// Same as the overload above, but the result is shaped to the given column datatype.
        /// </summary>
        string GetQueryString_CurrentTimeStamp(ColumnDataType datatype);

        /// <summary>
        /// Returns the object name quoted or escaped as an identifier in this database's syntax.
        /// </summary>
        string GetDatabaseObjectIndentifier(string objectName);

        /// <summary>
        /// Returns a select-list expression that renames databaseColumnName to datasetColumnName in
        /// the result set.
        /// </summary>
        string RenameSelectReturnValue(string databaseColumnName, string datasetColumnName);

        /// <summary>
        /// Returns the query with a no-lock hint applied, where the provider supports one.
        /// </summary>
        string GetQueryString_NoLock(string query);

        /// <summary>
        /// Returns the query with a row-lock hint applied, where the provider supports one.
        /// </summary>
        string GetQueryString_RowLock(string query);

        /// <summary>
        /// Wraps the query so that it can be joined as a subquery.
        /// </summary>
        string GetQueryString_JoinSubQuery(string query);

        /// <summary>
        /// Adds the queries that prepare identity values before rows are inserted into the table.
        /// This call pairs with AddIdentityFinalizationQueries, which must follow the inserts.
        /// </summary>
        void AddIdentityInitializationQueries(List<string> queries, string schema, string tableName, string identityFieldName);

        /// <summary>
        /// Adds the queries that finish identity handling once the inserts are done, and should run
        /// after the queries from AddIdentityInitializationQueries.
        /// </summary>
        void AddIdentityFinalizationQueries(List<string> queries, string schema, string tableName, string identityFieldName);

        /// <summary>
        /// Returns the expression that yields the next identity value for the given field.
        /// </summary>
        string GetIdentityFunction(string schema, string tableName, string identityFieldName);

        /// <summary>
        /// Formats a date and time as a literal for this database.
        /// </summary>
        string GetFormattedDateTime(DateTime dateTime);

        /// <summary>
        /// Formats the date part only as a literal for this database.
        /// </summary>
        string GetFormattedDate(DateTime dateTime);
        
        /// <summary>
        /// Formats a time of day as a literal for this database.
        /// </summary>
        string GetFormattedTime(TimeSpan time);

        /// <summary>
        /// Returns the tuple value as SQL, referenced through the given alias.
        /// </summary>
        string GetTupleValue(string alias, TupleValue tuple);

        /// <summary>
        /// Reverses GetFormattedDateTime. Returns null when the text cannot be parsed, rather than
        /// throwing.
        /// </summary>
        DateTime? TryParseFormattedDatetime(string date);

        /// <summary>
        /// Returns queries that count the words in the attribute at the resolution level, filtered
        /// by the rule. The listed exclusion words are skipped and at most wordLimit words are
        /// returned.
        /// </summary>
        List<string> GetQueryStrings_WordCountAnalysis(ResolutionLevel resolutionLevel, IAttribute attribute, List<string> exclusionWords, SelectionRule filter, int wordLimit);

        /// <summary>
        /// Returns an expression that extracts the key at position keyIndex from the message-list
        /// column.
        /// </summary>
        string GetQueryString_GenerateMessageListKeyExpression(string columName, int keyIndex);

        /// <summary>
        /// Returns the synonym name used for the given object within the schema.
        /// </summary>
        string GetSynonymName(string schema, string dbName);

        #region Preprocessing utilities

        /// <summary>
        /// Normalizes an offer history name.
        /// </summary>
        string StandardizeOfferHistoryTableName(string tableName);

        /// <summary>
        /// Returns the cardinality of the join as seen from sourceTable, because the same join
        /// reads one way from one side and the opposite way from the other.
        /// </summary>
        JoinCardinality GetRelativeCardinality(ITableJoin tableJoin, DatabaseTable sourceTable);

        #endregion
    }
}
