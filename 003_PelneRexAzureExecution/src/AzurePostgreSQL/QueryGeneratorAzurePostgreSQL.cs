/*
 * Generates PostgreSQL SQL text for an Azure PostgreSQL target by overriding
 * QueryGeneratorSQLBase. It covers identifier quoting, column types, the function catalogue,
 * analyze and attribute-value queries, updates, inserts, aggregates, date criteria and data
 * sampling. Many methods append statements to a caller-owned List<string> in the order they must
 * run, and several tag statements with brace prefixes such as {TOTAL}, {name}, //{=name@0} or
 * //{>name@0}, whose shared names link related statements. Two instance flags shape many results:
 * DisableDatabaseObjectQualification turns double-quote wrapping off, and
 * PostgresUseReplicaIdentity adds REPLICA IDENTITY FULL statements after tables are created or
 * rebuilt. GetQueryStrings_FinalizeCreateTableAs and GetDataSampleQueries_SimpleSampling cooperate
 * through the ReplicaIdentityHint prefix, and GetDataSampleQueries_ComplexSampling ends by calling
 * AddDeleteRowsQueries to rebuild the sampled table.
 */
namespace PelneRex.Azure.Execution.AzurePostgreSQL
{
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Plugins.Globalization;
    using PelneRex.Resonance.Analyze;
    using PelneRex.Resonance.Attribute;
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.DatabaseObjects.TableJoin;
    using PelneRex.Resonance.DataSampler;
    using PelneRex.Resonance.QueryGenerator;
    using PelneRex.Resonance.SelectionRules;
    using PelneRex.Resonance.SelectionRules.Criterion;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// QueryGenerator for Azure PostgreSQL Database Queries
    /// </summary>
    [Serializable]
    [Localizable(false)]
    public partial class QueryGeneratorAzurePostgreSQL : QueryGeneratorSQLBase
    {
        /// <summary>
        /// Prefix that GetQueryStrings_FinalizeCreateTableAs puts in front of its ALTER TABLE ...
        /// REPLICA IDENTITY FULL statement. GetDataSampleQueries_SimpleSampling tests for it with a
        /// culture-invariant StartsWith, cuts it off and moves the ALTER behind the statement being
        /// sampled, so the text must be identical in both places or the ALTER would be treated as
        /// the query to sample.
        /// </summary>
        private const string ReplicaIdentityHint = "/*REPLICA FULL*/";

        /// <summary>
        /// Initializes a new instance of the QueryGeneratorAzurePostgreSQL class.
        /// </summary>
        /// <param name="joinList">
        /// joinList is the list of possible table joins within the database.
        /// </param>
        public QueryGeneratorAzurePostgreSQL(TableJoinList joinList)
            : base(joinList)
        {
            // Object names are double-quoted by default, which makes PostgreSQL keep their case;
            // setting this flag makes GetDatabaseObjectIndentifier strip quotes instead and makes
            // StandardizeOfferHistoryTableName lower-case names.
            DisableDatabaseObjectQualification = false;
            // Off by default, so AddReplicaIdentityClause and
            // GetQueryStrings_FinalizeCreateTableAs emit nothing until a caller turns it on.
            PostgresUseReplicaIdentity = false;
        }

        /// <summary>Gets whether temp tables are supported.</summary>
        public override bool AreTempTablesSupported
        {
            get
            {
                // Temporary tables are reported as unsupported; the sampling code in this class
                // creates ordinary schema tables instead, such as the ss, nth, cpl and av tables,
                // and drops them itself.
                return false;
            }
        }

        /// <summary>Gets whether boolean constants are quoted.</summary>
        public override bool IsBooleanConstantQuoted
        {
            get
            {
                // Tells shared code to quote boolean constants; PostgreSQL accepts a quoted
                // literal such as 'true' where a boolean is expected.
                return true;
            }
        }

        /// <summary>Gets whether Identity Column is supported.</summary>
        public override bool IsIdentityFieldSupported
        {
            get
            {
                // No native identity column is used: identity values come from sequences read with
                // NEXTVAL (see GetIdentityFunction), and because this is false
                // GetQueryStrings_TableInsertFromSource adds the identity column and its NEXTVAL
                // value explicitly.
                return false;
            }
        }

        /// <summary>Gets whether indexing on database tables is supported.</summary>
        public override bool IsIndexingSupported
        {
            get
            {
                // Allows index statements; AddDeleteRowsQueries re-creates indexes on the rebuilt
                // table and complex sampling indexes both the source and the ss table.
                return true;
            }
        }

        /// <summary>
        /// Currently set to 50 as the AA and effective user tables have a table name and prefix (RPAA_, RPEU_) which are more than should be used.
        /// In the copy function we append _Copy or _Stage.
        /// Table name +_Copy/_Stage should not be greater than 50 hence 50.
        /// </summary>
        public override int MaximumObjectNameLength
        {
            get
            {
                // With a 50-character cap a base name of up to 44 characters still fits after
                // _Copy or _Stage (six characters), well under PostgreSQL's 63-byte identifier
                // limit. CreateObjectIdentifierName and the field-name de-duplication in
                // GetDataSamplerQueries_AddAttribute both measure against this value.
                return 50;
            }
        }

        /// <summary>Gets whether money constants are quoted.</summary>
        public override bool IsMoneyConstantQuoted
        {
            get
            {
                // Money constants are quoted so PostgreSQL reads them as literals and coerces them
                // to the money column type.
                return true;
            }
        }
        
        /// <inheritdoc />
        public override bool IsCreatingIndexOnTempTables => true;

        /// <summary>Gets or sets whether to disable database object qualification.</summary>
        public bool DisableDatabaseObjectQualification { get; set; }

        /// <summary>Gets or sets whether to use REPLICA FULL on new tables</summary>
        public bool PostgresUseReplicaIdentity { get; set ;}

        /// <inheritdoc />
        protected override bool AddUniqueIDPostTableCreation => true;

        /// <inheritdoc />
        protected override bool IsCreateTableAsSupported => true;

        /// <inheritdoc />
        protected override string TempTablePrefix 
        {
            get
            {
                // No prefix is put on temporary table names, which matches AreTempTablesSupported
                // being false.
                return string.Empty;
            }
        }

