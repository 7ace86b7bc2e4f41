/*
 * Implements a string key-value cache, integer counters, per-visitor records and a message-history
 * log on one of two back ends, chosen once in the constructor from DBObjects. The first back end
 * is a document database reached through one execution context bound to a single collection. The
 * second is a set of SQL tables described in InitializeSQLDatabase, whose query text comes from
 * DBObjects.QueryGenerator and runs through DBObjects.DatabaseAccess. Every public operation
 * branches on IsDocumentDatabase, so the two initializers must leave all fields that the chosen
 * branch reads set up. Writes take a duration that SQL code turns into an expirydate of UTC now
 * plus that many days, and ClearExpiredRecords later purges rows past it. SQL writes open their
 * own connection only when no session is available, and always try to close it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Shared.DatabaseAccess;
using System.Data.Common;
using System.Text;
using PelneRex.Shared.Serialization;
using Newtonsoft.Json;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// Holds both the document-mode state (execution context, schema definition, attribute
    /// parameters) and the SQL-mode state (table definitions, resolution levels, attribute columns,
    /// query strings); only the set that matches the mode picked in the constructor is initialized.
    /// </summary>
    public class DatabaseCache
    {
        /// <summary>
        /// Fixed element IDs used twice: as the Id of each element in the document schema and as
        /// DocumentAttributeID on the matching AttributeParameter, so each pair must carry the same
        /// value for a parameter to refer to its schema element.
        /// </summary>
        private readonly Guid _keyID = new Guid("f498eeb1-8595-4cbd-98f0-4ed12d9a00e4");
        private readonly Guid _valueID = new Guid("68156d94-1e6e-4e66-84a4-e58ffbee4eb0");
        private readonly Guid _incrValueID = new Guid("f59e9763-bcd3-427b-abd3-611253bb74fb");
        private readonly Guid _paramProfileID = new Guid("d26de1d4-4533-49ca-a0d8-4e7473fed31d");
        private readonly Guid _paramVisitorParamID = new Guid("f4fd1bae-4084-4f3f-8a62-2d9f3a278403");
        private readonly Guid _paramVisitorCALID = new Guid("df487d05-6b4d-4095-aca0-70d5c4ed6018");
        private readonly Guid _paramVisitorHistoryID = new Guid("9bda586e-43b1-4467-8f07-a572ed48197f");

        /// <summary>
        /// Describes the three SQL cache tables (values, counters, visitors) and the columns,
        /// resolution levels and attribute columns the public methods query, and generates sample
        /// query strings for them; it reads DBObjects.QueryGenerator, so DBObjects must be set
        /// before it runs.
        /// </summary>
        private void InitializeSQLDatabase()
        {
            this._tblCache = new DatabaseTable()
            {
                Schema = this.DBObjects.QueryGenerator.WriteSchema,
                TableName = "nortalia_cacheobjects"
            };
            // The key column gets a database type for a string of length 100 and the value column
            // one for length 10000, both resolved by the query generator for the target database.
            var cacheKey = this._tblCache.AddColumn("cachekey", ColumnDataType.String, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);
            this._cacheValue = new AttributeColumn(this._tblCache.AddColumn("cachevalue", ColumnDataType.String, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 10000, true), 0));
            var cacheExpiry = this._tblCache.AddColumn("expirydate", ColumnDataType.DateTime, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Date, 0, false), 0);
            // Making cachekey the primary key allows at most one row per key, which is what lets
            // Put and its update branch treat a key as a single entry.
            this._tblCache.PrimaryKey = cacheKey.ColumnName;
            this._cacheKey = new AttributeColumn(cacheKey);
            // The resolution level ties every selection rule and attribute group below to this
            // table at the granularity of cachekey.
            this._resolutionCache = new ResolutionLevel(this._tblCache, cacheKey);

            // The attribute group starts with only the value column; the key column is added to
            // this same group further down for the exists query.
            var cacheAttributes = new AttributeGroup(this._resolutionCache)
            {
                this._cacheValue
            };

            // Selection of the row whose key equals the constant text {0}; the same rule object is
            // reused as the filter of the get and exists queries built below.
            var deleteSelect = new SelectionRule(string.Empty, this._resolutionCache)
            {
                new CriterionAttributeComparison(this._cacheKey,new AttributeConstant("{0}"))
            };
            this._deleteString = this.DBObjects.QueryGenerator.GetQueryString_DeleteRows(this._tblCache, deleteSelect);

            // This purge filter fixes DateTime.UtcNow at construction time; ClearExpiredRecords
            // builds fresh purge queries on each call so that its cutoff is the time of the call.
            var expireSelect = new SelectionRule(string.Empty, this._resolutionCache)
            {
                new CriterionAttributeComparison(new AttributeColumn(cacheExpiry), new AttributeConstant(DateTime.UtcNow, ColumnDataType.Date), CriterionOperator.LessThan)
            };
            this._clearCacheStrings.Add(this.DBObjects.QueryGenerator.GetQueryString_DeleteRows(this._tblCache, expireSelect));

            // No deduplication and no sampling, so the generated select returns exactly the rows
            // matched by the filter.
            var dataSamplerSelect = new DataSamplerSelect(cacheAttributes)
            {
                DeduplicationRule = eDeduplicationRule.NoDeduplication,
                SamplingRule = eSamplingRule.NoSampling
            };
            dataSamplerSelect.Filters.Add(deleteSelect);
            // GetDataSampleQueries returns a sequence of statements; only the last one is kept as
            // the query text for reading a value.
            this._getString = this.DBObjects.QueryGenerator.GetDataSampleQueries(dataSamplerSelect).Last();

            // get multiple cache:
            dataSamplerSelect.Filters.Clear();
            // The key column is added next to the value so each row of a multi-key read can be
            // matched back to its key.
            dataSamplerSelect.Attributes.Attributes.Add(this._cacheKey);

            // The IN-list criterion is given two constant entries here only to produce a query
            // shape; MGet builds its own IN list from the real keys on every call.
            var getMultipleSelect = new SelectionRule(String.Empty, this._resolutionCache);
            var getMultipleSelectCriteria = new CriterionAttributeInList(this._cacheKey);
            getMultipleSelectCriteria.AddConstant(new AttributeConstant("<x>"), false);
            getMultipleSelectCriteria.AddConstant(new AttributeConstant("<y>"), false);
            getMultipleSelect.Add(getMultipleSelectCriteria);
            dataSamplerSelect.Filters.Add(getMultipleSelect);
            this._getMultipleString = this.DBObjects.QueryGenerator.GetDataSampleQueries(dataSamplerSelect).Last();

            // exist queries:
            dataSamplerSelect.Filters.Clear();
            dataSamplerSelect.Attributes.Attributes.Clear();
            dataSamplerSelect.Filters.Add(deleteSelect);
            // The key column is appended to cacheAttributes, the group originally built with just
            // the value column, and that group then becomes the attribute set of the exists query.
            cacheAttributes.Add(this._cacheKey);
            dataSamplerSelect.Attributes = cacheAttributes;
            this._existsString = this.DBObjects.QueryGenerator.GetDataSampleQueries(dataSamplerSelect).Last();

            // also add the table for the high write rate caching
            this._tblIncrement = new DatabaseTable()
            {
                Schema = this.DBObjects.QueryGenerator.WriteSchema,
                TableName = "nortalia_cacheincrements"
            };
            var tableIncrementKey = this._tblIncrement.AddColumn("cachekey", ColumnDataType.String, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);
            // The increment column uses the generator's counter data type rather than a plain
            // integer, since counter tables can have their own rules on some databases.
            this._cacheIncrement = new AttributeColumn(this._tblIncrement.AddColumn("increment", ColumnDataType.Integer, this.DBObjects.QueryGenerator.GetCounterDataType(true), 0));
            DatabaseColumn incrementExpiry = null;
            // The counter table gets an expirydate column only when the generator reports that
            // counter tables can hold non-counter columns; without it counters have no expiry to
            // purge, and ClearExpiredRecords and GetCacheStatus test the same flag.
            if (this.DBObjects.QueryGenerator.CounterTableSupportNonCounters)
            {
                incrementExpiry = this._tblIncrement.AddColumn("expirydate", ColumnDataType.DateTime, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Date, 0, false), 0);
            }
            this._tblIncrement.PrimaryKey = tableIncrementKey.ColumnName;
            this._cacheKeyI = new AttributeColumn(tableIncrementKey);
            this._resolutionIncrement = new ResolutionLevel(this._tblIncrement, tableIncrementKey);

            var incrementAttributes = new AttributeGroup(this._resolutionIncrement)
            {
                this._cacheIncrement
            };

            var deleteIncrementSelect = new SelectionRule(string.Empty, this._resolutionIncrement)
            {
                new CriterionAttributeComparison(this._cacheKeyI,new AttributeConstant("{0}"))
            };

            // The expiry purge for counters is generated only when the expirydate column exists,
            // because incrementExpiry stays null otherwise.
            if (this.DBObjects.QueryGenerator.CounterTableSupportNonCounters)
            {
                var expireIncrementSelect = new SelectionRule(string.Empty, this._resolutionIncrement)
                {
                    new CriterionAttributeComparison(new AttributeColumn(incrementExpiry), new AttributeConstant(DateTime.UtcNow, ColumnDataType.Date), CriterionOperator.LessThan)
                };
                this._clearCacheStrings.Add(this.DBObjects.QueryGenerator.GetQueryString_DeleteRows(this._tblIncrement, expireIncrementSelect));
            }

            // A new DataSamplerSelect is created here so the counter queries do not inherit
            // attributes or filters from the value-table select above.
            dataSamplerSelect = new DataSamplerSelect(incrementAttributes)
            {
                DeduplicationRule = eDeduplicationRule.NoDeduplication,
                SamplingRule = eSamplingRule.NoSampling
            };
            dataSamplerSelect.Filters.Add(deleteIncrementSelect);
            this._getIncrementString = this.DBObjects.QueryGenerator.GetDataSampleQueries(dataSamplerSelect).Last();

            // exist queries:
            dataSamplerSelect.Attributes.Attributes.Clear();
            // Adding the key to the counter attribute group turns the next generated query into an
            // existence check on the counter table.
            incrementAttributes.Add(this._cacheKeyI);
            dataSamplerSelect.Attributes = incrementAttributes;
            this._existsIncrementString = this.DBObjects.QueryGenerator.GetDataSampleQueries(dataSamplerSelect).Last();

            // also add the table for the visitor caching
            this._tblVisitors = new DatabaseTable()
            {
                Schema = this.DBObjects.QueryGenerator.WriteSchema,
                TableName = "nortalia_cachevisitors"
            };
            // The visitor row has one key plus four text columns of length 10000 (profile,
            // parameter values, database values, history) and an expirydate.
            var visitorKey = this._tblVisitors.AddColumn("cachekey", ColumnDataType.String, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);
            this._cacheProfile = new AttributeColumn(this._tblVisitors.AddColumn("profile", ColumnDataType.String, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 10000, true), 0));
            this._cacheParam = new AttributeColumn(this._tblVisitors.AddColumn("parametervalues", ColumnDataType.String, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 10000, true), 0));
            this._cacheDBV = new AttributeColumn(this._tblVisitors.AddColumn("databasevalues", ColumnDataType.String, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 10000, true), 0));
            this._cacheHistory = new AttributeColumn(this._tblVisitors.AddColumn("history", ColumnDataType.String, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 10000, true), 0));
            var visitorExpiry = this._tblVisitors.AddColumn("expirydate", ColumnDataType.DateTime, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Date, 0, false), 0);
            // The primary key on cachekey keeps one visitor row per key, so PutVisitor can update
            // that row in place.
            this._tblVisitors.PrimaryKey = visitorKey.ColumnName;
            this._cacheKeyV = new AttributeColumn(visitorKey);
            this._resolutionVisitors = new ResolutionLevel(this._tblVisitors, visitorKey);
            // This group holds only the key column, which is all an existence check needs to
            // select.
            var visitorVisitorAttributes = new AttributeGroup(this._resolutionVisitors);
            visitorVisitorAttributes.Add(this._cacheKeyV);

            var deleteVisitorSelect = new SelectionRule(string.Empty, this._resolutionVisitors)
            {
                new CriterionAttributeComparison(this._cacheKeyV,new AttributeConstant("{0}"))
            };
            var expireVisitorSelect = new SelectionRule(string.Empty, this._resolutionVisitors)
            {
                new CriterionAttributeComparison(new AttributeColumn(visitorExpiry), new AttributeConstant(DateTime.UtcNow, ColumnDataType.Date), CriterionOperator.LessThan)
            };
            // Visitor rows always have an expirydate, so their purge query is added without any
            // capability check.
            this._clearCacheStrings.Add(this.DBObjects.QueryGenerator.GetQueryString_DeleteRows(this._tblVisitors, expireVisitorSelect));

            // exist queries:
            dataSamplerSelect = new DataSamplerSelect(visitorVisitorAttributes)
            {
                DeduplicationRule = eDeduplicationRule.NoDeduplication,
                SamplingRule = eSamplingRule.NoSampling
            };
            dataSamplerSelect.Filters.Add(deleteVisitorSelect);
            this._existsVisitorString = this.DBObjects.QueryGenerator.GetDataSampleQueries(dataSamplerSelect).Last();

            // delete queries:
            this._deleteVisitorString = this.DBObjects.QueryGenerator.GetQueryString_DeleteRows(this._tblVisitors, deleteVisitorSelect);
        }

        /// <summary>
        /// Describes the document-mode cache as one document type with seven string elements in the
        /// collection PelneRexCache, registers it with the factory to obtain the execution context,
        /// and builds the AttributeParameter objects that read individual elements back by path.
        /// </summary>
        private void InitializeDocumentDatabase()
        {
            var schema = new DocumentDatabaseObject
            {
                DisplayName = "PelneRex Cache",
                Name = "Cache",
                Id = Guid.NewGuid(),
                Elements = new ObservableCollection<DocumentElement>(),
                EmbeddedObjects = new ObservableCollection<DocumentDatabaseObject>()
            };
            // The key element's name and path come from the factory's CacheKeyName, the same name
            // Put and PutVisitor use as the lookup element for upserts.
            schema.Elements.Add(new DocumentElement
            {
                Id = this._keyID,
                DisplayName = this.DBObjects.DocumentDatabaseFactory.CacheKeyName,
                Name = this.DBObjects.DocumentDatabaseFactory.CacheKeyName,
                DataType = ColumnDataType.String,
                PathName = this.DBObjects.DocumentDatabaseFactory.CacheKeyName
            });
            schema.Elements.Add(new DocumentElement
            {
                Id = this._valueID,
                DisplayName = "value",
                Name = "value",
                DataType = ColumnDataType.String,
                PathName = "value"
            });
            schema.Elements.Add(new DocumentElement
            {
                Id = this._incrValueID,
                DisplayName = "incValue",
                Name = "incValue",
                DataType = ColumnDataType.String,
                PathName = "incValue"
            });
            schema.Elements.Add(new DocumentElement
            {
                Id = this._paramProfileID,
                DisplayName = "profile",
                Name = "profile",
                DataType = ColumnDataType.String,
                PathName = "profile"
            });
            schema.Elements.Add(new DocumentElement
            {
                Id = this._paramVisitorParamID,
                DisplayName = "paramValues",
                Name = "paramValues",
                DataType = ColumnDataType.String,
                PathName = "paramValues"
            });
            schema.Elements.Add(new DocumentElement
            {
                Id = this._paramVisitorCALID,
                DisplayName = "dbParamValues",
                Name = "dbParamValues",
                DataType = ColumnDataType.String,
                PathName = "dbParamValues"
            });
            schema.Elements.Add(new DocumentElement
            {
                Id = this._paramVisitorHistoryID,
                DisplayName = "history",
                Name = "history",
                DataType = ColumnDataType.String,
                PathName = "history"
            });
            // The schema is serialized to JSON and carried in the definition together with the
            // collection name.
            this._docDefinition = new DocumentDatabaseDefinition
            {
                CollectionName = "PelneRexCache",
                JSONDocumentDefinition = JsonConvert.SerializeObject(schema)
            };
            // Every document operation in this class goes through this one context, so plain
            // values, counters and visitor fields for the same key all land in the same
            // collection.
            this._documentDBExecutionContext = this.DBObjects.DocumentDatabaseFactory.SetSessionContext(this._docDefinition);
            this._paramValue = new AttributeParameter
            {
                Name = "value",
                DocumentAttributeID = this._valueID,
                DocumentPath = "value",
                ConstantDataType = ColumnDataType.String
            };
            // Unlike the other parameters, the counter parameter declares a List constant type.
            this._paramIncr = new AttributeParameter
            {
                Name = "incrValue",
                DocumentAttributeID = this._incrValueID,
                DocumentPath = "incrValue",
                ConstantDataType = ColumnDataType.List
            };
            this._paramProfile = new AttributeParameter
            {
                Name = "profile",
                DocumentAttributeID = this._paramProfileID,
                DocumentPath = "profile",
                ConstantDataType = ColumnDataType.String
            };
            this._paramVisitorParam = new AttributeParameter
            {
                Name = "paramValues",
                DocumentAttributeID = this._paramVisitorParamID,
                DocumentPath = "paramValues",
                ConstantDataType = ColumnDataType.String
            };
            this._paramVisitorCAL = new AttributeParameter
            {
                Name = "dbParamValues",
                DocumentAttributeID = this._paramVisitorCALID,
                DocumentPath = "dbParamValues",
                ConstantDataType = ColumnDataType.String
            };
            this._paramVisitorHistory = new AttributeParameter
            {
                Name = "history",
                DocumentAttributeID = this._paramVisitorHistoryID,
                DocumentPath = "history",
                ConstantDataType = ColumnDataType.String
            };
        }

        /// <summary>
        /// Creates the cache for the given adapter objects and builds the state for the mode they
        /// select.
        /// </summary>
        public DatabaseCache(DatabaseAdapterObjects databaseObjects)
        {
            // The list must exist before InitializeSQLDatabase runs, because that method adds
            // purge queries to it.
            this._clearCacheStrings = new List<string>();
            this.LastPurge = null;

            // DBObjects is assigned before the mode test because IsDocumentDatabase reads it.
            this.DBObjects = databaseObjects;
            if (this.IsDocumentDatabase)
            {
                this.InitializeDocumentDatabase();
            }
            else
            {
                this.InitializeSQLDatabase();
            }
        }

        /// <summary>
        /// True only when DBObjects is present and reports document-database mode; a null DBObjects
        /// counts as SQL mode.
        /// </summary>
        public bool IsDocumentDatabase
        {
            get
            {
                return this.DBObjects != null && this.DBObjects.IsDocumentDatabaseMode;
            }
        }

        private DatabaseTable _tblCache;
        private DatabaseTable _tblVisitors;
        private DatabaseTable _tblIncrement;
        /// <summary>
        /// Stays null until the first SQL call to InsertMessageHistory, which loads the table's
        /// columns from the database and keeps them here for later calls.
        /// </summary>
        private DatabaseTable _tblMessageHistory;

        private ResolutionLevel _resolutionCache;
        private ResolutionLevel _resolutionVisitors, _resolutionIncrement;

        /// <summary>
        /// Attribute columns for the value table (_cacheKey, _cacheValue) and the counter table
        /// (_cacheKeyI, _cacheIncrement).
        /// </summary>
        private AttributeColumn _cacheKey, _cacheValue, _cacheKeyI, _cacheIncrement;
        private string _existsString;
        private string _existsIncrementString;
        private string _getString;
        private string _getMultipleString;
        private string _getIncrementString;
        private string _deleteString;
        private string _deleteVisitorString;
        /// <summary>
        /// Purge statements generated during initialization, each with the construction time fixed
        /// into its cutoff.
        /// </summary>
        private readonly List<string> _clearCacheStrings;

        private string _existsVisitorString;
        private AttributeColumn _cacheKeyV, _cacheProfile, _cacheParam, _cacheDBV, _cacheHistory;

        /// <summary>
        /// Document-mode context returned by SetSessionContext; it is null in SQL mode, so only
        /// document branches may use it.
        /// </summary>
        private IExecutionContext _documentDBExecutionContext;
        private AttributeParameter _paramValue;
        private AttributeParameter _paramIncr;
        private AttributeParameter _paramProfile;
        private AttributeParameter _paramVisitorParam;
        private AttributeParameter _paramVisitorCAL;
        private AttributeParameter _paramVisitorHistory;
        private DocumentDatabaseDefinition _docDefinition;

        /// <summary>
        /// Set to null by the constructor; no method in this class assigns it afterwards, so its
        /// value belongs to callers.
        /// </summary>
        public DateTime? LastPurge
        {
            get;
            set;
        }

        /// <summary>
        /// Builds a selection rule matching rows whose key column equals the given key exactly.
        /// </summary>
        private SelectionRule GetKeyFilter(ResolutionLevel resolution, AttributeColumn keyColumn, string key)
        {
            return new SelectionRule(string.Empty, resolution)
            {
                new CriterionAttributeComparison(keyColumn, new AttributeConstant(key))
            };
        }

        /// <summary>
        /// Builds a delete of the rows in this table whose expirydate is before the current time.
        /// </summary>
        private string GetExpiryPurgeQuery(DatabaseTable table, ResolutionLevel resolution)
        {
            // The table must contain an expirydate column, since GetColumn looks it up by that
            // name; for the counter table that holds only when CounterTableSupportNonCounters is
            // true.
            var expireSelect = new SelectionRule(string.Empty, resolution)
            {
                new CriterionAttributeComparison(new AttributeColumn(table.GetColumn("expirydate")), new AttributeConstant(DateTime.UtcNow, ColumnDataType.Date), CriterionOperator.LessThan)
            };
            return this.DBObjects.QueryGenerator.GetQueryString_DeleteRows(table, expireSelect);
        }

        /// <summary>
        /// Generates a select of the given columns from the row whose key matches, and returns only
        /// the last generated statement; callers run it with ExecuteScalar, so the first listed
        /// column of the first matching row is what they receive.
        /// </summary>
        private string GetKeyQuery(ResolutionLevel resolution, AttributeColumn keyColumn, string key, params AttributeColumn[] columns)
        {
            var group = new AttributeGroup(resolution);
            foreach (var column in columns)
            {
                group.Add(column);
            }
            var dataSamplerSelect = new DataSamplerSelect(group)
            {
                DeduplicationRule = eDeduplicationRule.NoDeduplication,
                SamplingRule = eSamplingRule.NoSampling
            };
            dataSamplerSelect.Filters.Add(this.GetKeyFilter(resolution, keyColumn, key));
            return this.DBObjects.QueryGenerator.GetDataSampleQueries(dataSamplerSelect).Last();
        }

        /// <summary>
        /// Builds a document-database decision that keeps documents whose key element, identified
        /// by _keyID, is equal to the given key.
        /// </summary>
        private DocumentDatabaseDecision GetDocDBGetFilter(string key)
        {
            var decision = new DocumentDatabaseDecision
            {
                DocumentDefinition = this._docDefinition
            };
            decision.DecisionItems.Add(new DecisionAttributeString
            {
                ParameterID = this._keyID,
                Values = new ObservableCollection<DecisionStringValue>
                {
                    new DecisionStringValue
                    {
                        Value = key
                    }
                },
                Operator = DecisionAttributeStringOperator.IsEqualTo
            });
            return decision;
        }

        /// <summary>
        /// Returns the stored string for a key, or null when the key is missing or its value is
        /// null.
        /// </summary>
        public string Get(string key)
        {
            object val;
            if (this.IsDocumentDatabase)
            {
                // Only the value parameter is requested, and the first returned attribute's Value
                // is taken as the result.
                var result = this._documentDBExecutionContext.GetValuesOnKey(key, new List<AttributeParameter>
                {
                    this._paramValue
                });
                if (result != null && result.Any())
                {
                    val = result.First().Value;
                }
                else
                {
                    val = null;
                }
            }
            else
            {
                // The SQL path selects the value column for this key; for a missing key
                // ExecuteScalar returns no value, which the check below maps to null.
                val = this.DBObjects.DatabaseAccess.ExecuteScalar(this.GetKeyQuery(this._resolutionCache, this._cacheKey, key, this._cacheValue));
            }

            // Both DBNull, from a stored SQL NULL, and null, from no row or no document, give
            // null; any other value is cast directly to string.
            if (DBNull.Value.Equals(val) || val == null)
            {
                return null;
            }
            return (string)val;
        }

        /// <summary>
        /// Returns a dictionary of only the keys that were found; missing keys are absent, so a
        /// caller asking for ["a","b"] when only "a" exists gets one entry.
        /// </summary>
        public Dictionary<string, string> MGet(List<string> keys)
        {
            var ret = new Dictionary<string, string>();

            // A null or empty key list returns an empty dictionary without touching the database.
            if (keys == null || !keys.Any())
            {
                return ret;
            }

            if (this.IsDocumentDatabase)
            {
                // Document mode has no batched read here, so it issues one GetValuesOnKey call per
                // key; repeated keys are read again and write to the same dictionary entry.
                foreach (var key in keys)
                {
                    var result = this._documentDBExecutionContext.GetValuesOnKey(key, new List<AttributeParameter>
                    {
                        this._paramValue
                    });
                    if (result != null && result.Any())
                    {
                        // The cast keeps a null Value as a null entry, so in document mode a found
                        // key can map to null, whereas the SQL branch skips rows whose value is
                        // NULL.
                        ret[key] = (string)result.First().Value;
                    }
                }
            }
            else
            {
                // All requested keys go into a single IN-list criterion, so SQL mode reads every
                // key with one query.
                var getMultipleSelectCriteria = new CriterionAttributeInList(this._cacheKey);
                foreach (var k in keys)
                {
                    getMultipleSelectCriteria.AddConstant(new AttributeConstant(k), false);
                }
                var getMultipleSelect = new SelectionRule(String.Empty, this._resolutionCache);
                getMultipleSelect.Add(getMultipleSelectCriteria);
                // The attribute order fixes the result columns: index 0 is the value and index 1
                // is the key, which the row loop below relies on.
                var getMultipleAttributes = new AttributeGroup(this._resolutionCache)
                {
                    this._cacheValue,
                    this._cacheKey
                };
                var dataSamplerSelect = new DataSamplerSelect(getMultipleAttributes)
                {
                    DeduplicationRule = eDeduplicationRule.NoDeduplication,
                    SamplingRule = eSamplingRule.NoSampling
                };
                dataSamplerSelect.Filters.Add(getMultipleSelect);
                var getMultipleString = this.DBObjects.QueryGenerator.GetDataSampleQueries(dataSamplerSelect).Last();
                // An empty generated query is skipped, leaving the dictionary empty.
                if (!String.IsNullOrEmpty(getMultipleString))
                {
                    var rows = this.DBObjects.DatabaseAccess.GetDatatable(getMultipleString).Rows;
                    foreach (DataRow row in rows)
                    {
                        // Rows with a NULL key or NULL value are left out of the result.
                        if (!DBNull.Value.Equals(row[0]) && !DBNull.Value.Equals(row[1]))
                        {
                            ret[(string)row[1]] = (string)row[0];
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// SQL-only existence test on the value table: it selects the key column for this key over
        /// the given connection and reports whether a non-null value came back.
        /// </summary>
        private bool Exists(string key, IDbConnection connection)
        {
            var val = this.DBObjects.DatabaseAccess.ExecuteScalar(this.GetKeyQuery(this._resolutionCache, this._cacheKey, key, this._cacheKey), connection);
            return !DBNull.Value.Equals(val) && val != null;
        }

        /// <summary>
        /// Stores a string under a key with an expiry duration, replacing any earlier value for
        /// that key.
        /// </summary>
        public void Put(string key, string value, int duration)
        {
            // try to reuse same connection for multiple inserts
            // this should save time waiting in the Dataflow pool
            IDbConnection conn = null;

            try
            {
                if (this.IsDocumentDatabase)
                {
                    // IsEntireDocUpdate is set, and the update is an upsert keyed by the factory's
                    // cache key name, so the document is created when absent and otherwise written
                    // as a whole with just the value element.
                    var update = new DocumentUpdateItem
                    {
                        KeyValue = key,
                        LookupElement = new DocumentUpdateElement(this.DBObjects.DocumentDatabaseFactory.CacheKeyName, key),
                        IsEntireDocUpdate = true
                    };
                    update.SetItems.Add(new DocumentUpdateElement(this._paramValue.DatabaseColumnName, value));
                    this._documentDBExecutionContext.UpdateOneWithUpsert(update, duration);
                    // Returning from inside the try still runs the finally block, which finds no
                    // connection to close.
                    return;
                }

                // A connection is opened only when DatabaseAccess has no session; when conn stays
                // null, Execute is passed null and uses whatever DatabaseAccess provides.
                if (!this.DBObjects.DatabaseAccess.IsSessionAvailable)
                {
                    conn = this.DBObjects.DatabaseAccess.GetConnection();
                }

                var queries = new List<string>();
                // With native upsert support a single upsert keyed on cachekey is generated;
                // otherwise the code checks for the key first and picks an insert or an update.
                if (this.DBObjects.QueryGenerator.IsUpsertSupported)
                {
                    this.DBObjects.QueryGenerator.GetQueryStrings_UpsertValueRow(
                        queries, this._tblCache,
                        new List<AttributeConstant>
                        {
                            new AttributeConstant(this._cacheKey.DatabaseColumnName, key, ColumnDataType.String),
                            new AttributeConstant(this._cacheValue.DatabaseColumnName, value, ColumnDataType.String),
                            new AttributeConstant("expirydate", DateTime.UtcNow.AddDays(duration), ColumnDataType.Date)
                        },
                        new List<string>
                        {
                            this._cacheKey.DatabaseColumnName
                        });
                }
                else
                {
                    // Exists runs on the same connection as the writes that follow, so the check
                    // and the write share it when one was opened.
                    if (!this.Exists(key, conn))
                    {
                        // insert new cache value
                        this.DBObjects.QueryGenerator.GetQueryStrings_InsertValueRow(
                            queries, this._tblCache,
                            new List<AttributeConstant>
                            {
                                new AttributeConstant(this._cacheKey.DatabaseColumnName, key, ColumnDataType.String),
                                new AttributeConstant(this._cacheValue.DatabaseColumnName, value, ColumnDataType.String),
                                new AttributeConstant("expirydate", DateTime.UtcNow.AddDays(duration), ColumnDataType.Date)
                            });
                    }
                    else
                    {
                        // update existing cache value
                        var selectif = new SelectionRule(String.Empty, this._resolutionCache)
                        {
                            new CriterionAttributeComparison(this._cacheKey, new AttributeConstant(key))
                        };
                        // The update sets only the value and the expiry; the key is unchanged and
                        // is used as the filter.
                        this.DBObjects.QueryGenerator.GetQueryStrings_UpdateColumns(
                            queries, this._tblCache,
                            new List<string>
                            {
                                this._cacheValue.DatabaseColumnName,
                                "expirydate"
                            },
                            new List<IAttribute>
                            {
                                new AttributeConstant(this._cacheValue.DatabaseColumnName, value, ColumnDataType.String),
                                new AttributeConstant("expirydate", DateTime.UtcNow.AddDays(duration), ColumnDataType.Date)
                            },
                            selectif);
                    }
                }

                // Generated statements run in the order the generator appended them.
                foreach (string query in queries)
                {
                    this.DBObjects.DatabaseAccess.Execute(query, conn);
                }
            }
            finally
            {
                // Close failures are swallowed so they cannot hide an exception thrown from the
                // try block or turn a successful write into a failure.
                try
                {
                    if (conn != null)
                    {
                        conn.Close();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Returns the current counter value for a key, or 0 when it is missing or NULL.
        /// </summary>
        public long GetIncrement(string key)
        {
            object val;
            if (this.IsDocumentDatabase)
            {
                var result = this._documentDBExecutionContext.GetValuesOnKey(key, new List<AttributeParameter>
                {
                    this._paramIncr
                });
                if (result != null && result.Any())
                {
                    val = result.First().Value;
                }
                else
                {
                    // In document mode a missing or empty result becomes 0 directly.
                    val = 0;
                }
            }
            else
            {
                val = this.DBObjects.DatabaseAccess.ExecuteScalar(this.GetKeyQuery(this._resolutionIncrement, this._cacheKeyI, key, this._cacheIncrement));
            }

            if (DBNull.Value.Equals(val) || val == null)
            {
                return 0;
            }
            // A long is returned as is; any other numeric type the provider returns, such as int
            // or decimal, is converted with Convert.ToInt64, which throws if the value is not
            // numeric.
            if (val is long)
            {
                return (long)val;
            }
            return Convert.ToInt64(val);
        }

        /// <summary>
        /// Adds increment to the counter for key, creating it when absent, and returns the value
        /// the counter generator reports.
        /// </summary>
        public long Increment(string key, int increment, int duration)
        {
            if (this.IsDocumentDatabase)
            {
                // Document mode hands the whole read-modify-write, including creation and expiry,
                // to the context's IncrementOneWithUpsert.
                return this._documentDBExecutionContext.IncrementOneWithUpsert(key, this._paramIncr, increment, duration);
            }
            else
            {
                // try to reuse same connection for multiple queries.
                // this should save time waiting in the Dataflow pool
                IDbConnection conn = null;

                try
                {
                    if (!this.DBObjects.DatabaseAccess.IsSessionAvailable)
                    {
                        conn = this.DBObjects.DatabaseAccess.GetConnection();
                    }

                    long? current = null;
                    // When the database does not compute the new counter value as part of its
                    // update, the current value is read first and passed to the generator, which
                    // can then build the statements and return the new total itself; current stays
                    // null for a missing or NULL row.
                    if (!this.DBObjects.QueryGenerator.IsCounterCalculatedPostUpdate)
                    {
                        var val = this.DBObjects.DatabaseAccess.ExecuteScalar(this.GetKeyQuery(this._resolutionIncrement, this._cacheKeyI, key, this._cacheIncrement), conn);
                        if (!DBNull.Value.Equals(val) && val != null)
                        {
                            current = Convert.ToInt64(val);
                        }
                    }

                    var queries = new List<string>();
                    // The generator both appends the statements to run into queries and returns a
                    // result; the false argument selects incrementing rather than initializing,
                    // and expirydate is passed as an extra column.
                    var result = this.DBObjects.QueryGenerator.GetQueryStrings_GetCounterTableScripts(
                        queries, false, this._tblIncrement, key,
                        this._resolutionIncrement, this._cacheKeyI.Column,
                        this._cacheIncrement.Column, increment,
                        new List<AttributeConstant>
                        {
                            new AttributeConstant("expirydate", DateTime.UtcNow.AddDays(duration), ColumnDataType.Date)
                        },
                        current);

                    foreach (var query in queries)
                    {
                        // In post-update mode the statement whose text equals the last one is run
                        // with ExecuteScalar and its value, cast to long, replaces the generator's
                        // result; the other statements are executed without a result.
                        if (this.DBObjects.QueryGenerator.IsCounterCalculatedPostUpdate && query == queries.Last())
                        {
                            result = (long)this.DBObjects.DatabaseAccess.ExecuteScalar(query, conn);
                        }
                        else
                        {
                            this.DBObjects.DatabaseAccess.Execute(query, conn);
                        }
                    }

                    return result;
                }
                finally
                {
                    try
                    {
                        if (conn != null)
                        {
                            conn.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Sets the counter for key to increment, rather than adding to it, and returns the
        /// resulting value.
        /// </summary>
        public long InitializeIncrement(string key, long increment, int duration)
        {
            if (this.IsDocumentDatabase)
            {
                var update = new DocumentUpdateItem
                {
                    KeyValue = key,
                    LookupElement = new DocumentUpdateElement(this.DBObjects.DocumentDatabaseFactory.CacheKeyName, key),
                    IsEntireDocUpdate = true
                };
                // In document mode the counter element is written with an entire-document upsert,
                // and the given value is returned without reading it back.
                update.SetItems.Add(new DocumentUpdateElement(this._paramIncr.DatabaseColumnName, increment));
                this._documentDBExecutionContext.UpdateOneWithUpsert(update, duration);
                return increment;
            }
            else
            {
                // try to reuse same connection for multiple queries.
                // this should save time waiting in the Dataflow pool
                IDbConnection conn = null;

                try
                {
                    if (!this.DBObjects.DatabaseAccess.IsSessionAvailable)
                    {
                        conn = this.DBObjects.DatabaseAccess.GetConnection();
                    }

                    var queries = new List<string>();
                    // The true argument tells the generator to produce initializing statements; no
                    // current value is passed, so the value read step used by Increment is not
                    // needed here.
                    var result = this.DBObjects.QueryGenerator.GetQueryStrings_GetCounterTableScripts(
                        queries, true, this._tblIncrement, key,
                        this._resolutionIncrement, this._cacheKeyI.Column,
                        this._cacheIncrement.Column, increment,
                        new List<AttributeConstant>
                        {
                        new AttributeConstant("expirydate", DateTime.UtcNow.AddDays(duration), ColumnDataType.Date)
                        });

                    foreach (var query in queries)
                    {
                        // As in Increment, in post-update mode the value returned by the last
                        // statement replaces the generator's result.
                        if (this.DBObjects.QueryGenerator.IsCounterCalculatedPostUpdate && query == queries.Last())
                        {
                            result = (long)this.DBObjects.DatabaseAccess.ExecuteScalar(query, conn);
                        }
                        else
                        {
                            this.DBObjects.DatabaseAccess.Execute(query, conn);
                        }
                    }

                    return result;
                }
                finally
                {
                    try
                    {
                        if (conn != null)
                        {
                            conn.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Removes the plain cache entry for key; a missing key is not an error on either path as
        /// far as this method is concerned.
        /// </summary>
        public void Delete(string key)
        {
            if (this.IsDocumentDatabase)
            {
                // In document mode this deletes the whole document for the key, which also holds
                // any counter or visitor fields stored under the same key.
                this._documentDBExecutionContext.DeleteOne(key);
            }
            else
            {
                this.DBObjects.DatabaseAccess.Execute(this.DBObjects.QueryGenerator.GetQueryString_DeleteRows(this._tblCache, this.GetKeyFilter(this._resolutionCache, this._cacheKey, key)));
            }
        }

        /// <summary>
        /// In document mode this method issues no deletes, whether or not TTL is supported. In SQL
        /// mode it runs purge queries built with the current time: cache and visitor rows always,
        /// counter rows only when the counter table has an expiry column. LastPurge is not updated here.
        /// </summary>
        public void ClearExpiredRecords()
        {
            if (this.IsDocumentDatabase)
            {
                // Both branches of this test end the document-mode case without issuing a purge.
                if (this.DBObjects.DocumentDatabaseFactory.IsTTLSupported)
                {
                    return;
                }
            }
            else
            {
                // The value-table purge always runs first; the list is rebuilt on every call so
                // each query uses the time of this call as its cutoff.
                var clearCacheStrings = new List<string>
                {
                    this.GetExpiryPurgeQuery(this._tblCache, this._resolutionCache)
                };
                if (this.DBObjects.QueryGenerator.CounterTableSupportNonCounters)
                {
                    clearCacheStrings.Add(this.GetExpiryPurgeQuery(this._tblIncrement, this._resolutionIncrement));
                }
                clearCacheStrings.Add(this.GetExpiryPurgeQuery(this._tblVisitors, this._resolutionVisitors));
                // All purge statements are passed to DatabaseAccess in one Execute call.
                this.DBObjects.DatabaseAccess.Execute(clearCacheStrings);
            }
        }

        /// <summary>
        /// Get-only; assigned once in the constructor and shared by every operation.
        /// </summary>
        public DatabaseAdapterObjects DBObjects
        {
            get;
        }

        /// <summary>
        /// Flushes the DatabaseAccess trace log when one is present; any exception from the flush
        /// is swallowed so logging cannot fail the caller.
        /// </summary>
        public void FlushTraceLog()
        {
            try
            {
                if (this.DBObjects != null && this.DBObjects.DatabaseAccess != null && this.DBObjects.DatabaseAccess.TraceLog != null)
                {
                    this.DBObjects.DatabaseAccess.TraceLog.Flush();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds a human-readable diagnostic text; document mode runs a live put, get and delete
        /// round trip, while SQL mode tests a connection and lists the create-table and index
        /// statements the cache tables need.
        /// </summary>
        public string GetCacheStatus()
        {
            var status = new StringBuilder(128);
            // Append, not AppendLine, so the first status line follows this header on the same
            // line.
            status.Append("Database Cache Status:");
            var worked = true;
            if (this.IsDocumentDatabase)
            {
                // A new GUID string is used as the test key so the round trip does not touch an
                // existing entry.
                var agent = Guid.NewGuid().ToString();
                try
                {
                    // Duration 1 gives the test entry a one-unit lifetime in case the delete step
                    // never runs.
                    this.Put(agent, "TEST", 1);
                    status.AppendLine(String.Format("Put Test : {0}", "OK"));
                }
                catch (Exception ex)
                {
                    worked = false;
                    status.AppendLine(String.Format("Put Test : {0}", "Failed. " + ex.Message + " "));
                }

                // Each later step runs only if every earlier one succeeded, so the output stops at
                // the first failure, for example a failed Put produces neither a Get line nor a
                // Delete line.
                if (worked)
                {
                    try
                    {
                        var result = this.Get(agent);
                        // The read must return exactly the stored "TEST" text; any other value,
                        // including null, is reported together with the value received.
                        if (result != "TEST")
                        {
                            worked = false;
                            status.AppendLine(String.Format("Get Test : {0}", "Failed. Unexpected value '" + result + "'"));
                        }
                        else
                        {
                            status.AppendLine(String.Format("Get Test : {0}", "OK"));
                        }
                    }
                    catch (Exception ex)
                    {
                        worked = false;
                        status.AppendLine(String.Format("Get Test : {0}", "Failed. " + ex.Message + " "));
                    }
                }

                if (worked)
                {
                    try
                    {
                        this.Delete(agent);
                        status.AppendLine(String.Format("Delete Test : {0}", "OK"));
                    }
                    catch (Exception ex)
                    {
                        worked = false;
                        status.AppendLine(String.Format("Delete Test : {0}", "Failed. " + ex.Message + " "));
                    }
                }

                // Any instructions the document factory provides are appended after the test
                // lines.
                if (this.DBObjects.DocumentDatabaseFactory.DatabaseCacheInstructions.Any())
                {
                    status.Append("Database Cache Information : ");
                    foreach (var info in this.DBObjects.DocumentDatabaseFactory.DatabaseCacheInstructions)
                    {
                        status.AppendLine(info);
                    }
                }
            }
            else
            {
                var statusError = String.Empty;
                try
                {
                    // The connection is opened only to prove it can be, then closed; a close
                    // failure is ignored and does not count as a connection failure.
                    var session = this.DBObjects.DatabaseAccess.GetConnection();
                    try
                    {
                        session.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception ex)
                {
                    worked = false;
                    statusError = ex.Message;
                }

                if (worked)
                {
                    status.AppendLine(String.Format("Connection Status : {0}", "OK"));
                }
                else
                {
                    status.AppendLine(String.Format("Connection Status : {0}", "FAILED"));
                    status.AppendLine(String.Format("Error Message : {0}", statusError));
                }

                // Describes the message-history table only so that its create statement can be
                // listed; the table is not created or stored in a field here.
                var messageHistory = new DatabaseTable
                {
                    Schema = this.DBObjects.QueryGenerator.WriteSchema,
                    TableName = "NORTALIA_MessageHistory"
                };
                messageHistory.AddColumn("VisitorID", ColumnDataType.String, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 50, false), 50);
                messageHistory.AddColumn("_Key1_", ColumnDataType.String, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 50, true), 50);
                messageHistory.AddColumn("_Key2_", ColumnDataType.Integer, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, true), 0);
                messageHistory.AddColumn("_Key3_", ColumnDataType.BigInteger, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.BigInteger, 0, true), 0);
                messageHistory.AddColumn("ListName", ColumnDataType.String, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, true), 100);
                messageHistory.AddColumn("MessageName", ColumnDataType.String, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, true), 100);
                messageHistory.AddColumn("SlotName", ColumnDataType.String, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, true), 100);
                messageHistory.AddColumn("Source", ColumnDataType.String, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 1000, true), 1000);
                messageHistory.AddColumn("DateServed", ColumnDataType.DateTime, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, true), 0);
                messageHistory.AddColumn("DefaultSelected", ColumnDataType.Bool, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Bool, 0, false), 0);
                messageHistory.AddColumn("ListStaticID", ColumnDataType.String, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 50, true), 50);
                messageHistory.AddColumn("MessageID", ColumnDataType.Integer, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, true), 0);
                messageHistory.AddColumn("MasterID", ColumnDataType.Integer, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, true), 0);
                messageHistory.AddColumn("InstanceID", ColumnDataType.Integer, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, true), 0);
                messageHistory.AddColumn("ChannelExecutionID", ColumnDataType.Integer, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, true), 0);
                // RPContactID is a big integer where the generator supports incrementing integers
                // and a 50-character string otherwise; InsertMessageHistory later types its value
                // from whichever column the table actually has.
                if (this.DBObjects.QueryGenerator.IsIncrementingIntSupported)
                {
                    messageHistory.AddColumn("RPContactID", ColumnDataType.BigInteger, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.BigInteger, 0, true), 0);
                }
                else
                {
                    messageHistory.AddColumn("RPContactID", ColumnDataType.String, this.DBObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 50, true), 50);
                }

                status.Append("Database Cache Create Queries:");
                var queries = new List<string>();
                // The three cache tables are created with cachekey as key, and the message-history
                // table with an empty key name.
                this.DBObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, this._tblCache, "cachekey");
                this.DBObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, this._tblVisitors, "cachekey");
                this.DBObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, this._tblIncrement, "cachekey");
                this.DBObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, messageHistory, String.Empty);
                // Indexes on expirydate back the purge queries; the counter table gets one only
                // when it has that column.
                this.DBObjects.QueryGenerator.GetQueryStrings_IndexColumn(queries, this._tblCache.Schema, this._tblCache.TableName, new DatabaseIndex("expirydate"));
                this.DBObjects.QueryGenerator.GetQueryStrings_IndexColumn(queries, this._tblVisitors.Schema, this._tblVisitors.TableName, new DatabaseIndex("expirydate"));
                if (this.DBObjects.QueryGenerator.CounterTableSupportNonCounters)
                {
                    this.DBObjects.QueryGenerator.GetQueryStrings_IndexColumn(queries, this._tblIncrement.Schema, this._tblIncrement.TableName, new DatabaseIndex("expirydate"));
                }
                // The statements are only written into the status text; nothing here executes
                // them.
                foreach (var query in queries)
                {
                    status.AppendLine(String.Format("{0}", query));
                }
            }
            return status.ToString();
        }

        /// <summary>
        /// Reads the selected parts of a visitor record; parts not requested, or missing, stay at
        /// their default in the returned object, and a missing key yields an empty object rather
        /// than null.
        /// </summary>
        public VisitorCacheObject GetVisitor(string key, bool includeProfile, bool includeHistory)
        {
            if (this.IsDocumentDatabase)
            {
                // Only the parameters for the requested parts are sent, so the result holds just
                // those attributes.
                var query = new List<AttributeParameter>();
                if (includeProfile)
                {
                    query.Add(this._paramProfile);
                    query.Add(this._paramVisitorParam);
                    query.Add(this._paramVisitorCAL);
                }
                if (includeHistory)
                {
                    query.Add(this._paramVisitorHistory);
                }

                var result = this._documentDBExecutionContext.GetValuesOnKey(key, query);

                var visitor = new VisitorCacheObject();
                if (result == null)
                {
                    return visitor;
                }

                if (includeProfile)
                {
                    // Result attributes are matched by parameter Name rather than by position, and
                    // each value is turned into text with ToString.
                    var atrc1 = result.FirstOrDefault(e => e.AttributeName == this._paramProfile.Name);
                    if (atrc1 != null && atrc1.Value != null)
                    {
                        visitor.Profile = atrc1.Value.ToString();
                    }

                    var atrc2 = result.FirstOrDefault(e => e.AttributeName == this._paramVisitorParam.Name);
                    if (atrc2 != null && atrc2.Value != null)
                    {
                        visitor.ParameterValues = atrc2.Value.ToString();
                    }

                    var atrc3 = result.FirstOrDefault(e => e.AttributeName == this._paramVisitorCAL.Name);
                    if (atrc3 != null && atrc3.Value != null)
                    {
                        visitor.DatabaseValues = atrc3.Value.ToString();
                    }
                }

                if (includeHistory)
                {
                    var atrc1 = result.FirstOrDefault(e => e.AttributeName == this._paramVisitorHistory.Name);
                    if (atrc1 != null && atrc1.Value != null)
                    {
                        visitor.History = atrc1.Value.ToString();
                    }
                }
                return visitor;
            }
            else
            {
                // The selected columns decide the result positions: with the profile, indexes 0 to
                // 2 are profile, parameter values and database values, and history follows at 3;
                // with history alone it is at index 0.
                var group = new AttributeGroup(this._resolutionVisitors);

                if (includeProfile)
                {
                    group.Add(this._cacheProfile);
                    group.Add(this._cacheParam);
                    group.Add(this._cacheDBV);
                }

                if (includeHistory)
                {
                    group.Add(this._cacheHistory);
                }

                var getVisitorFilter = new SelectionRule(String.Empty, this._resolutionVisitors)
                {
                    new CriterionAttributeComparison(this._cacheKeyV,new AttributeConstant(key))
                };

                var dataSamplerSelect = new DataSamplerSelect(group)
                {
                    DeduplicationRule = eDeduplicationRule.NoDeduplication,
                    SamplingRule = eSamplingRule.NoSampling
                };
                dataSamplerSelect.Filters.Add(getVisitorFilter);
                // All generated statements are passed to GetDatatable, unlike GetKeyQuery, which
                // keeps only the last one.
                var queries = this.DBObjects.QueryGenerator.GetDataSampleQueries(dataSamplerSelect);
                var dt = this.DBObjects.DatabaseAccess.GetDatatable(queries);
                var ret = new VisitorCacheObject();

                // No matching row returns an empty visitor object.
                if (dt.Rows.Count == 0)
                {
                    return ret;
                }

                // Only the first row is read; the primary key on cachekey allows at most one.
                var result = dt.Rows[0];
                if (includeProfile)
                {
                    if (!DBNull.Value.Equals(result[0]))
                    {
                        ret.Profile = (string)result[0];
                    }
                    if (!DBNull.Value.Equals(result[1]))
                    {
                        ret.ParameterValues = (string)result[1];
                    }
                    if (!DBNull.Value.Equals(result[2]))
                    {
                        ret.DatabaseValues = (string)result[2];
                    }
                    if (includeHistory && !DBNull.Value.Equals(result[3]))
                    {
                        ret.History = (string)result[3];
                    }
                }
                else if (includeHistory && !DBNull.Value.Equals(result[0]))
                {
                    ret.History = (string)result[0];
                }

                return ret;
            }
        }

        /// <summary>
        /// Writes the selected parts of a visitor record under key with an expiry duration; parts
        /// not selected are left out of the write.
        /// </summary>
        public void PutVisitor(string key, VisitorCacheObject visitorDetails, bool includeProfile, bool includeHistory, int duration)
        {
            if (this.IsDocumentDatabase)
            {
                // Unlike Put, IsEntireDocUpdate is not set on this upsert, and only the fields
                // selected below are placed in SetItems.
                var update = new DocumentUpdateItem
                {
                    KeyValue = key,
                    LookupElement = new DocumentUpdateElement(this.DBObjects.DocumentDatabaseFactory.CacheKeyName, key)
                };

                if (includeProfile)
                {
                    // A value beginning with the marker *RP* is stored as a plain string element,
                    // and any other value, including null, as a document element; the same rule is
                    // applied to each of the four fields below.
                    if (visitorDetails.Profile != null && visitorDetails.Profile.StartsWith("*RP*"))
                    {
                        update.SetItems.Add(new DocumentUpdateElement(this._paramProfile.DatabaseColumnName, visitorDetails.Profile)
                        {
                            ElementType = PelneRex.Resonance.DatabaseMapping.DocumentDatabase.ElementType.String
                        });
                    }
                    else
                    {
                        update.SetItems.Add(new DocumentUpdateElement(this._paramProfile.DatabaseColumnName, visitorDetails.Profile)
                        {
                            ElementType = PelneRex.Resonance.DatabaseMapping.DocumentDatabase.ElementType.Document
                        });
                    }

                    if (visitorDetails.ParameterValues != null && visitorDetails.ParameterValues.StartsWith("*RP*"))
                    {
                        update.SetItems.Add(new DocumentUpdateElement(this._paramVisitorParam.DatabaseColumnName, visitorDetails.ParameterValues)
                        {
                            ElementType = PelneRex.Resonance.DatabaseMapping.DocumentDatabase.ElementType.String
                        });
                    }
                    else
                    {
                        update.SetItems.Add(new DocumentUpdateElement(this._paramVisitorParam.DatabaseColumnName, visitorDetails.ParameterValues)
                        {
                            ElementType = PelneRex.Resonance.DatabaseMapping.DocumentDatabase.ElementType.Document
                        });
                    }

                    if (visitorDetails.DatabaseValues != null && visitorDetails.DatabaseValues.StartsWith("*RP*"))
                    {
                        update.SetItems.Add(new DocumentUpdateElement(this._paramVisitorCAL.DatabaseColumnName, visitorDetails.DatabaseValues)
                        {
                            ElementType = PelneRex.Resonance.DatabaseMapping.DocumentDatabase.ElementType.String
                        });
                    }
                    else
                    {
                        update.SetItems.Add(new DocumentUpdateElement(this._paramVisitorCAL.DatabaseColumnName, visitorDetails.DatabaseValues)
                        {
                            ElementType = PelneRex.Resonance.DatabaseMapping.DocumentDatabase.ElementType.Document
                        });
                    }
                }

                if (includeHistory)
                {
                    if (visitorDetails.History != null && visitorDetails.History.StartsWith("*RP*"))
                    {
                        update.SetItems.Add(new DocumentUpdateElement(this._paramVisitorHistory.DatabaseColumnName, visitorDetails.History)
                        {
                            ElementType = PelneRex.Resonance.DatabaseMapping.DocumentDatabase.ElementType.String
                        });
                    }
                    else
                    {
                        update.SetItems.Add(new DocumentUpdateElement(this._paramVisitorHistory.DatabaseColumnName, visitorDetails.History)
                        {
                            ElementType = PelneRex.Resonance.DatabaseMapping.DocumentDatabase.ElementType.Document
                        });
                    }
                }

                // The document upsert creates the document when absent and passes duration to the
                // context.
                this._documentDBExecutionContext.UpdateOneWithUpsert(update, duration);
                return;
            }
            else
            {
                // try to reuse same connection for multiple queries.
                // this should save time waiting in the Dataflow pool
                IDbConnection conn = null;

                try
                {
                    if (!this.DBObjects.DatabaseAccess.IsSessionAvailable)
                    {
                        conn = this.DBObjects.DatabaseAccess.GetConnection();
                    }

                    var queries = new List<string>();
                    // With native upsert a single statement writes the key, the selected columns
                    // and the expiry, keyed on cachekey.
                    if (this.DBObjects.QueryGenerator.IsUpsertSupported)
                    {
                        var allAttributes = new List<AttributeConstant>
                        {
                            new AttributeConstant(this._cacheKeyV.DatabaseColumnName, key, ColumnDataType.String)
                        };

                        if (includeProfile)
                        {
                            allAttributes.Add(new AttributeConstant(this._cacheProfile.DatabaseColumnName, visitorDetails.Profile, ColumnDataType.String));
                            allAttributes.Add(new AttributeConstant(this._cacheParam.DatabaseColumnName, visitorDetails.ParameterValues, ColumnDataType.String));
                            allAttributes.Add(new AttributeConstant(this._cacheDBV.DatabaseColumnName, visitorDetails.DatabaseValues, ColumnDataType.String));
                        }
                        if (includeHistory)
                        {
                            allAttributes.Add(new AttributeConstant(this._cacheHistory.DatabaseColumnName, visitorDetails.History, ColumnDataType.String));
                        }

                        allAttributes.Add(new AttributeConstant("expirydate", DateTime.UtcNow.AddDays(duration), ColumnDataType.Date));
                        this.DBObjects.QueryGenerator.GetQueryStrings_UpsertValueRow(
                            queries,
                            this._tblVisitors,
                            allAttributes,
                            new List<string>
                            {
                                this._cacheKeyV.DatabaseColumnName
                            });
                    }
                    else
                    {
                        // Without upsert the key column is read for this key to decide between
                        // insert and update; a NULL or missing result means no row yet.
                        var existing = this.DBObjects.DatabaseAccess.ExecuteScalar(this.GetKeyQuery(this._resolutionVisitors, this._cacheKeyV, key, this._cacheKeyV), conn);
                        if (DBNull.Value.Equals(existing) || existing == null)
                        {
                            // insert new cache value
                            var allAttributes = new List<AttributeConstant>
                            {
                                new AttributeConstant(this._cacheKeyV.DatabaseColumnName, key, ColumnDataType.String)
                            };

                            if (includeProfile)
                            {
                                allAttributes.Add(new AttributeConstant(this._cacheProfile.DatabaseColumnName, visitorDetails.Profile, ColumnDataType.String));
                                allAttributes.Add(new AttributeConstant(this._cacheParam.DatabaseColumnName, visitorDetails.ParameterValues, ColumnDataType.String));
                                allAttributes.Add(new AttributeConstant(this._cacheDBV.DatabaseColumnName, visitorDetails.DatabaseValues, ColumnDataType.String));
                            }
                            if (includeHistory)
                            {
                                allAttributes.Add(new AttributeConstant(this._cacheHistory.DatabaseColumnName, visitorDetails.History, ColumnDataType.String));
                            }

                            allAttributes.Add(new AttributeConstant("expirydate", DateTime.UtcNow.AddDays(duration), ColumnDataType.Date));

                            this.DBObjects.QueryGenerator.GetQueryStrings_InsertValueRow(queries, this._tblVisitors, allAttributes);
                        }
                        else
                        {
                            // update existing cache value
                            var selectif = new SelectionRule(string.Empty, this._resolutionVisitors)
                            {
                            new CriterionAttributeComparison(this._cacheKeyV,new AttributeConstant(key))
                            };

                            // The update lists columns and values in matching order: each selected
                            // column name is added next to its value, and expirydate is always
                            // last.
                            var allAttributes = new List<IAttribute>();
                            var allColumns = new List<string>();

                            if (includeProfile)
                            {
                                allAttributes.Add(new AttributeConstant(this._cacheProfile.DatabaseColumnName, visitorDetails.Profile, ColumnDataType.String));
                                allAttributes.Add(new AttributeConstant(this._cacheParam.DatabaseColumnName, visitorDetails.ParameterValues, ColumnDataType.String));
                                allAttributes.Add(new AttributeConstant(this._cacheDBV.DatabaseColumnName, visitorDetails.DatabaseValues, ColumnDataType.String));

                                allColumns.Add(this._cacheProfile.DatabaseColumnName);
                                allColumns.Add(this._cacheParam.DatabaseColumnName);
                                allColumns.Add(this._cacheDBV.DatabaseColumnName);
                            }
                            if (includeHistory)
                            {
                                allAttributes.Add(new AttributeConstant(this._cacheHistory.DatabaseColumnName, visitorDetails.History, ColumnDataType.String));
                                allColumns.Add(this._cacheHistory.DatabaseColumnName);
                            }

                            allAttributes.Add(new AttributeConstant("expirydate", DateTime.UtcNow.AddDays(duration), ColumnDataType.Date));
                            allColumns.Add("expirydate");

                            // The update writes only the selected columns plus expirydate, so
                            // unselected parts of an existing row keep their stored values and
                            // every update extends the expiry.
                            this.DBObjects.QueryGenerator.GetQueryStrings_UpdateColumns(queries, this._tblVisitors, allColumns, allAttributes, selectif);
                        }
                    }

                    foreach (string query in queries)
                    {
                        this.DBObjects.DatabaseAccess.Execute(query, conn);
                    }
                }
                finally
                {
                    try
                    {
                        if (conn != null)
                        {
                            conn.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Removes the visitor record for key; in document mode this is the same DeleteOne call
        /// Delete uses, since all data for a key lives in one document.
        /// </summary>
        public void DeleteVisitor(string key)
        {
            if (this.IsDocumentDatabase)
            {
                this._documentDBExecutionContext.DeleteOne(key);
            }
            else
            {
                this.DBObjects.DatabaseAccess.Execute(this.DBObjects.QueryGenerator.GetQueryString_DeleteRows(this._tblVisitors, this.GetKeyFilter(this._resolutionVisitors, this._cacheKeyV, key)));
            }
        }

        /// <summary>
        /// Appends one history record per message that has MessageDetails; entries without details
        /// are skipped, and messages must not be null since both paths enumerate it.
        /// </summary>
        public void InsertMessageHistory(List<WebMessageCache> messages)
        {
            try
            {
                if (this.IsDocumentDatabase)
                {
                    var documents = new List<DocumentElementList>();
                    foreach (var m in messages)
                    {
                        if (m.MessageDetails == null)
                        {
                            continue;
                        }
                        var msg = new DocumentElementList
                        {
                            { "VisitorID", m.VisitorID }
                        };

                        // Message keys, when present, are nested as a single Key element
                        // containing one name and value pair per key.
                        if (m.Keys != null && m.Keys.Any())
                        {
                            var keys = new DocumentElementList();
                            foreach (var key in m.Keys)
                            {
                                keys.Add(new DocumentUpdateElement(key.KeyName, key.KeyValue));
                            }
                            msg.Add(new DocumentUpdateElement("Key", keys));
                        }

                        msg.Add("StaticID", m.MessageDetails.MessageStaticID);
                        msg.Add("MessageID", m.MessageDetails.MessageID);
                        msg.Add("MessageName", m.MessageDetails.MessageName);
                        msg.Add("MasterID", m.MessageDetails.MessageListMasterID);
                        msg.Add("InstanceID", m.MessageDetails.MessageListInstanceID);
                        msg.Add("DefaultSelected", m.MessageDetails.DefaultSelected);
                        msg.Add("SlotName", m.MessageDetails.SlotName);
                        msg.Add("DateServed", m.MessageDetails.LastServed);
                        msg.Add("ChannelExecutionID", m.MessageDetails.ChannelExecutionID);
                        msg.Add("RPContactID", m.MessageDetails.RPContactID);
                        msg.Add("Source", m.MessageDetails.Context);
                        documents.Add(msg);
                    }

                    // The insert into the NORTALIA_MessageHistory collection is skipped when every
                    // message was filtered out.
                    if (documents.Any())
                    {
                        this._documentDBExecutionContext.InsertIntoCollection("NORTALIA_MessageHistory", documents);
                    }
                }
                else
                {
                    // On first use the columns of the existing NORTALIA_MessageHistory table are
                    // read from the database and cached; later calls reuse that definition for
                    // column lookups and inserts.
                    if (this._tblMessageHistory == null)
                    {
                        var columns = this.DBObjects.DatabaseMapping.GeTableColumns(this.DBObjects.QueryGenerator.WriteSchema, "NORTALIA_MessageHistory");
                        var table = new DatabaseTable()
                        {
                            Schema = this.DBObjects.QueryGenerator.WriteSchema,
                            TableName = "NORTALIA_MessageHistory"
                        };
                        foreach (var column in columns)
                        {
                            table.DatabaseColumns.Add(column);
                        }
                        this._tblMessageHistory = table;
                    }

                    var queries = new List<string>();

                    foreach (var m in messages)
                    {
                        if (m.MessageDetails == null)
                        {
                            continue;
                        }

                        var attributes = new List<AttributeConstant>
                        {
                            new AttributeConstant("VisitorID", m.VisitorID, ColumnDataType.String),
                        };

                        if (m.Keys != null)
                        {
                            // A message key is written only when a column with the same name
                            // exists in the table and the key value is not blank; other keys are
                            // dropped.
                            foreach (var key in m.Keys)
                            {
                                var col = this._tblMessageHistory.GetColumn(key.KeyName);
                                if (col != null && !String.IsNullOrWhiteSpace(key.KeyValue))
                                {
                                    attributes.Add(new AttributeConstant(col.ColumnName, key.KeyValue, col.DataType));
                                }
                            }
                        }
                        attributes.Add(new AttributeConstant("ListName", m.MessageDetails.MessageListName, ColumnDataType.String));
                        attributes.Add(new AttributeConstant("MessageName", m.MessageDetails.MessageName, ColumnDataType.String));
                        attributes.Add(new AttributeConstant("SlotName", m.MessageDetails.SlotName, ColumnDataType.String));
                        attributes.Add(new AttributeConstant("Source", m.MessageDetails.Context, ColumnDataType.String));
                        attributes.Add(new AttributeConstant("DefaultSelected", m.MessageDetails.DefaultSelected, ColumnDataType.Bool));
                        attributes.Add(new AttributeConstant("DateServed", m.MessageDetails.LastServed, ColumnDataType.DateTime));
                        attributes.Add(new AttributeConstant("ListStaticID", m.MessageDetails.MessageStaticID, ColumnDataType.String));
                        attributes.Add(new AttributeConstant("MessageID", m.MessageDetails.MessageID, ColumnDataType.Integer));
                        attributes.Add(new AttributeConstant("MasterID", m.MessageDetails.MessageListMasterID, ColumnDataType.Integer));
                        attributes.Add(new AttributeConstant("InstanceID", m.MessageDetails.MessageListInstanceID, ColumnDataType.Integer));
                        // ChannelExecutionID is added only when it is not null, so the column is
                        // left out of the insert otherwise.
                        if (m.MessageDetails.ChannelExecutionID != null)
                        {
                            attributes.Add(new AttributeConstant("ChannelExecutionID", m.MessageDetails.ChannelExecutionID, ColumnDataType.Integer));
                        }
                        // RPContactID is added only when it is non-blank and the column exists,
                        // and its value takes the column's own data type, which GetCacheStatus
                        // shows as either big integer or string.
                        if (!String.IsNullOrWhiteSpace(m.MessageDetails.RPContactID))
                        {
                            var col = this._tblMessageHistory.GetColumn("RPContactID");
                            if (col != null)
                            {
                                attributes.Add(new AttributeConstant(col.ColumnName, m.MessageDetails.RPContactID, col.DataType));
                            }
                        }

                        this.DBObjects.QueryGenerator.GetQueryStrings_InsertValueRow(queries, this._tblMessageHistory, attributes);
                    }

                    // Inserts are generated for every message and then run together in one Execute
                    // call, skipped when nothing was generated.
                    if (queries.Any())
                    {
                        this.DBObjects.DatabaseAccess.Execute(queries);
                    }
                }
            }
            catch (Exception)
            {
                // The catch rethrows with throw, so the original exception and its stack trace
                // reach the caller unchanged.
                throw;
            }
        }
    }
}
