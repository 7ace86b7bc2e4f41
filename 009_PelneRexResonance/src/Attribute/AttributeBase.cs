/*
 * Provides the shared state and default behaviour behind every attribute: the table, an optional
 * database ID, data type and length, a value list and parameters. Only the full DatabaseName
 * overload is abstract. Every other member has a default suited to an attribute read from one
 * table: no temp tables, no extra joins, and a select clause built from DatabaseName. The value
 * list merges incoming values by value and tracks load state and whether anything changed.
 * CopyBase lets a subclass give its copy the shared identity fields.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// What every attribute shares: a table, a data type, a value list and the query syntax that
    /// names it. Attributes of one column or constant override <see cref="DatabaseName(string, IQueryGenerator)"/>;
    /// those that need more than one table (aggregates, flags) also override the temp table members.
    /// </summary>
    [Serializable]
    public abstract class AttributeBase : SerializationCollectionItem, IAttribute
    {
        /// <summary>
        /// Nullable, yet the DatabaseTable getter hands it out with the null-forgiving operator, so
        /// callers can still get null.
        /// </summary>
        private DatabaseTable? _databaseTable;
        /// <summary>
        /// When set, this overrides the table's database, as DatabaseID shows.
        /// </summary>
        private Guid? _databaseID;
        private ColumnDataType _dataType = ColumnDataType.String;
        private int _length;
        private readonly ObservableCollection<ValueAttribute> _valueList = new ObservableCollection<ValueAttribute>();
        private readonly ParameterList<IParameter> _parameters = new ParameterList<IParameter>();

        protected AttributeBase()
        {
        }

        protected AttributeBase(string name, DatabaseTable? table, ColumnDataType dataType)
        {
            Name = name;
            _databaseTable = table;
            _dataType = dataType;
        }

        [SerializorProperty("tbl")]
        public virtual DatabaseTable DatabaseTable
        {
            get { return _databaseTable!; }
            set
            {
                _databaseTable = value;
                RaisePropertyChanged("DatabaseTable");
            }
        }

        /// <summary>The database the attribute reads: the one set (an attribute with no table, such as a
        /// document element's parameter), else its table's.</summary>
        public Guid? DatabaseID
        {
            // With no explicit ID and a table in database D, this gives D. With neither set, it
            // gives null.
            get { return _databaseID ?? DatabaseTable?.DatabaseID; }
            set { _databaseID = value; }
        }

        [SerializorProperty("dt")]
        public virtual ColumnDataType DataType
        {
            get { return _dataType; }
            set
            {
                // Setting the value it already has raises no change notification.
                if (_dataType == value)
                {
                    return;
                }
                _dataType = value;
                RaisePropertyChanged("DataType");
            }
        }

        [SerializorProperty("len")]
        public virtual int Length
        {
            get { return _length; }
            // Unlike DataType, changing the length raises no notification.
            set { _length = value; }
        }

        [SerializorProperty("sid")]
        public Guid AttributeStaticID { get; set; }

        public ITableJoin? TableJoinOverride { get; set; }

        public virtual DatabaseTable DatasamplerTable(ResolutionLevel samplerResolution) => DatabaseTable;

        /// <summary>The expression that names this attribute in a query, the table given by its alias.</summary>
        public virtual string DatabaseName(string alias, IQueryGenerator queryGenerator)
        {
            // The temp-table lists are new and never returned, so any queries a subclass adds to
            // them are lost. The temp-table filter is null.
            return DatabaseName(alias, queryGenerator, new List<string>(), new List<string>(), null);
        }

        /// <summary>
        /// The expression that names this attribute in a query; an attribute that needs temp tables
        /// adds their creation to <paramref name="preSamplerQueries"/> and their removal to <paramref name="tidyUpQueries"/>.
        /// </summary>
        public abstract string DatabaseName(string alias, IQueryGenerator queryGenerator, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter);

        /// <summary>The column name this attribute has when written to a table: its name, cleaned.</summary>
        public virtual string DatabaseColumnName => new string((Name ?? string.Empty).Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());

        /// <summary>
        /// Keeps the name exactly, spaces and symbols included. For "Order Total (x)",
        /// DatabaseColumnName gives OrderTotalx while this returns the name unchanged.
        /// </summary>
        public virtual string DatabaseColumnNameWithSpaces => Name ?? string.Empty;

        public virtual bool IsDatabaseColumnNameDerivedFromName => true;

        public virtual DatabaseColumn GetAsNewColumn(IQueryGenerator queryGenerator, string tableName, string columnName)
        {
            // A table made only to carry the new column's name. The column's SQL type and length
            // come from the same query generator.
            var table = new DatabaseTable { TableName = tableName };
            return table.AddColumn(columnName, DataType, DatabaseDataType(queryGenerator), GetNewColumnLength(queryGenerator));
        }

        public virtual string DatabaseDataType(IQueryGenerator queryGenerator) => queryGenerator.GetDatabaseType(DataType, GetNewColumnLength(queryGenerator));

        public virtual void GetPrecisionAndScale(IQueryGenerator queryGenerator, out int precision, out int scale)
        {
            // The default reports zero precision and zero scale.
            precision = 0;
            scale = 0;
        }

        public virtual int GetNewColumnLength(IQueryGenerator queryGenerator) => Length;

        public virtual ITableJoin? GetJoin(ResolutionLevel resolutionLevel, TableJoinList joins)
        {
            // An override join is returned even when there is no resolution level or table.
            if (TableJoinOverride != null)
            {
                return TableJoinOverride;
            }
            // With no default table at the resolution, or no table on the attribute, there is no
            // join.
            if (resolutionLevel?.DefaultTable == null || DatabaseTable == null)
            {
                return null;
            }
            // The join is looked up by the attribute's database, the resolution's default table
            // name and the attribute's table name.
            return joins.GetJoin(DatabaseID, resolutionLevel.DefaultTable.TableName, DatabaseTable.TableName);
        }

        /// <summary>
        /// Null when the attribute has no table, even though the type says otherwise.
        /// </summary>
        public virtual ResolutionLevel DefaultResolution => DatabaseTable?.GetAsDefaultResolutionLevel(string.Empty)!;

        public virtual Database? SourceDatabase => DatabaseTable?.SourceDatabase;

        public virtual IAttribute Copy() => (IAttribute)CopySerializorObject(true);

        /// <summary>Gives a copy made by a subclass this attribute's name, description, table, type and join override.</summary>
        protected IAttribute CopyBase(AttributeBase copy)
        {
            copy.Name = Name;
            copy.Description = Description;
            // The copy shares this table object instead of getting its own.
            copy._databaseTable = _databaseTable;
            copy._dataType = _dataType;
            copy._length = _length;
            copy.AttributeStaticID = AttributeStaticID;
            // _databaseID, the value list and the parameters are not copied. The copy's DatabaseID
            // therefore falls back to its table's.
            copy.TableJoinOverride = TableJoinOverride;
            return copy;
        }

        #region Value list

        public ObservableCollection<ValueAttribute> ValueList => _valueList;

        public eValueListLoadState ValueListLoadState { get; set; }

        public bool IsFullValueListLoaded { get; set; }

        public bool HasDirtyValues { get; set; }

        public void UpdateValues(List<ValueAttribute> updates, bool isFullValueListLoaded)
        {
            foreach (ValueAttribute update in updates)
            {
                // Each update is merged in turn, so later duplicates in the list overwrite earlier
                // ones.
                UpdateValueAttribute(update);
            }
            // The load flags change only after every update has been applied.
            IsFullValueListLoaded = isFullValueListLoaded;
            ValueListLoadState = eValueListLoadState.Loaded;
        }

        public void UpdateValueAttribute(ValueAttribute val)
        {
            // Matching is done as GetValueAttribute does it. A match keeps the existing object and
            // copies in only the translation and count.
            ValueAttribute? current = GetValueAttribute(val.Value!);
            if (current == null)
            {
                _valueList.Add(val);
            }
            else
            {
                current.Translation = val.Translation;
                current.Count = val.Count;
            }
            // The value list is marked dirty even when the update changed nothing.
            HasDirtyValues = true;
        }

        public void ClearValueCount()
        {
            foreach (ValueAttribute value in _valueList)
            {
                // Counts are set to null, not zero, so "not counted" stays distinct from a count
                // of 0.
                value.Count = null;
            }
        }

        public bool ValueListContainObject(object obj) => GetValueAttribute(obj) != null;

        /// <summary>
        /// A value matches on Equals or on an ordinal match of the string forms, so the integer 5
        /// matches the string "5".
        /// </summary>
        public ValueAttribute? GetValueAttribute(object obj) => _valueList.FirstOrDefault(v => Equals(v.Value, obj) || string.Equals(v.Value?.ToString(), obj?.ToString(), StringComparison.Ordinal));

        /// <summary>
        /// The translation comparison ignores case, so "Yes" matches "yes".
        /// </summary>
        public ValueAttribute? GetValueAttributeOnTranslation(string translation) => _valueList.FirstOrDefault(v => string.Equals(v.Translation, translation, StringComparison.OrdinalIgnoreCase));

        public virtual List<ValueAttribute> ReorderValueList(List<ValueAttribute> values) => values;

        public virtual bool HasPredefinedValues => false;

        #endregion

        public virtual List<Type> SupportedCriterion() => new List<Type>();

        public virtual bool IsAuxExportDisabled => false;

        public virtual bool IsAnonymousDB => SourceDatabase?.IsAnonymous ?? false;

        public virtual DatabaseTable? PostExecutionDropTable => null;

        public ParameterList<IParameter> Parameters => _parameters;

        public void MarkAsDelete()
        {
            // Only the persistence state changes. The attribute is not removed here.
            PersistanceState = ePersistanceState.Deleted;
        }

        #region Query syntax over more than one table

        public virtual void GetTempTableCreationStrings(string parentAlias, string tempTableAlias, IQueryGenerator queryGenerator, ResolutionLevel parentResolution, bool isInQueryFunction, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter, out string selectSyntax, out string fromSyntax)
        {
            // The single-table default selects the attribute by the temp alias, with no FROM
            // clause and no queries added.
            selectSyntax = DatabaseName(tempTableAlias, queryGenerator);
            fromSyntax = string.Empty;
        }

        public virtual void AddAdditionalJoins(IQueryGenerator queryGenerator, ActiveJoins activeJoins, string resolutionAlias)
        {
        }

        public virtual void GetMultipleTableSelectSyntax(string alias, string parentAlias, IQueryGenerator queryGenerator, ActiveJoins activeJoins, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter, bool isInQueryFunction, out string selectSyntax, out string fromSyntax)
        {
            // Uses the full overload so that any temp-table queries a subclass builds go into the
            // caller's lists.
            selectSyntax = DatabaseName(alias, queryGenerator, preSamplerQueries, tidyUpQueries, tempTableFilter);
            fromSyntax = string.Empty;
        }

        public virtual bool IsAllowedWithinInContent => true;

        public virtual bool IsTempTableCreationRequired => false;

        public virtual bool IsSupportedInCharts => true;

        public virtual bool HasMultipleTableReferences => false;

        /// <summary>
        /// True only for Integer, BigInteger, Decimal and Money.
        /// </summary>
        public virtual bool IsNumeric => DataType is ColumnDataType.Integer or ColumnDataType.BigInteger or ColumnDataType.Decimal or ColumnDataType.Money;

        public virtual bool IsGetValueListSupported => false;

        public virtual bool IsSupportedInDatabaseQueries => true;

        public virtual bool IsSupportedInDataSampler => true;

        public virtual bool IsSupportedInCAL => true;

        public virtual bool IsDatabaseColumn => false;

        public virtual bool IsPIIField => false;

        public virtual bool IsSupportedInCellLists => true;

        public virtual List<SelectionRule> EmbeddedRules => new List<SelectionRule>();

        public virtual List<AttributeAggregate> GetEmbeddedAggregateAttributes(DatabaseTable table) => new List<AttributeAggregate>();

        public virtual void SwapTable(DatabaseTable oldTable, DatabaseTable newTable)
        {
            // Compares by reference, so an equal but separate table object is not replaced.
            if (ReferenceEquals(DatabaseTable, oldTable))
            {
                DatabaseTable = newTable;
            }
        }

        #endregion

        public virtual void ValidateDatabaseObjects(DatabaseTableCollection currentTables, List<MissingDatabaseObject> missingObjects, ISerializor parentSource)
        {
            // A table is reported missing when it has a name and that name is not among the
            // current tables. The source recorded is the parent's name, or this attribute's name
            // when there is no parent.
            if (DatabaseTable != null && !string.IsNullOrEmpty(DatabaseTable.TableName) && currentTables.ItemByTableName(DatabaseTable.TableName) == null)
            {
                missingObjects.Add(new MissingDatabaseObject { TableName = DatabaseTable.TableName, SourceName = parentSource?.Name ?? Name });
            }
        }

        public virtual List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects) => new List<string>();

        public override Type GetParentCollectionType() => typeof(List<IAttribute>);

        public override bool HasDependentObject(ISerializationCollectionItem depObj) => false;

        /// <summary>
        /// Returns Name unchanged, which may be null.
        /// </summary>
        public override string ToString() => Name;
    }
}