        /// <summary>
        /// Get formated Date in the given culture
        /// </summary>
        /// <param name="dateTime">dateTime for formating</param>
        /// <returns>
        /// Formated date in the string format.
        /// </returns>
        public override string GetFormattedDate(DateTime dateTime)
        {
            // Uses a fixed yyyy-MM-dd pattern: four-digit year, two-digit month and day, hyphen
            // separated, with the time of day dropped; PostgreSQL parses this form directly as a
            // date literal.
            return dateTime.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Clone a QueryGenerator object
        /// </summary>
        /// <param name="joinList">A list of joins between tables</param>
        /// <returns>Returns a clone of this IQueryGenerator object</returns>
        public override IQueryGenerator Clone(TableJoinList joinList)
        {
            // The two PostgreSQL-specific flags are copied here and CloneBaseProperties is called
            // for the inherited settings; a new flag added to this class needs its own line here
            // or clones fall back to the constructor defaults.
            var cloned = new QueryGeneratorAzurePostgreSQL(joinList)
            {
                DisableDatabaseObjectQualification = this.DisableDatabaseObjectQualification,
                PostgresUseReplicaIdentity = this.PostgresUseReplicaIdentity,
            };

            this.CloneBaseProperties(cloned);
            return cloned;
        }
        
        /// <summary>
        /// Performs the SQL connection String template syntax for table and field.
        /// </summary>
        /// <param name="objectName">Name of The Database Object</param>
        /// <returns>The SQL injection table and field name that is specific to a particular database.</returns>
        [Localizable(false)]
        public override string GetDatabaseObjectIndentifier(string objectName)
        {
            // With qualification disabled names go out unquoted, so PostgreSQL folds them to lower
            // case; StripDatabaseNameDelimiter removes quotes already present, e.g. "Orders"
            // becomes Orders. A null name fails on this path because that method calls Trim.
            if (DisableDatabaseObjectQualification)
            {
                return this.StripDatabaseNameDelimiter(objectName);
            }

            // Blank names and names already wrapped in quotes are returned untouched, so the
            // method can be applied to its own output without doubling quotes; a null name also
            // comes back as null here. A lone " counts as wrapped because it both starts and ends
            // with a quote.
            if (string.IsNullOrWhiteSpace(objectName) ||
                 (objectName.StartsWith("\"") &&
                 objectName.EndsWith("\"")))
            {
                return objectName;
            }

            // Each missing quote is added on its own, so half-quoted input is completed: Orders,
            // "Orders and Orders" all become "Orders". Dots are not treated specially, so s.t
            // becomes "s.t", which PostgreSQL reads as one identifier containing a dot.
            if (!objectName.StartsWith("\""))
            {
                objectName = objectName.Insert(0, @"""");
            }

            if (!objectName.EndsWith("\""))
            {
                objectName = objectName.Insert(objectName.Length, @"""");
            }

            return objectName;
        }

        /// <summary>
        /// Converts the specified dataType to a database specific type.
        /// </summary>
        /// <param name="dataType">The data type to store the database type in.</param>
        /// <param name="length">The maximum length of the column in the database.</param>
        /// <param name="isNullable">True if the column is nullable.</param>
        /// <returns>The data type of the database.</returns>
        [Localizable(false)]
        public override string GetDatabaseType(ColumnDataType dataType, int length, bool isNullable)
        {
            // The length is written only when positive, so String with length 100 and isNullable
            // false gives character varying(100) NOT NULL, while length 0 gives character varying
            // with no limit.
            var sqlLength = length > 0 ? "(" + length + ")" : string.Empty;
            var nullable = isNullable ? string.Empty : " NOT NULL";

            string type;
            // Only the String case uses sqlLength; every other mapped type ignores the length.
            // numeric(18,6) keeps six digits after the point and twelve before it.
            switch (dataType)
            {
                case ColumnDataType.Bool:
                {
                    type = "boolean" + nullable;
                    break;
                }

                case ColumnDataType.String:
                {
                    type = "character varying" + sqlLength + nullable;
                    break;
                }

                case ColumnDataType.Date:
                {
                    type = "date" + nullable;
                    break;
                }

                case ColumnDataType.Money:
                {
                    type = "money" + nullable;
                    break;
                }

                case ColumnDataType.Decimal:
                {
                    type = "numeric(18,6)" + nullable;
                    break;
                }

                case ColumnDataType.BigInteger:
                {
                    type = "bigint" + nullable;
                    break;
                }

                case ColumnDataType.Integer:
                {
                    type = "integer" + nullable;
                    break;
                }

                case ColumnDataType.DateTime:
                {
                    type = "timestamp" + nullable;
                    break;
                }

                case ColumnDataType.Time:
                {
                    type = "time" + nullable;
                    break;
                }

                default:
                {
                    // Any ColumnDataType without its own case, Image for example, falls back to
                    // text, and the NOT NULL suffix is not added on this path.
                    type = "text";
                    break;
                }
            }

            return type;
        }

        /// <summary>
        /// Various implementation of using Offer History table differ, 
        /// Some cases table as is and some uses a mapping. this function is to make sure
        /// We have values which make sense.
        /// </summary>
        /// <param name="tableName">The Table Name</param>
        public override string StandardizeOfferHistoryTableName(string tableName)
        {
            // When names are quoted they keep their case and the table name passes through
            // unchanged; only with quoting disabled is it lower-cased, matching PostgreSQL's
            // folding of unquoted identifiers.
            if (!DisableDatabaseObjectQualification)
            {
                return tableName;
            }
            // Concatenating string.Empty turns a null name into an empty string before ToLower, so
            // null yields "" rather than an exception; ToLower uses the current culture.
            return (tableName + string.Empty).ToLower();
        }

        /// <summary>
        /// Sets REPLICA IDENTITY FULL on the table, when it exists, so that replication/CDC can track its rows.
        /// </summary>
        /// <param name="queries">Queries</param>
        /// <param name="schema">The schema identifier.</param>
        /// <param name="tableName">The table identifier.</param>
        [Localizable(false)]
        private void AddReplicaIdentityClause(List<string> queries, string schema, string tableName)
        {
            // Adds nothing unless PostgresUseReplicaIdentity is set. Otherwise two statements are
            // appended: a catalogue count of relations with this schema and name, tagged with the
            // schema-and-table key, then the ALTER carrying a //{=key@0} prefix with the same key.
            if (PostgresUseReplicaIdentity)
            {
                // The tag key joins the unquoted schema and the unquoted table part with an
                // underscore, e.g. schema "s" and table part "T" give s_T; a different key here
                // than in the ALTER prefix would break the pairing of the two statements.
                string strippdTableName = RemoveDatabaseObjectIdentifier(schema) + "_" + RemoveDatabaseObjectIdentifier(QueryGeneratorHelper.StripFullTableName(tableName));

                StringBuilder replicaIdentityMetaQuery = new StringBuilder(512);

                replicaIdentityMetaQuery.Append("SELECT COUNT(*) AS \"CNT\" ");
                // pg_class joined to pg_namespace on relnamespace lists relations per schema;
                // relkind 'r' is an ordinary table and 'v' a view, so both count.
                replicaIdentityMetaQuery.Append("FROM pg_class c JOIN   pg_namespace n ON n.oid = c.relnamespace ");
                replicaIdentityMetaQuery.Append($"WHERE  n.nspname = '{RemoveDatabaseObjectIdentifier(schema)}' ");
                replicaIdentityMetaQuery.Append($"AND c.relname = '{ GetDatabaseObjectIndentifier(tableName) }' AND c.relkind IN ('r', 'v')  ");

                // The interpolated {{{...}}} yields the key inside single braces, e.g. {s_T}SELECT
                // COUNT(*) AS "CNT" ..., because each doubled brace emits one literal brace.
                queries.Add($"{{{strippdTableName}}}{ replicaIdentityMetaQuery.ToString() }");

                string replicaIdentityQuery =
                    $"ALTER TABLE {GetDatabaseObjectIndentifier(schema)}.{ GetDatabaseObjectIndentifier(tableName) } REPLICA IDENTITY FULL";

                // The ALTER is prefixed //{=key@0} with the same key as the count above. REPLICA
                // IDENTITY FULL makes PostgreSQL write the complete old row to the write-ahead log
                // for updates and deletes, which logical replication can then use to find rows.
                queries.Add("//{=" + strippdTableName + "@0}" + replicaIdentityQuery);
            }
        }

        ///<inheritdoc/>
        public override void AddDeleteRowsQueries(string schema, string tableName, string keepQuery, string excludeQuery, string alias, List<string> queries, List<DataSamplerIndex> indexes)
        {
            try
            {
                // Without a keepQuery there is nothing to rebuild from, so no statement at all is
                // added and the table is left as it is.
                if (string.IsNullOrEmpty(keepQuery))
                {
                    return;
                }

                // IsCreateTableAsSupported is true in this class, so this single DELETE is
                // produced only when the inherited IsAlterTableSupported is false; it removes the
                // rows matching excludeQuery in place instead of rebuilding the table.
                if (!IsCreateTableAsSupported || !this.IsAlterTableSupported)
                {
                    queries.Add(string.Format(
                        "DELETE {1} FROM {3}.{2} AS {1} WHERE {0}",
                        excludeQuery,
                        alias,
                        GetDatabaseObjectIndentifier(tableName),
                        GetDatabaseObjectIndentifier(schema)
                    ));
                    return;
                }

                // From here tableName is the bare unquoted name, e.g. "s"."Orders" becomes Orders,
                // because it serves both as the tag key in the prefixes and as the base of the
                // Orders_D copy name.
                tableName = this.GetTableNameFromFullyQualifiedName(tableName);

                // First statement counts the rows matching excludeQuery and is tagged with the
                // table key, e.g. alias o and excludeQuery o.L IS NULL give {Orders}SELECT
                // <StandardCountSyntax>(*) FROM "s"."Orders" o WHERE o.L IS NULL; the copy, drop,
                // rename and index statements below carry a //{>Orders@0} prefix that names this
                // tag.
                queries.Add(string.Format(
                    "{0}{1}{2}SELECT {7}(*) FROM {6}.{5} {4} WHERE {3}",
                    "{",
                    tableName,
                    "}",
                    excludeQuery,
                    alias,
                    GetDatabaseObjectIndentifier(tableName),
                    GetDatabaseObjectIndentifier(schema),
                    this.StandardCountSyntax));

                // Create a new table with only the rows we want
                string tempTableName;
                // Builds CREATE TABLE "s"."Orders_D" AS SELECT * FROM "s"."Orders" o WHERE
                // keepQuery; with the //{>Orders@0} prefix; tempTableName receives the quoted copy
                // name from GetQueryString_CreateTableAs for the drop and rename steps.
                var createTableQuery = string.Format(
                    "//{1}>{0}@0{2}{3}",
                    tableName,
                    "{",
                    "}",
                    this.GetQueryString_CreateTableAs(
                        "*",
                        string.Format(
                            "{3}.{0} {2} WHERE {1}",
                            GetDatabaseObjectIndentifier(tableName),
                            keepQuery,
                            alias,
                            GetDatabaseObjectIndentifier(schema)
                        ),
                        schema,
                        string.Format("{0}_D", tableName),
                        out tempTableName)
                );

                // A leftover Orders_D from an earlier run is dropped first, without a prefix,
                // because CREATE TABLE ... AS fails when the name is already taken.
                this.GetQueryStrings_DropTable(queries, schema, tempTableName);
                queries.Add(createTableQuery);

                // The original is dropped only after the copy statement, so the kept rows already
                // exist elsewhere when it goes; the rename below then reuses the freed name.
                queries.Add(string.Format(
                    "//{1}>{3}@0{2}DROP TABLE {4}.{0}",
                    GetDatabaseObjectIndentifier(tableName),
                    "{",
                    "}",
                    tableName,
                    GetDatabaseObjectIndentifier(schema)
                ));

                // Rename the new table to the original name
                foreach (var query in this.GetQueryStrings_RenameTable(schema, tempTableName, tableName))
                {
                    // Each rename statement gets the same //{>Orders@0} prefix and turns Orders_D
                    // back into Orders.
                    queries.Add(string.Format(
                        "//{1}>{0}@0{2}{3}",
                        tableName,
                        "{",
                        "}",
                        query
                    ));
                }

                // Runs after the rename because the rebuilt table is a new relation and CREATE
                // TABLE ... AS does not take over the old table's replica identity setting.
                AddReplicaIdentityClause(queries, schema, tableName);

                // Add indexes
                if (indexes != null)
                {
                    // CREATE TABLE ... AS copies no indexes, so the caller's indexes are
                    // re-created on the rebuilt table below. The first RP_UniqueID entry is taken
                    // out of the caller's own list, so no index is rebuilt on that field here and
                    // the entry is gone from the list afterwards.
                    var uniqueIdIndex = indexes.Where(ix => ix.FieldName == "RP_UniqueID").FirstOrDefault();
                    if (uniqueIdIndex != null)
                    {
                        indexes.Remove(uniqueIdIndex);
                    }

                    foreach (var index in indexes)
                    {
                        var indexQueries = new List<string>();
                        // Index statements go into a scratch list first so each one can be given
                        // the //{>Orders@0} prefix before it reaches queries.
                        GetQueryStrings_IndexColumn(indexQueries, this.WriteSchema, tableName, new DatabaseIndex(index.FieldName)
                        {
                            IsClustered = index.IsClustered,
                            IsUnique = index.IsUnique
                        });
                        foreach (var query in indexQueries)
                        {
                            queries.Add(string.Format(
                                    "//{1}>{0}@0{2}{3}",
                                    tableName,
                                    "{",
                                    "}",
                                    query
                                ));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs through LoggerHelper and rethrows with throw; so the original stack trace
                // reaches the caller; statements added before the failure stay in queries.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <inheritdoc/>
        [Localizable(false)]
        public override void GetDataSampleQueries_SimpleSampling(List<string> queries, string query, IDataSampler sampler, string orderBy, List<string> addedFields, string countQuery)
        {
            try
            {
                var replicaIdentityQuery = string.Empty;

                // When the passed query starts with ReplicaIdentityHint it is the ALTER emitted by
                // GetQueryStrings_FinalizeCreateTableAs rather than the statement to sample; the
                // rest of the text after the hint is kept to be re-added at the end.
                if (query.StartsWith(ReplicaIdentityHint, StringComparison.InvariantCulture))
                {
                    replicaIdentityQuery = query.Substring(ReplicaIdentityHint.Length);
                    // The statement actually being sampled is the one just before the hinted
                    // ALTER, so it is taken from the end of queries and removed there; it is
                    // rebuilt below and added back followed by the ALTER.
                    query = queries.Last();
                    queries.RemoveAt(queries.Count - 1);
                }

                // Only the first sample definition is used; First throws when SampleDefinitions is
                // empty.
                SampleDefinition sampleDefinition = sampler.SampleDefinitions.First();
                var totalSyntax = string.Empty;

                // Volume sample without a cap gives a literal limit, e.g. Value 500 gives LIMIT
                // 500.
                if (sampleDefinition.Value.HasValue && sampleDefinition.SamplePercentVolume == ePercentVolume.Volume && sampler.CumulativeSamplingCappingLimit == null)
                {
                    totalSyntax = $"LIMIT {Convert.ToInt32(sampleDefinition.Value)}";
                }
                else if (sampleDefinition.Value.HasValue && sampleDefinition.SamplePercentVolume == ePercentVolume.Volume && sampler.CumulativeSamplingCappingLimit != null)
                {
                    // Volume sample under a cumulative cap gives a placeholder carrying both
                    // numbers instead of a literal count, e.g. cap 1000 and Value 500 give LIMIT
                    // //{+1000@500}.
                    totalSyntax = $"LIMIT //{{+{sampler.CumulativeSamplingCappingLimit}@{Convert.ToInt32(sampleDefinition.Value)}}}";
                }
                else if (sampleDefinition.Value.HasValue && sampler.CumulativeSamplingCappingLimit != null)
                {
                    // Any other sample kind with a value under a cap, such as a percentage, first
                    // queues the caller's countQuery tagged {TOTAL}, then uses a placeholder, e.g.
                    // Value 10 and cap 1000 give LIMIT //{%10@1000}.
                    queries.Add($"{{TOTAL}}{countQuery}");
                    totalSyntax = $"LIMIT //{{%{sampleDefinition.Value}@{sampler.CumulativeSamplingCappingLimit}}}";
                }
                else if (sampleDefinition.Value == null && sampler.CumulativeSamplingCappingLimit != null)
                {
                    // No value but a cap carries only the cap, e.g. LIMIT //{+1000}.
                    totalSyntax = $"LIMIT //{{+{sampler.CumulativeSamplingCappingLimit}}}";
                }
                else if (sampleDefinition.Value.HasValue && sampler.CumulativeSamplingCappingLimit == null)
                {
                    // A value without a cap counts the total from the sampled statement itself: a
                    // CREATE TABLE ... AS SELECT is cut at its first uppercase "SELECT " and
                    // wrapped, so CREATE TABLE x AS SELECT * FROM y; becomes SELECT COUNT(*) FROM
                    // (SELECT * FROM y) sls; any other statement is used unchanged as the total
                    // query.
                    string totalQuery = query;
                    if (totalQuery.StartsWith("CREATE TABLE", StringComparison.InvariantCultureIgnoreCase))
                    {
                        int selectFromIndex = totalQuery.IndexOf("SELECT ", StringComparison.Ordinal);
                        if (selectFromIndex >= 0)
                        {
                            totalQuery = totalQuery.Substring(selectFromIndex).Trim();
                            if (totalQuery.EndsWith(";"))
                            {
                                totalQuery = totalQuery.Remove(totalQuery.Length - 1, 1).Trim();
                            }
                            totalQuery = "SELECT COUNT(*) FROM (" + totalQuery + ") sls";
                        }
                    }
                    queries.Add($"{{TOTAL}}{totalQuery}");
                    // The limit then carries only the value, e.g. Value 10 gives LIMIT //{%10};
                    // with no value and no cap totalSyntax stays empty and no limit is written.
                    totalSyntax = $"LIMIT //{{%{sampleDefinition.Value}}}";
                }

                // The trailing semicolon that GetQueryString_CreateTableAs writes is removed so
                // ORDER BY and LIMIT land inside the same statement.
                if (query.EndsWith(";"))
                {
                    query = query.Remove(query.Length - 1, 1);
                }

                switch (sampler.SamplingRule)
                {
                    case eSamplingRule.Random:
                        // RANDOM() ordering followed by a LIMIT picks a random subset of rows.
                        query += " ORDER BY RANDOM()";
                        break;
                    case eSamplingRule.OrderedSampling:
                    {
                        // Ordered sampling with no order attribute that has an Attribute falls
                        // back to the caller's orderBy text, which is appended directly and so has
                        // to bring its own leading space and ORDER BY keyword.
                        if ((sampler.SamplingOrderAttributes == null) || !sampler.SamplingOrderAttributes.Where(attr => attr.Attribute != null).Any())
                        {
                            query += orderBy;
                        }
                        else
                        {
                            query += " ORDER BY ";
                            for (int i = 0; i < sampler.SamplingOrderAttributes.Count; i++)
                            {
                                OrderByAttribute orderByAttribute = sampler.SamplingOrderAttributes[i];
                                if (orderByAttribute.Attribute != null)
                                {
                                    // Order columns are quoted through
                                    // GetDatabaseObjectIndentifier and DESC is written for
                                    // descending ones, e.g. "Score" DESC, "Id".
                                    query += (i > 0 ? ", " : string.Empty) +
                                        GetDatabaseObjectIndentifier(orderByAttribute.Attribute.DatabaseColumnName) +
                                        (orderByAttribute.OrderDirection == eOrderBy.Descending ? " DESC" : string.Empty);
                                }
                            }
                        }
                        break;
                    }
                    default:
                        // Every other rule, OrderedSamplingNtile included, just takes the caller's
                        // orderBy here.
                        query += orderBy;
                        break;
                }

                // The limit is appended only when the statement contains "SELECT "; the chosen
                // format string adds a separating space only when totalSyntax is non-empty, so an
                // unlimited sample ends without a trailing space.
                if (query.IndexOf("SELECT ", StringComparison.Ordinal) >= 0)
                {
                    query = query.Insert(query.Length, string.Format(string.IsNullOrEmpty(totalSyntax) ? "{0}" : " {0}", totalSyntax));
                }
                queries.Add(query);

                if (!string.IsNullOrWhiteSpace(replicaIdentityQuery))
                {
                    // The hinted ALTER goes last so REPLICA IDENTITY FULL is applied after the
                    // sampled statement has created its table.
                    queries.Add(replicaIdentityQuery);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns a QueryFunctionCollection object which contains the list of available functions for this Query Generator.
        /// </summary>
        /// <param name="cultureInfo">culture info.</param>
        /// <returns>A QueryFunctionCollection object which contains the list of functions for this Query Generator.</returns>
        public override QueryFunctionCollection GetFunctions(CultureInfo cultureInfo)
        {
            try
            {
                // Builds a new collection on every call. Each QueryFunction pairs a display name
                // with a SQL template whose {n} placeholders take the argument with Index n, so
                // changing an Index or a template changes the SQL produced for that function.
                var functions = new QueryFunctionCollection {new QueryFunction(Shared.Length, "LENGTH({0})")
                {
                    Description = Shared.ReturnTheLengthOfAString,
                    Arguments = new List<QueryFunction.FunctionArgument> {new QueryFunction.FunctionArgument
                    {
                        Index = 0,
                        DataType = ColumnDataType.String,
                        Description = Shared.CharacterExpression
                    }},
                    ReturnDataType = ColumnDataType.Integer,
                    SelectionRuleType = QueryFunction.FunctionType.AnyColumnType
                }};

                // POSITION takes the substring first, as in POSITION('b' in 'abc'), which returns
                // 2; PostgreSQL returns 0 when the substring is absent.
                functions.Add(new QueryFunction(Shared.Position, "POSITION({0} in {1})")
                {
                    Description = Shared.ReturnTheLocationOfASubstringWithinASpecifiedString,
                    Arguments = new List<QueryFunction.FunctionArgument>
                    {
                        new QueryFunction.FunctionArgument
                        {
                            Index = 0,
                            DataType = ColumnDataType.String,
                            Description = Shared.CharacterExpression
                        },
                        new QueryFunction.FunctionArgument
                        {
                            Index = 1,
                            DataType = ColumnDataType.String,
                            Description = Shared.CharacterExpression
                        }
                    },
                    ReturnDataType = ColumnDataType.Integer,
                    SelectionRuleType = QueryFunction.FunctionType.AnyColumnType
                });

                // STRPOS takes the string first, so STRPOS('abc', 'b') also returns 2; argument 0
                // is therefore the searched string here but the substring for Position above.
                functions.Add(new QueryFunction("Strpos", "STRPOS({0}, {1})")
                {
                    Description = Shared.LocationOfSpecifiedSubstringSameAsPositionSubstringInStringButNoteTheReversedArgumentOrder,
                    Arguments = new List<QueryFunction.FunctionArgument>
                {
                     new QueryFunction.FunctionArgument
                     {
                         Index = 0,
                         DataType = ColumnDataType.String,
                         Description = Shared.CharacterExpression
                     },
                     new QueryFunction.FunctionArgument
                     {
                         Index = 1,
                         DataType = ColumnDataType.String,
                         Description = Shared.CharacterExpression
                     }
                 },
                    ReturnDataType = ColumnDataType.Integer,
                    SelectionRuleType = QueryFunction.FunctionType.AnyColumnType
                });

                // LEFT('abcdef', 2) gives 'ab'; in PostgreSQL a negative count returns all but the
                // last characters.
                functions.Add(new QueryFunction(Shared.Left, "LEFT({0}, {1})")
                {
                    Description = Shared.ReturnTheNNumberOfCharactersSpecifiedInTheArgumentFromTheLeftOfAGivenString,
                    Arguments = new List<QueryFunction.FunctionArgument>
                    {
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 0,
                            DataType = ColumnDataType.String,
                            Description = Shared.CharacterExpression
                        },
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 1,
                            DataType = ColumnDataType.Integer,
                            Description = Shared.ANumericExpression
                        }
                    },
                    ReturnDataType = ColumnDataType.String
                });

                // RIGHT('abcdef', 2) gives 'ef'; a negative count returns all but the first
                // characters.
                functions.Add(new QueryFunction(Shared.Right, "RIGHT({0}, {1})")
                {
                    Description = Shared.ReturnTheNNumberOfCharactersSpecifiedInTheArgumentFromTheRightOfAGivenString,
                    Arguments = new List<QueryFunction.FunctionArgument>
                    {
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 0,
                            DataType = ColumnDataType.String,
                            Description = Shared.CharacterExpression
                        },
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 1,
                            DataType = ColumnDataType.Integer,
                            Description = Shared.ANumericExpression
                        }
                    },
                    ReturnDataType = ColumnDataType.String
                });

                // Arguments map to SUBSTRING(str FROM start FOR count) with a 1-based start, e.g.
                // SUBSTRING('abcdef' FROM 2 FOR 3) gives 'bcd'.
                functions.Add(new QueryFunction(Shared.Substring, "SUBSTRING({0} FROM {1} FOR {2})")
                {
                    Description = Shared.ReturnsLocationOfSubstringInString,
                    Arguments = new List<QueryFunction.FunctionArgument>
                    {
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 0,
                            DataType = ColumnDataType.String,
                            Description = Shared.CharacterExpression
                        },
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 1,
                            DataType = ColumnDataType.Integer,
                            Description = Shared.ANumericExpression
                        },
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 2,
                            DataType = ColumnDataType.Integer,
                            Description = Shared.ANumericExpression
                        }
                    },
                    ReturnDataType = ColumnDataType.String
                });

                // LOWER and UPPER convert case; only Upper below is marked AnyColumnType.
                functions.Add(new QueryFunction(Shared.Lower, "LOWER({0})")
                {
                    Description = Shared.ReturnTheStringToLowerCase,
                    Arguments = new List<QueryFunction.FunctionArgument>
                    {
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 0,
                            DataType = ColumnDataType.String,
                            Description = Shared.CharacterExpression
                        }
                    },
                    ReturnDataType = ColumnDataType.String
                });

                functions.Add(new QueryFunction(Shared.Upper, "UPPER({0})")
                {
                    Description = Shared.ReturnTheStringToUpperCase,
                    Arguments = new List<QueryFunction.FunctionArgument>
                    {
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 0,
                            DataType = ColumnDataType.String,
                            Description = Shared.CharacterExpression
                        }
                    },
                    ReturnDataType = ColumnDataType.String,
                    SelectionRuleType = QueryFunction.FunctionType.AnyColumnType
                });

                // TRIM with one argument strips spaces from both ends, e.g. TRIM('  ab ') gives
                // 'ab'.
                functions.Add(new QueryFunction(Shared.Trim, "TRIM({0})")
                {
                    Description = Shared.RemoveTheLongestStringContainingOnlyTheCharactersASpaceByDefaultFromTheStartEndBothEndsOfTheString,
                    Arguments = new List<QueryFunction.FunctionArgument>
                {
                    new QueryFunction.FunctionArgument()
                    {
                        Index = 0,
                        DataType = ColumnDataType.String,
                        Description = Shared.CharacterExpression
                    }
                },
                    ReturnDataType = ColumnDataType.String,
                    SelectionRuleType = QueryFunction.FunctionType.AnyColumnType
                });

                // LTRIM takes the characters to strip as its second argument, e.g. LTRIM('xxabc',
                // 'x') gives 'abc'.
                functions.Add(new QueryFunction("Ltrim", "LTRIM({0}, {1})")
                {
                    Description = Shared.RemoveTheLongestStringContainingOnlyCharactersFromCharactersSpaceByDefaultFromTheStartOfString,
                    Arguments = new List<QueryFunction.FunctionArgument>
                {
                    new QueryFunction.FunctionArgument()
                    {
                        Index = 0,
                        DataType = ColumnDataType.String,
                        Description = Shared.CharacterExpression
                    },
                    new QueryFunction.FunctionArgument()
                    {
                        Index = 1,
                        DataType = ColumnDataType.String,
                        Description = Shared.CharacterExpression
                    }
                },
                    ReturnDataType = ColumnDataType.String
                });

                // RTRIM strips from the end, e.g. RTRIM('abcxx', 'x') gives 'abc'.
                functions.Add(new QueryFunction("Rtrim", "RTRIM({0}, {1})")
                {
                    Description = Shared.RemoveTheLongestStringContainingOnlyCharactersFromCharactersASpaceByDefaultFromTheEndOfString,
                    Arguments = new List<QueryFunction.FunctionArgument>
                {
                     new QueryFunction.FunctionArgument()
                     {
                         Index = 0,
                         DataType = ColumnDataType.String,
                         Description = Shared.CharacterExpression
                     },
                     new QueryFunction.FunctionArgument()
                     {
                         Index = 1,
                         DataType = ColumnDataType.Integer,
                         Description = Shared.ANumericExpression
                     }
                 },
                    ReturnDataType = ColumnDataType.String
                });

                // REPLACE swaps every occurrence, e.g. REPLACE('a-b-c', '-', '+') gives 'a+b+c'.
                functions.Add(new QueryFunction(Shared.Replace, "REPLACE({0}, {1}, {2})")
                {
                    Description = Shared.ReplaceAllOccurrencesInStringOfSubstringFromWithSubstringTo,
                    Arguments = new List<QueryFunction.FunctionArgument>
                {
                     new QueryFunction.FunctionArgument()
                     {
                         Index = 0,
                         DataType = ColumnDataType.String,
                         Description = Shared.CharacterExpression
                     },
                     new QueryFunction.FunctionArgument()
                     {
                         Index = 1,
                         DataType = ColumnDataType.String,
                         Description = Shared.CharacterExpression
                     },
                     new QueryFunction.FunctionArgument()
                     {
                         Index = 2,
                         DataType = ColumnDataType.String,
                         Description = Shared.CharacterExpression
                     }
                 },
                    ReturnDataType = ColumnDataType.String
                });

                // ABS(-3.5) gives 3.5; the argument and result are declared Decimal.
                functions.Add(new QueryFunction(Shared.Absolute, "ABS({0})")
                {
                    Description = Shared.ReturnsAbsolutePositiveValueOfGivenNumericExpression,
                    Arguments = new List<QueryFunction.FunctionArgument>
                {
                    new QueryFunction.FunctionArgument()
                    {
                        Index = 0,
                        DataType = ColumnDataType.Decimal,
                        Description = Shared.ANumericExpression
                    }
                },
                    ReturnDataType = ColumnDataType.Decimal,
                    SelectionRuleType = QueryFunction.FunctionType.AnyColumnType
                });

                // CEIL and CEILING are the same PostgreSQL function under two names and both round
                // up, e.g. 1.2 gives 2 and -1.5 gives -1.
                functions.Add(new QueryFunction(Shared.Ceil, "CEIL({0})")
                {
                    Description = Shared.ReturnTheValueAfterRoundedUpAnyPositiveOrNegativeDecimalValueAsGreaterThanTheArgument,
                    Arguments = new List<QueryFunction.FunctionArgument>
                {
                     new QueryFunction.FunctionArgument()
                     {
                         Index = 0,
                         DataType = ColumnDataType.Decimal,
                         Description = Shared.ANumericExpression
                     }
                 },
                    ReturnDataType = ColumnDataType.Decimal,
                    SelectionRuleType = QueryFunction.FunctionType.AnyColumnType
                });

                functions.Add(new QueryFunction(Shared.Ceiling, "CEILING({0})")
                {
                    Description = Shared.ReturnTheValueAfterRoundedUpAnyPositiveOrNegativeDecimalValueAsGreaterThanTheArgument,
                    Arguments = new List<QueryFunction.FunctionArgument>
                {
                     new QueryFunction.FunctionArgument()
                     {
                         Index = 0,
                         DataType = ColumnDataType.Decimal,
                         Description = Shared.ANumericExpression
                     }
                 },
                    ReturnDataType = ColumnDataType.Decimal,
                    SelectionRuleType = QueryFunction.FunctionType.AnyColumnType
                });

                // FLOOR rounds down, e.g. 1.8 gives 1 and -1.5 gives -2.
                functions.Add(new QueryFunction(Shared.Floor, "FLOOR({0})")
                {
                    Description = Shared.ReturnTheValueAfterRoundedUpAnyPositiveOrNegativeDecimalValueAsSmallerThanTheArgument,
                    Arguments = new List<QueryFunction.FunctionArgument>
                {
                     new QueryFunction.FunctionArgument()
                     {
                         Index = 0,
                         DataType = ColumnDataType.Decimal,
                         Description = Shared.ANumericExpression
                     }
                 },
                    ReturnDataType = ColumnDataType.Decimal,
                    SelectionRuleType = QueryFunction.FunctionType.AnyColumnType
                });

                // POWER(2, 3) gives 8; the first argument is the base and the second the exponent.
                functions.Add(new QueryFunction(Shared.Power, "POWER({0}, {1})")
                {
                    Description = Shared.ARaisedToThePowerOfB,
                    Arguments = new List<QueryFunction.FunctionArgument>
                {
                    new QueryFunction.FunctionArgument()
                    {
                        Index = 0,
                        DataType = ColumnDataType.Decimal,
                        Description = Shared.ANumericExpression
                    },
                    new QueryFunction.FunctionArgument()
                    {
                        Index = 1,
                        DataType = ColumnDataType.Decimal,
                        Description = Shared.ANumericExpression
                    }
                },
                    ReturnDataType = ColumnDataType.Decimal,
                    SelectionRuleType = QueryFunction.FunctionType.AnyColumnType
                });

                // DATE_PART takes the field name as a quoted string first, e.g. DATE_PART('month',
                // ts), which is why argument 0 is typed String.
                functions.Add(new QueryFunction(Shared.DatePart, "DATE_PART({0}, {1})")
                {
                    Description = Shared.ReturnsPartOfDateAndTimeExpression,
                    Arguments = new List<QueryFunction.FunctionArgument>
                    {
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 0,
                            DataType = ColumnDataType.String,
                            Description = Shared.CharacterExpression
                        },
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 1,
                            DataType = ColumnDataType.DateTime,
                            Description = Shared.DateAndTimeExpression
                        }
                    },
                    ReturnDataType = ColumnDataType.Integer,
                    SelectionRuleType = QueryFunction.FunctionType.DateTime
                });

                // DATE_TRUNC cuts a timestamp down to the named precision, e.g. DATE_TRUNC('hour',
                // ts) zeroes minutes and seconds.
                functions.Add(new QueryFunction(Shared.DateTruncate, "DATE_TRUNC({0}, {1})")
                {
                    Description = Shared.ReturnsTruncatedTimestampToSpecifiedPrecision,
                    Arguments = new List<QueryFunction.FunctionArgument>
                    {
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 0,
                            DataType = ColumnDataType.String,
                            Description = Shared.DateToBeEvaluated
                        },
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 1,
                            DataType = ColumnDataType.DateTime,
                            Description = Shared.DateAndTimeExpression
                        }
                    },
                    ReturnDataType = ColumnDataType.DateTime,
                    SelectionRuleType = QueryFunction.FunctionType.DateTime
                });

                // EXTRACT takes an unquoted field keyword, as in EXTRACT(YEAR FROM ts), hence
                // argument 0 is typed DateOrDatepart rather than String.
                functions.Add(new QueryFunction(Shared.Extract, "EXTRACT({0} FROM {1})")
                {
                    Description = Shared.ReturnsTheExtractedTimestamp,
                    Arguments = new List<QueryFunction.FunctionArgument>
                    {
                        new QueryFunction.FunctionArgument()
                         {
                             Index = 0,
                             DataType = ColumnDataType.DateOrDatepart,
                             Description = Shared.DateOrTimeToBeEvaluated
                         },
                         new QueryFunction.FunctionArgument()
                         {
                             Index = 1,
                             DataType = ColumnDataType.DateTime,
                             Description = Shared.DateAndTimeExpression
                         }
                     },
                    ReturnDataType = ColumnDataType.Integer,
                    SelectionRuleType = QueryFunction.FunctionType.DateTime
                });

