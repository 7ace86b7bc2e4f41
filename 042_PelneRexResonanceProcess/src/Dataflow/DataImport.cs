/*
 * Holds the saved settings of a data import: the target table name, attribute folder, retention
 * period, flags, last used file path and an ordered list of columns, plus rows and a target schema
 * that are not serialized. Each setter returns early on an unchanged value and otherwise raises a
 * property change. Setters for values the checks read also signal a validation change. The Columns
 * setter moves the collection-changed handler to the new collection, and that handler keeps each
 * column's Parent pointing at this import. ValidationIssues combines the base issues with checks
 * on the table name, column names, key presence, attribute folder and self-joins.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow
{
    public class DataImport : SerializorBase
    {
        private Guid _dataImportID;
        private string? _tableName;
        private Guid? _attributeFolder;
        private int _retentionPeriod;
        private bool _createResolutionLevel;
        private bool _deleteExistingTable;
        private bool _hasHeaderRow;
        private string? _lastUsedFilePath;

        /// <summary>
        /// Columns is assigned through the property rather than the field, so the
        /// collection-changed handler is attached from the start and columns added later get their
        /// Parent set.
        /// </summary>
        public DataImport() : base()
        {
            // Defaults are a fresh ID, a retention period of 28 and an expected header row; the
            // other flags start false and the table name and attribute folder start null.
            this._dataImportID = Guid.NewGuid();
            this.Columns = new OrderedCollection<DataImportColumn>();
            this._retentionPeriod = 28;
            this._hasHeaderRow = true;
        }

        public override string TypeName
        {
            get
            {
                return "Data Import";
            }
        }

        /// <summary>
        /// The attribute string is the key this value is serialized under, so renaming the C#
        /// property alone leaves saved data readable.
        /// </summary>
        [SerializorProperty("dInID")]
        public Guid DataImportID
        {
            get
            {
                return this._dataImportID;
            }

            set
            {
                // Returning early on equal values keeps RaisePropertyChanged from firing when
                // nothing changed; the other setters follow the same pattern.
                if (this._dataImportID == value)
                {
                    return;
                }

                this._dataImportID = value;
                this.RaisePropertyChanged(nameof(DataImportID));
            }
        }

        [SerializorProperty("tblNme")]
        public string? TableName
        {
            get
            {
                return this._tableName;
            }

            set
            {
                if (this._tableName == value)
                {
                    return;
                }

                this._tableName = value;
                this.RaisePropertyChanged(nameof(TableName));
                // The table name feeds both the name checks and the self-join check in
                // ValidationIssues, so a change must re-signal validation.
                ValidationStateChanged();
            }
        }

        [SerializorProperty("attrFol")]
        public Guid? AttributeFolder
        {
            get
            {
                return this._attributeFolder;
            }

            set
            {
                if (this._attributeFolder == value)
                {
                    return;
                }

                this._attributeFolder = value;
                this.RaisePropertyChanged(nameof(AttributeFolder));
                // The folder is only required when at least one column has CreateAttribute set;
                // null and Guid.Empty both count as unset.
                ValidationStateChanged();
            }
        }

        [SerializorProperty("rtnPer")]
        public int RetentionPeriod
        {
            get
            {
                return this._retentionPeriod;
            }

            set
            {
                if (value == this._retentionPeriod)
                {
                    return;
                }

                this._retentionPeriod = value;
                this.RaisePropertyChanged(nameof(RetentionPeriod));
            }
        }

        [SerializorProperty("crtResLvl")]
        public bool CreateResolutionLevel
        {
            get
            {
                return this._createResolutionLevel;
            }

            set
            {
                if (value == this._createResolutionLevel)
                {
                    return;
                }

                this._createResolutionLevel = value;
                this.RaisePropertyChanged(nameof(CreateResolutionLevel));
                // Turning this on makes ValidationIssues demand at least one key column.
                ValidationStateChanged();
            }
        }

        [SerializorProperty("delExTbl")]
        public bool DeleteExistingTable
        {
            get
            {
                return this._deleteExistingTable;
            }

            set
            {
                if (value == this._deleteExistingTable)
                {
                    return;
                }

                this._deleteExistingTable = value;
                this.RaisePropertyChanged(nameof(DeleteExistingTable));
            }
        }

        [SerializorProperty("hasHdrRow")]
        public bool HasHeaderRow
        {
            get
            {
                return this._hasHeaderRow;
            }

            set
            {
                if (value == this._hasHeaderRow)
                {
                    return;
                }

                this._hasHeaderRow = value;
                this.RaisePropertyChanged(nameof(HasHeaderRow));
            }
        }

        [SerializorProperty("lUsFlPt")]
        public string? LastUsedFilePath
        {
            get
            {
                return this._lastUsedFilePath;
            }

            set
            {
                if (value == this._lastUsedFilePath)
                {
                    return;
                }

                this._lastUsedFilePath = value;
                this.RaisePropertyChanged(nameof(LastUsedFilePath));
            }
        }

        private OrderedCollection<DataImportColumn>? _columns;
        /// <summary>
        /// The column collection is the only property here marked with PropogateSaveStatus.
        /// </summary>
        [SerializorProperty("cols", PropogateSaveStatus = true)]
        public OrderedCollection<DataImportColumn>? Columns
        {
            get
            {
                return this._columns;
            }
            set
            {
                if (this._columns == value)
                {
                    return;
                }

                // Detaching from the old collection stops it from reparenting columns or
                // re-triggering validation on this import after it has been replaced.
                if (this._columns != null)
                {
                    this._columns.CollectionChanged -= _Columns_CollectionChanged;
                }
                this._columns = value;
                if (this._columns != null)
                {
                    this._columns.CollectionChanged += _Columns_CollectionChanged;
                }

                RaisePropertyChanged(nameof(Columns));
            }
        }

        /// <summary>
        /// DataRows carries no SerializorProperty attribute, unlike the settings above.
        /// </summary>
        private List<DataImportRow>? _dataRows;
        public List<DataImportRow>? DataRows
        {
            get
            {
                return this._dataRows;
            }
            set
            {
                if (this._dataRows == value)
                {
                    return;
                }

                this._dataRows = value;

                RaisePropertyChanged(nameof(DataRows));
            }
        }

        /// <summary>
        /// The database schema the import loads into. Not persisted - only used to detect
        /// joins that attempt to reference the import's own target table.
        /// </summary>
        public string? TargetSchema { get; set; }

        /// <summary>
        /// The base reset does not know about DataImportID, so a new one is generated here as well.
        /// </summary>
        public override void ResetID()
        {
            base.ResetID();
            this._dataImportID = Guid.NewGuid();
        }

        /// <summary>
        /// Returns true only when the column's join points at the main database and at a schema and
        /// table matching TargetSchema and the table name, ignoring case. With no join, no
        /// TargetSchema or no table name it returns false, so the check is skipped until both
        /// target values are known.
        /// </summary>
        private bool IsJoinedToTargetTable(DataImportColumn column)
        {
            var join = column.Joins;
            if (join == null || string.IsNullOrEmpty(this.TargetSchema) || string.IsNullOrEmpty(this._tableName))
            {
                return false;
            }

            // Resolve the joined table's database, schema and name, preferring the owning table where set.
            Guid joinedDatabaseId = join.DatabaseTable?.DatabaseID ?? join.DatabaseID;
            string joinedSchema = join.DatabaseTable?.Schema ?? join.Schema;
            string joinedTable = join.DatabaseTable?.TableName ?? join.TableName;

            // A join onto a table in a different schema or database than the import's
            // own target table is allowed.
            bool joinsPrimaryDatabase = joinedDatabaseId == DatabaseAdapterFactory.MainDatabaseID;
            // Example: a join in the main database to schema "DBO", table "sales" matches
            // TargetSchema "dbo" and table name "Sales"; the same names in any other database do
            // not match.
            bool joinsTargetTable =
                joinsPrimaryDatabase &&
                string.Equals(joinedSchema, this.TargetSchema, StringComparison.InvariantCultureIgnoreCase) &&
                string.Equals(joinedTable, this._tableName, StringComparison.InvariantCultureIgnoreCase);

            return joinsTargetTable;
        }

        /// <summary>
        /// Keeps the Parent link in step with membership: added columns point at this import and
        /// removed ones are cleared. Other actions such as Replace or Reset change no Parent, but
        /// they still pass edit and validation state on.
        /// </summary>
        private void _Columns_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                // NewItems and OldItems are read with the null-forgiving operator, which relies on
                // Add and Remove events always carrying their items.
                foreach (DataImportColumn column in e.NewItems!)
                {
                    column.Parent = this;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (DataImportColumn column in e.OldItems!)
                {
                    column.Parent = null;
                }
            }

            // Adding or removing a column changes the import's content and its column checks, so
            // both edit status and validation are refreshed.
            this.PropogateEditStatus();
            ValidationStateChanged();
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // New messages are appended to the list the base class returns rather than to a
                // fresh one.
                var issues = base.ValidationIssues;

                // An empty name yields one message and skips the character check, which only runs
                // when a name is present.
                if (string.IsNullOrEmpty(this._tableName))
                {
                    issues.Add("Please input a table name");
                }
                else if (this._tableName!.HasIllegalCharacters())
                {
                    issues.Add("Table name should not include invalid characters");
                }

                if (this._columns != null && this._columns.Any())
                {
                    // Unnamed columns are labelled in turn; for names "A", "", "A", "" the second
                    // "A" is a duplicate and the blanks become "Unnamed Column 1" and "Unnamed
                    // Column 2". Those generated labels never enter the duplicate check.
                    int unnamedIndex = 1;
                    var names = new List<string>();
                    var duplicatedNames = new List<string>();
                    bool isKeyPresent = false;
                    foreach (var column in this.Columns!)
                    {
                        string? name = column.Name;
                        if (string.IsNullOrEmpty(name))
                        {
                            name = $"Unnamed Column {unnamedIndex}";
                            unnamedIndex += 1;
                        }
                        else if (names.Contains(name))
                        {
                            duplicatedNames.Add(name);
                        }
                        else
                        {
                            names.Add(name);
                        }

                        // Each column's own issues are prefixed with its name or generated label,
                        // e.g. "[Unnamed Column 1] Column name has not been set".
                        foreach (var issue in column.ValidationIssues)
                        {
                            issues.Add($"[{name}] {issue}");
                        }

                        if (this.IsJoinedToTargetTable(column))
                        {
                            issues.Add($"[{name}] Join cannot be to the table this import loads into: a table cannot be joined to itself");
                        }

                        if (column.IsKey)
                        {
                            isKeyPresent = true;
                        }
                    }

                    // The key requirement is checked after the loop, because any column may supply
                    // the key.
                    if (this._createResolutionLevel && !isKeyPresent)
                    {
                        issues.Add("Please select a key column to allow resolution level creation");
                    }

                    // Duplicate messages come after all per-column messages, one for each repeat
                    // found.
                    foreach (var duplicatedName in duplicatedNames)
                    {
                        issues.Add($"[{duplicatedName}] Column names have to be unique");
                    }

                    // Any single column with CreateAttribute is enough to require an attribute
                    // folder.
                    var selectColumn = this._columns.FirstOrDefault(c => c.CreateAttribute);
                    if (selectColumn != null)
                    {
                        if (this.AttributeFolder == null || this.AttributeFolder == Guid.Empty)
                        {
                            issues.Add("Please select an attribute folder to allow attribute creation");
                        }
                    }
                }
                else
                {
                    // A null collection and an empty one both lead here, and the key and attribute
                    // checks above are skipped.
                    issues.Add("Please provide at least one column");
                }

                return issues;
            }
        }
    }
}