                // Year, Month and Day are fixed-field EXTRACT forms that take only the date
                // argument and are declared to return BigInteger.
                functions.Add(new QueryFunction(Shared.Year, "EXTRACT(YEAR FROM {0})")
                {
                    Description = Shared.ReturnsTheYearPartOfTheGivenDateAndTimeExpression,
                    Arguments = new List<QueryFunction.FunctionArgument>()
                    {
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 0,
                            DataType = ColumnDataType.DateTime,
                            Description = Shared.DateAndTimeExpression
                        }
                    },
                    ReturnDataType = ColumnDataType.BigInteger,
                    SelectionRuleType = QueryFunction.FunctionType.DateTime
                });

                functions.Add(new QueryFunction(Shared.Month, "EXTRACT(MONTH FROM {0})")
                {
                    Description = Shared.ReturnsTheMonthPartOfTheGivenDateAndTimeExpression,
                    Arguments = new List<QueryFunction.FunctionArgument>()
                    {
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 0,
                            DataType = ColumnDataType.DateTime,
                            Description = Shared.DateAndTimeExpression
                        }
                    },
                    ReturnDataType = ColumnDataType.BigInteger,
                    SelectionRuleType = QueryFunction.FunctionType.DateTime
                });

                functions.Add(new QueryFunction(Shared.Day, "EXTRACT(DAY FROM {0})")
                {
                    Description = Shared.ReturnsTheDayPartOfTheGivenDateAndTimeExpression,
                    Arguments = new List<QueryFunction.FunctionArgument>()
                    {
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 0,
                            DataType = ColumnDataType.DateTime,
                            Description = Shared.DateAndTimeExpression
                        }
                    },
                    ReturnDataType = ColumnDataType.BigInteger,
                    SelectionRuleType = QueryFunction.FunctionType.DateTime
                });

                // DateAdd is the one entry given a fixed ID; GetDateAddFunction looks it up by
                // this exact Guid, so the two must stay equal. The template puts the date first,
                // e.g. arguments (DAY, 3, col) give col + INTERVAL '3 DAY'.
                functions.Add(new QueryFunction(Shared.DateAdd, "{2} + INTERVAL '{1} {0}'")
                {
                    ID = new Guid("4AAB8474-8830-4EC0-9C4D-C96EA8E0F6BD"),
                    Description = Shared.ReturnsTheDatetime,
                    Arguments = new List<QueryFunction.FunctionArgument>
                    {
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 0,
                            DataType = ColumnDataType.DateOrDatepart,
                            Description = Shared.ValidDatepartExpression
                        },
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 1,
                            DataType = ColumnDataType.Integer,
                            Description = Shared.AnIntegerThatDefinesTheIncrement
                        },
                        new QueryFunction.FunctionArgument()
                        {
                            Index = 2,
                            DataType = ColumnDataType.DateTime,
                            Description = Shared.ValidDatetimeExpression
                        }
                    },
                    ReturnDataType = ColumnDataType.DateTime,
                    SelectionRuleType = QueryFunction.FunctionType.DateTime
                });

                // LastUpdated is a fixed stamp on the returned collection, not the time of the
                // call.
                functions.LastUpdated = new DateTime(2019, 6, 4);

                return functions;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        ///<inheritdoc/>
        [Localizable(false)]
        public override string GetIdentityFunction(string schema, string tableName, string identityFieldName)
        {
            // The sequence name joins table and identity field under prefix sq, e.g. schema s,
            // table T and field Id give "s"."sq_T_Id", returned as NEXTVAL('"s"."sq_T_Id"');
            // PostgreSQL parses the quoted, schema-qualified name inside the string literal.
            string sqName = CreateObjectIdentifierName(new List<string> { tableName, identityFieldName }, schema, "sq", true);
            return "NEXTVAL('" + sqName + "')";
        }

        ///<inheritdoc/>
        [Localizable(false)]
        public override void GetQueryStrings_AddColumn(List<string> queries, string schema, string tableName, string columnName, string databaseType, bool isIdentity)
        {
            // databaseType is normalised only when non-blank: nvarchar(100) becomes TEXT, runs of
            // whitespace collapse to one space, and not null is removed case-insensitively, so
            // integer  NOT   NULL ends as "integer " and the new column is created nullable.
            if (!string.IsNullOrWhiteSpace(databaseType))
            {
                if (string.Equals(databaseType.Trim(), "nvarchar(100)", StringComparison.InvariantCultureIgnoreCase))
                {
                    databaseType = "TEXT";
                }
                databaseType = Regex.Replace(databaseType, @"\s+", " ");
                if (databaseType.Contains("not null", StringComparison.InvariantCultureIgnoreCase))
                {
                    databaseType = databaseType.Replace("not null", string.Empty, StringComparison.InvariantCultureIgnoreCase);
                }
            }

            // Only the table part of a qualified name is kept, e.g. "s"."T" gives T, and the
            // schema parameter supplies the qualifier; ADD COLUMN IF NOT EXISTS leaves an existing
            // column of that name as it is.
            var tableNamePart = this.GetTableNameFromFullyQualifiedName(tableName);
            // An identity column gets a sequence named from the table part under prefix sq, e.g.
            // "s"."sq_T"; dropping it first makes numbering restart at 1.
            if (isIdentity)
            {
                string sqName = CreateObjectIdentifierName(new List<string> { tableNamePart }, RemoveDatabaseObjectIdentifier(schema), "sq", true);
                queries.Add("DROP SEQUENCE IF EXISTS " + sqName + ";");
                queries.Add("CREATE SEQUENCE " + sqName + " INCREMENT BY 1 START WITH 1;");
            }
            // PostgreSQL does not allow to specify ADD column after column name
            queries.Add($"ALTER TABLE {GetDatabaseObjectIndentifier(schema)}.{GetDatabaseObjectIndentifier(tableNamePart)} ADD COLUMN IF NOT EXISTS {GetDatabaseObjectIndentifier(columnName)} {databaseType}");
        }

        ///<inheritdoc/>
        public override string GetQueryString_DropColumn(string schema, string tableName, string columnName)
        {
            // IF EXISTS avoids an error for a missing column, and RESTRICT makes PostgreSQL refuse
            // the drop while views or constraints depend on the column.
            return
                $"ALTER TABLE {GetDatabaseObjectIndentifier(schema)}.{GetDatabaseObjectIndentifier(tableName)} DROP COLUMN IF EXISTS {GetDatabaseObjectIndentifier(columnName)} RESTRICT";
        }
        ///<inheritdoc/>
        public override void GetQueryStrings_DropIndexColumn(List<string> queries, string schema, string tableName, string columnName)
        {
            // The index name is IX_<table>_<column> from the unquoted last name parts, e.g.
            // "s"."IX_Orders_Id"; it is schema-qualified because PostgreSQL keeps an index in its
            // table's schema, and IF EXISTS skips an absent index.
            string tableNamePart = RemoveDatabaseObjectIdentifier(QueryGeneratorHelper.StripFullTableName(tableName));
            string columnNamePart = RemoveDatabaseObjectIdentifier(QueryGeneratorHelper.StripFullTableName(columnName));
            string indexName = "IX_" + tableNamePart + "_" + columnNamePart;

            queries.Add("DROP INDEX IF EXISTS " + GetDatabaseObjectIndentifier(schema) + "." + GetDatabaseObjectIndentifier(indexName));
        }

        ///<inheritdoc/>
        public override List<string> GetQueryStrings_RenameTable(string schema, string oldTableName, string newTableName)
        {
            // RENAME TO takes the new name without a schema because PostgreSQL keeps the table in
            // its current schema.
            return new List<string> { $"ALTER TABLE {GetDatabaseObjectIndentifier(schema)}.{GetDatabaseObjectIndentifier(oldTableName)} RENAME TO {GetDatabaseObjectIndentifier(newTableName)}" };
        }

        ///<inheritdoc/>
        public override string GetQueryString_AlterColumn(string schema, string tableName, string columnName, string databaseType)
        {
            // ALTER COLUMN ... TYPE converts existing values with PostgreSQL's assignment cast; no
            // USING clause is written, so a type without such a cast makes the statement fail.
            return
                $"ALTER TABLE {GetDatabaseObjectIndentifier(schema)}.{GetDatabaseObjectIndentifier(tableName)} ALTER COLUMN {GetDatabaseObjectIndentifier(columnName)} TYPE {databaseType}";
        }

        ///<inheritdoc/>
        public override string GetQueryString_ChangeInsertIdentityStatus(string schema, string tableName, bool isIndentityInsertOn)
        {
            // Returns an empty statement because identity values come from sequences and there is
            // no identity-insert switch to toggle.
            return string.Empty;
        }

        ///<inheritdoc/>
        public override string GetQueryString_CurrentTimeStamp()
        {
            // In PostgreSQL CURRENT_TIMESTAMP is fixed at the start of the transaction, so every
            // row written by one statement gets the same value.
            return "CURRENT_TIMESTAMP";
        }

        ///<inheritdoc/>
        public override string GetQueryString_NoLock(string query)
        {
            // PostgreSQL has no table hints of this kind, and plain reads do not block writers
            // there, so the query passes through unchanged.
            return query;
        }

        ///<inheritdoc/>
        public override string GetQueryString_RowLock(string query)
        {
            // Row lock hints are likewise not expressed; the query is returned as given.
            return query;
        }

        ///<inheritdoc/>
        public override string ValidateStringConstant(string constant)
        {
            // Doubles each single quote so the value can sit inside a '...' literal, e.g. it's
            // becomes it''s; a null constant throws on Contains.
            if (constant.Contains('\''))
            {
                constant = constant.Replace("'", "''");
            }
            return constant;
        }

        /// <inheritdoc />
        public override string GetAttributeMapSyntax(AttributeMapItem attribute, string alias)
        {
            try
            {
                // The checks run in order: a column, a String column and a key are required. The
                // non-string case raises a user exception since JSON text can only live in string
                // columns; the other two raise the internal AzurePostgreSQL exceptions.
                if (attribute.Column == null)
                {
                    throw AzurePostgreSQLPelneRexException.NoMapColumnIsSpecified();
                }

                if (attribute.Column.DataType != ColumnDataType.String)
                {
                    throw AzurePostgreSQLUserException.AzurePostgreSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON();
                }

                if (attribute.KeyValue == null)
                {
                    throw AzurePostgreSQLPelneRexException.NoAttributeKeyValueIsSpecified();
                }

                // Without an alias the column's full database name is used, otherwise alias plus
                // short name, e.g. m."Data".
                var colSyntax = string.IsNullOrEmpty(alias) ? attribute.Column.FullDBName(this) : alias + "." + attribute.Column.ShortDBName(this);

                // A dotted key becomes a list of JSON path arguments. For example, "a.b" becomes
                // 'a','b', and empty segments such as in "a..b" are dropped. The segments are put
                // into SQL literals with single quotes doubled.
                string jsonPath = string.Join(",", attribute.KeyValue?.ToString()?.Split('.', StringSplitOptions.RemoveEmptyEntries)?.Select(x => "'" + ValidateStringConstant(x) + "'")?.ToArray() ?? Array.Empty<string>());
                // Key a.b on m."Data" gives JSON_EXTRACT_PATH_TEXT(m."Data",'a','b'), which
                // returns the value as text, or NULL when the path is missing.
                string sql = $"JSON_EXTRACT_PATH_TEXT({colSyntax},{jsonPath})";

                // The text result is cast to the user-chosen type, while String and unlisted types
                // stay text. DECIMAL(10,4) allows six digits before the point, so a larger JSON
                // number makes the cast fail when the query runs.
                switch (attribute.UserDefinedDatatype)
                {
                    case ColumnDataType.Integer:
                        sql = "CAST(" + sql + " AS INT)";
                        break;
                    case ColumnDataType.BigInteger:
                        sql = "CAST(" + sql + " AS BIGINT)";
                        break;
                    case ColumnDataType.Decimal:
                        sql = "CAST(" + sql + " AS DECIMAL(10,4))";
                        break;
                    case ColumnDataType.DateTime:
                        sql = "CAST(" + sql + " AS TIMESTAMP)";
                        break;
                    case ColumnDataType.Date:
                        sql = "CAST(" + sql + " AS DATE)";
                        break;
                }

                return sql;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <inheritdoc />
        public override string GetJsonDataType()
        {
            return "JSON";
        }

        ///<inheritdoc/>
        public override string GetQueryString_TakeTop(string selectStatement, long count)
        {
            // Appends LIMIT to the whole statement, e.g. ... ORDER BY COUNT(*) DESC with count 10
            // gives ... ORDER BY COUNT(*) DESC LIMIT 10; the input must not end with a semicolon.
            return $"{selectStatement} LIMIT {count}";
        }

        /// <summary>
        /// Renames a column returned from a SELECT statement so that it has the name of the
        /// specified data set column name.
        /// </summary>
        /// <param name="databaseColumnName">The database column name.</param>
        /// <param name="datasetColumnName">The new name of the column.</param>
        /// <returns>A SELECT statement which renames the database column.</returns>
        public override string RenameSelectReturnValue(string databaseColumnName, string datasetColumnName)
        {
            // A quoted literal such as 'Y' becomes " TEXT 'Y' "Value"", a typed literal aliased
            // without AS, so PostgreSQL gives the column type text instead of unknown; other
            // expressions get AS, e.g. COUNT(*) AS "TableCount".
            if (databaseColumnName.StartsWith("'") &&
                databaseColumnName.EndsWith("'"))
            {
                return databaseColumnName.Insert(0, " TEXT ") +
                 " " + GetDatabaseObjectIndentifier(datasetColumnName);
            }
            return databaseColumnName + " AS " + GetDatabaseObjectIndentifier(datasetColumnName);
        }

        /// <summary>
        /// Translate analyze definition to database queries and pre/tidy up queries if needed.
        /// </summary>
        /// <param name="analyzeDefinition">The analyze definition to translate.</param>
        /// <param name="queryString">the database query syntax.</param>
        /// <param name="preQueries">The pre database query syntaxes.</param>
        /// <param name="tidyUpQueries">The tidy up database query syntax</param>
        public override void GetQueryStrings_TranslateAnalyzeDefinition(
            AnalyzeDefinition analyzeDefinition,
            out string queryString,
            out List<string> preQueries,
            out List<string> tidyUpQueries)
        {
            try
            {
                // Both output lists start empty and are filled by the attribute helpers with
                // set-up and clean-up statements that the caller runs around queryString.
                preQueries = new List<string>();
                tidyUpQueries = new List<string>();
                StringBuilder queryBuilder = new StringBuilder(256);
                ResolutionLevel resolutionLevel = analyzeDefinition.ResolutionLevel;
                // Without an explicit resolution level the first attribute's table supplies a
                // default keyed on its primary key; if neither is available, generation stops with
                // ResolutionLevelNotFound.
                if (resolutionLevel == null &&
                    analyzeDefinition.FirstAttribute != null)
                {
                    resolutionLevel = analyzeDefinition.FirstAttribute.DatabaseTable.GetAsDefaultResolutionLevel(analyzeDefinition.FirstAttribute.DatabaseTable.PrimaryKey);
                }

                if (resolutionLevel == null)
                {
                    throw AzurePostgreSQLPelneRexException.ResolutionLevelNotFound();
                }

                // The default table's alias is taken once and shared by every attribute, join and
                // filter below.
                string defaultTableAlias = this.GetNextAlias();

                ActiveJoins activeJoins = new ActiveJoins(resolutionLevel.DefaultTable, defaultTableAlias);
                string addtionalFromClause = string.Empty;
                string theColumns = string.Empty;

                // Each call to the attribute helper appends its column to theColumns and extra
                // FROM text to addtionalFromClause through ref parameters and records joins in
                // activeJoins; theColumns is reused for SELECT, GROUP BY and ORDER BY, so it must
                // hold only the grouping columns.
                if (analyzeDefinition.IsMultiAttributeEnabled)
                {
                    foreach (IAttribute attr in analyzeDefinition.MultiAttributes)
                    {
                        this.GetQueryStrings_TranslateAnalyzeDefinition_AddAttribute(defaultTableAlias, attr, resolutionLevel, activeJoins, preQueries, tidyUpQueries, analyzeDefinition.Filter, ref addtionalFromClause, ref theColumns);
                    }
                }
                else
                {
                    this.GetQueryStrings_TranslateAnalyzeDefinition_AddAttribute(defaultTableAlias, analyzeDefinition.Attribute, resolutionLevel, activeJoins, preQueries, tidyUpQueries, analyzeDefinition.Filter, ref addtionalFromClause, ref theColumns);

                    if (analyzeDefinition.CrosstabAttribute != null)
                    {
                        this.GetQueryStrings_TranslateAnalyzeDefinition_AddAttribute(defaultTableAlias, analyzeDefinition.CrosstabAttribute, resolutionLevel, activeJoins, preQueries, tidyUpQueries, analyzeDefinition.Filter, ref addtionalFromClause, ref theColumns);
                    }
                }

                // Opens the select list with the grouping columns; the aggregates follow after
                // this comma.
                queryBuilder.Append($"SELECT {theColumns}, ");

                string aliasedFunctionName = string.Empty;
                string aliasedFunctionNameForSumCast = string.Empty;
                string aliasedFunctionNameForAverageCast = string.Empty;

                // The function attribute is translated into a throwaway column list so it is not
                // grouped on; only its expression is kept for the aggregates.
                if (analyzeDefinition.FunctionAttribute != null)
                {
                    string functionColumns = null;
                    aliasedFunctionName = this.GetQueryStrings_TranslateAnalyzeDefinition_AddAttribute(defaultTableAlias, analyzeDefinition.FunctionAttribute, resolutionLevel, activeJoins, preQueries, tidyUpQueries, analyzeDefinition.Filter, ref addtionalFromClause, ref functionColumns);
                    // Integer sums use the Integer overflow cast while the average uses the
                    // Decimal cast, so AVG works on the wider type; decimals use the Decimal cast
                    // for both, and other types go through
                    // GetQueryStrings_TranslateAnalyzeDefinition_CastForOtherDataType, which casts
                    // money to DECIMAL.
                    if (analyzeDefinition.FunctionAttribute.DataType == ColumnDataType.Integer)
                    {
                        aliasedFunctionNameForSumCast = this.GetQueryStrings_TranslateAnalyzeDefinition_CastForOverflows(analyzeDefinition.FunctionAttribute.DataType, aliasedFunctionName);
                        aliasedFunctionNameForAverageCast = this.GetQueryStrings_TranslateAnalyzeDefinition_CastForOverflows(ColumnDataType.Decimal, aliasedFunctionName);
                    }
                    else if (analyzeDefinition.FunctionAttribute.DataType == ColumnDataType.Decimal)
                    {
                        aliasedFunctionNameForSumCast = this.GetQueryStrings_TranslateAnalyzeDefinition_CastForOverflows(analyzeDefinition.FunctionAttribute.DataType, aliasedFunctionName);
                        aliasedFunctionNameForAverageCast = this.GetQueryStrings_TranslateAnalyzeDefinition_CastForOverflows(analyzeDefinition.FunctionAttribute.DataType, aliasedFunctionName);
                    }
                    else
                    {
                        aliasedFunctionNameForSumCast = this.GetQueryStrings_TranslateAnalyzeDefinition_CastForOtherDataType(analyzeDefinition.FunctionAttribute.DataType, aliasedFunctionName);
                        aliasedFunctionNameForAverageCast = this.GetQueryStrings_TranslateAnalyzeDefinition_CastForOtherDataType(analyzeDefinition.FunctionAttribute.DataType, aliasedFunctionName);
                    }
                }

                string countStatement = "COUNT(*)";
                // With several grouping attributes or a crosstab, joins can repeat a
                // resolution-level row, so a plain COUNT(*) could count it more than once;
                // COUNT(DISTINCT key) counts each resolution key once instead.
                if ((analyzeDefinition.IsMultiAttributeEnabled && analyzeDefinition.MultiAttributes.Count > 1) ||
                    analyzeDefinition.CrosstabAttribute != null)
                {
                    // If the default table's primary key differs from the resolution key, distinct
                    // counting is used directly; otherwise it is used only when
                    // AreDuplicateValuesCreated reports that the attributes' joins can duplicate
                    // rows.
                    if (!string.IsNullOrEmpty(resolutionLevel.DefaultTable.PrimaryKey) &&
                        resolutionLevel.DefaultTable.PrimaryKey != resolutionLevel.ResolutionKey.ColumnName)
                    {
                        countStatement = "COUNT(DISTINCT " + new AttributeColumn(resolutionLevel.ResolutionKey).DatabaseName(defaultTableAlias, this) + ")";
                    }
                    else
                    {
                        AttributeGroup distinctAttributes = new AttributeGroup(resolutionLevel);
                        distinctAttributes.AreDuplicateAttributesAllowed = true;
                        if (analyzeDefinition.IsMultiAttributeEnabled)
                        {
                            foreach (IAttribute attr in analyzeDefinition.MultiAttributes)
                            {
                                distinctAttributes.Add(attr);
                            }
                        }
                        else
                        {
                            distinctAttributes.Add(analyzeDefinition.Attribute);
                            distinctAttributes.Add(analyzeDefinition.CrosstabAttribute);
                        }

                        if (analyzeDefinition.FunctionAttribute != null)
                        {
                            distinctAttributes.Add(analyzeDefinition.FunctionAttribute);
                        }

                        if (distinctAttributes.AreDuplicateValuesCreated(this.JoinList))
                        {
                            countStatement = "COUNT(DISTINCT " + new AttributeColumn(resolutionLevel.ResolutionKey).DatabaseName(defaultTableAlias, this) + ")";
                        }
                    }
                }

                bool isFirstAggregation = true;
                bool hasCountedTotal = false;
                // Aggregations are written in the caller's order with a comma before each
                // non-first one; a Total Count entry is skipped here and handled after the loop.
                foreach (string aggregation in analyzeDefinition.SelectedAggregations)
                {
                    if (aggregation == "Total Count")
                    {
                        continue;
                    }

                    if (!isFirstAggregation)
                    {
                        queryBuilder.Append(", ");
                    }

                    switch (aggregation)
                    {
                        case "Count":
                        case "Count of Attribute values":
                            queryBuilder.Append(countStatement);
                            // hasCountedTotal records that a plain COUNT(*) is already in the
                            // list, so the total-count column is not added a second time.
                            if (countStatement == "COUNT(*)")
                            {
                                hasCountedTotal = true;
                            }
                            break;
                        case "Count Distinct":
                            // Count Distinct, Minimum and Maximum use the uncast expression; Sum
                            // and Average use the cast forms chosen above.
                            queryBuilder.Append($"COUNT(DISTINCT {aliasedFunctionName})");
                            break;
                        case "Sum":
                            queryBuilder.Append($"SUM({aliasedFunctionNameForSumCast})");
                            break;
                        case "Minimum":
                            queryBuilder.Append($"MIN({aliasedFunctionName})");
                            break;
                        case "Maximum":
                            queryBuilder.Append($"MAX({aliasedFunctionName})");
                            break;
                        case "Average":
                            queryBuilder.Append($"AVG({aliasedFunctionNameForAverageCast})");
                            break;
                    }

                    isFirstAggregation = false;
                }

                // e.g. aggregations [Sum] with IncludeTotalCount give SELECT cols, SUM(x),
                // COUNT(*); with [Count] and a plain COUNT(*) the extra column is not added.
                if (analyzeDefinition.IncludeTotalCount && !hasCountedTotal)
                {
                    queryBuilder.Append(", COUNT(*)");
                    // Changes the caller's definition. The "Total Count" entry is added only once.
                    if (!analyzeDefinition.SelectedAggregations.Contains("Total Count"))
                    {
                        analyzeDefinition.SelectedAggregations.Add("Total Count");
                    }
                }

                // The analyze filter is optimised before translation; its criteria decide which
                // joins the WHERE text needs, and that WHERE text is kept in groupName.
                SelectionRule selectionRule = this.GetAnalyzeDefinitionFilter(analyzeDefinition, resolutionLevel);
                CriterionAssociation optimisedCriterionAssoc = this.Optimise(new CriterionAssociation(selectionRule));
                ICriteria optimisedCriteria = (ICriteria)optimisedCriterionAssoc.Criterion;

                string subQueryWrapper = string.Empty;
                string groupName;
                // When subqueries are unsupported and the filter needs temp-table joins, a
                // separate alias and join set are built and GetNonSubQueryWrapperSyntax returns
                // extra join text plus the WHERE text, keyed on the filter table's primary key or,
                // lacking one, the selection rule's resolution key.
                if (!this.AreSubQueriesSupported)
                {
                    ActiveJoins tempActiveJoins = new ActiveJoins(resolutionLevel.DefaultTable, defaultTableAlias);
                    this.GetJoinsForCriteria(ref tempActiveJoins, optimisedCriteria, defaultTableAlias, true);
                    if (tempActiveJoins.HasTempTableJoins)
                    {
                        string subQueryAlias = this.GetNextAlias();
                        string subQueryWhereSyntax = this.GetWhereQuery(optimisedCriterionAssoc, subQueryAlias, activeJoins, false);
                        string optimisedCriteriaTablePrimaryKey;
                        if (!string.IsNullOrWhiteSpace(optimisedCriteria.DatabaseTable.PrimaryKey))
                        {
                            optimisedCriteriaTablePrimaryKey = GetDatabaseObjectIndentifier(optimisedCriteria.DatabaseTable.PrimaryKey);
                        }
                        else if (optimisedCriteria is SelectionRule currentSelectionCriteria)
                        {
                            optimisedCriteriaTablePrimaryKey = GetDatabaseObjectIndentifier(currentSelectionCriteria.ResolutionLevel.ResolutionKey.ColumnName);
                        }
                        else
                        {
                            throw AzurePostgreSQLPelneRexException.NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries(optimisedCriteria.DatabaseTable.TableName);
                        }
                        string fullJoinClause = tempActiveJoins.GetFullJoinQuery(this, optimisedCriteria.DatabaseTable, subQueryAlias, true);
                        GetNonSubQueryWrapperSyntax(fullJoinClause, defaultTableAlias, subQueryAlias, optimisedCriteriaTablePrimaryKey, subQueryWhereSyntax, out subQueryWrapper, out groupName);
                    }
                    else
                    {
                        this.GetJoinsForCriteria(ref activeJoins, optimisedCriteria, defaultTableAlias, true);
                        groupName = this.GetWhereQuery(optimisedCriterionAssoc, defaultTableAlias, activeJoins, false);
                    }
                }
                else
                {
                    this.GetJoinsForCriteria(ref activeJoins, optimisedCriteria, defaultTableAlias, true);
                    groupName = this.GetWhereQuery(optimisedCriterionAssoc, defaultTableAlias, activeJoins, false);
                }

                // The join text covers joins added by attributes and filter; wrapper text follows
                // it when present, then the attributes' extra FROM text.
                string fullJoinClauseForAnalyze = activeJoins.GetFullJoinQuery(this, selectionRule.DatabaseTable, defaultTableAlias, true);
                if (!string.IsNullOrEmpty(subQueryWrapper))
                {
                    fullJoinClauseForAnalyze = fullJoinClauseForAnalyze + " " + subQueryWrapper;
                }

                queryBuilder.Append($" FROM {fullJoinClauseForAnalyze}{addtionalFromClause}");

                if (!string.IsNullOrEmpty(groupName))
                {
                    queryBuilder.Append($" WHERE {groupName}");
                }

                // GROUP BY repeats theColumns exactly, as PostgreSQL requires every non-aggregated
                // select column to be grouped.
                queryBuilder.Append($" GROUP BY {theColumns}");

                // Alphanumeric ordering sorts by the grouping columns; aggregate ordering repeats
                // the aggregate expression chosen by OrderByAggregation.
                switch (analyzeDefinition.OrderBy)
                {
                    case AnalyzeOrderBy.AlphanumericAscending:
                        queryBuilder.Append($" ORDER BY {theColumns}");
                        break;
                    case AnalyzeOrderBy.AlphanumericDescending:
                        queryBuilder.Append($" ORDER BY {theColumns} DESC");
                        break;
                    case AnalyzeOrderBy.AggregateAscending:
                    case AnalyzeOrderBy.AggregateDescending:
                        // With OrderByAggregation empty no ORDER BY is written for the aggregate
                        // orderings.
                        if (!string.IsNullOrEmpty(analyzeDefinition.OrderByAggregation))
                        {
                            switch (analyzeDefinition.OrderByAggregation)
                            {
                                case "Count":
                                case "Count of Attribute values":
                                    queryBuilder.Append($" ORDER BY COUNT(*)");
                                    break;
                                case "Count Distinct":
                                    queryBuilder.Append($" ORDER BY COUNT(DISTINCT {aliasedFunctionName})");
                                    break;
                                case "Sum":
                                    queryBuilder.Append($" ORDER BY SUM({aliasedFunctionNameForSumCast})");
                                    break;
                                case "Minimum":
                                    queryBuilder.Append($" ORDER BY MIN({aliasedFunctionName})");
                                    break;
                                case "Maximum":
                                    queryBuilder.Append($" ORDER BY MAX({aliasedFunctionName})");
                                    break;
                                case "Average":
                                    queryBuilder.Append($" ORDER BY AVG({aliasedFunctionNameForAverageCast})");
                                    break;
                            }

                            if (analyzeDefinition.OrderBy == AnalyzeOrderBy.AggregateDescending)
                            {
                                queryBuilder.Append($" DESC");
                            }
                        }
                        break;
                }

                queryString = queryBuilder.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the query strings needed to perform an Update of column values on a table.
        /// </summary>
        /// <param name="queries">the sql statement that will do the update.</param>
        /// <param name="updateTable">The name of the table to update.</param>
        /// <param name="updateColumns">The names of the columns to update.</param>
        /// <param name="attributeValues">The DataSet Attributes, same size as updateColumns, each attribute validating the corresponding column.</param>
        /// <param name="filters">The filters to use for the update.</param>
        /// <param name="preUpdateValue">The predefined valueto use in pre update query</param>
        [Localizable(false)]
        public override void GetQueryStrings_UpdateColumns(List<string> queries, DatabaseTable updateTable, List<string> updateColumns, List<IAttribute> attributeValues, List<SelectionRule> filters, string preUpdateValue)
        {
            try
            {
                StringBuilder query = new StringBuilder(256);
                string fromContentAlias = string.Empty;
                string fullJoinName = string.Empty;
                string whereSyntax = string.Empty;
                string updateTableAlias = string.Empty;
                // An empty ActiveJoins stands in when no join is needed, so the filter checks
                // below can call ExistsByTable in either case.
                ActiveJoins activeJoins = new ActiveJoins(null, string.Empty);

                IAttribute firstAttribute = attributeValues.FirstOrDefault();
                // When the values come from another table, PostgreSQL's UPDATE ... FROM form is
                // used: the target is aliased b0, the joined tables go in FROM, and the join
                // condition, rewritten from the generated alias to b0, opens the WHERE.
                if (firstAttribute?.DatabaseTable != null && updateTable.TableName != firstAttribute.DatabaseTable.TableName)
                {
                    // There are joins in the attributes to update, need to change it to a sub query update.
                    updateTableAlias = this.GetNextAlias();
                    activeJoins = new ActiveJoins(updateTable, updateTableAlias);

                    AttributeGroup attributes = new AttributeGroup(Plugins.Globalization.Shared.Temp, new ResolutionLevel(Plugins.Globalization.Shared.Temp, updateTable));
                    ITableJoin join = firstAttribute.GetJoin(attributes.ResolutionLevel, this._JoinList);
                    // AddActiveJoins returns the alias of the joined value table, which becomes
                    // fromContentAlias for the SET expressions.
                    fromContentAlias = this.AddActiveJoins(ref activeJoins, join, updateTable, updateTableAlias, firstAttribute.DatabaseTable, false);
                    fullJoinName = activeJoins.GetFullJoinQuery(this, updateTable, updateTableAlias);
                    activeJoins.GetJoinQuery();

                    query.Append($"UPDATE {updateTable.FullDBName(this)} b0");
                    // Replace swaps the generated target alias for b0 throughout the join text,
                    // because the target appears as b0 in the UPDATE clause.
                    whereSyntax = " WHERE " + activeJoins.GetJoinQuery().Replace(updateTableAlias, "b0");
                }
                else
                {
                    query.Append($"UPDATE {updateTable.FullDBName(this)}");
                }

                query.Append(" SET");
                // updateColumns and attributeValues are read by the same index, so attributeValues
                // needs at least as many entries; e.g. columns [A, B] give SET "A" = <value 0>,
                // "B" = <value 1>.
                for (int i = 0; i < updateColumns.Count; i++)
                {
                    if (i > 0)
                    {
                        query.Append(",");
                    }

                    query.Append($" {GetDatabaseObjectIndentifier(updateColumns[i])} = {attributeValues[i].DatabaseName(fromContentAlias, this)}");
                }

                if (firstAttribute?.DatabaseTable != null && updateTable.TableName != firstAttribute.DatabaseTable.TableName)
                {
                    query.Append($" FROM {fullJoinName}");
                }
                else if ((filters.Count > 0) && string.IsNullOrEmpty(updateTableAlias))
                {
                    // Without a join but with filters, the table's full name serves as the alias,
                    // so filter columns come out qualified by the table name.
                    updateTableAlias = updateTable.FullDBName(this);
                }

                foreach (SelectionRule filter in filters)
                {
                    string whereQuery;
                    // A filter on a table not yet joined is wrapped in a temp rule rooted at the
                    // update table so GetWhereQuery builds the join path; a filter on a joined
                    // table uses that join's alias; a filter on the update table uses
                    // updateTableAlias.
                    if (filter.DatabaseTable.TableName != updateTable.TableName &&
                        !activeJoins.ExistsByTable(filter.DatabaseTable.TableName))
                    {
                        var selectionRule = new SelectionRule(Plugins.Globalization.Shared.TempFilter, new ResolutionLevel(Plugins.Globalization.Shared.Temp, updateTable));
                        selectionRule.AddCriteria(filter);
                        whereQuery = this.GetWhereQuery(selectionRule, updateTableAlias);
                    }
                    else if (filter.DatabaseTable.TableName != updateTable.TableName &&
                        activeJoins.ExistsByTable(filter.DatabaseTable.TableName))
                    {
                        whereQuery = this.GetWhereQuery(filter, activeJoins.GetActiveJoinByTable(filter.DatabaseTable.TableName).Alias);
                    }
                    else
                    {
                        whereQuery = this.GetWhereQuery(filter, updateTableAlias);
                    }

                    if (!string.IsNullOrEmpty(whereQuery))
                    {
                        // Filter conditions are parenthesised and joined with AND, e.g. WHERE (f1)
                        // AND (f2); in the join form they follow the join condition.
                        whereSyntax = string.IsNullOrEmpty(whereSyntax) ?
                                        " WHERE (" + whereQuery + ")" :
                                        whereSyntax + " AND (" + whereQuery + ")";
                    }
                }

                if (!string.IsNullOrEmpty(whereSyntax))
                {
                    query.Append(whereSyntax);
                }

                queries.Add(query.ToString());
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the query strings used to import states information for a specific offer in the offer history states table from the states table.
        /// </summary>
        /// <param name="queries">the sql query list</param>
        /// <param name="offerHistoryTableName">Offer History Table</param>
        /// <param name="offerHistoryStatesTableName">Offer History States Table</param>
        /// <param name="statesTableName">States Table</param>
        /// <param name="identityFieldName">Idenntiy field name</param>
        /// <param name="identityFunctionName">Identity Function</param>
        /// <param name="subscriberKey">the subscriber key</param>
        /// <param name="useCurrentTimestamp">Whether to use the currewnt time stamp or not</param>
        /// <param name="schema">DB Schema</param>
        /// <param name="eventTimestampFieldName">The event timestamp field name</param>
        [Localizable(false)]
        public override void GetQueryStrings_OfferHistoryStatesImportQueries(
            List<string> queries,
            string offerHistoryTableName,
            string offerHistoryStatesTableName,
            string statesTableName,
            string identityFieldName,
            string identityFunctionName,
            string subscriberKey,
            bool useCurrentTimestamp,
            string schema,
            string eventTimestampFieldName = "Timestamp")
        {
            try
            {
                if (queries == null)
                {
                    queries = new List<string>();
                }

                // The state row's own timestamp column under a1 is used unless the caller asks for
                // the current time or gives no column name, in which case CURRENT_TIMESTAMP is
                // inserted.
                string timestampInsertSyntax = "a1." + GetDatabaseObjectIndentifier(eventTimestampFieldName);
                if (useCurrentTimestamp || string.IsNullOrWhiteSpace(eventTimestampFieldName))
                {
                    timestampInsertSyntax = GetQueryString_CurrentTimeStamp();
                }

                // The statement joins offer history a0 to states a1 on execution ID and on a
                // case-insensitive match of the subscriber key against AddressKey, for rows where
                // Selected is true; NOT EXISTS skips a state already recorded for the same
                // execution, contact, state and event, treating two NULL event names as equal, so
                // a rerun adds no duplicates.
                string safeSchema = GetDatabaseObjectIndentifier(schema);
                string statesHistoryTable = GetDatabaseObjectIndentifier(offerHistoryStatesTableName);
                string contactIdColumn = GetDatabaseObjectIndentifier("RPContactID");
                string channelExecutionIdColumn = GetDatabaseObjectIndentifier("ChannelExecutionID");
                string fulfillmentStateColumn = GetDatabaseObjectIndentifier("FulfillmentState");
                string eventNameColumn = GetDatabaseObjectIndentifier("EventName");

                // identityFieldName and identityFunctionName are pasted straight in front of the
                // contact column, so when used they must end with their own comma, e.g. "Id",  and
                // NEXTVAL('...'), ; empty strings insert no identity value.
                queries.Add(
                    $"INSERT INTO {safeSchema}.{statesHistoryTable} ({identityFieldName}{contactIdColumn}, {channelExecutionIdColumn}, {fulfillmentStateColumn}, {eventNameColumn}, {GetDatabaseObjectIndentifier("Timestamp")}) " +
                    $"SELECT {identityFunctionName}a0.{contactIdColumn}, a0.{channelExecutionIdColumn}, a1.{fulfillmentStateColumn}, a1.{eventNameColumn}, {timestampInsertSyntax} " +
                    $"FROM {safeSchema}.{GetDatabaseObjectIndentifier(offerHistoryTableName)} a0, {safeSchema}.{GetDatabaseObjectIndentifier(statesTableName)} a1 " +
                    $"WHERE a0.{channelExecutionIdColumn} = a1.{channelExecutionIdColumn} AND LOWER(a0.{GetDatabaseObjectIndentifier(subscriberKey)}) = LOWER(a1.{GetDatabaseObjectIndentifier("AddressKey")}) AND a0.{GetDatabaseObjectIndentifier("Selected")} " +
                    $"AND NOT EXISTS(SELECT 1 FROM {safeSchema}.{statesHistoryTable} b0 WHERE b0.{channelExecutionIdColumn} = a0.{channelExecutionIdColumn} AND b0.{contactIdColumn} = a0.{contactIdColumn} AND b0.{fulfillmentStateColumn} = a1.{fulfillmentStateColumn} AND ((b0.{eventNameColumn} = a1.{eventNameColumn}) OR (b0.{eventNameColumn} IS NULL AND a1.{eventNameColumn} IS NULL)))");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the query strings needed to drop table.
        /// </summary>
        /// <param name="queries">the sql statement that will do the update.</param>
        /// <param name="schema">The name of the Schema.</param>
        /// <param name="tableName">The name of the Table.</param>
        public override void GetQueryStrings_DropTable(List<string> queries, string schema, string tableName)
        {
            // IF EXISTS lets this open a rebuild without failing when the table is absent; an
            // already quoted name passes through GetDatabaseObjectIndentifier unchanged.
            queries.Add("DROP TABLE IF EXISTS " + GetDatabaseObjectIndentifier(schema) + "." + GetDatabaseObjectIndentifier(tableName));
        }

        /// <summary>
        /// Gets the query strings that returns attribute values and row counts for the given attribute.
        /// </summary>
        /// <param name="attr">The attribute to query values from.</param>
        /// <param name="noRows">The number of rows to return.</param>
        /// <param name="filterCriterion">The filter criterion to use to filter the query.</param>
        /// <param name="queries">The queries to execute.</param>
        /// <param name="tidyUpQueries">The queries to execute after the query syntax.</param>
        [Localizable(false)]
        public override void GetAttributeValueQueryStrings(IAttribute attr, int noRows, ICriterion filterCriterion, out List<string> queries, out List<string> tidyUpQueries)
        {
            try
            {
                queries = new List<string>();
                tidyUpQueries = new List<string>();
                // The attribute's table is aliased a, and AddAdditionalJoins may add joins the
                // attribute needs before the FROM text is built from activeJoins.
                string attrAlias = "a";
                DatabaseTable primaryTable = attr.DatabaseTable;
                ActiveJoins activeJoins = new ActiveJoins(attr.DatabaseTable, "a");
                attr.AddAdditionalJoins(this, activeJoins, "a");
                string fromQuery = activeJoins.GetFullJoinQuery(this, primaryTable, "a");
                string whereSyntax = null;
                if (filterCriterion != null)
                {
                    ICriterion criteria = filterCriterion.Copy();
                    SelectionRule rule = new SelectionRule(string.Empty, new ResolutionLevel(primaryTable));
                    rule.AddCriterion(criteria);
                    string whereSql = this.GetWhereQuery(rule, attrAlias);
                    if (!string.IsNullOrEmpty(whereSql))
                    {
                        whereSyntax = " WHERE " + whereSql;
                    }
                }

                string attrName;
                // The value expression comes from one of three routes: temp-table attributes add
                // set-up and clean-up statements plus FROM text, multi-table attributes add FROM
                // text, and others give a plain expression.
                if (attr.IsTempTableCreationRequired)
                {
                    attr.GetTempTableCreationStrings(
                        attrAlias,
                        this.GetNextAlias(),
                        this,
                        attr.DefaultResolution,
                        false,
                        queries,
                        tidyUpQueries,
                        null,
                        out attrName,
                        out string fromClause);

                    fromQuery += fromClause;
                }
                else if (attr.HasMultipleTableReferences)
                {
                    attr.GetMultipleTableSelectSyntax(
                        attrAlias,
                        "a",
                        this,
                        activeJoins,
                        queries,
                        tidyUpQueries,
                        null,
                        false,
                        out attrName,
                        out string fromClause);

                    fromQuery += fromClause;
                }
                else
                {
                    attrName = attr.DatabaseName(attrAlias, this, queries, tidyUpQueries, null);
                }

                // For date functions whose date argument is a constant, the constant's text is
                // prefixed with TIMESTAMP so PostgreSQL reads it as a typed timestamp literal;
                // Date truncate, Extract and Date Part take the date from argument 1, Year, Month
                // and Day from argument 0.
                if (attr is AttributeFunction attributeFunction)
                {
                    IAttribute extractAttribute = null;
                    switch (attributeFunction.Function.Name)
                    {
                        case "Date truncate":
                        case "Extract":
                        case "Date Part":
                            extractAttribute = attributeFunction.AttributeList[1];
                            break;
                        case "Year":
                        case "Month":
                        case "Day":
                            extractAttribute = attributeFunction.AttributeList[0];
                            break;
                    }
                    if (extractAttribute is AttributeConstant)
                    {
                        attrName = attrName.Replace(extractAttribute.DatabaseName(string.Empty, this), "TIMESTAMP " + extractAttribute.DatabaseName(string.Empty, this));
                    }
                }

                string extraParam = string.Empty;
                // Aggregate attributes are first materialised into a table named from "av" with
                // one column Value; the top values are then read from it, and the table is dropped
                // through tidyUpQueries.
                if (attr is AttributeAggregate)
                {
                    string tableName = this.GetDataSampleQueries_GenerateTempTableName("av");
                    
                    this.GetQueryStrings_CreateTableAs(
                        queries,
                        this.RenameSelectReturnValue(attrName, "Value"),
                        fromQuery + whereSyntax,
                        this.WriteSchema,
                        tableName,
                        new List<DatabaseColumn> { attr.GetAsNewColumn(this, tableName, "Value") },
                        out tableName);
                    // e.g. noRows 10 gives SELECT "Value", COUNT(*) AS "TableCount" FROM "w".<av
                    // table> a GROUP BY "Value" ORDER BY COUNT(*) DESC LIMIT 10.
                    queries.Add(this.GetQueryString_TakeTop(
                        $"SELECT {this.GetDatabaseObjectIndentifier("Value")}, {this.RenameSelectReturnValue("COUNT(*)", "TableCount")}{extraParam} FROM {this.GetDatabaseObjectIndentifier(this.WriteSchema)}.{tableName} {attrAlias} GROUP BY {this.GetDatabaseObjectIndentifier("Value")} ORDER BY COUNT(*) DESC", noRows));

                    this.GetQueryStrings_DropTable(tidyUpQueries, this.WriteSchema, tableName);
                }
                else
                {
                    // Image values cannot be grouped and counted, so asking for them raises a user
                    // exception.
                    if (attr.DataType == ColumnDataType.Image)
                    {
                        throw AzurePostgreSQLUserException.AttributeTypeDoesNotSupportGettingValues(attr.GetType());
                    }
                    else if (attr is AttributeFlag && attrName == "'Y'")
                    {
                        // A flag whose expression is the constant 'Y' has a single value, so the
                        // rows are counted without GROUP BY, giving one row of TEXT 'Y' "Value"
                        // and its count.
                        queries.Add(this.GetQueryString_TakeTop(
                        $"SELECT {this.RenameSelectReturnValue(attrName, "Value")}, {this.RenameSelectReturnValue("COUNT(*)", "TableCount")}{extraParam} FROM {fromQuery}{whereSyntax}", noRows));
                    }
                    else
                    {
                        // Other attributes return their noRows most frequent values, most common
                        // first.
                        queries.Add(this.GetQueryString_TakeTop(
                        $"SELECT {this.RenameSelectReturnValue(attrName, "Value")}, {this.RenameSelectReturnValue("COUNT(*)", "TableCount")}{extraParam} FROM {fromQuery}{whereSyntax} GROUP BY {attrName} ORDER BY COUNT(*) DESC", noRows));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Translates an attribute aggregate instance.
        /// </summary>
        /// <param name="attrAg">The attribute aggregate being executed.</param>
        /// <param name="alias">The previously allocated alias of attrAg's primary table.</param>
        /// <param name="isCriterion">Whether the aggregate is being used in a criterion (where the alias can then be changed).</param>
        /// <param name="isInQueryFunction">If it should return a in query function</param>
        /// <param name="tempTableAlias">Returns the table alias created for the temporary table containing the aggregate information.</param>
        /// <returns>The generated SQL syntax for the attribute, which will override the shorthand name and alias of the underlying attribute instance.</returns>
        [Localizable(false)]
        public override string TranslateAggregate(AttributeAggregate attrAg, string alias, bool isCriterion, bool isInQueryFunction, out string tempTableAlias)
        {
            try
            {
                DatabaseTable leftTable;
                DatabaseColumn leftJoinColumn = null;

                // The aggregate subquery gets its own alias root, and tableJoins records the joins
                // inside that subquery apart from the outer query's joins.
                string aggregateTableAliasRoot = this.GetNextAlias();
                ActiveJoins tableJoins = new ActiveJoins(attrAg.DatabaseTable, aggregateTableAliasRoot);
                string leftTableAlias = aggregateTableAliasRoot;
                bool mustAddSelfJoin = true;
                // Self aggregation groups directly on the AggregateByKey column of the aggregated
                // table; if the table object has no such column it is added as a String column
                // first.
                if (attrAg.DatabaseTable.TableName?.Equals(attrAg.TableToAggregate.TableName, StringComparison.InvariantCultureIgnoreCase) == true)
                {
                    // A self aggregation, we just need to run SELECT ... GROUP BY {key} directly:
                    leftJoinColumn = attrAg.DatabaseTable.GetColumn(attrAg.AggregateByKey.DatabaseColumnName) ?? attrAg.DatabaseTable.AddColumn(attrAg.AggregateByKey.DatabaseColumnName, ColumnDataType.String, 0);
                    mustAddSelfJoin = false;
                    leftTable = attrAg.TableToAggregate;
                }
                else
                {
                    // Find a join path from the source table to the aggregation table.
                    ITableJoin foundJoin = this._JoinList.GetJoin(
                        attrAg.DatabaseID,
                        attrAg.DatabaseTable.TableName,
                        attrAg.TableToAggregate.TableName);

                    // Simple test first, just a direct join in either order:
                    var simpleJoin = foundJoin as TableJoinSimple;
                    // A multi-step join is searched for the first step touching the source table;
                    // foundJoin is then cast to TableJoinMultiple, so any other join type throws
                    // here.
                    if (simpleJoin == null)
                    {
                        foreach (var candidateSimpleJoin in ((TableJoinMultiple)foundJoin).TableJoinList)
                        {
                            if (candidateSimpleJoin.Table1.TableName == attrAg.DatabaseTable.TableName ||
                                candidateSimpleJoin.Table2.TableName == attrAg.DatabaseTable.TableName)
                            {
                                simpleJoin = candidateSimpleJoin;
                                break;
                            }
                        }
                    }
                    // Without a step touching the source table the aggregate cannot be placed,
                    // reported as AttributeAggregateJoinNotFound.
                    if (simpleJoin == null)
                    {
                        throw AzurePostgreSQLUserException.AttributeAggregateJoinNotFound();
                    }

                    // Figure out where to join to, preferably on the table indicated in the AttributeAggregate
                    // instance, else on the source table.
                    if (simpleJoin.Table1.TableName == attrAg.DatabaseTable.TableName)
                    {
                        // With the source on side 1: if the single join key on side 2 is the
                        // AggregateByKey column, grouping uses that key directly; otherwise side
                        // 2's column of that name is used when it has one.
                        if (simpleJoin.JoinKeyPairs.Count == 1 &&
                            string.Equals(simpleJoin.JoinKeyPairs[0].JoinKey2.ColumnName, attrAg.AggregateByKey.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The attribute specifies the primary key of the join on Table2 (right side), so we should do
                            // the aggregation on Table2 (right side).
                            mustAddSelfJoin = false;
                            leftJoinColumn = simpleJoin.JoinKeyPairs[0].JoinKey2;
                        }
                        else
                        {
                            // See if this is a join column.
                            if (simpleJoin.Table2.GetColumn(attrAg.AggregateByKey.DatabaseColumnName) != null)
                            {
                                mustAddSelfJoin = false;
                                leftJoinColumn = simpleJoin.Table2.GetColumn(attrAg.AggregateByKey.DatabaseColumnName);
                            }
                        }
                    }
                    else if (simpleJoin.Table2.TableName == attrAg.DatabaseTable.TableName)
                    {
                        // Mirror of the case above with the source on side 2, looking for the key
                        // on side 1.
                        if (simpleJoin.JoinKeyPairs.Count == 1 &&
                            string.Equals(simpleJoin.JoinKeyPairs[0].JoinKey1.ColumnName, attrAg.AggregateByKey.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The attribute specifies the primary key of the join on Table1 (left side), so we should do
                            // the aggregation on Table1 (left side).
                            mustAddSelfJoin = false;
                            leftJoinColumn = simpleJoin.JoinKeyPairs[0].JoinKey1;
                        }
                        else
                        {
                            // See if this is a join column.
                            if (simpleJoin.Table1.GetColumn(attrAg.AggregateByKey.DatabaseColumnName) != null)
                            {
                                mustAddSelfJoin = false;
                                leftJoinColumn = simpleJoin.Table1.GetColumn(attrAg.AggregateByKey.DatabaseColumnName);
                            }
                        }
                    }
                    
                    // mustAddSelfJoin stays true only when the key was found on neither side. The
                    // source table is then joined to itself on its primary key and from that copy
                    // along foundJoin to the aggregated table, so grouping can use the source key;
                    // without a primary key this is refused.
                    if (mustAddSelfJoin)
                    {
                        if (attrAg.DatabaseTable.PrimaryKeyColumn == null)
                        {
                            throw AzurePostgreSQLPelneRexException.AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured();
                        }
                        TableJoinSimple selfJoin = new TableJoinSimple(
                            attrAg.DatabaseTable,
                            attrAg.DatabaseTable);
                        selfJoin.AddJoinKeyPair(attrAg.DatabaseTable.PrimaryKeyColumn, attrAg.DatabaseTable.PrimaryKeyColumn);
                        leftTable = attrAg.DatabaseTable;
                        aggregateTableAliasRoot = this.AddActiveJoins(ref tableJoins, selfJoin, leftTable, aggregateTableAliasRoot, attrAg.DatabaseTable, false);
                        leftTableAlias = this.AddActiveJoins(ref tableJoins, foundJoin, attrAg.DatabaseTable, aggregateTableAliasRoot, attrAg.TableToAggregate, false);
                    }
                    else if(leftJoinColumn.DatabaseTable.TableName != attrAg.TableToAggregate.TableName)
                    {
                        // mustAddSelfJoin is cleared only where leftJoinColumn is set, so it is
                        // non-null here. When the key column sits on an intermediate table, joins
                        // from it towards the aggregated table are added and the returned alias
                        // reads the function column.
                        leftTable = leftJoinColumn.DatabaseTable;
                        leftTableAlias = this.AddAggregateJoinsFromParent(ref tableJoins, foundJoin, simpleJoin, attrAg, leftTable, aggregateTableAliasRoot);
                    }
                    else
                    {
                        // The key lies on the aggregated table itself, so no joins are needed.
                        leftTable = attrAg.TableToAggregate;
                    }
                }

                string functionName = string.Empty;
                switch (attrAg.Function)
                {
                    case AttributeAggregate.AggregateFunction.Count:
                        // COUNT(*) counts rows per group; the other built-in functions read
                        // FunctionColumn under leftTableAlias, and money values are cast to
                        // DECIMAL first so the result is a plain number.
                        functionName = "COUNT(*)";
                        break;
                    case AttributeAggregate.AggregateFunction.Sum:
                        functionName = attrAg.DataType == ColumnDataType.Money ?
                            $"SUM(CAST({leftTableAlias}.{attrAg.FunctionColumn.ShortDBName(this)} AS DECIMAL))" :
                            $"SUM({leftTableAlias}.{attrAg.FunctionColumn.ShortDBName(this)})";
                        break;
                    case AttributeAggregate.AggregateFunction.Minimum:
                        functionName = attrAg.DataType == ColumnDataType.Money ?
                            $"MIN(CAST({leftTableAlias}.{attrAg.FunctionColumn.ShortDBName(this)} AS DECIMAL))" :
                            $"MIN({leftTableAlias}.{attrAg.FunctionColumn.ShortDBName(this)})";
                        break;
                    case AttributeAggregate.AggregateFunction.Maximum:
                        functionName = attrAg.DataType == ColumnDataType.Money ?
                            $"MAX(CAST({leftTableAlias}.{attrAg.FunctionColumn.ShortDBName(this)} AS DECIMAL))" :
                            $"MAX({leftTableAlias}.{attrAg.FunctionColumn.ShortDBName(this)})";
                        break;
                    case AttributeAggregate.AggregateFunction.Average:
                        functionName = attrAg.DataType == ColumnDataType.Money ?
                            $"AVG(CAST({leftTableAlias}.{attrAg.FunctionColumn.ShortDBName(this)} AS DECIMAL))" :
                            $"AVG({leftTableAlias}.{attrAg.FunctionColumn.ShortDBName(this)})";
                        break;
                    case AttributeAggregate.AggregateFunction.Custom:
                        var customSql = attrAg.CustomFunction ?? string.Empty;
                        // Generation stops when the custom text is not acceptable SQL.
                        if (base.IsSQLInjectionRisk(customSql))
                        {
                            throw PelneRexException.InvalidOperationException("CustomFunction");
                        }
                        // {alias} in the custom text is replaced with the alias of the table
                        // holding the function column, e.g. SUM({alias}.x) with alias t becomes
                        // (SUM(t.x)).
                        functionName = "(" + customSql.Replace("{alias}", leftTableAlias) + ")";
                        break;
                }

                string filterSyntax = string.Empty;
                // Only SQL-rule filters are applied. A filter rooted at another table is wrapped
                // in a temp rule on the aggregated table so GetWhereQuery can join to it,
                // GetCurrentAlias supplies the alias, and non-empty text becomes a WHERE inside
                // the subquery.
                if (attrAg.Filter?.IsSQLRule == true)
                {
                    var filterSelectionRule = attrAg.Filter.GetSelectionRule();
                    if (filterSelectionRule.ResolutionLevel.DefaultTable != attrAg.TableToAggregate)
                    {
                        filterSelectionRule = new SelectionRule(Plugins.Globalization.Shared.AggregateFilter, new ResolutionLevel(Plugins.Globalization.Shared.Temp, attrAg.TableToAggregate));
                        filterSelectionRule.AddCriteria(attrAg.Filter.GetSelectionRule());
                    }

                    filterSyntax = this.GetWhereQuery(filterSelectionRule, this.GetCurrentAlias());

                    if (!string.IsNullOrEmpty(filterSyntax))
                    {
                        filterSyntax = " WHERE " + filterSyntax;
                    }
                }

                string groupByAlias;
                string groupByValue;
                // With a self join, grouping uses the key column of the source-table copy reached
                // through the join; otherwise it uses leftJoinColumn under the alias root.
                if (mustAddSelfJoin)
                {
                    var leftTableAliasForCorrelation = tableJoins.GetActiveJoinByTable(attrAg.DatabaseTable.TableName).Alias;
                    groupByAlias = leftTableAliasForCorrelation;
                    groupByValue = GetDatabaseObjectIndentifier(attrAg.AggregateByKey.DatabaseColumnName);
                }
                else
                {
                    groupByAlias = aggregateTableAliasRoot;
                    groupByValue = leftJoinColumn.ShortDBName(this);
                }

                string groupBySyntax = " GROUP BY " + groupByAlias + "." + groupByValue;
                string joinSyntax = " LEFT OUTER JOIN";
                string fromClause = tableJoins.GetFullJoinQuery(this, leftTable, aggregateTableAliasRoot);
                // A fresh alias names the subquery result and is handed back through
                // tempTableAlias.
                tempTableAlias = this.GetNextAlias();

                // As a criterion the aggregate becomes an EXISTS test whose groups are filtered by
                // HAVING <function> ***RPIPARAM***; TranslateCriterion_AttributeComparison
                // replaces that marker, when it finds it in the attribute text, with the operator
                // and value. The subquery row must also match the outer row on the AggregateByKey
                // column.
                if (isCriterion)
                {
                    joinSyntax = $" EXISTS ( SELECT 1 FROM (SELECT {groupByAlias}.{groupByValue}, {this.RenameSelectReturnValue(functionName, "NORTALIAAggregate")} FROM {fromClause}{filterSyntax}{groupBySyntax} HAVING {functionName} ***RPIPARAM***) AS {tempTableAlias} WHERE {alias}.{GetDatabaseObjectIndentifier(attrAg.AggregateByKey.DatabaseColumnName)}={tempTableAlias}.{groupByValue})";
                }
                else if (isInQueryFunction)
                {
                    // Inside a query function the correlation to the outer row moves into the
                    // subquery's WHERE, joined with AND to any filter, and no ON clause is
                    // produced.
                    filterSyntax = string.IsNullOrEmpty(filterSyntax) ? $" WHERE {alias}.{GetDatabaseObjectIndentifier(attrAg.AggregateByKey.DatabaseColumnName)}={groupByAlias}.{groupByValue}" :
                        $"{filterSyntax} AND {alias}.{ GetDatabaseObjectIndentifier(attrAg.AggregateByKey.DatabaseColumnName)}={groupByAlias}.{groupByValue}";
                    joinSyntax = $" (SELECT {groupByAlias}.{groupByValue}, {this.RenameSelectReturnValue(functionName, "NORTALIAAggregate")} FROM {fromClause}{filterSyntax}{groupBySyntax}) AS {tempTableAlias}";
                }
                else
                {
                    // Default form: LEFT OUTER JOIN (SELECT key, function ... GROUP BY key) AS t
                    // ON outer.key = t.key, so outer rows with no matching group keep NULL for the
                    // aggregate.
                    joinSyntax += $" (SELECT {groupByAlias}.{groupByValue}, {this.RenameSelectReturnValue(functionName, "NORTALIAAggregate")} FROM {fromClause}{filterSyntax}{groupBySyntax}) AS {tempTableAlias} ON {alias}.{GetDatabaseObjectIndentifier(attrAg.AggregateByKey.DatabaseColumnName)}={tempTableAlias}.{groupByValue}";
                }

                return joinSyntax;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets a list of queries used to copy all of the table information from one schema/name to another.
        /// </summary>
        /// <param name="queries">The destination list of queries.</param>
        /// <param name="schema">The target database schema.</param>
        /// <param name="sourceTableName"> The database table containing source information.</param>
        /// <param name="destinationTableName">The destination for the copy tables information.</param>
        /// <param name="sourceAttributes">The source DataSet Attributes information.</param>
        /// <param name="destinationColumnNames">The corresponding database columns.</param>
        /// <param name="filters">The filters to apply when importing.</param>
        /// <param name="destinationKeys">The destination keys for the import operation.</param>
        /// <param name="sourceKeys">The source keys for the import operation.</param>
        /// <param name="identityFieldName">The name of the identity field, if any, in the database.</param>
        /// <param name="alwaysExcludeOnKeys">Whether to always exclude on the specified destination columns.</param>
        /// <param name="useDistinctFromSource">Whether to use distinct when selecting from source table.</param>
        public override void GetQueryStrings_TableInsertFromSource(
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
            bool useDistinctFromSource = false)
        {
            try
            {
                StringBuilder query = new StringBuilder(256);
                // A name without a dot is qualified with the schema, e.g. Target becomes
                // "s"."Target"; a name with a dot is used as given.
                if (destinationTableName.Split('.').Length == 1)
                {
                    destinationTableName = GetDatabaseObjectIndentifier(schema) + "." + GetDatabaseObjectIndentifier(destinationTableName);
                }

                query.Append($"INSERT INTO {destinationTableName} (");

                bool isFirstColumn = true;
                foreach (string destColumn in destinationColumnNames)
                {
                    if (!isFirstColumn)
                    {
                        query.Append(", ");
                    }

                    isFirstColumn = false;
                    query.Append(GetDatabaseObjectIndentifier(destColumn));
                }

                // IsIdentityFieldSupported is false in this class, so whenever identityFieldName
                // is given it is added as the last insert column, matched by the NEXTVAL value
                // added last in the select list.
                if (!this.IsIdentityFieldSupported && !string.IsNullOrEmpty(identityFieldName))
                {
                    query.Append($", {GetDatabaseObjectIndentifier(identityFieldName)}");
                }

                query.Append($") SELECT{(useDistinctFromSource ? " DISTINCT" : string.Empty) } ");

                // The source default table is aliased i; attributes from other tables are joined
                // in, as outer joins when IsOuterJoinRequired says so, and read under the alias
                // AddActiveJoins returns.
                ActiveJoins activeJoins = new ActiveJoins(sourceAttributes.ResolutionLevel.DefaultTable, "i");
                isFirstColumn = true;
                foreach (IAttribute sourceAtt in sourceAttributes)
                {
                    string theAlias = "i";
                    if (sourceAtt.DatabaseTable != null &&
                        sourceAtt.DatabaseTable.TableName != sourceAttributes.ResolutionLevel.DefaultTable.TableName)
                    {
                        ITableJoin join = sourceAtt.GetJoin(sourceAttributes.ResolutionLevel, this.JoinList);
                        theAlias = this.AddActiveJoins(ref activeJoins, join, sourceAttributes.ResolutionLevel.DefaultTable, "i", sourceAtt.DatabaseTable, sourceAttributes.IsOuterJoinRequired(sourceAtt));
                    }

                    if (!isFirstColumn)
                    {
                        query.Append(", ");
                    }

                    isFirstColumn = false;
                    query.Append(sourceAtt.DatabaseName(theAlias, this));
                }

                if (!this.IsIdentityFieldSupported && !string.IsNullOrEmpty(identityFieldName))
                {
                    // Identity initialisation statements are queued before the INSERT and
                    // finalisation statements after it, both for the bare destination table name.
                    this.AddIdentityInitializationQueries(queries, schema, GetTableNameFromFullyQualifiedName(destinationTableName), identityFieldName);
                    query.Append($", {GetIdentityFunction(schema, GetTableNameFromFullyQualifiedName(destinationTableName), identityFieldName)}");
                }

                string fullJoin = activeJoins.GetFullJoinQuery(this, sourceAttributes.ResolutionLevel.DefaultTable, "i");
                // alwaysExcludeOnKeys builds an anti-join: destination rows are LEFT JOINed as s
                // on every key pair and WHERE s.<first key> IS NULL keeps only unmatched source
                // rows, e.g. keys [Id] give LEFT JOIN <dest> s ON s."Id" = <i key> WHERE s."Id" IS
                // NULL. sourceKeys is read by the same index, so it needs as many entries.
                if (alwaysExcludeOnKeys && destinationKeys != null && destinationKeys.Count > 0)
                {
                    query.Append($" FROM {fullJoin} LEFT JOIN {destinationTableName} s ON");
                    for (int counter = 0; counter < destinationKeys.Count; counter++)
                    {
                        if (counter > 0)
                        {
                            query.Append(" AND");
                        }

                        string destKey = destinationKeys[counter];
                        IAttribute sourceKey = sourceKeys[counter];
                        query.Append($" s.{GetDatabaseObjectIndentifier(destKey)} = {sourceKey.DatabaseName("i", this)}");
                    }

                    query.Append($" WHERE s.{GetDatabaseObjectIndentifier(destinationKeys[0])} IS NULL");
                }
                else
                {
                    query.Append($" FROM {fullJoin}");
                }

                StringBuilder whereClause = new StringBuilder(128);
                foreach (SelectionRule filter in filters)
                {
                    SelectionRule selectionRule = filter;
                    string workingAlias = "i";
                    // A filter on another resolution level reuses an existing join's alias when
                    // its table is already joined; otherwise it is wrapped under a rule on the
                    // source level so its join is generated inside the condition.
                    if (filter.ResolutionLevel.Name != sourceAttributes.ResolutionLevel.Name)
                    {
                        if (activeJoins.ExistsByTable(filter.DatabaseTable.TableName))
                        {
                            workingAlias = activeJoins.GetActiveJoinByTable(filter.DatabaseTable.TableName).Alias;
                        }
                        else
                        {
                            SelectionRule tempRule = new SelectionRule(string.Empty, sourceAttributes.ResolutionLevel);
                            tempRule.AddCriteria(filter);
                            selectionRule = tempRule;
                        }
                    }

                    string whereQuery = this.GetWhereQuery(selectionRule, workingAlias);
                    if (!string.IsNullOrEmpty(whereQuery))
                    {
                        // The first filter opens WHERE unless the anti-join already wrote one, in
                        // which case every filter is added with AND.
                        if ((alwaysExcludeOnKeys && destinationKeys != null && destinationKeys.Count > 0) || whereClause.Length > 0)
                        {
                            whereClause.Append($" AND {whereQuery}");
                        }
                        else
                        {
                            whereClause.Append($" WHERE {whereQuery}");
                        }
                    }
                }

                if (whereClause.Length > 0)
                {
                    query.Append(whereClause);
                }

                queries.Add(query.ToString());

                if (!this.IsIdentityFieldSupported && !string.IsNullOrEmpty(identityFieldName))
                {
                    this.AddIdentityFinalizationQueries(queries, schema, GetTableNameFromFullyQualifiedName(destinationTableName), identityFieldName);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds the following attribute to the DataSamplerAttribute list.
        /// This will check to see if the attribute needs a temp table creating for it
        /// and map the correct database syntax and a new field name if necessary.
        /// </summary>
        /// <param name="activeJoins">The list of ActiveJoins.</param>
        /// <param name="theColumns">The StringBuilder object containing all of the columns.</param>
        /// <param name="attr">The attribute being added.</param>
        /// <param name="alias">The alias of the table the attribute will be from.</param>
        /// <param name="resLevel">The resolution level that is being selected from.</param>
        /// <param name="additionalFromClause">Additional FROM clause syntax required by the attribute.</param>
        /// <param name="applyAsOuter">Specifies whether any joins used for the attributes should be applied as OUTER joins.</param>
        /// <param name="queries">The query string being built up.</param>
        /// <param name="tidyUpQueries">The tidyUp query string being built up.</param>
        /// <param name="tempTableFilter">The active filter to be passed to temp tables when required.</param>
        /// <param name="fieldNames">The list of fields which have already been added.</param>
        /// <param name="isOutputField">Whether the attribute is going to be an output field in the results.</param>
        /// <param name="allowSpacesInOutputFields">Whether to allow spaces in field names if existing names are not being used</param>
        [Localizable(false)]
        protected override void GetDataSamplerQueries_AddAttribute(ref ActiveJoins activeJoins, ref StringBuilder theColumns, IAttribute attr, string alias, ResolutionLevel resLevel, StringBuilder additionalFromClause, bool applyAsOuter, List<string> queries, List<string> tidyUpQueries, SelectionRule tempTableFilter, List<DataSamplerAttribute> fieldNames, bool isOutputField, bool allowSpacesInOutputFields = false)
        {
            try
            {
                DatabaseTable table = resLevel.DefaultTable;
                // Image attributes are skipped, getting neither a column nor a field name.
                if (attr.DataType == ColumnDataType.Image)
                {
                    return;
                }
                string workingAlias = alias;
                // When the attribute names a sampler table for this level and a join to it exists,
                // the join is added and its alias used; otherwise the default alias stays.
                if (attr.DatasamplerTable(resLevel) != null)
                {
                    ITableJoin join = attr.GetJoin(resLevel, this._JoinList);
                    if (join != null)
                    {
                        workingAlias = this.AddActiveJoins(ref activeJoins, join, table, alias, attr.DatasamplerTable(resLevel), applyAsOuter);
                    }
                }
                attr.AddAdditionalJoins(this, activeJoins, alias);

                string dbName = string.Empty;
                if (attr.IsTempTableCreationRequired)
                {
                    // An XML attribute that needs a temp table gets none here, leaving dbName
                    // empty; it is later selected under its quoted field name instead of an
                    // expression.
                    if (!attr.DataType.ToString().Equals("XML"))
                    {
                        attr.GetTempTableCreationStrings(workingAlias, this.GetNextAlias(), this, resLevel, false, queries, tidyUpQueries, tempTableFilter, out dbName, out string additionalFromClauseValues);
                        if (!string.IsNullOrEmpty(additionalFromClauseValues))
                        {
                            additionalFromClause.Append(additionalFromClauseValues);
                        }
                    }
                }
                else if (attr.HasMultipleTableReferences)
                {
                    attr.GetMultipleTableSelectSyntax(workingAlias, alias, this, activeJoins, queries, tidyUpQueries, tempTableFilter, false, out dbName, out string additionalFromClauseValues);
                    if (!string.IsNullOrEmpty(additionalFromClauseValues))
                    {
                        additionalFromClause.Append(additionalFromClauseValues);
                    }
                }
                else
                {
                    dbName = attr.DatabaseName(workingAlias, this, queries, tidyUpQueries, tempTableFilter);
                }
                string defaultFieldName = string.Empty;
                // XML attributes get no default field name, so their output name comes from
                // GetDataSampleQueries_GetOutputFieldName alone.
                if (!attr.DataType.ToString().Equals("XML"))
                {
                    defaultFieldName = attr.DatabaseColumnName;
                }

                DataSamplerAttribute samplerAttr = new DataSamplerAttribute {
                    Attribute = attr,
                    DatabaseSyntax = dbName,
                    DefaultFieldName = defaultFieldName,
                    IsOutputField = isOutputField
                };
                
                string currentFieldName = this.GetDataSampleQueries_GetOutputFieldName(attr, allowSpacesInOutputFields, defaultFieldName);

                int newCount = 1;
                // Output names must be unique: a clash tries _2, _3 and so on built from
                // defaultFieldName, cut to MaximumObjectNameLength - 3 = 47 characters first when
                // longer, e.g. a second Region becomes Region_2.
                while (fieldNames.Where(fN => fN.FieldName == currentFieldName).Any())
                {
                    newCount++;
                    currentFieldName = defaultFieldName.Length > (this.MaximumObjectNameLength - 3) ?
                        $"{defaultFieldName.Substring(0, this.MaximumObjectNameLength - 3)}_{newCount}" :
                        $"{defaultFieldName}_{newCount}";
                }

                samplerAttr.FieldName = currentFieldName;
                // Every attribute is recorded in fieldNames, output or not, so later attributes
                // see its name as taken.
                fieldNames.Add(samplerAttr);

                if (isOutputField)
                {
                    string safeName = this.GetDatabaseObjectIndentifier(currentFieldName);
                    // A comma goes before this column only when some column is already present.
                    if (theColumns.Length != 0 && !string.IsNullOrEmpty(safeName))
                    {
                        theColumns.Append(", ");
                    }

                    // When the expression already equals the quoted output name it is selected
                    // bare, avoiding x AS x.
                    if (safeName == dbName)
                    {
                        samplerAttr.SelectSyntax = safeName;
                    }
                    else
                    {
                        string selectSyntax = dbName;
                        if (attr is AttributeConstant)
                        {
                            // Constant dates and booleans are cast so the created column gets a
                            // date, timestamp or boolean type rather than the type of an untyped
                            // literal.
                            if (attr.DataType == ColumnDataType.DateTime || attr.DataType == ColumnDataType.Date)
                            {
                                selectSyntax = $"CAST ({selectSyntax} AS {(attr.DataType == ColumnDataType.Date ? "DATE" : "TIMESTAMP")})";
                            }
                            else if (attr.DataType == ColumnDataType.Bool)
                            {
                                selectSyntax = "CAST (" + selectSyntax + " AS BOOL)";
                            }
                        }

                        samplerAttr.SelectSyntax = this.RenameSelectReturnValue(!attr.DataType.ToString().Equals("XML") ? selectSyntax : safeName, safeName);
                    }
                    theColumns.Append(samplerAttr.SelectSyntax);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Emits REPLICA IDENTITY FULL for a table just created by CREATE TABLE ... AS, prefixed
        /// with ReplicaIdentityHint so GetDataSampleQueries_SimpleSampling can recognise it and
        /// move it behind the statement it samples; tableName is written as given, without quoting.
        /// </summary>
        protected override void GetQueryStrings_FinalizeCreateTableAs(List<string> queries, string schema, string tableName)
        {
            if (PostgresUseReplicaIdentity)
            {
                queries.Add($"{ReplicaIdentityHint}ALTER TABLE {GetDatabaseObjectIndentifier(schema)}.{tableName} REPLICA IDENTITY FULL;");
            }
        }

        /// <summary>
        /// Gets the syntax for the Create Table As.
        /// </summary>
        /// <param name="columnsToSelect">What columns are to be selected.</param>
        /// <param name="fromClauses">What tables to join for the select and what filters they have.</param>
        /// <param name="schema">The schema to create the table in.</param>
        /// <param name="tableName">The base name for the table.</param>
        /// <param name="newTableName">The final name of the table.</param>
        /// <returns>The syntax for the creating the table.</returns>
        [Localizable(false)]
        protected override string GetQueryString_CreateTableAs(string columnsToSelect, string fromClauses, string schema, string tableName, out string newTableName)
        {
            try
            {
                // newTableName hands back the quoted name so callers can drop or rename it
                // directly, e.g. schema s and name Orders_D give CREATE TABLE "s"."Orders_D" AS
                // SELECT * FROM ...; with a trailing semicolon that SimpleSampling removes.
                newTableName = GetDatabaseObjectIndentifier(tableName);
                string destName = GetDatabaseObjectIndentifier(schema) + "." + newTableName;
                return $"CREATE TABLE {destName} AS SELECT {columnsToSelect} FROM {fromClauses};";
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds post select query logic.
        /// No-action for this base class.
        /// </summary>
        /// <param name="sampler">The data sampler.</param>
        /// <param name="queries">The output queries.</param>
        /// <param name="schema">The database schema.</param>
        /// <param name="tableName">The database table.</param>
        protected override void DataSampler_AddPostSelectQueries(IDataSampler sampler, List<string> queries, string schema, string tableName)
        {
        }

        /// <summary>
        /// Adds pre select query logic.
        /// </summary>
        /// <param name="sampler">The data sampler.</param>
        /// <param name="queries">The output queries.</param>
        /// <param name="schema">The database schema.</param>
        /// <param name="tableName">The database table.</param>
        [Localizable(false)]
        protected override void DataSampler_AddPreSelectQueries(IDataSampler sampler, List<string> queries, string schema, string tableName)
        {
            // Only samplers that need a unique ID get a sequence here.
            if (!(this.IsUniqueIDRequired(sampler)))
            {
                return;
            }

            string tablePart = this.GetTableNameFromFullyQualifiedName(tableName);
            // The prefix sq_ already ends in an underscore, so the name is sq_<table>, e.g.
            // "s"."sq_Orders", the same name UniqueIDSelectFunction reads with NEXTVAL; dropping
            // it first restarts numbering at 1.
            string sqName = CreateObjectIdentifierName(new List<string> { tablePart }, RemoveDatabaseObjectIdentifier(schema), "sq_", true);
            queries.Add("DROP SEQUENCE IF EXISTS " + sqName);
            queries.Add("CREATE SEQUENCE IF NOT EXISTS " + sqName + " INCREMENT 1 START 1");
        }

        /// <summary>
        /// Adds the queries required to add a 'unique ID' identity column to the sample data.
        /// </summary>
        /// <param name="queries">The queries to add to.</param>
        /// <param name="sampler">The overall data sampler object.</param>
        /// <param name="schema">The database schema.</param>
        /// <param name="tableName">The database table.</param>
        [Localizable(false)]
        protected override void GetDataSampleQueries_AddUniqueID(List<string> queries, IDataSampler sampler, string schema, string tableName)
        {
            // A sampler with OverrideUniqueID supplies its own ID, so no column is added.
            if (sampler.OverrideUniqueID != null)
            {
                return;
            }
            // The sequence name joins table and UniqueIDName under prefix sq, e.g.
            // "s"."sq_Sample_RP_UniqueID", separate from the sq_<table> sequence of the pre-select
            // step.
            var sqQueryName = this.CreateObjectIdentifierName(new List<string> { RemoveDatabaseObjectIdentifier(tableName), RemoveDatabaseObjectIdentifier(sampler.UniqueIDName) }, RemoveDatabaseObjectIdentifier(schema), "sq", true);

            queries.Add("DROP SEQUENCE IF EXISTS " + sqQueryName + ";");
            queries.Add("CREATE SEQUENCE " + sqQueryName + " INCREMENT BY 1 START WITH 1;");
            // Order matters: the sequence must exist while the UPDATE fills the BIGINT column with
            // NEXTVAL for every row, it is dropped once numbers are assigned, and SET NOT NULL
            // comes last because it fails while a row is still NULL; ADD IF NOT EXISTS keeps an
            // existing column, whose values the UPDATE then overwrites.
            queries.Add($"ALTER TABLE {GetDatabaseObjectIndentifier(schema)}.{GetDatabaseObjectIndentifier(tableName)} ADD IF NOT EXISTS {GetDatabaseObjectIndentifier(sampler.UniqueIDName)} BIGINT;");
            queries.Add($"UPDATE {GetDatabaseObjectIndentifier(schema)}.{GetDatabaseObjectIndentifier(tableName)} SET {GetDatabaseObjectIndentifier(sampler.UniqueIDName)} = NEXTVAL('{sqQueryName}')");
            queries.Add("DROP SEQUENCE IF EXISTS " + sqQueryName + ";");
            queries.Add($"ALTER TABLE {GetDatabaseObjectIndentifier(schema)}.{GetDatabaseObjectIndentifier(tableName)} ALTER {GetDatabaseObjectIndentifier(sampler.UniqueIDName)} SET NOT NULL;");
        }

        /// <summary>
        /// Gets a list of queries to append to the provided list of queries to produce
        /// a sampling of data.
        /// </summary>
        /// <param name="queries">The output queries.</param>
        /// <param name="schema">The database schema.</param>
        /// <param name="tableName">The database table.</param>
        /// <param name="sampler">The data sampling definition.</param>
        /// <param name="addedFields">A list of which fields have been added to the sample.</param>
        /// <param name="columns">The comma separated list of columns to select from. This should include any other tables required by the where query.</param>
        /// <param name="isTempTable">Whether this sampling is using a temporary table as a source.</param>
        [Localizable(false)]
        protected override void GetDataSampleQueries_ComplexSampling(List<string> queries, string schema, string tableName, IDataSampler sampler, List<string> addedFields, string columns, bool isTempTable)
        {
            try
            {
                // Deduplication by data-set key before sampling, or deduplication after sampling,
                // needs a row number to sample over, so the unique ID is added to the source table
                // first.
                if (sampler.DeduplicationRule == eDeduplicationRule.ByDataSetKeyBeforeSampling || sampler.IsDedupePostSamplingRequired == true)
                {
                    // Add a row number to do a sample over
                    this.GetDataSampleQueries_AddUniqueID(queries, sampler, schema, tableName);
                }

                // Generate
                string newTableName = this.GetDataSampleQueries_GenerateTempTableName("ss");
                // The ss table collects keys and labels of the rows chosen by the sample
                // definitions; a leftover one is dropped before it is recreated.
                this.GetQueryStrings_DropTable(queries, schema, newTableName);

                // IsCreatingIndexOnTempTables is true here; a unique index on the unique ID is put
                // on the source table when sampler.AddIndex accepts the new index.
                if (this.IsCreatingIndexOnTempTables)
                {
                    var addedIndex = new DataSamplerIndex()
                    {
                        FieldName = sampler.UniqueIDName,
                        IsUnique = true
                    };
                    bool additionAttempted;
                    if (sampler.AddIndex(addedIndex, out additionAttempted))
                    {
                        this.GetQueryStrings_IndexColumn(queries, WriteSchema, tableName, new DatabaseIndex(addedIndex.FieldName)
                        {
                            IsUnique = addedIndex.IsUnique
                        });
                    }
                }

                string identityColumn = sampler.UniqueIDName;
                // When deduplicating after sampling, rows are matched on the resolution key rather
                // than the unique ID, preferring the database column name of the attribute mapped
                // to that key and else the raw key column name.
                if (sampler.IsDedupePostSamplingRequired && this.GetDataSampleQueries_DeduplicationRequired(sampler))
                {
                    DatabaseColumn resKey = sampler.Attributes.ResolutionLevel.ResolutionKey;
                    IAttribute resolutionKeyAttribute = sampler.Attributes.GetColumnAttribute(resKey.TableName, resKey.ColumnName) ??
                        sampler.Attributes.Where(attr => attr is AttributeColumn nColAttr && nColAttr.Column.ColumnName == resKey.ColumnName).FirstOrDefault();
                    
                    // Use the actual resolution key if it exists, else use the outputted version.
                    identityColumn = sampler.Attributes.ResolutionLevel.ResolutionKey.ColumnName;
                    if (resolutionKeyAttribute != null)
                    {
                        identityColumn = resolutionKeyAttribute.DatabaseColumnName;
                    }
                }

                // PostgreSQL supports CreateTableAs but not 'ADD column AFTER column' step, hence remove and add label later
                queries.Add(this.GetQueryString_DropColumn(schema, tableName, sampler.SampleLabelField));
                // The label column is recreated as TEXT with no value, so every row starts
                // unlabelled before the steps below assign labels.
                this.GetQueryStrings_AddColumn(queries, schema, tableName, sampler.SampleLabelField, "TEXT", false);

                StringBuilder query = new StringBuilder(256);

                string dbColumn = GetDatabaseObjectIndentifier(identityColumn);
                string dbLabelField = GetDatabaseObjectIndentifier(sampler.SampleLabelField);
                string safeSchema = GetDatabaseObjectIndentifier(schema);
                string safeSampleName = GetDatabaseObjectIndentifier(newTableName);
                string safeTablename = GetDatabaseObjectIndentifier(tableName);
                string alias = this.GetNextAlias();
                string keyAndSyntax = dbColumn;
                string filterQueryString = "a1." + dbColumn;
                // When the matching column is not the unique ID, both are carried, e.g.
                // keyAndSyntax "RP_UniqueID", "Key" and filterQueryString a1."RP_UniqueID",
                // a1."Key".
                if (identityColumn != sampler.UniqueIDName)
                {
                    keyAndSyntax = GetDatabaseObjectIndentifier(sampler.UniqueIDName) + ", " + keyAndSyntax;
                    filterQueryString = $@"a1.{GetDatabaseObjectIndentifier(sampler.UniqueIDName)}, {filterQueryString }";
                }

                StringBuilder queryBuilder = new StringBuilder(256);
                // SELECT ... INTO ... WHERE 0=1 creates ss with the key and label columns and
                // their types but no rows; in PostgreSQL SELECT INTO creates a new table.
                queryBuilder.Append($"SELECT {keyAndSyntax}, {dbLabelField} ");
                queryBuilder.Append($"INTO {safeSchema}.{safeSampleName} ");
                queryBuilder.Append($"FROM {safeSchema}.{safeTablename} ");
                queryBuilder.Append("WHERE 0=1");
                queries.Add(queryBuilder.ToString());
                
                // The empty ss table gets REPLICA IDENTITY FULL when that option is on, before
                // rows are inserted or deleted.
                this.AddReplicaIdentityClause(queries, schema, newTableName);

                // Unique indexes on ss speed up the anti-join below, and an insert of a key
                // already present fails instead of being stored twice.
                if (this.IsCreatingIndexOnTempTables)
                {
                    this.GetQueryStrings_IndexColumn(queries, WriteSchema, newTableName, new DatabaseIndex(sampler.UniqueIDName)
                    {
                        IsUnique = true
                    });
                    if (sampler.UniqueIDName != identityColumn)
                    {
                        this.GetQueryStrings_IndexColumn(queries, WriteSchema, newTableName, new DatabaseIndex(identityColumn)
                        {
                            IsUnique = true
                        });
                    }
                }
                
                bool hasGrabbedTotal = false;
                bool isFirstQuery = true;
                // If any definition is a percentage, the source row count is queued once as
                // {TOTAL}; hasGrabbedTotal stops ntile volume definitions from queuing it again.
                if (sampler.SampleDefinitions.Where(sampleDefinition => 
                    sampleDefinition.SamplePercentVolume == ePercentVolume.Percent).Any())
                {
                    queries.Add("{TOTAL}SELECT COUNT(*) FROM " + GetDatabaseObjectIndentifier(schema) + "." + GetDatabaseObjectIndentifier(tableName));
                    hasGrabbedTotal = true;
                }
                foreach (SampleDefinition sampleDefinition in sampler.SampleDefinitions)
                {
                    string localOrderBy = string.Empty;
                    string localOrderByAlias = string.Empty;
                    // Ordered and ntile sampling build the order list twice, bare and with a1.
                    // prefixes, from attributes that have an Attribute; for ntile the unique ID is
                    // appended when absent, so ROW_NUMBER gets an order without ties.
                    if (sampler.SamplingRule == eSamplingRule.OrderedSampling ||
                        sampler.SamplingRule == eSamplingRule.OrderedSamplingNtile)
                    {
                        if (sampler.SamplingOrderAttributes != null)
                        {
                            if (sampler.SamplingOrderAttributes.Where(attr => attr.Attribute != null).Any())
                            {
                                var theColumnsBuilder = new StringBuilder(256);
                                var theColumnsBuilderWithTableAlias = new StringBuilder(256);
                                bool containsUniqueId = false;
                                for (int i = 0; i < sampler.SamplingOrderAttributes.Count; i++)
                                {
                                    OrderByAttribute orderByAttribute = sampler.SamplingOrderAttributes[i];
                                    if (orderByAttribute.Attribute != null)
                                    {
                                        string delimiter = i > 0 ? ", " : string.Empty;
                                        string orderByDirection = orderByAttribute.OrderDirection == eOrderBy.Descending ? " DESC" : string.Empty;
                                        theColumnsBuilder.Append(
                                            $"{delimiter}{GetDatabaseObjectIndentifier(orderByAttribute.Attribute.DatabaseColumnName)}{orderByDirection}");
                                        theColumnsBuilderWithTableAlias.Append(
                                            $"{delimiter}a1.{GetDatabaseObjectIndentifier(orderByAttribute.Attribute.DatabaseColumnName)}{orderByDirection}");
                                        if (orderByAttribute.Attribute.DatabaseColumnName.Equals(sampler.UniqueIDName, StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            containsUniqueId = true;
                                        }
                                    }
                                }
                                if (sampler.SamplingRule == eSamplingRule.OrderedSamplingNtile &&
                                    !containsUniqueId)
                                {
                                    theColumnsBuilder.Append($",{GetDatabaseObjectIndentifier(sampler.UniqueIDName)}");
                                    theColumnsBuilderWithTableAlias.Append($",a1.{GetDatabaseObjectIndentifier(sampler.UniqueIDName)}");
                                }
                                localOrderBy = theColumnsBuilder.ToString();
                                localOrderByAlias = theColumnsBuilderWithTableAlias.ToString();
                            }
                        }
                    }

                    string sampleLimit = string.Empty;

                    // Limit forms per definition, e.g. Value 10 and cap 1000: a percentage with a
                    // filter or cap gives LIMIT //{%10} or LIMIT //{%10@1000}, a percentage alone
                    // LIMIT //{%10}, a positive volume 500 LIMIT 500 or LIMIT //{+1000@500} under
                    // the cap, and no value under a cap LIMIT //{+1000}; otherwise no limit.
                    if (sampleDefinition.SamplePercentVolume == ePercentVolume.Percent &&
                        sampleDefinition.Value.HasValue &&
                        (sampleDefinition.Filter != null || sampler.CumulativeSamplingCappingLimit != null))
                    {
                        if (sampler.CumulativeSamplingCappingLimit == null)
                        {
                            sampleLimit = $"LIMIT //{{%{sampleDefinition.Value}}}";
                        }
                        else
                        {
                            sampleLimit =
                                $"LIMIT //{{%{sampleDefinition.Value}@{sampler.CumulativeSamplingCappingLimit}}}";
                        }
                    }
                    else if (sampleDefinition.SamplePercentVolume == ePercentVolume.Percent &&
                        sampleDefinition.Value.HasValue &&
                        sampleDefinition.Filter == null &&
                        sampler.CumulativeSamplingCappingLimit == null)
                    {
                        sampleLimit = $"LIMIT //{{%{sampleDefinition.Value}}}";
                    }
                    else if (sampleDefinition.Value.HasValue && sampleDefinition.Value > 0 &&
                        sampler.CumulativeSamplingCappingLimit == null)
                    {
                        sampleLimit = $"LIMIT {Convert.ToInt32(sampleDefinition.Value)}";
                        // Ntile volume sampling needs the total as well, queued once.
                        if (sampler.SamplingRule == eSamplingRule.OrderedSamplingNtile && !hasGrabbedTotal)
                        {
                            queries.Add($"{{TOTAL}}SELECT COUNT(*) FROM " + this.GetDatabaseObjectIndentifier(schema) + "." + this.GetDatabaseObjectIndentifier(tableName));
                            hasGrabbedTotal = true;
                        }
                    }
                    else if (sampleDefinition.Value.HasValue && sampleDefinition.Value > 0 &&
                             sampler.CumulativeSamplingCappingLimit != null)
                    {
                        sampleLimit =
                            $"LIMIT //{{+{sampler.CumulativeSamplingCappingLimit}@{Convert.ToInt32(sampleDefinition.Value)}}}";
                        if (sampler.SamplingRule == eSamplingRule.OrderedSamplingNtile && !hasGrabbedTotal)
                        {
                            queries.Add($"{{TOTAL}}SELECT COUNT(*) FROM " + this.GetDatabaseObjectIndentifier(schema) + "." + this.GetDatabaseObjectIndentifier(tableName));
                            hasGrabbedTotal = true;
                        }
                    }
                    else if (sampler.CumulativeSamplingCappingLimit != null) // No limit on this section
                    {
                        sampleLimit = $"LIMIT //{{+{sampler.CumulativeSamplingCappingLimit}}}";
                    }

                    bool deduplicationRequired = sampler.IsDedupePostSamplingRequired && this.GetDataSampleQueries_DeduplicationRequired(sampler);
                    string modulusJoinSyntax = string.Empty;
                    List<string> addedTempTables = new List<string>();
                    StringBuilder whereQuery = new StringBuilder(256);
                    // Each definition reads the source as a1 left-joined to ss on the matching
                    // column and keeps rows with no ss match through the IS NULL test below, so
                    // rows that earlier definitions placed in ss are left out.
                    whereQuery.Append(safeSchema + "." + safeTablename + " a1 LEFT JOIN " + safeSchema + "." + safeSampleName + " " + alias + " ON a1." + dbColumn + " = " + alias + "." + dbColumn);

                    // Ntile sampling numbers rows in order with ROW_NUMBER and keeps MOD(row,
                    // size) as an index column; size 4 gives 1, 2, 3, 0, 1, 2, 3, 0 and so on, so
                    // ordering by that index first takes rows spread evenly through the order. The
                    // size is written as a //{^p@Value} or //{^v@Value} placeholder.
                    if (sampler.SamplingRule == eSamplingRule.OrderedSamplingNtile &&
                        sampleDefinition.Value != null)
                    {
                        string sizeQuery = sampleDefinition.SamplePercentVolume == ePercentVolume.Percent ?
                            $"//{{^p@{sampleDefinition.Value}}}" :
                            $"//{{^v@{sampleDefinition.Value}}}";

                        string modulusTableName = this.GetDataSampleQueries_GenerateTempTableName("nth");
                        string modulusQuery =
                            $"SELECT {GetDatabaseObjectIndentifier(sampler.UniqueIDName)}, MOD(ROW_NUMBER() OVER(ORDER BY {localOrderBy}),{sizeQuery}) AS {GetDatabaseObjectIndentifier("NORTALIANthIndex")} FROM {GetDatabaseObjectIndentifier(schema)}.{GetDatabaseObjectIndentifier(tableName)}";

                        addedTempTables.Add(modulusTableName);
                        this.GetQueryStrings_DropTable(queries, schema, modulusTableName);
                        // The index table is created from the source and joined on the unique ID;
                        // with deduplication the join is appended after the deduplicated text
                        // instead of here.
                        queries.Add($"CREATE TABLE IF NOT EXISTS {GetDatabaseObjectIndentifier(schema)}.{GetDatabaseObjectIndentifier(modulusTableName)} AS {modulusQuery}");

                        // PostgreSQL uses REPLICA IDENTITY strategy to determine which rows will be logged in the WAL and sent to the subscribers.
                        // Because we are using DELETE statement, also AzurePosgreSQL uses this strategy to find right row to be deleted.
                        // When you insert rows or update rows in subscriber, you normally do not need special replica identity strategy.
                        this.AddReplicaIdentityClause(queries, schema, modulusTableName);

                        modulusJoinSyntax =
                            $" INNER JOIN (SELECT {GetDatabaseObjectIndentifier(sampler.UniqueIDName)}, {GetDatabaseObjectIndentifier("NORTALIANthIndex")} FROM {GetDatabaseObjectIndentifier(schema)}.{GetDatabaseObjectIndentifier(modulusTableName)}) nth ON a1.{GetDatabaseObjectIndentifier(sampler.UniqueIDName)} = nth.{GetDatabaseObjectIndentifier(sampler.UniqueIDName)}";
                        if (!deduplicationRequired)
                        {
                            whereQuery.Append(modulusJoinSyntax);
                        }
                    }

                    whereQuery.Append($" WHERE {alias}.{dbColumn} IS NULL");

                    // Under a cumulative cap the first definition adds the //{&RUNNING_TOTAL@0}
                    // directive and later ones queue a {RUNNING_TOTAL} count of ss.
                    if (sampler.CumulativeSamplingCappingLimit != null)
                    {
                        queries.Add(isFirstQuery ? "//{&RUNNING_TOTAL@0}" : "{RUNNING_TOTAL}SELECT COUNT(*) FROM " + this.GetDatabaseObjectIndentifier(schema) + "." + this.GetDatabaseObjectIndentifier(newTableName));
                    }

                    // Account for per sample Filter
                    string sampleFilter = string.Empty;
                    if (sampleDefinition.Filter != null)
                    {
                        // A per-definition filter is resolved against a1, through
                        // TableJoinOverride when set, and added with AND after the IS NULL test.
                        sampleFilter = this.GetDataSamples_ResolveFilter(sampler, sampleDefinition.Filter, tableName, "a1", sampleDefinition.TableJoinOverride);
                    }

                    string workingQuery = string.IsNullOrEmpty(sampleFilter) ?
                        whereQuery.ToString() :
                        $"{whereQuery} AND {sampleFilter}";

                    // Deduplication replaces the FROM text with a deduplicated version and its own
                    // list of temp tables to drop; the ntile join is then appended to it.
                    if (deduplicationRequired)
                    {
                        this.GetDataSampleQueries_DeduplicateSample(queries, sampler, this.WriteSchema, tableName, "a1", workingQuery, out string deduplicatedQuery, out List<string> tempTablesToBeDelete);
                        workingQuery = deduplicatedQuery;
                        addedTempTables = tempTablesToBeDelete;
                        if (!string.IsNullOrWhiteSpace(modulusJoinSyntax))
                        {
                            workingQuery += modulusJoinSyntax;
                        }
                    }

                    // This definition's chosen rows go into a cpl table, which is added to the
                    // drop list and cleared of leftovers first.
                    string selectQuerySubClause = this.GetDataSampleQueries_GenerateTempTableName("cpl");
                    addedTempTables.Add(GetDatabaseObjectIndentifier(selectQuerySubClause));
                    this.GetQueryStrings_DropTable(queries, schema, selectQuerySubClause);

                    StringBuilder copySqlClause = new StringBuilder(128);
                    // Selects the key columns plus the definition's name as the label, escaped by
                    // ValidateStringConstant and written as a typed literal, e.g. TEXT 'Group A'
                    // "Label".
                    copySqlClause.Append($"SELECT {filterQueryString}, {this.RenameSelectReturnValue("'" + this.ValidateStringConstant(sampleDefinition.SampleName) + "'", GetDatabaseObjectIndentifier(sampler.SampleLabelField))}");
                    copySqlClause.Append($" FROM {workingQuery}");
                    switch (sampler.SamplingRule)
                    {
                        case eSamplingRule.Random:
                            copySqlClause.Append($" ORDER BY RANDOM()");
                            break;
                        case eSamplingRule.OrderedSampling:
                        {
                            if ((sampler.SamplingOrderAttributes != null) &&
                                sampler.SamplingOrderAttributes.Where(attr => attr.Attribute != null).Any())
                            {
                                copySqlClause.Append(" ORDER BY ");
                                for (int i = 0; i < sampler.SamplingOrderAttributes.Count; i++)
                                {
                                    OrderByAttribute orderByAttribute = sampler.SamplingOrderAttributes[i];
                                    if (orderByAttribute.Attribute != null)
                                    {
                                        string delimiter = i > 0 ? ", " : string.Empty;
                                        string orderByDirection = orderByAttribute.OrderDirection == eOrderBy.Descending ?
                                            " DESC" :
                                            string.Empty;

                                        copySqlClause.Append(
                                            $"{delimiter}{GetDatabaseObjectIndentifier(orderByAttribute.Attribute.DatabaseColumnName)}{orderByDirection}");
                                    }
                                }
                            }
                            break;
                        }
                        case eSamplingRule.OrderedSamplingNtile:
                        {
                            if (sampleDefinition.Value != null)
                            {
                                // Ntile ordering uses the modulus index first, then the caller's
                                // order with a1. prefixes.
                                copySqlClause.Append($" ORDER BY nth.{ GetDatabaseObjectIndentifier("NORTALIANthIndex")}");
                                if (!string.IsNullOrEmpty(localOrderByAlias))
                                {
                                    copySqlClause.Append(", ");
                                    copySqlClause.Append(localOrderByAlias);
                                }
                            }

                            break;
                        }
                    }
                    if (!string.IsNullOrEmpty(sampleLimit))
                    {
                        copySqlClause.AppendFormat(" {0};", sampleLimit);
                    }
                    else
                    {
                        copySqlClause.Append(";");
                    }

                    queries.Add($"CREATE TABLE {this.GetDatabaseObjectIndentifier(schema)}.{this.GetDatabaseObjectIndentifier(selectQuerySubClause)} AS {copySqlClause}");

                    // Enable temp table replication
                    string rpSchemaTableName = RemoveDatabaseObjectIdentifier(schema) + "_" + RemoveDatabaseObjectIdentifier(QueryGeneratorHelper.StripFullTableName(selectQuerySubClause));

                    // With a positive value under a cap, a catalogue count of the cpl table is
                    // queued under its schema-and-name key, then, prefixed //{=key@0}, a CREATE
                    // TABLE IF NOT EXISTS of the same select cut before its LIMIT and ending LIMIT
                    // 0, which gives the table its columns and no rows. A LIMIT is present because
                    // every branch above with a positive value and a cap sets one.
                    if (sampleDefinition.Value > 0 && sampler.CumulativeSamplingCappingLimit != null)
                    {
                        query.Clear();
                        query.Append("SELECT COUNT(*) AS \"CNT\" ");
                        query.Append("FROM pg_class c JOIN   pg_namespace n ON n.oid = c.relnamespace ");
                        query.Append($"WHERE  n.nspname = '{RemoveDatabaseObjectIdentifier(schema)}' ");
                        query.Append($"AND c.relname = '{GetDatabaseObjectIndentifier(selectQuerySubClause)}' AND c.relkind IN ('r', 'v')  ");
                        queries.Add($"{{{rpSchemaTableName}}}" + query.ToString());
                        queries.Add($"//{{={rpSchemaTableName}@0}}CREATE TABLE IF NOT EXISTS {this.GetDatabaseObjectIndentifier(schema)}.{this.GetDatabaseObjectIndentifier(selectQuerySubClause)} AS " + copySqlClause.ToString().Substring(0, copySqlClause.ToString().IndexOf("LIMIT", StringComparison.Ordinal)) + " LIMIT 0");

                        if (PostgresUseReplicaIdentity)
                        {
                            // With AzurePostgreSQL conditional subquery in Qf will not work, so we add replica identity only to a non-dedupe sampler temp table.
                            // In other words e.g. 10k and 10k sample uses non-dedupe temp table and full count subquery requires extra replica identity full settings for temp table.
                            // PostgreSQL replica identity setting is used for table, but also in global statistics, that is why we need this.
                            var alterTableQuery = $"ALTER TABLE {GetDatabaseObjectIndentifier(schema)}.{GetDatabaseObjectIndentifier(selectQuerySubClause)} REPLICA IDENTITY FULL";
                            // Uses the same key prefix as the conditional create above.
                            queries.Add($"//{{={rpSchemaTableName}@0}}{alterTableQuery}");
                        }
                    }

                    StringBuilder insertQuery = new StringBuilder(256);
                    // Rows move from cpl into ss by position through SELECT *, so cpl's columns
                    // must come in the order of keyAndSyntax followed by the label; the first
                    // definition's INSERT has no LIMIT, and later ones repeat sampleLimit here as
                    // well as in cpl.
                    insertQuery.Append($"INSERT INTO {safeSchema}.{safeSampleName} ({keyAndSyntax}, {dbLabelField})");
                    insertQuery.Append($" SELECT * FROM {this.GetDatabaseObjectIndentifier(schema)}.{this.GetDatabaseObjectIndentifier(selectQuerySubClause)}");
                    if (!string.IsNullOrEmpty(sampleLimit) && !isFirstQuery)
                    {
                        insertQuery.Append($" {sampleLimit}");
                    }

                    queries.Add(insertQuery.ToString());

                    // This definition's temp tables are dropped from WriteSchema once their rows
                    // are in ss.
                    foreach (string tempTable in addedTempTables)
                    {
                        this.GetQueryStrings_DropTable(queries, this.WriteSchema, tempTable);
                    }

                    isFirstQuery = false;
                }

                StringBuilder updateQuery = new StringBuilder(128);
                StringBuilder tempInsertQuery = new StringBuilder(128);

                // After the loop each source row whose unique ID is in ss and whose label is still
                // NULL takes the label from ss; the match here is on the unique ID even when ss
                // was filled by the resolution key.
                tempInsertQuery.AppendFormat("SELECT * FROM " + safeSchema + "." + safeSampleName, default(ReadOnlySpan<object>));
                updateQuery.AppendFormat($"UPDATE {safeSchema}.{safeTablename} a ", default(ReadOnlySpan<object>));
                updateQuery.AppendFormat($"SET {dbLabelField} = t.{dbLabelField} FROM ({tempInsertQuery}) t ", default(ReadOnlySpan<object>));
                updateQuery.AppendFormat($"WHERE a.{GetDatabaseObjectIndentifier(sampler.UniqueIDName)} = t.{GetDatabaseObjectIndentifier(sampler.UniqueIDName)} AND a.{dbLabelField} IS NULL;", default(ReadOnlySpan<object>));
                queries.Add(updateQuery.ToString());

                // The source is then rebuilt keeping labelled rows (o.label IS NOT NULL) and
                // leaving out the rest, with the sampler's added indexes re-created; see
                // AddDeleteRowsQueries.
                this.AddDeleteRowsQueries(schema, tableName, "o." + dbLabelField + " IS NOT NULL", "o." + dbLabelField + " IS NULL", "o", queries, sampler.AddedIndexes);

                // The ss table is dropped last.
                this.GetQueryStrings_DropTable(queries, this.WriteSchema, newTableName);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the IF EXISTS SQL command.
        /// </summary>
        /// <param name="schema">The schema of the database table to check.</param>
        /// <param name="tableName">The name of the database table to check.</param>
        /// <param name="columnName">The name of the column to check.</param>
        /// <param name="exists">Whether to select if the column exists or not (for else statement executions).</param>
        /// <param name="query">The SQL to excecute if the source database table exists (append to the SQL that starts the IF statement).</param>
        /// <returns>The if exists SQL statement.</returns>
        protected override string GetIfColumnsExistsString(string schema, string tableName, string columnName, bool exists, string query)
        {
            // No column-existence wrapper is produced; the statement comes back unchanged, and the
            // IF EXISTS and IF NOT EXISTS forms in the column statements cover missing or present
            // columns instead.
            return query;
        }

        /// <summary>
        /// Gets the IF EXISTS SQL command.
        /// </summary>
        /// <param name="schema">The schema of the database table to check.</param>
        /// <param name="tableName">The name of the database table to check.</param>
        /// <param name="exists">Whether to select if the table exists or not (for else statement executions).</param>
        /// <param name="query">The SQL to excecute if the source database table exists (append to the SQL that starts the IF statement).</param>
        /// <returns>The if exists SQL statement.</returns>
        protected override string GetIfTableExistsString(string schema, string tableName, bool exists, string query)
        {
            // No table-existence wrapper either; the DROP TABLE IF EXISTS and CREATE TABLE IF NOT
            // EXISTS forms cover that.
            return query;
        }

        /// <summary>
        /// Returns just the table name when a fully qualified name is provided.
        /// </summary>
        /// <param name="fullyQualifiedName">The fully qualified name.</param>
        /// <returns>The fully qualified name stripped back to just the table name.</returns>
        protected override string GetTableNameFromFullyQualifiedName(string fullyQualifiedName)
        {
            // Null or empty input gives an empty string.
            if (string.IsNullOrEmpty(fullyQualifiedName))
            {
                return string.Empty;
            }

            // Splits at the first dot only and strips one quote from each end, e.g. "s"."Orders"
            // gives Orders and Orders stays Orders; a three-part a.b.c gives b.c.
            int localIndex = fullyQualifiedName.IndexOf(".", StringComparison.Ordinal);
            return localIndex < 0 ?
                RemoveDatabaseObjectIdentifier(fullyQualifiedName) :
                RemoveDatabaseObjectIdentifier(fullyQualifiedName.Substring(localIndex + 1));
        }

        /// <summary>
        /// Translates the specified criterion to a specific database type.
        /// </summary>
        /// <param name="criterionAssoc">The criterion to translate including all of its association attributes.</param>
        /// <param name="criterionAlias">The table alias used for the criterion (can be detemined from the AttributeTable property).</param>
        /// <param name="isUnderNot">Indicates whether the criterion is being translated under a 'not'.</param>
        /// <param name="activeJoins">active joins between tables.</param>
        /// <returns>A query that represents the specified criterion.</returns>
        protected override string TranslateCriterion_DateComparison(CriterionAssociation criterionAssoc, string criterionAlias, bool isUnderNot, ActiveJoins activeJoins)
        {
            try
            {
                // Date comparisons become either a range test on a date-difference function or a
                // plain comparison; GetDateDiffFunction also returns the comparison attribute and
                // the interval count converted to its unit.
                CriterionDateComparison dateCriterion = (CriterionDateComparison)criterionAssoc.Criterion;
                AttributeFunction diffFunction = GetDateDiffFunction(
                dateCriterion,
                out IAttribute dateDiffComparison,
                out int timeDiffInterval);

                CriterionAssociation newAss = criterionAssoc.Copy();

                switch (dateCriterion.Operator)
                {
                    // InTheLast n needs the difference between -n and n, Tomorrow between 0 and n,
                    // and Yesterday between -n and 0, all through TranslateCriterion_InRange; e.g.
                    // InTheLast 7 days on a Date column tests a day difference from -7 to 7.
                    case CriterionOperator.InTheLast:
                        CriterionAttributeInRange range = new CriterionAttributeInRange(diffFunction, new AttributeConstant(-1 * timeDiffInterval, ColumnDataType.Integer), new AttributeConstant(timeDiffInterval, ColumnDataType.Integer));
                        newAss.Criterion = range;
                        return this.TranslateCriterion_InRange(newAss, criterionAlias, isUnderNot, activeJoins);
                    case CriterionOperator.Tomorrow:
                        CriterionAttributeInRange range2 = new CriterionAttributeInRange(diffFunction, new AttributeConstant(0, ColumnDataType.Integer), new AttributeConstant(timeDiffInterval, ColumnDataType.Integer));
                        newAss.Criterion = range2;
                        return this.TranslateCriterion_InRange(newAss, criterionAlias, isUnderNot, activeJoins);
                    case CriterionOperator.Yesterday:
                        CriterionAttributeInRange range3 = new CriterionAttributeInRange(diffFunction, new AttributeConstant(-1 * timeDiffInterval, ColumnDataType.Integer), new AttributeConstant(0, ColumnDataType.Integer));
                        newAss.Criterion = range3;
                        return this.TranslateCriterion_InRange(newAss, criterionAlias, isUnderNot, activeJoins);
                    // Other operators compare the attribute directly with the comparison
                    // attribute, which is the current-time constant when CompareToNow is set.
                    default:
                        CriterionAttributeComparison compare = new CriterionAttributeComparison(dateCriterion.Attribute, dateDiffComparison, dateCriterion.Operator);
                        newAss.Criterion = compare;
                        return this.TranslateCriterion_AttributeComparison(newAss, criterionAlias, isUnderNot, activeJoins);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns an AttributeFunction that returns an attribute adjusted by the specified number
        /// of intervals.
        /// </summary>
        /// <param name="attribute">The attribute to adjust by an interval.</param>
        /// <param name="datePartType">Specifies what the interval should be.</param>
        /// <param name="noOfIntervals">Specifies how many intervals should be added to the attribute.</param>
        /// <param name="dataType">whether it is a DateTime or a Date.</param>
        /// <returns>Returns an attribute function.</returns>
        protected override AttributeFunction GetDateAddFunction(IAttribute attribute, Resonance.SelectionRules.Criterion.DatePart datePartType, int noOfIntervals, ColumnDataType dataType)
        {
            try
            {
                // isAdd is true, so days, months and years keep their own unit while minutes and
                // hours within the thresholds become seconds, e.g. 10 minutes give INTERVAL '600
                // SECOND'.
                GetDateParts(datePartType, noOfIntervals, dataType, true, out int dbInterval, out string dbDatepart);
                // GetFunctions(null) rebuilds the catalogue and DateAdd is found by its fixed
                // Guid; argument 0 is the unit, 1 the count and 2 the date, e.g. col + INTERVAL '3
                // MONTH'.
                QueryFunction func = this.GetFunctions(null).GetObject(new Guid("4AAB8474-8830-4EC0-9C4D-C96EA8E0F6BD"));
                AttributeFunction attr = new AttributeFunction(attribute.DatabaseTable, func);
                attr.AddArgument(0, new AttributeConstant(dbDatepart, ColumnDataType.DateOrDatepart));
                attr.AddArgument(1, new AttributeConstant(dbInterval, ColumnDataType.Integer));
                attr.AddArgument(2, attribute);
                return attr;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Retrieves the appropriate Date Diff function to be used for criterion conditions.
        /// </summary>
        /// <param name="criterionDateComparison">The criterion date comparison to get the date dif function for.</param>
        /// <param name="comparison">Whether the comparison should be reversed.</param>
        /// <param name="noOfIntervals">The number of intervals corresponding to the date dif intervals.</param>
        /// <returns>An attribute function containing the date dif function.</returns>
        [Localizable(false)]
        private static AttributeFunction GetDateDiffFunction(CriterionDateComparison criterionDateComparison, out IAttribute comparison, out int noOfIntervals)
        {
            try
            {
                comparison = criterionDateComparison.ComparisonAttribute;
                // isAdd is false, so small day, month and year counts are turned into finer units;
                // noOfIntervals receives the converted count.
                GetDateParts(criterionDateComparison.TimeInterval, criterionDateComparison.NoOfIntervals, criterionDateComparison.Attribute.DataType, false, out noOfIntervals, out string datePart);

                // The month difference counts calendar boundaries, e.g. a year difference of 1 and
                // a month difference of -8 give 12 - 8 = 4.
                string datePartString = "(DATE_PART('YEAR', {0}) - DATE_PART('YEAR', {1})) * 12 + (DATE_PART('MONTH', {0}) - DATE_PART('MONTH', {1}))";
                // TIMESTAMP makes the second argument a typed literal. When comparing to now, the
                // argument is already a timestamp constant, so the prefix is left out. A column or
                // expression is cast instead, so that two date columns give an interval too.
                string datePartDayOnString = "DATE_PART('DAY', {0} - TIMESTAMP {1})";
                if (criterionDateComparison.CompareToNow)
                {
                    datePartDayOnString = "DATE_PART('DAY', {0} - {1})";
                }
                else if (!(criterionDateComparison.ComparisonAttribute is AttributeConstant))
                {
                    datePartDayOnString = "DATE_PART('DAY', {0} - CAST({1} AS TIMESTAMP))";
                }

                // Hours are the day difference times 24 plus the hour field of the interval; {{0}}
                // and {{1}} in the interpolated string leave literal {0} and {1} placeholders for
                // the function template.
                string datePartHourString = $"({datePartDayOnString}) * 24 + DATE_PART('HOUR', {{0}} - {{1}})";
                string datePartFunctionExpression;
                // DATE_PART on an interval returns only that field, so MINUTE and SECOND add up
                // the larger fields, e.g. an interval of 1 day 2 hours 3 minutes gives (1 * 24 +
                // 2) * 60 + 3 = 1563 minutes.
                if (string.Equals(datePart, "YEAR", StringComparison.InvariantCultureIgnoreCase))
                {
                    datePartFunctionExpression = "DATE_PART('YEAR', {0}) - DATE_PART('YEAR', {1})";
                }
                else if (string.Equals(datePart, "MONTH", StringComparison.InvariantCultureIgnoreCase))
                {
                    datePartFunctionExpression = datePartString;
                }
                else if (string.Equals(datePart, "DAY", StringComparison.InvariantCultureIgnoreCase))
                {
                    datePartFunctionExpression = datePartDayOnString;
                }
                else if (string.Equals(datePart, "HOUR", StringComparison.InvariantCultureIgnoreCase))
                {
                    datePartFunctionExpression = datePartHourString;
                }
                else if (string.Equals(datePart, "MINUTE", StringComparison.InvariantCultureIgnoreCase))
                {
                    datePartFunctionExpression = $"((DATE_PART('DAY',  {{0}} - {{1}})) * 24 + DATE_PART('HOUR', {{0}} - {{1}})) * 60 + DATE_PART('MINUTE', {{0}} - {{1}})";
                }
                else if (string.Equals(datePart, "SECOND", StringComparison.InvariantCultureIgnoreCase))
                {
                    datePartFunctionExpression = $"(((DATE_PART('DAY', {{0}} - {{1}})) * 24 + DATE_PART('HOUR', {{0}} - {{1}} )) * 60 + DATE_PART('MINUTE', {{0}} - {{1}}) ) * 60 + DATE_PART('SECOND', {{0}} - {{1}})";
                }
                else
                {
                    // Any other unit, including the empty datePart left by an unmapped DatePart,
                    // is refused.
                    throw AzurePostgreSQLUserException.DatePartIsNotSupported();
                }

                var dateDiffFunc = new QueryFunction(
                    Plugins.Globalization.Shared.CustomDateDifference,
                    datePartFunctionExpression,
                    new List<QueryFunction.FunctionArgument>
                    {
                    new QueryFunction.FunctionArgument
                    {
                        Index = 0,
                        DataType = ColumnDataType.DateTime,
                        Description = Plugins.Globalization.Shared.StartDateTitle
                    },
                    new QueryFunction.FunctionArgument
                    {
                        Index = 1,
                        DataType = ColumnDataType.DateTime,
                        Description = Plugins.Globalization.Shared.EndDateTitle
                    }
                    },
                    ColumnDataType.Decimal,
                    QueryFunction.FunctionType.DateTime)
                {
                    Description = Plugins.Globalization.Shared
                            .ReturnsTheNumberOfDateAndTimeBoundariesCrossedBetweenTwoSpecifiedDates
                };

                // When comparing to now, the comparison becomes a DateTime.Now constant marked
                // CurrentDateConstant, taken from the local clock when the SQL is generated.
                if (criterionDateComparison.CompareToNow)
                {
                    comparison = new AttributeConstant(DateTime.Now, ColumnDataType.DateTime) { CurrentDateConstant = true };
                }

                var attr = new AttributeFunction(criterionDateComparison.DatabaseTable, dateDiffFunc);
                attr.AddArgument(0, criterionDateComparison.Attribute);
                attr.AddArgument(1, comparison);
                return attr;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the date part that conditions should be calculated based on.
        /// </summary>
        /// <param name="datePartType">The type of datepart to calculate the difference between.</param>
        /// <param name="noOfIntervals">The number of date parts that will be used to compare to the dif function.</param>
        /// <param name="attributeType">The data type of the original attribute to personalize the calculation accordingly.</param>
        /// <param name="isAdd">Whether the expression is an dateadd.</param>
        /// <param name="dbInterval">The function to use within the date dif function.</param>
        /// <param name="datePart">The time interval to use within the date dif function.</param>
        [Localizable(false)]
        private static void GetDateParts(Resonance.SelectionRules.Criterion.DatePart datePartType, int noOfIntervals, ColumnDataType attributeType, bool isAdd, out int dbInterval, out string datePart)
        {
            // Starts with the count unchanged; only the small-count branches rescale it.
            dbInterval = noOfIntervals;
            datePart = string.Empty;
            switch (datePartType)
            {
                case Resonance.SelectionRules.Criterion.DatePart.Seconds:
                    datePart = "SECOND";
                    break;
                case Resonance.SelectionRules.Criterion.DatePart.Minutes:
                    // Minutes within ±35,000,000 become seconds, e.g. 10 becomes 600 SECOND;
                    // 35,000,000 × 60 = 2,100,000,000 still fits in an int (maximum
                    // 2,147,483,647), so the threshold keeps the multiplication from overflowing.
                    if (noOfIntervals > 35000000 || noOfIntervals < -35000000)
                    {
                        datePart = "MINUTE";
                    }
                    else
                    {
                        datePart = "SECOND";
                        dbInterval = noOfIntervals * 60;
                    }
                    break;
                case Resonance.SelectionRules.Criterion.DatePart.Hours:
                    // Hours within ±500,000 become seconds, e.g. 5 becomes 18000 SECOND; 500,000 ×
                    // 3600 = 1,800,000,000 fits in an int.
                    if (noOfIntervals > 500000 || noOfIntervals < -500000)
                    {
                        datePart = "HOUR";
                    }
                    else
                    {
                        datePart = "SECOND";
                        dbInterval = noOfIntervals * 3600;
                    }
                    break;
                case Resonance.SelectionRules.Criterion.DatePart.Days:
                    // Days stay DAY for date-adds, beyond ±365 or on Date columns; otherwise they
                    // become minutes, e.g. 2 days become 2880 MINUTE, which keeps time-of-day
                    // precision on timestamps.
                    if (isAdd || noOfIntervals > 365 || noOfIntervals < -365 || attributeType == ColumnDataType.Date)
                    {
                        datePart = "DAY";
                    }
                    else
                    {
                        datePart = "MINUTE";
                        dbInterval = noOfIntervals * 1440;
                    }
                    break;
                case Resonance.SelectionRules.Criterion.DatePart.MonthDayOnly:
                    datePart = "DAY";
                    break;
                case Resonance.SelectionRules.Criterion.DatePart.Months:
                    // For a difference, months within ±60 become days at 30.4375 a month, e.g. 3
                    // gives Math.Round(91.3125) = 91 DAY; adds keep MONTH.
                    if (isAdd || noOfIntervals > 60 || noOfIntervals < -60)
                    {
                        datePart = "MONTH";
                    }
                    else
                    {
                        datePart = "DAY";
                        dbInterval = (int)Math.Round(noOfIntervals * 30.4375);
                    }
                    break;
                case Resonance.SelectionRules.Criterion.DatePart.Year:
                    // For a difference, years within ±10 become days at 365.25 a year, e.g. 2
                    // gives Math.Round(730.5) = 730 because Math.Round rounds halves to even; adds
                    // keep YEAR.
                    if (isAdd || noOfIntervals > 10 || noOfIntervals < -10)
                    {
                        datePart = "YEAR";
                    }
                    else
                    {
                        datePart = "DAY";
                        dbInterval = (int)Math.Round(noOfIntervals * 365.25);
                    }
                    break;
            }
        }

        /// <summary>
        /// Gets cast sql for analyze query with other data types.
        /// </summary>
        /// <param name="dataType">The column data type.</param>
        /// <param name="functionName">The function name or name with alias.</param>
        /// <returns>The sql with cast function.</returns>
        protected override string GetQueryStrings_TranslateAnalyzeDefinition_CastForOtherDataType(ColumnDataType dataType, string functionName)
        {
            // Money is cast to DECIMAL for the analyze sums and averages; any other type passes
            // through untouched.
            if (dataType == ColumnDataType.Money)
            {
                return "CAST(" + functionName + " AS DECIMAL)";
            }
            else
            {
                return functionName;
            }
        }

        /// <summary>
        /// Get identity function for ID column using the DB server
        /// </summary>
        /// <param name="schema">The schema of the DB</param>
        /// <param name="tableName">The table name</param>
        /// <returns>Identity function depending on the DB</returns>
        [Localizable(false)]
        protected override string UniqueIDSelectFunction(string schema, string tableName)
        {
            // Builds the same sq_<table> sequence name as DataSampler_AddPreSelectQueries, e.g.
            // NEXTVAL('"s"."sq_Orders"'), so both must be given the same table name.
            var sequenceName = CreateObjectIdentifierName(new List<string> { tableName }, schema, "sq_", true);

            return "NEXTVAL('" + sequenceName + "')";
        }

        /// <summary>
        /// Checks to see if an Attribute Comparison Criterion equals a null comparison.
        /// </summary>
        /// <param name="criterionAssoc">The criterion to check for Null constants in comparisons for.</param>
        /// <param name="criterionAlias">The table alias used for the criterion (can be detemined from the AttributeTable property).</param>
        /// <param name="isUnderNot">Indicates whether the criterion is being translated under a 'not'.</param>
        /// <param name="activeJoins">active joins between tables.</param>
        /// <returns>The criterion to compare.</returns>
        [Localizable(false)]
        protected override string TranslateCriterion_AttributeComparison(CriterionAssociation criterionAssoc, string criterionAlias, bool isUnderNot, ActiveJoins activeJoins)
        {
            try
            {
                var criterion = (CriterionAttributeComparison)criterionAssoc.Criterion;
                // Comparing with a null constant becomes a null selection test; the third argument
                // passed is false only for NotEqualTo.
                if ((criterion.ComparisonAttribute as AttributeConstant) != null && ((AttributeConstant)criterion.ComparisonAttribute).Value == null)
                {
                    var nullCriterion = new CriterionNullSelection(criterion.Attribute);
                    CriterionAssociation newAssocNull = criterionAssoc.Copy();
                    newAssocNull.Criterion = nullCriterion;
                    return this.TranslateCriterion_NullSelection(newAssocNull, criterionAlias, criterion.Operator != CriterionOperator.NotEqualTo);
                }
                StringBuilder where = new StringBuilder(128);
                string checkAttr = criterion.Attribute.DatabaseName(criterionAlias, this);
                // Same TIMESTAMP rewrite as in GetAttributeValueQueryStrings for date functions
                // with a constant date argument.
                if (criterion.Attribute is AttributeFunction attributeFunction)
                {
                    IAttribute extractAttribute = null;
                    switch (attributeFunction.Function.Name)
                    {
                        case "Date truncate":
                        case "Extract":
                        case "Date Part":
                            extractAttribute = attributeFunction.AttributeList[1];
                            break;
                        case "Year":
                        case "Month":
                        case "Day":
                            extractAttribute = attributeFunction.AttributeList[0];
                            break;
                    }
                    if (extractAttribute is AttributeConstant)
                    {
                        checkAttr = checkAttr.Replace(extractAttribute.DatabaseName(string.Empty, this), "TIMESTAMP " + extractAttribute.DatabaseName(string.Empty, this));
                    }
                }
                // When the attribute text holds the ***RPIPARAM*** marker from TranslateAggregate,
                // where collects only the operator and comparison value, which are spliced into
                // the marker further down.
                if (!checkAttr.Contains("***RPIPARAM***"))
                {
                    where.Append(checkAttr);
                }
                
                // Exclude inverts the operator, e.g. GreaterThan with Exclude writes <= and
                // EqualTo with Exclude writes <>.
                if (criterion.Operator == CriterionOperator.EqualTo && criterionAssoc.InclusionRule == InclusionRule.Include ||
                    criterion.Operator == CriterionOperator.NotEqualTo && criterionAssoc.InclusionRule == InclusionRule.Exclude)
                {
                    where.Append(" = ");
                }
                else if (criterion.Operator == CriterionOperator.GreaterThan && criterionAssoc.InclusionRule == InclusionRule.Include ||
                    criterion.Operator == CriterionOperator.LessThanEqualTo && criterionAssoc.InclusionRule == InclusionRule.Exclude)
                {
                    where.Append(" > ");
                }
                else if (criterion.Operator == CriterionOperator.GreaterThanEqualTo && criterionAssoc.InclusionRule == InclusionRule.Include ||
                    criterion.Operator == CriterionOperator.LessThan && criterionAssoc.InclusionRule == InclusionRule.Exclude)
                {
                    where.Append(" >= ");
                }
                else if (criterion.Operator == CriterionOperator.LessThan && criterionAssoc.InclusionRule == InclusionRule.Include ||
                    criterion.Operator == CriterionOperator.GreaterThanEqualTo && criterionAssoc.InclusionRule == InclusionRule.Exclude)
                {
                    where.Append(" < ");
                }
                else if (criterion.Operator == CriterionOperator.LessThanEqualTo && criterionAssoc.InclusionRule == InclusionRule.Include ||
                    criterion.Operator == CriterionOperator.GreaterThan && criterionAssoc.InclusionRule == InclusionRule.Exclude)
                {
                    where.Append(" <= ");
                }
                else if (criterion.Operator == CriterionOperator.NotEqualTo && criterionAssoc.InclusionRule == InclusionRule.Include ||
                    criterion.Operator == CriterionOperator.EqualTo && criterionAssoc.InclusionRule == InclusionRule.Exclude)
                {
                    where.Append(" <> ");
                }

                // A comparison attribute from another table takes that table's join alias, or the
                // top table's alias, and otherwise the criterion alias.
                string usedAlias = criterionAlias;
                if (!(criterion.ComparisonAttribute is AttributeConstant) &&
                    criterion.ComparisonAttribute.DatabaseTable != null &&
                    criterion.Attribute.DatabaseTable != null &&
                    criterion.Attribute.DatabaseTable.TableName != criterion.ComparisonAttribute.DatabaseTable.TableName)
                {
                    if (activeJoins?.ExistsByTable(criterion.ComparisonAttribute.DatabaseTable.TableName) == true)
                    {
                        usedAlias = activeJoins.GetActiveJoinByTable(criterion.ComparisonAttribute.DatabaseTable.TableName).Alias;
                    }
                    else if (activeJoins?.isTopTable(criterion.ComparisonAttribute.DatabaseTable) == true)
                    {
                        usedAlias = activeJoins.TopTableAlias;
                    }
                }

                string checkCompAttr = criterion.ComparisonAttribute.DatabaseName(usedAlias, this);
                // Marker text on the comparison side cannot be spliced in, so such a comparison is
                // refused.
                if (checkCompAttr.Contains("***RPIPARAM***"))
                {
                    throw AzurePostgreSQLUserException.ThisAttributeComparisonIsNotCurrentlySupported();
                }
                if (criterion.ComparisonAttribute is AttributeFunction comparisonAttributeFunction)
                {
                    IAttribute extractAttribute = null;
                    switch (comparisonAttributeFunction.Function.Name)
                    {
                        case "Date truncate":
                        case "Extract":
                        case "Date Part":
                            extractAttribute = comparisonAttributeFunction.AttributeList[1];
                            break;
                        case "Year":
                        case "Month":
                        case "Day":
                            extractAttribute = comparisonAttributeFunction.AttributeList[0];
                            break;
                    }
                    if (extractAttribute is AttributeConstant)
                    {
                        checkCompAttr = checkCompAttr.Replace(extractAttribute.DatabaseName(string.Empty, this), "TIMESTAMP " + extractAttribute.DatabaseName(string.Empty, this));
                    }
                }

                where.Append(checkCompAttr);

                // e.g. HAVING COUNT(*) ***RPIPARAM***) with where holding " > 5" becomes HAVING
                // COUNT(*)  > 5).
                if (checkAttr.Contains("***RPIPARAM***"))
                {
                    return checkAttr.Replace("***RPIPARAM***", where.ToString());
                }

                // NULL handling: x <> 5 is unknown for a NULL x and would drop the row, so
                // inequality tests outside a NOT add OR x IS NULL, e.g. (x <> 5 OR x IS NULL);
                // under a NOT, positive tests add AND x IS NOT NULL, so the negation is true for
                // NULL rows rather than unknown.
                if (criterionAssoc.InclusionRule == InclusionRule.Exclude && criterion.Operator == CriterionOperator.EqualTo && !isUnderNot)
                {
                    return $"({where} OR {checkAttr} IS NULL)";
                }
                else if (criterionAssoc.InclusionRule == InclusionRule.Include && criterion.Operator == CriterionOperator.NotEqualTo && !isUnderNot)
                {
                    return $"({where} OR {checkAttr} IS NULL)";
                }
                else if ((criterionAssoc.InclusionRule == InclusionRule.Include && criterion.Operator != CriterionOperator.NotEqualTo) && isUnderNot)
                {
                    return $"({where} AND {checkAttr} IS NOT NULL)";
                }
                else
                {
                    return where.ToString();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Removes the double quotes that surrounds the database object name.
        /// </summary>
        /// <param name="objectName">The database name to unquote.</param>
        /// <returns>The database name without the surrounding quotes.</returns>
        private string StripDatabaseNameDelimiter(string objectName)
        {
            // Trims whitespace first, then removes every leading and trailing quote, e.g. ""x""
            // gives x, unlike RemoveDatabaseObjectIdentifier, which removes at most one from each
            // end.
            objectName = objectName.Trim();
            if (objectName.StartsWith("\""))
            {
                objectName = objectName.TrimStart('"');
            }

            if (objectName.EndsWith("\""))
            {
                objectName = objectName.TrimEnd('"');
            }

            return objectName;
        }

        /// <summary>
        /// Creates a preferred object identifier based on provided name strings
        /// </summary>
        /// <param name="objectNames">List of names</param>
        /// <param name="prefix">Prefix string</param>
        /// <param name="wrapDatabaseName">whether to qualify the result with table qualifiier or not</param>
        /// <returns>The final concantenated string with the specified prefix string</returns>
        private string CreateObjectIdentifierName(List<string> objectNames, string prefix, bool wrapDatabaseName)
        {
            if (objectNames.Count == 0)
            {
                throw PelneRexException.InvalidOperationException("objectNames");
            }

            string databaseName = string.Join("_", objectNames.Select(RemoveDatabaseObjectIdentifier).ToArray());
            string combinedName = string.Empty;

            if (databaseName.Length > this.MaximumObjectNameLength)
            {
                databaseName = base.GetDBLimitedFieldName(databaseName);
            }

            if (!string.IsNullOrEmpty(prefix))
            {
                databaseName = prefix + "_" + databaseName;
            }

            if (wrapDatabaseName)
            {
                combinedName = GetDatabaseObjectIndentifier(databaseName);
            }

            return combinedName;
        }

        /// <summary>
        /// Creates a preferred object identifier based on provided name strings
        /// </summary>
        /// <param name="objectNames">List of names</param>
        /// <param name="schema">table qualifier object identifer name</param>
        /// <param name="prefix">Prefix string</param>
        /// <param name="wrapDbObjectIdentifier">whether to qualify the final concantenated string or not</param>
        /// <returns>The final concantenated string with the specified prefix string and table qualifier</returns>
        private string CreateObjectIdentifierName(List<string> objectNames, string schema, string prefix, bool wrapDbObjectIdentifier)
        {
            // An empty name list is refused. The names lose one quote at each end and are joined
            // with underscores, e.g. [Orders, Id] gives Orders_Id.
            if (objectNames.Count == 0)
            {
                throw PelneRexException.InvalidOperationException("objectNames");
            }

            string databaseName = string.Join("_", objectNames.Select(RemoveDatabaseObjectIdentifier).ToArray());

            // Joined names longer than MaximumObjectNameLength (50) go through the base
            // GetDBLimitedFieldName before the prefix is added, so the prefix is not counted in
            // this check.
            if (databaseName.Length > this.MaximumObjectNameLength)
            {
                databaseName = base.GetDBLimitedFieldName(databaseName);
            }

            // A prefix without an underscore gets one added (sq gives sq_Orders) and a prefix that
            // contains one is used as is (sq_ gives sq_Orders), so both spellings produce the same
            // name.
            if (!string.IsNullOrEmpty(prefix) && !prefix.Contains('_'))
            {
                databaseName = prefix + "_" + databaseName;
            }
            else if (!string.IsNullOrEmpty(prefix) && prefix.Contains('_'))
            {
                databaseName = prefix + databaseName;
            }

            if (wrapDbObjectIdentifier)
            {
                databaseName = GetDatabaseObjectIndentifier(databaseName);
            }
            // The schema is quoted unless already quoted and prepended in every case, so the
            // result is schema-qualified even when wrapDbObjectIdentifier is false, e.g.
            // "s"."sq_Orders".
            schema = GetDatabaseObjectIndentifier(schema);

            return schema + "." + databaseName;
        }

        /// <summary>
        /// Removes leading and trailing double quotes from Database object name
        /// </summary>
        /// <param name="objectName">Database object name</param>
        /// <returns>Database object name excluding leading and trailing double quotes</returns>
        private string RemoveDatabaseObjectIdentifier(string objectName)
        {
            // Removes at most one quote from each end, so "Orders" gives Orders while "s"."T"
            // gives s"."T; a null name throws on StartsWith.
            string updatedObjectName = objectName;

            // Remove leading " from objectName (Table or column)
            if (updatedObjectName.StartsWith("\""))
            {
                updatedObjectName = updatedObjectName.Remove(0, 1);
            }

            // Remove trailing " from objectName (Table or column)
            if (updatedObjectName.EndsWith("\""))
            {
                updatedObjectName = updatedObjectName.Remove(updatedObjectName.Length - 1, 1);
            }

            return updatedObjectName;
        }

        /// <summary>
        /// Retrieves Database Object Identifier in lower case when database Object qualification option is disabled
        /// </summary>
        /// <param name="objectName">Database Object Name</param>
        /// <returns>Database Object Identifier</returns>
        private string GetObjectIdentifierOnDisabledQualifier(string objectName)
        {
            if (DisableDatabaseObjectQualification)
            {
                objectName = objectName.ToLower();
            }
            return objectName;
        }
    }
}
