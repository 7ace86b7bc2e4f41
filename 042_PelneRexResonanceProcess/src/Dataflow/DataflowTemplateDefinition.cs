/*
 * Holds one audience definition's settings: its resolution level and key attributes, the offer
 * history and metadata tables, global contact and control group rules, and validation, audit and
 * backfill exports. Most setters raise a change event and then call DatabaseStatusChanged or
 * ValidationStateChanged, so IsValidationUpdateRequired is set whenever database objects may need
 * checking again. An operational definition generates its own resolution level and key column
 * instead of using a catalogued one. Table objects are paired with table names, rebound in
 * UpdateFromSessionObjects and written by GetXML as shared indexes or bare names;
 * AddToDocumentCatalog, GetContactCountFilter and RuntimeSessionIssues_Internal all derive their
 * work from those names.
 */
namespace PelneRex.Resonance.Process.Dataflow;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using System;
using System.ComponentModel;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.TextBuilder;
using PelneRex.Shared.Utilities;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.Shared.Lists;

public class DataflowTemplateDefinition : DatabaseObjects.ConfigurationCollectionItem, IAudienceDefinition
{
    /// <summary>
    /// Sets every default a new definition starts with; the other two constructors repeat the same
    /// defaults and differ only in setting Name and, in the last one, the session keys. The
    /// collections, metadata and text builders are assigned through their properties rather than
    /// their fields, which is what attaches the collection-change and property-change handlers, so
    /// a new setting that needs that wiring must also go through its property here.
    /// </summary>
    public DataflowTemplateDefinition()
    {
        this.DefaultMetadata = new MetaItems();
        this.KeyAttributes = new ObservableCollection<IAttribute>();
        this.IsValidationUpdateRequired = true;
        IsValidationExportRequired = false;
        this.IsTransactionalDataflow = false;
        this.TransactionalDeduplicationRule = Resonance.DataSampler.eDeduplicationRule.FirstWins;
        this.TransactionalAttributes = new ObservableCollection<IAttribute>();
        this.OperationalAttributes = new ObservableCollection<AttributeParameter>();
        this.ListenerRepeaterParameters = new ObservableCollection<AttributeParameter>();
        MaxDatabaseFieldLength = 50;
        IsAlwaysCreateTempTablesEnabled = false;
        IsPersistTempTablesEnabled = false;
        OfferTableName = "OfferHistory";
        MetaTableName = "OfferHistoryMeta";
        _AreWaterfallsRequired_Test = false;
        _AreWaterfallsRequired_Prod = false;
        _IsDefault = false;
        _AuditExportFileMode = AuditExportMode.NoAuditFiles;
        _AuditExportIncludeFulfillmentAttributes = false;
        _isOperationalDataflowDefinition = false;
        _IsResolutionLevelPendingCreate = false;
        // Each instance gets its own operational resolution ID; ResetID replaces it, and
        // SetListenerResolutionLevel uses it as the ID of the generated level.
        _operationalResolutionID = Guid.NewGuid();
        _CreateListenerAttributes = false;
        _ExecuteContentSelectionInTestMode = false;
        _ValidationExtractLocation = Interactions.Channels.eExtractLocation.UseDefault;
        // The property setter runs here, so the builder is monitored for edits, gets the
        // text-change handler and receives the bracketed context of
        // SetValidatationExportTextContext before anything reads it.
        this.ExportPathTextBuilder = new TextBuilder();

        _IsBackfillExportRequired = false;
        _IsBackfillAppliedToTestMode = false;
        _IsBackfillExportForChannelMetrics = false;
        _BackfillExtractLocation = Interactions.Channels.eExtractLocation.UseDefault;
        this.BackfillPathTextBuilder = new TextBuilder();

        this.PartFactory = new TextPartFactory();
        this.BackfillPartFactory = new TextPartFactory();

        // Defaults to 7; the setter accepts any int, so no range is enforced anywhere in this
        // class.
        _NumberOfDaysPersistTestAudience = 7;
        // Both factories start empty and are filled here; the flag picks the backfill template
        // set, whose context keys differ from the validation export set.
        InitializeFactory(this.PartFactory, false);
        InitializeFactory(this.BackfillPartFactory, true);

        this.TrainingSets = new ObservableCollection<ModelTrainingSet>();
    }

    /// <summary>
    /// Same defaults as the parameterless constructor, with Name set first; the collections are
    /// assigned in a different order, which changes nothing because each setter only wires its own
    /// collection.
    /// </summary>
    public DataflowTemplateDefinition(string name)
    {
        this.Name = name;
        this.DefaultMetadata = new MetaItems();
        this.KeyAttributes = new ObservableCollection<IAttribute>();
        this.OperationalAttributes = new ObservableCollection<AttributeParameter>();
        this.ListenerRepeaterParameters = new ObservableCollection<AttributeParameter>();
        this.IsValidationUpdateRequired = true;
        IsValidationExportRequired = false;
        this.IsTransactionalDataflow = false;
        this.TransactionalDeduplicationRule = Resonance.DataSampler.eDeduplicationRule.FirstWins;
        this.TransactionalAttributes = new ObservableCollection<IAttribute>();
        MaxDatabaseFieldLength = 50;
        IsAlwaysCreateTempTablesEnabled = false;
        IsPersistTempTablesEnabled = false;
        OfferTableName = "OfferHistory";
        MetaTableName = "OfferHistoryMeta";
        _AreWaterfallsRequired_Test = false;
        _AreWaterfallsRequired_Prod = false;
        _IsDefault = false;
        _AuditExportFileMode = AuditExportMode.NoAuditFiles;
        _AuditExportIncludeFulfillmentAttributes = false;
        _isOperationalDataflowDefinition = false;
        _IsResolutionLevelPendingCreate = false;
        _operationalResolutionID = Guid.NewGuid();
        _CreateListenerAttributes = false;
        _ExecuteContentSelectionInTestMode = false;
        this.ExportPathTextBuilder = new TextBuilder();

        _NumberOfDaysPersistTestAudience = 7;
        _IsBackfillExportRequired = false;
        _IsBackfillAppliedToTestMode = false;
        _IsBackfillExportForChannelMetrics = false;
        _BackfillExtractLocation = Interactions.Channels.eExtractLocation.UseDefault;
        this.BackfillPathTextBuilder = new TextBuilder();

        this.PartFactory = new TextPartFactory();
        this.BackfillPartFactory = new TextPartFactory();
        InitializeFactory(this.PartFactory, false);
        InitializeFactory(this.BackfillPartFactory, true);

        this.TrainingSets = new ObservableCollection<ModelTrainingSet>();
    }

    /// <summary>
    /// Same defaults again, plus the session keys, which SetResolutionKeyAttributes needs before it
    /// can add the resolution table's catalogued keys; without them that step waits until
    /// UpdateFromSessionObjects supplies the keys.
    /// </summary>
    public DataflowTemplateDefinition(string name, DatabaseObjects.DatabaseKeys keys)
    {
        this.Name = name;
        this.DefaultMetadata = new MetaItems();
        this.KeyAttributes = new ObservableCollection<IAttribute>();
        this.OperationalAttributes = new ObservableCollection<AttributeParameter>();
        this.ListenerRepeaterParameters = new ObservableCollection<AttributeParameter>();
        this.IsValidationUpdateRequired = true;
        IsValidationExportRequired = false;
        this._sessionKeys = keys;
        this.IsTransactionalDataflow = false;
        this.TransactionalDeduplicationRule = Resonance.DataSampler.eDeduplicationRule.FirstWins;
        this.TransactionalAttributes = new ObservableCollection<IAttribute>();
        MaxDatabaseFieldLength = 50;
        IsAlwaysCreateTempTablesEnabled = false;
        IsPersistTempTablesEnabled = false;
        OfferTableName = "OfferHistory";
        MetaTableName = "OfferHistoryMeta";
        _AreWaterfallsRequired_Test = false;
        _AreWaterfallsRequired_Prod = false;
        _IsDefault = false;
        _AuditExportFileMode = AuditExportMode.NoAuditFiles;
        _AuditExportIncludeFulfillmentAttributes = false;
        _isOperationalDataflowDefinition = false;
        _IsResolutionLevelPendingCreate = false;
        _NumberOfDaysPersistTestAudience = 7;
        _operationalResolutionID = Guid.NewGuid();
        _CreateListenerAttributes = false;
        _ExecuteContentSelectionInTestMode = false;
        this.ExportPathTextBuilder = new TextBuilder();

        _IsBackfillExportRequired = false;
        _IsBackfillAppliedToTestMode = false;
        _IsBackfillExportForChannelMetrics = false;
        _BackfillExtractLocation = Interactions.Channels.eExtractLocation.UseDefault;
        this.BackfillPathTextBuilder = new TextBuilder();

        this.PartFactory = new TextPartFactory();
        this.BackfillPartFactory = new TextPartFactory();
        InitializeFactory(this.PartFactory, false);
        InitializeFactory(this.BackfillPartFactory, true);

        this.TrainingSets = new ObservableCollection<ModelTrainingSet>();
    }

    /// <summary>
    /// Catalogued keys of the session; set only by the keyed constructor and by
    /// UpdateFromSessionObjects, and null otherwise.
    /// </summary>
    private DatabaseObjects.DatabaseKeys _sessionKeys;

    /// <summary>
    /// Loads the parts a user can choose from when composing an export path. The context keys used
    /// here match the parameter names set by GetValidatationExportTextContext and
    /// GetBackfillExportTextContext, so renaming a key means renaming it in both places.
    /// </summary>
    public static void InitializeFactory(TextPartFactory factory, bool isBackfill)
    {
        if (isBackfill)
        {
            // Backfill paths offer a literal string, a four-digit year and the three context
            // values of GetBackfillExportTextContext: test indicator, table name and query type.
            var templates = new List<ITextPart>() {
                new TextPartString(){ Name = "String", StringValue = "" },
                new TextPartDatePart(){ Name = "Date part", DatePart = DatePartType.Year4Digits },
                new TextPartContextValue(){ Name = "Test indicator", ContextKey = "testmode" },
                new TextPartContextValue(){ Name = "Table name", ContextKey = "tablename" },
                new TextPartContextValue(){ Name = "Query type", ContextKey = "querytype" }
            };
            factory.SetTextPartTemplates(templates);
        }
        else
        {
            // Validation export paths offer a literal string, a four-digit year and the seven
            // context values of GetValidatationExportTextContext, from interaction name to test
            // indicator.
            var templates = new List<ITextPart>() {
            new TextPartString(){ Name = "String", StringValue = "" },
            new TextPartDatePart(){ Name = "Date part", DatePart = DatePartType.Year4Digits },
            new TextPartContextValue(){ Name = "Interaction name", ContextKey = "interaction" },
            new TextPartContextValue(){ Name = "Trigger name", ContextKey = "trigger" },
            new TextPartContextValue(){ Name = "Activity name", ContextKey = "activity" },
            new TextPartContextValue(){ Name = "Audience name", ContextKey = "audience" },
            new TextPartContextValue(){ Name = "Workflow ID", ContextKey = "workflowid" },
            new TextPartContextValue(){ Name = "Audience ID", ContextKey = "dataflowid" },
            new TextPartContextValue(){ Name = "Test indicator", ContextKey = "testmode" }
        };
            factory.SetTextPartTemplates(templates);
        }
    }

    /// <summary>
    /// Ties the definition to the DataflowTemplateDefinitions collection type;
    /// IsValidationUpdateRequired notifies its owning collection only when it is of that type.
    /// </summary>
    public override Type GetParentCollectionType()
    {
        return typeof(DataflowTemplateDefinitions);
    }

    public TextPartFactory PartFactory { get; }

    public TextPartFactory BackfillPartFactory { get; }

    /// <summary>
    /// Falls back to the main database's ID when there is no resolution level or the level has no
    /// DatabaseID; otherwise the level's own database is used.
    /// </summary>
    public Guid DatabaseID
    {
        get
        {
            if (_ResolutionLevel == null || _ResolutionLevel.DatabaseID == null)
            {
                return DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID;
            }
            return _ResolutionLevel.DatabaseID.Value;
        }
    }

    #region Operational Data Fow Implementation

    /// <summary>
    /// Generated per instance and replaced by ResetID; SetListenerResolutionLevel and
    /// UpdateListenerResolutionLevel stamp it onto the operational level as its ID, so the level
    /// carries an identity tied to this definition.
    /// </summary>
    Guid _operationalResolutionID;

    [SerializorProperty("pID")]
    public Guid OperationalResolutionID
    {
        get
        {
            return _operationalResolutionID;
        }
        set
        {
            if (_operationalResolutionID == value)
            {
                return;
            }
            _operationalResolutionID = value;
        }
    }

    Guid? _originalID;

    [SerializorProperty("oDID")]
    public Guid? OriginalID
    {
        get { return _originalID; }
        set
        {
            if (_originalID == value)
            {
                return;
            }
            _originalID = value;
            this.RaisePropertyChanged(nameof(OriginalID));
        }
    }

    public override void ResetID()
    {
        base.ResetID();

        // If we need to create a new ID for this object, make sure it has
        // a new operational resolution ID too.
        _operationalResolutionID = Guid.NewGuid();
    }

    /// <summary>
    /// Chooses between a definition built on a catalogued resolution level and an operational one
    /// that generates its own listener table, key column and level.
    /// </summary>
    bool _isOperationalDataflowDefinition;

    [SerializorProperty("iODD", Order = 0)]
    public bool IsOperationalDataflowDefinition
    {
        get
        {
            return _isOperationalDataflowDefinition;
        }
        set
        {
            if (_isOperationalDataflowDefinition == value)
            {
                return;
            }

            this._isOperationalDataflowDefinition = value;
            this.RaisePropertyChanged(nameof(IsOperationalDataflowDefinition));

            // Changing the operational dataflow flag changes the database objects
            // that are required.
            DatabaseStatusChanged();

            // An operational definition gets a placeholder resolution table under schema "na",
            // with a single Int64 key column as primary key. The table name defaults to
            // "NORTALIAOperational" unless a custom name is set. The resolution level is created in the
            // database on save, so it is marked pending here.
            if (_isOperationalDataflowDefinition)
            {
                // Used when no custom OperationalResolutionTableName is set; a blank or
                // whitespace-only custom name counts as unset.
                var tableName = "NORTALIAOperational";
                if (!string.IsNullOrWhiteSpace(_OperationalResolutionTableName))
                {
                    tableName = _OperationalResolutionTableName;
                }
                var resTable = new DatabaseObjects.DatabaseTable()
                {
                    Schema = "na",
                    TableName = tableName
                };

                // The key column is added as BigInteger with length 0 and then named as the
                // primary key, so the resolution key and the primary key are the same column.
                var resKey = resTable.AddColumn(OperationalResolutionKeyName, DatabaseObjects.ColumnDataType.BigInteger, 0);
                resTable.PrimaryKey = OperationalResolutionKeyName;

                // Must follow the flag assignment above, because SetListenerResolutionLevel does
                // nothing while the flag is false.
                this.SetListenerResolutionLevel(resTable, resKey);

                // There is no resolution level for this Dataflow yet - it will
                // be created on save.
                _IsResolutionLevelPendingCreate = true;

                // The key attributes are replaced by one attribute for the generated key column;
                // each Clear and Add fires KeyAttributes_CollectionChanged and so flags the
                // database check again.
                _keyAttributes.Clear();
                _keyAttributes.Add(new AttributeColumn(resKey));
            }
            else
            {
                // Turning the flag off drops the generated level and every key attribute, leaving
                // the definition with no resolution level until one is set.
                this._ResolutionLevel = null;
                _IsResolutionLevelPendingCreate = false;
                _keyAttributes.Clear();
            }

            // These four values changed without their own setters running, either because fields
            // were written directly or because they are computed, so their change events are
            // raised by hand.
            base.RaisePropertyChanged(this, nameof(ResolutionLevel), false);
            base.RaisePropertyChanged(this, nameof(IsOperationalDefault), false);
            base.RaisePropertyChanged(this, nameof(IsStandardDefault), false);
            base.RaisePropertyChanged(this, nameof(IsResolutionLevelPendingCreate), false);
        }
    }

    /// <summary>
    /// Builds the operational level on resTable with resKey as both resolution key and database key
    /// column. The level's ID is OperationalResolutionID and its database key ID is the fixed
    /// OperationalResolutionKeyID, so calling this again for the same definition yields a level
    /// with the same identifiers. Nothing happens for a non-operational definition. Errors are
    /// logged and rethrown.
    /// </summary>
    public void SetListenerResolutionLevel(DatabaseObjects.DatabaseTable resTable, DatabaseObjects.DatabaseColumn resKey)
    {
        try
        {
            if (this._isOperationalDataflowDefinition)
            {
                var resDesc = String.Format(
                    "This resolution level is linked to audience definition '{0}' for the listener resolution table '{1}",
                    this.Name,
                    resTable.Name);

                // The description quotes the definition name and the table's Name, while the
                // level's own Name comes from GetListenerResolutionBaseTableName.
                this._ResolutionLevel = new DatabaseObjects.ResolutionLevel(resTable, resKey)
                {
                    ID = this.OperationalResolutionID,
                    Name = GetListenerResolutionBaseTableName(resTable),
                    Description = resDesc,
                    ResolutionDatabaseKey = new DatabaseObjects.DatabaseKey()
                    {
                        ID = OperationalResolutionKeyID,
                        Name = resKey.ColumnName,
                        DatabaseColumnName = resKey.ColumnName
                    }
                };
                base.RaisePropertyChanged(this, nameof(this.ResolutionLevel), false);
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Joins the definition name and the table name with ' - '; a definition named Retail on table
    /// Listener gives 'Retail - Listener'.
    /// </summary>
    public string GetListenerResolutionBaseTableName(DatabaseObjects.DatabaseTable resTable)
    {
        return $"{Name} - {resTable.TableName}";
    }

    /// <summary>
    /// Brings an existing operational level in line with OperationalResolutionTableName and the
    /// current ID. A blank custom name keeps the level's current table name. Unlike
    /// SetListenerResolutionLevel, the level's Name becomes the bare table name, without the
    /// definition name in front. Does nothing when the definition is not operational or has no
    /// level yet.
    /// </summary>
    void UpdateListenerResolutionLevel()
    {
        try
        {
            if (this._isOperationalDataflowDefinition)
            {
                if (this._ResolutionLevel != null)
                {
                    var tableName = String.IsNullOrWhiteSpace(_OperationalResolutionTableName)
                        ? this._ResolutionLevel.DefaultTable.TableName
                        : _OperationalResolutionTableName;
                    this._ResolutionLevel.DefaultTable.TableName = tableName;
                    this._ResolutionLevel.ID = this.OperationalResolutionID;
                    this._ResolutionLevel.Name = tableName;
                    this._ResolutionLevel.Description = String.Format("This resolution level is linked to audience definition '{0}' for the listener resolution table '{1}", this.Name, tableName);
                }
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    public override void PerformPostCopyFinalization()
    {
        try
        {
            base.PerformPostCopyFinalization();

            // We need to make a copy of the resolution level and resolution table. If we don't recreate
            // the resolution level and table, then changing the name of the object will result in us
            // modifying the name of the table. This can make it point to the wrong table, like the offer
            // history table if they had the same name.
            if (this._isOperationalDataflowDefinition)
            {
                if (this._ResolutionLevel != null)
                {
                    // UpdateListenerResolutionLevel then applies this object's
                    // OperationalResolutionID and custom table name to the new copy only, leaving
                    // the source definition's level untouched.
                    this._ResolutionLevel = this._ResolutionLevel.Copy();
                    this.UpdateListenerResolutionLevel();
                }
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// True from the moment an operational level is generated until UpdateFromSessionObjects finds
    /// that level among the session's resolution levels; it is false for a non-operational
    /// definition.
    /// </summary>
    bool _IsResolutionLevelPendingCreate;

    public bool IsResolutionLevelPendingCreate
    {
        get
        {
            return _IsResolutionLevelPendingCreate;
        }
    }

    /// <summary>
    /// Column name of the generated key; the OperationalResolutionTableName setter also matches key
    /// attributes by this name to find the column whose table it renames.
    /// </summary>
    public static string OperationalResolutionKeyName
    {
        get
        {
            return "NORTALIAResolutionKey";
        }
    }

    /// <summary>
    /// Fixed ID given to the database key of every operational level that
    /// SetListenerResolutionLevel builds.
    /// </summary>
    public static Guid OperationalResolutionKeyID
    {
        get
        {
            return new Guid("f1c76af7-9d8b-42f8-8539-8bd277bec16e");
        }
    }

    public static string OperationalResolutionTimestamp
    {
        get
        {
            return "InsertDateTime";
        }
    }

    string _OperationalResolutionTableName;

    [SerializorProperty("oRTN", Order = 2)]
    public string OperationalResolutionTableName
    {
        get
        {
            return _OperationalResolutionTableName;
        }
        set
        {
            if (_OperationalResolutionTableName == value)
            {
                return;
            }
            _OperationalResolutionTableName = value;
            this.RaisePropertyChanged(nameof(OperationalResolutionTableName));

            // While deserializing only the value is stored and the level is left as loaded.
            // Otherwise a non-blank name renames the operational level and the table of the
            // generated key attribute's column. Example: setting 'ListenerB' makes the level's
            // table name, the level's Name and the key column's table name all 'ListenerB'.
            if (!this.IsDeserializing && !String.IsNullOrWhiteSpace(_OperationalResolutionTableName))
            {
                UpdateListenerResolutionLevel();
                if (_keyAttributes != null)
                {
                    var attrCol = _keyAttributes
                        .Where((attr) => (attr is AttributeColumn && attr.Name == DataflowTemplateDefinition.OperationalResolutionKeyName))
                        .Select((attr) => (AttributeColumn)attr).FirstOrDefault();
                    if (attrCol != null && attrCol.Column != null)
                    {
                        attrCol.Column.DatabaseTable.TableName = _OperationalResolutionTableName;
                    }
                }
            }

            // Only an operational definition owns this table, so only then does a rename flag the
            // database check.
            if (_isOperationalDataflowDefinition)
            {
                this.DatabaseStatusChanged();
            }
        }
    }

    ObservableCollection<AttributeParameter> _OperationalAttributes;

    [SerializorProperty("opAttr", IsDynamic = true)]
    public ObservableCollection<AttributeParameter> OperationalAttributes
    {
        get
        {
            return _OperationalAttributes;
        }
        set
        {
            if (_OperationalAttributes == value)
            {
                return;
            }
            // The handler moves from the old collection to the new one, so only the collection
            // currently held raises events here; a null value leaves no handler attached. This
            // collection shares KeyAttributes_CollectionChanged, so its edits flag validation and
            // database checks just like key attribute edits.
            if (_OperationalAttributes != null)
            {
                _OperationalAttributes.CollectionChanged -= KeyAttributes_CollectionChanged;
            }
            _OperationalAttributes = value;
            if (_OperationalAttributes != null)
            {
                _OperationalAttributes.CollectionChanged += KeyAttributes_CollectionChanged;
            }
            this.RaisePropertyChanged(nameof(OperationalAttributes));
        }
    }

    ObservableCollection<AttributeParameter> _ListenerRepeaterParameters;

    [SerializorProperty("lRPAttr", IsDynamic = true)]
    public ObservableCollection<AttributeParameter> ListenerRepeaterParameters
    {
        get
        {
            return _ListenerRepeaterParameters;
        }
        set
        {
            if (_ListenerRepeaterParameters == value)
            {
                return;
            }
            // Same wiring as OperationalAttributes, including the shared key attribute handler.
            if (_ListenerRepeaterParameters != null)
            {
                _ListenerRepeaterParameters.CollectionChanged -= KeyAttributes_CollectionChanged;
            }
            _ListenerRepeaterParameters = value;
            if (_ListenerRepeaterParameters != null)
            {
                _ListenerRepeaterParameters.CollectionChanged += KeyAttributes_CollectionChanged;
            }
            this.RaisePropertyChanged(nameof(ListenerRepeaterParameters));
        }
    }

    bool _CreateListenerAttributes;

    [SerializorProperty("cLA")]
    public bool CreateListenerAttributes
    {
        get
        {
            return _CreateListenerAttributes;
        }
        set
        {
            if (_CreateListenerAttributes == value)
            {
                return;
            }
            _CreateListenerAttributes = value;
            this.RaisePropertyChanged(nameof(CreateListenerAttributes));

            // Creating listener attributes changes which database objects are needed, so any
            // change flags the database check.
            this.DatabaseStatusChanged();
        }
    }

    Guid? _ListenerAttributeFolderID;

    [SerializorProperty("lAtrF")]
    public Guid? ListenerAttributeFolderID
    {
        get
        {
            return _ListenerAttributeFolderID;
        }
        set
        {
            if (_ListenerAttributeFolderID == value)
            {
                return;
            }
            _ListenerAttributeFolderID = value;
            this.RaisePropertyChanged(nameof(ListenerAttributeFolderID));

            // Changing the folder ID flags the database check in the same way.
            this.DatabaseStatusChanged();
        }
    }

    #endregion

    /// <summary>
    /// Defaults to 50 in every constructor.
    /// </summary>
    public int MaxDatabaseFieldLength { get; set; }

    DatabaseObjects.ResolutionLevel _ResolutionLevel;

    /// <summary>The definition's ID under the name the channel executions' helpers give it.</summary>
    public Guid DataflowTemplateID => ID;

    /// <summary>The resolution key column of the definition's resolution level (null without one).</summary>
    public DatabaseObjects.DatabaseColumn? Column => ResolutionLevel?.ResolutionKey;

    [SerializorProperty("r", IsUpdatableFromSession = true, Order = 1)]
    public DatabaseObjects.ResolutionLevel ResolutionLevel
    {
        get
        {
            return this._ResolutionLevel;
        }
        set
        {
            if (_ResolutionLevel == value)
            {
                return;
            }

            // IDs are compared instead of objects: a different object with the same ID, such as a
            // refreshed copy from the session, keeps the current key attributes, while a level
            // with another ID, or a change to or from null, rebuilds them.
            Guid? previousID, newID;
            previousID = null;
            newID = null;

            if (this._ResolutionLevel != null)
            {
                previousID = this._ResolutionLevel.ID;
            }
            if (value != null)
            {
                newID = value.ID;
            }

            _ResolutionLevel = value;
            this.RaisePropertyChanged(nameof(ResolutionLevel));

            // An operational definition generates its own level, so replacing it does not by
            // itself flag the database check; for a standard definition it does.
            if (!_isOperationalDataflowDefinition)
            {
                this.DatabaseStatusChanged();
            }

            if (newID != previousID)
            {
                // Runs after the field is written because SetResolutionKeyAttributes reads
                // _ResolutionLevel.
                this.SetResolutionKeyAttributes();
            }
        }
    }

    /// <summary>
    /// The same object as ResolutionLevel, exposed through the database resolution interface.
    /// </summary>
    public DatabaseObjects.IDatabaseResolution DatabaseResolution
    {
        get
        {
            return _ResolutionLevel;
        }
    }

    bool _IsDefault;

    [SerializorProperty("iD")]
    public bool IsDefault
    {
        get { return _IsDefault; }
        set
        {
            if (_IsDefault == value)
            {
                return;
            }
            _IsDefault = value;
            this.RaisePropertyChanged(nameof(IsDefault));
            // IsOperationalDefault and IsStandardDefault are computed from IsDefault, so their
            // change events are raised here too.
            base.RaisePropertyChanged(this, nameof(this.IsOperationalDefault), false);
            base.RaisePropertyChanged(this, nameof(this.IsStandardDefault), false);
        }
    }

    /// <summary>
    /// At most one of IsOperationalDefault and IsStandardDefault is true, and both are false
    /// whenever IsDefault is false.
    /// </summary>
    public bool IsOperationalDefault
    {
        get { return this.IsOperationalDataflowDefinition && this.IsDefault; }
    }

    public bool IsStandardDefault
    {
        get { return !this.IsOperationalDataflowDefinition && this.IsDefault; }
    }

    IDatabaseRule _GlobalContactRule;

    public IDatabaseRule GlobalContactRule
    {
        get
        {
            return this._GlobalContactRule;
        }
        set
        {
            if (_GlobalContactRule == value)
            {
                return;
            }
            _GlobalContactRule = value;
            this.RaisePropertyChanged(nameof(GlobalContactRule));
        }
    }

    /// <summary>
    /// Alias for GlobalContactRule; its setter goes through that property, so the same equality
    /// check and change event apply.
    /// </summary>
    public IDatabaseRule GlobalRule
    {
        get
        {
            return this._GlobalContactRule;
        }
        set
        {
            this.GlobalContactRule = value;
        }
    }

    eControlGroupMethod _GlobalControlGroupMethod;

    [SerializorProperty("gCGM")]
    public eControlGroupMethod GlobalControlGroupMethod
    {
        get
        {
            return _GlobalControlGroupMethod;
        }
        set
        {
            if (_GlobalControlGroupMethod == value)
            {
                return;
            }
            _GlobalControlGroupMethod = value;
            this.RaisePropertyChanged(nameof(GlobalControlGroupMethod));

            // Outside deserialization, switching to Volume with no volume value stored seeds the
            // value with 1 through its setter, so that change event fires as well; an existing
            // value, including 0, is kept.
            if (!this.IsDeserializing)
            {
                if (_GlobalControlGroupMethod == eControlGroupMethod.Volume &&
                    _GlobalControlGroupVolumeValue == null)
                {
                    this.GlobalControlGroupVolumeValue = 1;
                }
            }
        }
    }

    IDatabaseRule _GlobalControlGroupRule;

    public IDatabaseRule GlobalControlGroupRule
    {
        get
        {
            return this._GlobalControlGroupRule;
        }
        set
        {
            if (_GlobalControlGroupRule == value)
            {
                return;
            }
            _GlobalControlGroupRule = value;
            this.RaisePropertyChanged(nameof(GlobalControlGroupRule));
        }
    }

    DataSampler.ePercentVolume _GlobalControlGroupVolumeMethod;

    [SerializorProperty("gCGVM")]
    public DataSampler.ePercentVolume GlobalControlGroupVolumeMethod
    {
        get
        {
            return _GlobalControlGroupVolumeMethod;
        }
        set
        {
            if (_GlobalControlGroupVolumeMethod == value)
            {
                return;
            }
            _GlobalControlGroupVolumeMethod = value;
            this.RaisePropertyChanged(nameof(GlobalControlGroupVolumeMethod));
        }
    }

    decimal? _GlobalControlGroupVolumeValue;

    [SerializorProperty("gCGVV")]
    public decimal? GlobalControlGroupVolumeValue
    {
        get
        {
            return _GlobalControlGroupVolumeValue;
        }
        set
        {
            if (_GlobalControlGroupVolumeValue == value)
            {
                return;
            }
            _GlobalControlGroupVolumeValue = value;
            this.RaisePropertyChanged(nameof(GlobalControlGroupVolumeValue));
        }
    }

    /// <summary>
    /// Defaults to '_CTRL' until set.
    /// </summary>
    string _ControlGroupSuffix = "_CTRL";

    [SerializorProperty("cGS")]
    public string ControlGroupSuffix
    {
        get
        {
            return _ControlGroupSuffix;
        }
        set
        {
            if (_ControlGroupSuffix == value)
            {
                return;
            }
            _ControlGroupSuffix = value;
            this.RaisePropertyChanged(nameof(ControlGroupSuffix));
        }
    }

    bool _IsValidationExportRequired;

    [SerializorProperty("iVR", Order = 9)]
    public bool IsValidationExportRequired
    {
        get
        {
            return _IsValidationExportRequired;
        }
        set
        {
            if (_IsValidationExportRequired == value)
            {
                return;
            }
            _IsValidationExportRequired = value;
            this.RaisePropertyChanged(nameof(IsValidationExportRequired));
            // Turning the validation export off resets its destination to UseDefault and clears
            // the FTP location and content provider. The fields are written directly, so their
            // setters' ValidationStateChanged calls do not run, and their change events are raised
            // by hand. Turning it on changes nothing else, and during deserialization the stored
            // destination is kept as read.
            if (!this.IsDeserializing)
            {
                if (!_IsValidationExportRequired)
                {
                    _ValidationExtractLocation = Interactions.Channels.eExtractLocation.UseDefault;
                    _ValidationExtractFTPLocation = null;
                    _ValidationExtractContentProvider = null;

                    base.RaisePropertyChanged(this, nameof(ValidationExtractLocation), false);
                    base.RaisePropertyChanged(this, nameof(ValidationExtractFTPLocation), false);
                    base.RaisePropertyChanged(this, nameof(ValidationExtractContentProvider), false);
                }
            }
        }
    }

    ExportTemplate _ValidationExportTemplate;

    [SerializorProperty("vET", IsDynamic = true)]
    public ExportTemplate ValidationExportTemplate
    {
        get
        {
            return _ValidationExportTemplate;
        }
        set
        {
            if (_ValidationExportTemplate == value)
            {
                return;
            }
            _ValidationExportTemplate = value;
            this.RaisePropertyChanged(nameof(ValidationExportTemplate));
        }
    }

    /// <summary>
    /// Where should the validation export be placed?
    /// </summary>
    Interactions.Channels.eExtractLocation _ValidationExtractLocation;

    [SerializorProperty("vLT", Order = 10)]
    public Interactions.Channels.eExtractLocation ValidationExtractLocation
    {
        get
        {
            return _ValidationExtractLocation;
        }
        set
        {
            if (_ValidationExtractLocation == value)
            {
                return;
            }
            _ValidationExtractLocation = value;
            this.RaisePropertyChanged(nameof(ValidationExtractLocation));

            // Clears whichever destination the new location does not use: UseDefault and
            // NetworkPath clear both the FTP location and the content provider, FTPServer clears
            // the provider, ExternalContentProvider clears the FTP location. Skipped while
            // deserializing so the values read from storage stay as stored.
            if (!this.IsDeserializing)
            {
                switch (_ValidationExtractLocation)
                {
                    case Interactions.Channels.eExtractLocation.UseDefault:
                    case Interactions.Channels.eExtractLocation.NetworkPath:
                        _ValidationExtractFTPLocation = null;
                        _ValidationExtractContentProvider = null;
                        base.RaisePropertyChanged(this, nameof(ValidationExtractFTPLocation), false);
                        base.RaisePropertyChanged(this, nameof(ValidationExtractContentProvider), false);
                        break;
                    case Interactions.Channels.eExtractLocation.FTPServer:
                        _ValidationExtractContentProvider = null;
                        base.RaisePropertyChanged(this, nameof(ValidationExtractContentProvider), false);
                        break;
                    case Interactions.Channels.eExtractLocation.ExternalContentProvider:
                        _ValidationExtractFTPLocation = null;
                        base.RaisePropertyChanged(this, nameof(ValidationExtractFTPLocation), false);
                        break;
                }
            }

            // Runs for every location value, including during deserialization.
            this.ValidationStateChanged();
        }
    }

    /// <summary>
    /// If audience exports are being placed on an FTP server, specify the location.
    /// </summary>
    FTPLocation _ValidationExtractFTPLocation;

    [SerializorProperty("ftp", IsUpdatableFromSession = true, Order = 11)]
    public FTPLocation ValidationExtractFTPLocation
    {
        get
        {
            return _ValidationExtractFTPLocation;
        }
        set
        {
            if (_ValidationExtractFTPLocation == value)
            {
                return;
            }
            _ValidationExtractFTPLocation = value;
            this.RaisePropertyChanged(nameof(ValidationExtractFTPLocation));
            this.ValidationStateChanged();
        }
    }

    /// <summary>
    /// If audience exports are being placed to an external content provider via the Conversion Service, specify the location.
    /// </summary>
    PelneRex.Shared.ContentManagement.IContentManagementConnector _ValidationExtractContentProvider;

    [SerializorProperty("ecp", IsUpdatableFromSession = true, Order = 12)]
    public PelneRex.Shared.ContentManagement.IContentManagementConnector ValidationExtractContentProvider
    {
        get
        {
            return _ValidationExtractContentProvider;
        }
        set
        {
            if (_ValidationExtractContentProvider == value)
            {
                return;
            }
            _ValidationExtractContentProvider = value;
            this.RaisePropertyChanged(nameof(ValidationExtractContentProvider));
            this.ValidationStateChanged();
        }
    }

    TextBuilder _ExportPathTextBuilder;

    [SerializorProperty("epTB")]
    public TextBuilder ExportPathTextBuilder
    {
        get
        {
            return this._ExportPathTextBuilder;
        }
        set
        {
            // Null is ignored, so after construction the builder is never null and
            // ValidationExportPath can read Text without a check.
            if (this._ExportPathTextBuilder == value ||
                value == null)
            {
                return;
            }

            if (this._ExportPathTextBuilder != null)
            {
                // The old builder stops reporting edits and text changes to this definition before
                // the new one is attached.
                this.UnmonitorChildObjectEditStatusEvents(this._ExportPathTextBuilder);
                this._ExportPathTextBuilder.PropertyChanged -= _ExportPathTextBuilder_PropertyChanged;
            }

            this._ExportPathTextBuilder = value;

            if (this._ExportPathTextBuilder != null)
            {
                this.MonitorChildObjectEditStatusEvents(this._ExportPathTextBuilder);
                this._ExportPathTextBuilder.PropertyChanged += _ExportPathTextBuilder_PropertyChanged;

                // The context holds bracketed names such as [Interaction] and [TEST], so a path
                // made of context parts shows those names in its Text until another context is
                // set.
                SetValidatationExportTextContext("[Interaction]", "[Trigger]", "[Activity]", "[Audience]", "[Workflow ID]", "[Audience ID]", "[TEST]");
            }

            this.RaisePropertyChanged(nameof(ExportPathTextBuilder));
        }
    }

    /// <summary>
    /// Only Text changes matter here: they change ValidationExportPath and the validation state.
    /// </summary>
    void _ExportPathTextBuilder_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "Text")
        {
            this.RaisePropertyChanged(nameof(ValidationExportPath));
            this.ValidationStateChanged();
        }
    }

    /// <summary>
    /// Reads the builder's current Text; the builder cannot be null because every constructor
    /// assigns one and the setter ignores null.
    /// </summary>
    public string ValidationExportPath
    {
        get
        {
            return this._ExportPathTextBuilder.Text;
        }
    }

    /// <summary>
    /// Builds the context through GetValidatationExportTextContext and hands it to the current
    /// builder, if there is one.
    /// </summary>
    private void SetValidatationExportTextContext(
        string interactionName,
        string triggerName,
        string activityName,
        string audienceName,
        string workflowID,
        string dataflowID,
        string isTest)
    {
        var ctx = GetValidatationExportTextContext(
            interactionName,
            triggerName,
            activityName,
            audienceName,
            workflowID,
            dataflowID,
            isTest);

        if (_ExportPathTextBuilder != null)
        {
            _ExportPathTextBuilder.SetContext(ctx);
        }
    }

    /// <summary>
    /// Maps each argument to the context key used by the validation export templates in
    /// InitializeFactory; for example dataflowID fills the 'Audience ID' part through the key
    /// 'dataflowid'.
    /// </summary>
    public static TextContext GetValidatationExportTextContext(
        string interactionName,
        string triggerName,
        string activityName,
        string audienceName,
        string workflowID,
        string dataflowID,
        string isTest)
    {
        TextContext ctx = new TextContext();
        ctx.SetParameter("interaction", interactionName);
        ctx.SetParameter("trigger", triggerName);
        ctx.SetParameter("activity", activityName);
        ctx.SetParameter("audience", audienceName);
        ctx.SetParameter("workflowid", workflowID);
        ctx.SetParameter("dataflowid", dataflowID);
        ctx.SetParameter("testmode", isTest);
        return ctx;
    }

    AuditExportMode _AuditExportFileMode;

    [SerializorProperty("aEFM")]
    public AuditExportMode AuditExportFileMode
    {
        get { return _AuditExportFileMode; }
        set
        {
            if (_AuditExportFileMode == value)
            {
                return;
            }
            _AuditExportFileMode = value;
            this.RaisePropertyChanged(nameof(AuditExportFileMode));
        }
    }

    bool _AuditExportIncludeFulfillmentAttributes;

    [SerializorProperty("aEIFA")]
    public bool AuditExportIncludeFulfillmentAttributes
    {
        get
        {
            return _AuditExportIncludeFulfillmentAttributes;
        }
        set
        {
            if (_AuditExportIncludeFulfillmentAttributes == value)
            {
                return;
            }
            _AuditExportIncludeFulfillmentAttributes = value;
            this.RaisePropertyChanged(nameof(AuditExportIncludeFulfillmentAttributes));
        }
    }

    ExportTemplate _AuditExportTemplate;

    [SerializorProperty("aET", IsDynamic = true)]
    public ExportTemplate AuditExportTemplate
    {
        get
        {
            return _AuditExportTemplate;
        }
        set
        {
            if (_AuditExportTemplate == value)
            {
                return;
            }
            _AuditExportTemplate = value;
            this.RaisePropertyChanged(nameof(AuditExportTemplate));
        }
    }

    [SerializorProperty("aSWRT")]
    public bool AreSelectionWaterfalls_Test
    {
        get
        {
            return _AreWaterfallsRequired_Test;
        }
        set
        {
            if (_AreWaterfallsRequired_Test == value)
            {
                return;
            }
            _AreWaterfallsRequired_Test = value;
            this.RaisePropertyChanged(nameof(AreSelectionWaterfalls_Test));
        }
    }

    bool _AreWaterfallsRequired_Test;
    bool _AreWaterfallsRequired_Prod;

    [SerializorProperty("aSWR")]
    public bool AreWaterfallsRequired_Prod
    {
        get
        {
            return _AreWaterfallsRequired_Prod;
        }
        set
        {
            if (_AreWaterfallsRequired_Prod == value)
            {
                return;
            }
            _AreWaterfallsRequired_Prod = value;
            this.RaisePropertyChanged(nameof(AreWaterfallsRequired_Prod));
        }
    }

    private bool _IsPersistTempTablesEnabled;

    [SerializorProperty("iPTTE", Order = 10)]
    public bool IsPersistTempTablesEnabled
    {
        get
        {
            return _IsPersistTempTablesEnabled;
        }

        set
        {
            if (_IsPersistTempTablesEnabled != value)
            {
                _IsPersistTempTablesEnabled = value;
                this.RaisePropertyChanged(nameof(IsPersistTempTablesEnabled));

                // Enabling persistence also turns on IsAlwaysCreateTempTablesEnabled, writing its
                // field and raising its event by hand; disabling persistence leaves that flag as
                // it is. Example: both false, set this true and both become true; set it false
                // again and always-create stays true.
                if (_IsPersistTempTablesEnabled && !_IsAlwaysCreateTempTablesEnabled)
                {
                    _IsAlwaysCreateTempTablesEnabled = true;
                    base.RaisePropertyChanged(this, nameof(IsAlwaysCreateTempTablesEnabled), false);
                }
            }
        }
    }

    private int _NumberOfDaysPersistTestAudience;

    [SerializorProperty("nDPTA")]
    public int NumberOfDaysPersistTestAudience
    {
        get
        {
            return _NumberOfDaysPersistTestAudience;
        }

        set
        {
            if (_NumberOfDaysPersistTestAudience != value)
            {
                _NumberOfDaysPersistTestAudience = value;
                this.RaisePropertyChanged(nameof(NumberOfDaysPersistTestAudience));
            }
        }
    }

    private bool _IsAlwaysCreateTempTablesEnabled;

    [SerializorProperty("iCTE", Order = 11)]
    public bool IsAlwaysCreateTempTablesEnabled
    {
        get
        {
            return _IsAlwaysCreateTempTablesEnabled;
        }

        set
        {
            if (_IsAlwaysCreateTempTablesEnabled != value)
            {
                _IsAlwaysCreateTempTablesEnabled = value;
                this.RaisePropertyChanged(nameof(IsAlwaysCreateTempTablesEnabled));
            }
        }
    }

    /// <summary>
    /// Backing value of IsRealtimeOutputEnabled; it can only be changed through that property,
    /// which is the one serialized under 'iROE'.
    /// </summary>
    public bool IsRealtimeContactRuleSupported { get; private set; }

    [SerializorProperty("iROE")]
    public bool IsRealtimeOutputEnabled
    {
        get
        {
            return this.IsRealtimeContactRuleSupported;
        }
        set
        {
            if (this.IsRealtimeContactRuleSupported == value)
            {
                return;
            }
            this.IsRealtimeContactRuleSupported = value;
            this.RaisePropertyChanged(nameof(IsRealtimeOutputEnabled));
        }
    }

    IAttribute _RealtimeKey;

    [SerializorProperty("rKey", IsDynamic = true)]
    public IAttribute RealtimeKey
    {
        get
        {
            return this._RealtimeKey;
        }
        set
        {
            if (_RealtimeKey == value)
                return;
            this._RealtimeKey = value;
            this.RaisePropertyChanged(nameof(RealtimeKey));
        }
    }

    /// <summary>
    /// Prefers the chosen realtime key's column; without one it falls back to the resolution key's
    /// column, and gives null when neither exists.
    /// </summary>
    public string RealtimeContactRuleKey
    {
        get
        {
            if (this._RealtimeKey != null)
            {
                return this._RealtimeKey.DatabaseColumnName;
            }
            return this._ResolutionLevel?.ResolutionKey?.ColumnName;
        }
    }

    bool _IsTransactionalDataflow;

    [SerializorProperty("iTrD")]
    public bool IsTransactionalDataflow
    {
        get
        {
            return _IsTransactionalDataflow;
        }
        set
        {
            if (_IsTransactionalDataflow == value)
                return;
            this._IsTransactionalDataflow = value;
            this.RaisePropertyChanged(nameof(IsTransactionalDataflow));

            // Only turning the flag on flags the database check; turning it off leaves
            // IsValidationUpdateRequired as it is.
            if (this._IsTransactionalDataflow)
            {
                // If we're changing the database object requirements for this dataflow, the
                // database objects must be validated again.
                DatabaseStatusChanged();
            }
        }
    }

    DatabaseObjects.ResolutionLevel _TransactionalResolutionLevel;

    [SerializorProperty("trRL", IsUpdatableFromSession = true, Order = 3)]
    public DatabaseObjects.ResolutionLevel TransactionalResolutionLevel
    {
        get
        {
            return _TransactionalResolutionLevel;
        }
        set
        {
            if (_TransactionalResolutionLevel == value)
                return;
            _TransactionalResolutionLevel = value;
            // The transactional attributes are refreshed before the change event, so handlers of
            // that event already see the key columns of the new level.
            this.SetTransactionKeyAttributes();
            this.RaisePropertyChanged(nameof(TransactionalResolutionLevel));
        }
    }

    ObservableCollection<IAttribute> _TransactionalAttributes;

    [SerializorProperty("trA", IsDynamic = true, Order = 4)]
    public ObservableCollection<IAttribute> TransactionalAttributes
    {
        get
        {
            return _TransactionalAttributes;
        }
        set
        {
            if (_TransactionalAttributes == value)
                return;
            if (_TransactionalAttributes != null)
            {
                _TransactionalAttributes.CollectionChanged -= _TransactionalAttributes_CollectionChanged;
            }
            _TransactionalAttributes = value;
            if (_TransactionalAttributes != null)
            {
                _TransactionalAttributes.CollectionChanged += _TransactionalAttributes_CollectionChanged;
            }
            this.RaisePropertyChanged(nameof(TransactionalAttributes));
        }
    }

    /// <summary>
    /// Unlike the key attribute handler, a change here does not call ValidationStateChanged; it
    /// marks the definition edited and flags the database check.
    /// </summary>
    void _TransactionalAttributes_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        this.PropogateEditStatus();
        this.DatabaseStatusChanged();
    }

    DataSampler.eDeduplicationRule _TransactionalDeduplicationRule;

    [SerializorProperty("trDR")]
    public DataSampler.eDeduplicationRule TransactionalDeduplicationRule
    {
        get
        {
            return _TransactionalDeduplicationRule;
        }
        set
        {
            if (value == _TransactionalDeduplicationRule)
                return;
            this._TransactionalDeduplicationRule = value;
            this.RaisePropertyChanged(nameof(TransactionalDeduplicationRule));
        }
    }

    IAttribute _TransactionalDeduplicationPriorityField;

    [SerializorProperty("trDP", IsDynamic = true)]
    public IAttribute TransactionalDeduplicationPriorityField
    {
        get
        {
            return _TransactionalDeduplicationPriorityField;
        }
        set
        {
            if (value == _TransactionalDeduplicationPriorityField)
                return;
            this._TransactionalDeduplicationPriorityField = value;
            this.RaisePropertyChanged(nameof(TransactionalDeduplicationPriorityField));
        }
    }

    /// <summary>
    /// Rebuilds the key attributes for the current resolution level. Attributes bound to a table
    /// other than the level's default table are removed first; attributes with no table stay. Then,
    /// only if the list is empty and session keys are known, it adds the resolution key, the
    /// table's primary key and each session key catalogued for that table, skipping column names
    /// already present regardless of case. A list that still holds an attribute of the level's
    /// table is left as it is. Errors are logged and rethrown.
    /// </summary>
    private void SetResolutionKeyAttributes()
    {
        try
        {
            if (_ResolutionLevel != null)
            {
                var removeKeys = new List<IAttribute>();
                foreach (var attr in KeyAttributes)
                {
                    if (attr.DatabaseTable != null && attr.DatabaseTable.TableName != _ResolutionLevel.DefaultTable.TableName)
                    {
                        removeKeys.Add(attr);
                    }
                }
                foreach (var attr in removeKeys)
                {
                    this._keyAttributes.Remove(attr);
                }
            }

            // Example: resolution key CustomerID, primary key CustomerID and session keys
            // CustomerID and HouseholdID give two attributes, CustomerID and HouseholdID, because
            // AttributeExists skips the repeats.
            if (_ResolutionLevel != null && _sessionKeys != null && _keyAttributes.Count == 0)
            {
                DatabaseObjects.DatabaseTable resTable = _ResolutionLevel.DefaultTable;
                List<DatabaseObjects.DatabaseKey> keysInRes = _sessionKeys.GetKeysForTable(resTable);

                if (!this.AttributeExists(_ResolutionLevel.ResolutionKey.ColumnName))
                {
                    this.AddKeyAttribute(new AttributeColumn(_ResolutionLevel.ResolutionKey.ColumnName, _ResolutionLevel.ResolutionKey));
                }

                if (!String.IsNullOrEmpty(resTable.PrimaryKey) &&
                    !this.AttributeExists(resTable.PrimaryKey))
                {
                    this.AddKeyAttribute(new AttributeColumn(resTable.PrimaryKey, resTable.GetColumn(resTable.PrimaryKey)));
                }

                foreach (var key in keysInRes)
                {
                    if (!this.AttributeExists(key.DatabaseColumnName))
                    {
                        this.AddKeyAttribute(new AttributeColumn(key.DatabaseColumnName, resTable.GetColumn(key.DatabaseColumnName)));
                    }
                }
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Keeps the transactional attributes in line with the transactional level: attributes bound to
    /// other tables are removed, then the level's resolution key and its table's primary key are
    /// added when their column names are missing, compared without case. Unlike
    /// SetResolutionKeyAttributes it runs whatever the list holds and ignores session keys. It
    /// needs both the level and the collection; otherwise nothing changes.
    /// </summary>
    private void SetTransactionKeyAttributes()
    {
        try
        {
            if (_TransactionalResolutionLevel != null && _TransactionalAttributes != null)
            {
                var removeKeys = new List<IAttribute>();
                foreach (var attr in TransactionalAttributes)
                {
                    if (attr.DatabaseTable != null && 
                        attr.DatabaseTable.TableName != _TransactionalResolutionLevel.DefaultTable.TableName)
                    {
                        removeKeys.Add(attr);
                    }
                }
                foreach (var attr in removeKeys)
                {
                    this._TransactionalAttributes.Remove(attr);
                }

                if (_TransactionalResolutionLevel.ResolutionKey != null &&
                    !this.TransactionAttributeExists(_TransactionalResolutionLevel.ResolutionKey.ColumnName))
                {
                    this.TransactionalAttributes.Add(new AttributeColumn(_TransactionalResolutionLevel.ResolutionKey.ColumnName, _TransactionalResolutionLevel.ResolutionKey));
                }

                DatabaseObjects.DatabaseTable resTable = _TransactionalResolutionLevel.DefaultTable;
                if (!String.IsNullOrEmpty(resTable.PrimaryKey) &&
                    !this.TransactionAttributeExists(resTable.PrimaryKey))
                {
                    this.TransactionalAttributes.Add(new AttributeColumn(resTable.PrimaryKey, resTable.GetColumn(resTable.PrimaryKey)));
                }
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Case-insensitive match on column name, so 'customerid' matches 'CustomerID';
    /// KeyAttributeExists, by contrast, compares attribute names exactly.
    /// </summary>
    private bool AttributeExists(string databaseColumnName)
    {
        return _keyAttributes
            .Where((attr) => attr.DatabaseColumnName.ToLower() == databaseColumnName.ToLower())
            .Any();
    }

    private bool TransactionAttributeExists(string databaseColumnName)
    {
        return _TransactionalAttributes
            .Where((attr) => attr.DatabaseColumnName.ToLower() == databaseColumnName.ToLower())
            .Any();
    }

    /// <summary>
    /// Only a resolution level with the same name as the current one counts as a dependency; names
    /// are compared exactly and IDs are not compared.
    /// </summary>
    public override bool HasDependentObject(ISerializationCollectionItem depObj)
    {
        if (depObj is DatabaseObjects.ResolutionLevel &&
            ResolutionLevel != null &&
            depObj.Name == ResolutionLevel.Name)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Throws when an attribute with the same Name is already present, compared case-sensitively;
    /// column names are not checked here.
    /// </summary>
    public void AddKeyAttribute(IAttribute attribute)
    {
        if (KeyAttributeExists(attribute.Name))
        {
            throw DataflowUserException.AttributeAlreadyExists();
        }
        _keyAttributes.Add(attribute);
    }

    public bool KeyAttributeExists(string name)
    {
        return _keyAttributes.Cast<IAttribute>()
            .Where((attr) => attr.Name == name)
            .Any();
    }

    /// <summary>
    /// Builds a new group on every read, named after the definition and bound to the resolution
    /// level, holding the key attributes in list order with duplicates allowed.
    /// </summary>
    public AttributeGroup OutputAttributeGroup
    {
        get
        {
            AttributeGroup grp = new AttributeGroup(this.Name, this.ResolutionLevel);
            grp.AreDuplicateAttributesAllowed = true;

            foreach (var attr in _keyAttributes)
            {
                grp.Add(attr);
            }

            return grp;
        }
    }

    ObservableCollection<IAttribute> _keyAttributes;

    [SerializorProperty("a", Order = 2, IsDynamic = true)]
    public ObservableCollection<IAttribute> KeyAttributes
    {
        get
        {
            return this._keyAttributes;
        }
        set
        {
            if (_keyAttributes == value)
                return;
            if (_keyAttributes != null)
            {
                _keyAttributes.CollectionChanged -= KeyAttributes_CollectionChanged;
            }
            _keyAttributes = value;
            if (_keyAttributes != null)
            {
                _keyAttributes.CollectionChanged += KeyAttributes_CollectionChanged;
            }
            this.RaisePropertyChanged(nameof(KeyAttributes));
        }
    }

    /// <summary>
    /// Shared by KeyAttributes, OperationalAttributes and ListenerRepeaterParameters: any change
    /// marks the definition edited, updates its validation state and flags the database check.
    /// </summary>
    void KeyAttributes_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        this.PropogateEditStatus();
        this.ValidationStateChanged();
        this.DatabaseStatusChanged();
    }

    /// <summary>
    /// Paired table object and name, handled the same way as the offer and meta table pairs.
    /// </summary>
    private DatabaseObjects.DatabaseTable _contactTableUpgradeOnly;
    private string _contactTableNameUpgradeOnly;

    public DatabaseObjects.DatabaseTable ContactTable_UpgradeOnly
    {
        get
        {
            return this._contactTableUpgradeOnly;
        }
        // Setting the table copies its name into the name field, and null clears both.
        set
        {
            this._contactTableUpgradeOnly = value;
            if (value == null)
            {
                this._contactTableNameUpgradeOnly = null;
            }
            else
            {
                this._contactTableNameUpgradeOnly = value.TableName;
            }
            this.RaisePropertyChanged("ContactTableName");
            this.DatabaseStatusChanged();
        }
    }

    public string ContactTableName_UpgradeOnly
    {
        get
        {
            return this._contactTableNameUpgradeOnly;
        }
        // The name wins: the table object is kept only when it exists and already has exactly this
        // name; otherwise it is dropped and only the name remains.
        set
        {
            this._contactTableNameUpgradeOnly = value;
            if (value == null || this._contactTableUpgradeOnly == null)
            {
                this._contactTableUpgradeOnly = null;
            }
            else if (value != this._contactTableUpgradeOnly.TableName)
            {
                this._contactTableUpgradeOnly = null;
            }
            this.RaisePropertyChanged("ContactTableName");
            this.DatabaseStatusChanged();
        }
    }

    private DatabaseObjects.DatabaseTable _offerTable;
    private string _offerTableName;

    public DatabaseObjects.DatabaseTable OfferTable
    {
        get
        {
            return this._offerTable;
        }
        set
        {
            // Same pairing as the contact table: the table sets the name, and null clears both.
            this._offerTable = value;
            if (value == null)
            {
                this._offerTableName = null;
            }
            else
            {
                this._offerTableName = value.TableName;
            }
            this.RaisePropertyChanged(nameof(OfferTableName));
            this.DatabaseStatusChanged();
        }
    }

    /// <summary>
    /// Builds the offer history table through CampaignOutputHelper in the query generator's write
    /// schema. The table object's name, when one is set, takes precedence over the stored name. The
    /// result's primary key is ContactIDField, RPContactID. Errors are logged and rethrown.
    /// </summary>
    public DatabaseObjects.DatabaseTable GetVirtualOfferHistoryTable(QueryGenerator.IQueryGenerator QG)
    {
        try
        {
            var offerTableName = _offerTableName;
            if (_offerTable != null)
            {
                offerTableName = _offerTable.TableName;
            }

            var result = CampaignOutputHelper.GetOfferHistoryTable(
                offerTableName,
                this,
                QG.WriteSchema,
                QG);

            result.PrimaryKey = this.ContactIDField;
            return result;
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    public string OfferTableName
    {
        get
        {
            return this._offerTableName;
        }
        // Example: with _offerTable named 'OfferHistory', setting 'OfferHistory2' drops the table
        // object, so GetOfferHistoryTable then builds a table from the name alone; setting
        // 'OfferHistory' back does not restore it, because the object is already gone.
        set
        {
            this._offerTableName = value;

            if (value == null || this._offerTable == null)
            {
                this._offerTable = null;
            }
            else if (value != this._offerTable.TableName)
            {
                this._offerTable = null;
            }

            this.RaisePropertyChanged(nameof(OfferTableName));
            this.DatabaseStatusChanged();
        }
    }

    /// <summary>
    /// Derived names start from the stored offer table name; with the default 'OfferHistory' they
    /// read OfferHistory_SandBox, OfferHistory_States, OfferHistory_Content,
    /// OfferHistory_Content_Meta, OfferHistory_Details, OfferHistory_WebContent and
    /// OfferHistory_Details_SandBox. A null name yields only the suffix, such as '_SandBox'.
    /// </summary>
    public string OfferSandBoxTableName
    {
        get
        {
            return String.Format("{0}_SandBox", this._offerTableName);
        }
    }

    /// <summary>
    /// Follows the meta table name instead, giving OfferHistoryMeta_SandBox by default.
    /// </summary>
    public string MetaSandBoxTableName
    {
        get
        {
            return String.Format("{0}_SandBox", this._metaTableName);
        }
    }

    public string ContactSandBoxTableName_UpgradeOnly
    {
        get
        {
            return String.Format("{0}_SandBox", this._contactTableNameUpgradeOnly);
        }
    }

    public string StateTableName
    {
        get
        {
            return String.Format("{0}_States", this._offerTableName);
        }
    }

    public string ContentInstanceTableName
    {
        get
        {
            return String.Format("{0}_Content", this._offerTableName);
        }
    }

    public string ContentMetaTableName
    {
        get
        {
            return String.Format("{0}_Content_Meta", this._offerTableName);
        }
    }

    public string OfferDetailsTableName
    {
        get
        {
            return String.Format("{0}_Details", this._offerTableName);
        }
    }

    /// <summary>
    /// Table that links offer history rows to the web content published for them (its ContentID).
    /// </summary>
    public string WebContentTableName
    {
        get
        {
            return String.Format("{0}_WebContent", this._offerTableName);
        }
    }

    /// <summary>
    /// A fixed name that does not follow OfferTableName.
    /// </summary>
    public string OfferRealtimeControlTableName
    {
        get
        {
            return "OfferHistory_RealtimeControl";
        }
    }

    public string OfferDetailsSandboxTableName
    {
        get
        {
            return String.Format("{0}_Details_SandBox", this._offerTableName);
        }
    }

    private DatabaseObjects.DatabaseTable _metaTable;
    private string _metaTableName;

    public DatabaseObjects.DatabaseTable MetaDataTable
    {
        get
        {
            return this._metaTable;
        }
        set
        {
            _metaTable = value;
            if (value == null)
            {
                this._metaTableName = null;
            }
            else
            {
                this._metaTableName = value.TableName;
            }
            this.RaisePropertyChanged(nameof(MetaTableName));
            this.DatabaseStatusChanged();
        }
    }

    public string MetaTableName
    {
        get
        {
            return this._metaTableName;
        }
        // Same rule as OfferTableName: the table object survives only when its name equals the new
        // value exactly.
        set
        {
            this._metaTableName = value;
            if (value == null ||
                this._metaTable == null)
            {
                this._metaTable = null;
            }
            else if (value != this._metaTable.TableName)
            {
                this._metaTable = null;
            }
            this.RaisePropertyChanged(nameof(MetaTableName));
            this.DatabaseStatusChanged();
        }
    }

    private MetaItems _DefaultMetadata;

    /// <summary>
    /// Every item already in the new collection gets edit and property handlers, and the collection
    /// gets a change handler so later additions and removals are tracked; a new value also flags
    /// the database check.
    /// </summary>
    public MetaItems DefaultMetadata
    {
        get
        {
            return this._DefaultMetadata;
        }
        set
        {
            if (this._DefaultMetadata == value)
                return;

            if (this._DefaultMetadata != null)
            {
                _DefaultMetadata.CollectionChanged -= _DefaultMetadata_CollectionChanged;
            }
            this._DefaultMetadata = value;
            if (this._DefaultMetadata != null)
            {
                _DefaultMetadata.CollectionChanged += _DefaultMetadata_CollectionChanged;

                foreach (var item in _DefaultMetadata)
                {
                    item.OnEdit += item_OnEdit;
                    item.PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);
                }
            }

            this.RaisePropertyChanged(nameof(DefaultMetadata));
            this.DatabaseStatusChanged();
        }
    }

    /// <summary>
    /// Keeps item subscriptions in step with the collection for Add and Remove; removing with a new
    /// delegate instance works because delegates for the same method and target compare equal. Any
    /// change marks the definition edited and flags the database check.
    /// </summary>
    void _DefaultMetadata_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        this.PropogateEditStatus();
        this.DatabaseStatusChanged();

        if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add && e.NewItems != null)
        {
            foreach (IMetaItem item in e.NewItems)
            {
                item.OnEdit += item_OnEdit;
                item.PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);
            }
        }
        else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove && e.OldItems != null)
        {
            foreach (IMetaItem item in e.OldItems)
            {
                item.OnEdit -= item_OnEdit;
                item.PropertyChanged -= new PropertyChangedEventHandler(item_PropertyChanged);
            }
        }
    }

    bool _IsCustomAudienceDefinition;

    /// <summary>
    /// A custom definition makes RuntimeSessionIssues_Internal and ValidateDatabaseObjects return
    /// at once; changing the flag does not flag the database check.
    /// </summary>
    [SerializorProperty("iCAD")]
    public bool IsCustomAudienceDefinition
    {
        get
        {
            return _IsCustomAudienceDefinition;
        }
        set
        {
            if (_IsCustomAudienceDefinition == value)
            {
                return;
            }
            _IsCustomAudienceDefinition = value;
            this.RaisePropertyChanged(nameof(IsCustomAudienceDefinition));
        }
    }

    /// <summary>
    /// Adds the managed lists behind metadata items to the base list, skipping nulls, lists already
    /// present and lists not in the NotLoaded state, so only lists still to load are refreshed.
    /// </summary>
    public override List<PelneRex.Shared.Storage.ICustomList> GetManagedListsForRefresh()
    {
        var managedLists = base.GetManagedListsForRefresh();

        if (_DefaultMetadata == null)
        {
            return managedLists;
        }
        foreach (var item in _DefaultMetadata)
        {
            if (item is MetaItemManagedList)
            {
                var list = (item as MetaItemManagedList).List;
                if (list != null &&
                    !managedLists.Contains(list) &&
                    list.LoadStatus == PelneRex.Shared.Storage.ListState.NotLoaded)
                {
                    managedLists.Add(list);
                }
            }
        }
        return managedLists;
    }

    /// <summary>
    /// Same as GetManagedListsForRefresh without the load state check, so lists already loaded are
    /// included.
    /// </summary>
    public override List<PelneRex.Shared.Storage.ICustomList> GetManagedLists()
    {
        var managedLists = base.GetManagedLists();

        if (_DefaultMetadata == null)
        {
            return managedLists;
        }
        foreach (var item in _DefaultMetadata)
        {
            if (item is MetaItemManagedList)
            {
                var list = (item as MetaItemManagedList).List;
                if (list != null &&
                    !managedLists.Contains(list))
                {
                    managedLists.Add(list);
                }
            }
        }
        return managedLists;
    }

    /// <summary>
    /// Only a metadata item's column name, length or data type affect the database, so only those
    /// flag the database check; other edits arrive through item_OnEdit.
    /// </summary>
    void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "DBFieldName" || e.PropertyName == "Length" || e.PropertyName == "DataType")
        {
            this.DatabaseStatusChanged();
        }
    }

    void item_OnEdit(object sender, EventArgs e)
    {
        this.PropogateEditStatus();
    }

    /// <summary>
    /// Adds the production node first and then the sandbox node through the private overload.
    /// </summary>
    public void AddToDocumentCatalog(
        DatabaseMapping.DocumentDatabase.DocumentDatabaseObject rootNode,
        DatabaseMapping.DocumentDatabase.DocumentDatabaseObject parentNode,
        ISessionPropertyHelper session)
    {
        try
        {
            this.AddToDocumentCatalog(rootNode, parentNode, false, session);
            this.AddToDocumentCatalog(rootNode, parentNode, true, session);
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Returns the offer table object when set; otherwise a table built from the stored name,
    /// taking schema and database from the resolution level's default table when there is one and
    /// an empty schema otherwise. For sandbox the table is renamed to OfferSandBoxTableName, which
    /// derives from the stored name even when the object's name differs.
    /// </summary>
    public DatabaseObjects.DatabaseTable GetOfferHistoryTable(bool sandbox)
    {
        var table = this.OfferTable;
        if (table == null)
        {
            table = new DatabaseObjects.DatabaseTable()
            {
                Schema = string.Empty,
                TableName = this._offerTableName
            };
            if (_ResolutionLevel != null)
            {
                table.Schema = _ResolutionLevel.DefaultTable.Schema;
                table.DatabaseID = _ResolutionLevel.DefaultTable.DatabaseID;
            }
        }
        if (sandbox)
        {
            table = CampaignOutputHelper.RenameTable(
                table,
                OfferSandBoxTableName);
        }
        return table;
    }

    /// <summary>
    /// Describes one offer history node as document database fields: the fixed offer history
    /// columns, then each key attribute, then metadata written to the database, and for production
    /// only the details and states tables. Fixed fields take IDs through GetElementGuid so
    /// production and sandbox entries differ. Exceptions are logged and not rethrown, so a failure
    /// part way leaves the elements added so far in place.
    /// </summary>
    private void AddToDocumentCatalog(
        DatabaseMapping.DocumentDatabase.DocumentDatabaseObject rootNode,
        DatabaseMapping.DocumentDatabase.DocumentDatabaseObject parentNode,
        bool isTest,
        ISessionPropertyHelper session)
    {
        try
        {
            // Example: for a definition named Retail the node is 'Offer History - Retail', or
            // 'Offer History Sandbox  - Retail' for the test node, with two spaces from the joined
            // literals.
            var dbo = new DatabaseMapping.DocumentDatabase.DocumentDatabaseObject
            {
                DisplayName = "Offer History" + (isTest ? " Sandbox " : "") + " - " + Name,
                Name = "Offer History" + (isTest ? " Sandbox " : "") + " - " + Name,
                PathName = isTest ? DatabaseMapping.SQLDatabaseDefinition.DecisionStaticNameOfferHistorySandbox : DatabaseMapping.SQLDatabaseDefinition.DecisionStaticNameOfferHistory,
                Id = isTest ? DatabaseMapping.SQLDatabaseDefinition.DecisionStaticIDOfferHistorySandbox : DatabaseMapping.SQLDatabaseDefinition.DecisionStaticIDOfferHistory,
                ParentObject = parentNode,
                RootObject = rootNode
            };
            parentNode.EmbeddedObjects.Add(dbo);

            var table = this.GetOfferHistoryTable(isTest);

            // A null session, or a null list from it, yields null values through the
            // null-conditional chain, and the field is then added without session values.
            this.AddDocumentElement(
                rootNode,
                dbo,
                SampleNameField,
                "Audience output name",
                GetElementGuid("b5d4fb96-0970-4d04-9cb1-7da134e0cd26", isTest),
                table,
                DatabaseObjects.ColumnDataType.String,
                values: session?.GetAudienceOutputs()?.Select(c => (object)c)?.ToList());

            this.AddDocumentElement(
                rootNode,
                dbo,
                ChannelNameField,
                "Channel name",
                GetElementGuid("48e130e3-2a0c-4076-a9cf-6d1161703c06", isTest),
                table,
                DatabaseObjects.ColumnDataType.String,
                values: session?.GetChannelNames()?.Select(c => (object)c)?.ToList());

            this.AddDocumentElement(
                rootNode,
                dbo,
                OfferNameField,
                "Offer name",
                GetElementGuid("ea6d8826-ef28-406f-a2f2-5f9329716c84", isTest),
                table,
                DatabaseObjects.ColumnDataType.String,
                values: session?.GetOfferNames()?.Select(c => (object)c)?.ToList());

            this.AddDocumentElement(
                rootNode,
                dbo,
                ActivityNameField,
                "Activity name",
                GetElementGuid("c6eb3c11-8e3c-4fbb-9108-d37b675f7095", isTest),
                table,
                DatabaseObjects.ColumnDataType.String,
                values: session?.GetActivityNames()?.Select(c => (object)c)?.ToList());

            // Fields that pass no values and no length get the default lengths of
            // AddDocumentElement: 100 for strings and 10 for every other type.
            this.AddDocumentElement(
                rootNode,
                dbo,
                TimestampField,
                "Timestamp",
                GetElementGuid("318e9516-a063-4cbc-8eb1-f199627c09ff", isTest),
                table,
                DatabaseObjects.ColumnDataType.DateTime);

            this.AddDocumentElement(
                rootNode,
                dbo,
                OfferChannelSubNameField,
                "Offer channel name",
                GetElementGuid("68025dbe-df4c-407f-812b-64555f6ce96b", isTest),
                table,
                DatabaseObjects.ColumnDataType.String);

            this.AddDocumentElement(
                rootNode,
                dbo,
                AddressKeyField,
                "Address key",
                GetElementGuid("869724b9-6886-4cfc-a24b-db768a66dd54", isTest),
                table,
                DatabaseObjects.ColumnDataType.String);

            this.AddDocumentElement(
                rootNode,
                dbo,
                SelectedField,
                "Is selected",
                GetElementGuid("c5c9d22d-6524-4725-8718-9d3bba7daba8", isTest),
                table,
                DatabaseObjects.ColumnDataType.Bool);

            this.AddDocumentElement(
                rootNode,
                dbo,
                SampleIDField,
                "Audience output ID",
                GetElementGuid("b85b5b40-71d4-4ff9-a74b-63718ee3d098", isTest),
                table,
                DatabaseObjects.ColumnDataType.Integer);

            this.AddDocumentElement(
                rootNode,
                dbo,
                WorkflowIDField,
                "Workflow ID",
                GetElementGuid("c505f901-cba9-47f7-8428-be1d3aa67e7d", isTest),
                table,
                DatabaseObjects.ColumnDataType.Integer);

            this.AddDocumentElement(
                rootNode,
                dbo,
                ProcessIDField,
                "Audience ID",
                GetElementGuid("b95f1ff0-32ee-4664-9783-335129537fe8", isTest),
                table,
                DatabaseObjects.ColumnDataType.Integer);

            this.AddDocumentElement(
                rootNode,
                dbo,
                ChannelExecutionIDField,
                "Channel execution ID",
                GetElementGuid("7b26cf4a-4ca2-4eb4-adcc-88f2de9f32ea", isTest),
                table,
                DatabaseObjects.ColumnDataType.Integer);

            this.AddDocumentElement(
                rootNode,
                dbo,
                ContactIDField,
                "RP contact ID",
                GetElementGuid("b0abb44e-7289-4a07-ac17-d9820a197469", isTest),
                table,
                DatabaseObjects.ColumnDataType.BigInteger);

            this.AddDocumentElement(
                rootNode,
                dbo,
                IterationNumberField,
                "Iteration number",
                GetElementGuid("7c1e5a02-9d34-4f18-9b6a-2f5c8e1d9a44", isTest),
                table,
                DatabaseObjects.ColumnDataType.Integer);

            var md5 = System.Security.Cryptography.MD5.Create();

            foreach (var item in _keyAttributes)
            {
                // Key attributes take IDs from the MD5 hash of their column name, prefixed with
                // 'x' for the sandbox; the 16-byte hash fills a Guid exactly, so a given column
                // name yields the same ID each time under the same encoding and different IDs in
                // production and sandbox.
                var idOfColumn = md5.ComputeHash(Encoding.Default.GetBytes((isTest ? "x" : "") + item.DatabaseColumnName));

                var values = (List<object>)null;
                // Only string attributes with a loaded value list pass values, with null values
                // removed; the others are added without a list.
                if (item.DataType == DatabaseObjects.ColumnDataType.String &&
                    item.ValueListLoadState == eValueListLoadState.Loaded &&
                    item.ValueList != null)
                {
                    values = item.ValueList.Where(v => v.Value != null).Select(v => v.Value).ToList();
                }

                if (values == null)
                {
                    this.AddDocumentElement(
                        rootNode,
                        dbo,
                        item.DatabaseColumnName,
                        item.Name,
                        new Guid(idOfColumn),
                        table,
                        item.DataType,
                        item.Length);
                }
                else
                {
                    this.AddDocumentElement(
                        rootNode,
                        dbo,
                        item.DatabaseColumnName,
                        item.Name,
                        new Guid(idOfColumn),
                        table,
                        item.DataType,
                        item.Length,
                        values);
                }
            }

            // Metadata fields go on the meta table; without a table object one is built from the
            // stored name, with the resolution level's schema and database when available and an
            // empty schema otherwise.
            var metaTable = _metaTable;
            if (metaTable == null)
            {
                metaTable = new DatabaseObjects.DatabaseTable()
                {
                    Schema = string.Empty,
                    TableName = this._metaTableName
                };
                if (_ResolutionLevel != null)
                {
                    metaTable.Schema = _ResolutionLevel.DefaultTable.Schema;
                    metaTable.DatabaseID = _ResolutionLevel.DefaultTable.DatabaseID;
                }
            }
            foreach (var metaItem in _DefaultMetadata)
            {
                // Items not written to the database get no field at all.
                if (metaItem.WriteToDatabase)
                {
                    var values = (List<object>)null;
                    // Values are offered only for string items: a basic item constrained by a list
                    // gives its string constants, and a managed list item gives the string values
                    // of its loaded list.
                    if (metaItem.DataType == DatabaseObjects.ColumnDataType.String)
                    {
                        if (metaItem is MetaItemBasic miBasic)
                        {
                            if (miBasic.IsConstrainedByList)
                            {
                                values = miBasic.ConstrainedValueList
                                    .Where(v => v.Value is string)
                                    .Select(v => v.Value)
                                    .ToList();
                            }
                        }
                        else if (metaItem is MetaItemManagedList miList)
                        {
                            if (miList.IsListLoaded &&
                                miList.CurrentList != null)
                            {
                                values = miList.CurrentList
                                    .Where(v => v.Value is string)
                                    .Select(v => (object)v.Value)
                                    .ToList();
                            }
                        }
                    }

                    // The item's own ID, passed through GetElementGuid, identifies its field, so
                    // the sandbox copy differs from the production one in its first character.
                    if (values != null)
                    {
                        this.AddDocumentElement(
                            rootNode,
                            dbo,
                            metaItem.DBFieldName,
                            metaItem.Name,
                            GetElementGuid(metaItem.ID.ToString(), isTest),
                            metaTable,
                            metaItem.DataType,
                            metaItem.Length,
                            values: values);
                    }
                    else
                    {
                        this.AddDocumentElement(
                            rootNode,
                            dbo,
                            metaItem.DBFieldName,
                            metaItem.Name,
                            GetElementGuid(metaItem.ID.ToString(), isTest),
                            metaTable,
                            metaItem.DataType,
                            metaItem.Length);
                    }
                }
            }

            // Process additional columns when we are not in the sandbox.
            if (!isTest)
            {
                // The details table takes its schema and database from the meta table; its columns
                // get fixed IDs that are not passed through GetElementGuid, since they are added
                // only for production.
                var offerDetailsTable = new DatabaseObjects.DatabaseTable
                {
                    DatabaseID = metaTable.DatabaseID,
                    Schema = metaTable.Schema,
                    TableName = OfferDetailsTableName
                };
                this.AddDocumentElement(
                    rootNode,
                    dbo,
                    "DeliveryMethod",
                    "Delivery method",
                    new Guid("0a1428f6-19df-4f01-beb2-616cd619d2b8"),
                    offerDetailsTable,
                    DatabaseObjects.ColumnDataType.String,
                    values: session?.GetChannelDeliveryMethods()?.Select(c => (object)c)?.ToList());

                this.AddDocumentElement(
                    rootNode,
                    dbo,
                    "InteractionName",
                    "Interaction name",
                    new Guid("aeaa19e0-4ba2-42cb-953b-a708956df865"),
                    offerDetailsTable,
                    DatabaseObjects.ColumnDataType.String,
                    values: session?.GetInteractionNames()?.Select(c => (object)c)?.ToList());

                this.AddDocumentElement(
                    rootNode,
                    dbo,
                    "FirstExecutionDate",
                    "First execution date",
                    new Guid("c72ac28f-f9cf-4c0d-874b-13614ed5eb32"),
                    offerDetailsTable,
                    DatabaseObjects.ColumnDataType.DateTime);

                this.AddDocumentElement(
                    rootNode,
                    dbo,
                    "LastExecutionDate",
                    "Last execution date",
                    new Guid("8bd083e4-1355-44f1-bd1e-a5f3cf11e1dd"),
                    offerDetailsTable,
                    DatabaseObjects.ColumnDataType.DateTime);

                this.AddDocumentElement(
                    rootNode,
                    dbo,
                    "TargetCount",
                    "Target count",
                    new Guid("18e7e083-e232-43af-8810-6bdaf75eae9c"),
                    offerDetailsTable,
                    DatabaseObjects.ColumnDataType.BigInteger);

                this.AddDocumentElement(
                    rootNode,
                    dbo,
                    "SeedCount",
                    "Seed count",
                    new Guid("9a273dfb-e2c1-44d1-b08d-40daf0808691"),
                    offerDetailsTable,
                    DatabaseObjects.ColumnDataType.Integer);

                // The states table likewise uses the meta table's schema and database and is named
                // by StateTableName.
                var offerStatesTable = new DatabaseObjects.DatabaseTable
                {
                    DatabaseID = metaTable.DatabaseID,
                    Schema = metaTable.Schema,
                    TableName = StateTableName
                };
                this.AddDocumentElement(
                    rootNode,
                    dbo,
                    "FulfillmentState",
                    "State",
                    new Guid("4810c03a-28e4-42b7-9649-d416446c29c0"),
                    offerStatesTable,
                    DatabaseObjects.ColumnDataType.String,
                    values: session?.GetStateNames()?.Select(c => (object)c)?.ToList());

                this.AddDocumentElement(
                    rootNode,
                    dbo,
                    "EventName",
                    "State detail",
                    new Guid("93f9618b-d32c-44ce-8c30-76d9e841ebf0"),
                    offerStatesTable,
                    DatabaseObjects.ColumnDataType.String);

                this.AddDocumentElement(
                    rootNode,
                    dbo,
                    "Timestamp",
                    "State timestamp",
                    new Guid("e698025a-10ab-463b-af56-c32fff34c365"),
                    offerStatesTable,
                    DatabaseObjects.ColumnDataType.DateTime);
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
        }
    }

    /// <summary>
    /// Derives the sandbox ID from the production one by replacing the first character: 'a' becomes
    /// 'b' and any other character becomes 'a', keeping the rest. Example: 'b5d4fb96-...' gives
    /// 'a5d4fb96-...', and an ID starting with 'a' gives one starting with 'b'. Production IDs pass
    /// through unchanged. The match is case-sensitive, and new Guid throws when the result is not a
    /// valid GUID string.
    /// </summary>
    private Guid GetElementGuid(string id, bool isTest)
    {
        if (isTest)
        {
            if (id.StartsWith('a'))
            {
                return new Guid("b" + id.Substring(1));
            }
            else
            {
                return new Guid("a" + id.Substring(1));
            }
        }
        else
        {
            return new Guid(id);
        }
    }

    /// <summary>
    /// Finds or adds the named column on table, sets its length, and wraps it in an AttributeColumn
    /// marked loaded and carrying the static ID, then adds it through the attribute overload. The
    /// table passed in is changed: a missing column is added to it and an existing column's length
    /// is overwritten.
    /// </summary>
    private void AddDocumentElement(
        DatabaseMapping.DocumentDatabase.DocumentDatabaseObject rootNode,
        DatabaseMapping.DocumentDatabase.DocumentDatabaseObject topDoc,
        string columnName,
        string displayName,
        Guid staticID,
        DatabaseObjects.DatabaseTable table,
        DatabaseObjects.ColumnDataType datatype = DatabaseObjects.ColumnDataType.String,
        int? length = null,
        List<object> values = null)
    {
        try
        {
            // Default lengths when none is passed: 100 for strings and 10 for every other type.
            if (length == null)
            {
                if (datatype == DatabaseObjects.ColumnDataType.String)
                {
                    length = 100;
                }
                else
                {
                    length = 10;
                }
            }

            DatabaseObjects.DatabaseColumn column;
            column = table.GetColumn(columnName);
            if (column == null)
            {
                column = table.AddColumn(columnName, datatype, 0);
            }

            column.Length = length.Value;

            AttributeColumn attribute = new AttributeColumn(displayName, column);
            attribute.AttributeStaticID = staticID;
            // Marked loaded so the attribute overload may fall back to the attribute's own value
            // list when no values were passed.
            attribute.ValueListLoadState = eValueListLoadState.Loaded;

            AddDocumentElement(
                rootNode,
                topDoc,
                attribute,
                values);
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Creates one field element from an attribute, with PathName 'Table.Column', or '.Column' when
    /// the attribute has no table, and adds it to topDoc.
    /// </summary>
    private void AddDocumentElement(
        DatabaseMapping.DocumentDatabase.DocumentDatabaseObject rootNode,
        DatabaseMapping.DocumentDatabase.DocumentDatabaseObject topDoc,
        IAttribute item,
        List<object> values)
    {
        try
        {
            var element = new PelneRex.Resonance.DatabaseMapping.DocumentDatabase.DocumentElement
            {
                DataType = item.DataType,
                DisplayName = item.Name,
                ElementType = PelneRex.Resonance.DatabaseMapping.DocumentDatabase.DocumentElementType.Field,
                Id = item.AttributeStaticID,
                Length = item.Length,
                Name = item.DatabaseColumnName,
                PathName = item.DatabaseTable?.TableName + '.' + item.DatabaseColumnName,
                ParentObject = topDoc,
                RootObject = rootNode,
                SourceAttribute = item,
                Values = values
            };

            // Doubles show 4 decimal places and Money shows 2; other types keep the element's
            // default.
            if (item.DataType == DatabaseObjects.ColumnDataType.Double)
            {
                element.NumberOfDecimalPlaces = 4;
            }
            else if (item.DataType == DatabaseObjects.ColumnDataType.Money)
            {
                element.NumberOfDecimalPlaces = 2;
            }
            else if (item.DataType == DatabaseObjects.ColumnDataType.String &&
                values == null &&
                item.ValueListLoadState == eValueListLoadState.Loaded &&
                item.ValueList != null)
            {
                // A string attribute with no values passed falls back to its own loaded value
                // list, dropping null values.
                element.Values = item.ValueList.Where(v => v.Value != null).Select(v => v.Value).ToList();
            }

            topDoc.Elements.Add(element);
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    #region Fixed Validation Fields

    /// <summary>
    /// Fixed column names of the offer history table, read by AddToDocumentCatalog,
    /// GetVirtualOfferHistoryTable, GetContactCountFilter and IsReservedFieldName.
    /// </summary>
    public string SampleNameField        { get { return "OutputName"; } }
    public string ProcessIDField         { get { return "DataflowID"; } }
    public string SampleIDField          { get { return "OutputID"; } }
    public string WorkflowIDField        { get { return "WorkflowID"; } }
    public string OfferNameField         { get { return "OfferName"; } }
    public string OfferCodeField         { get { return "OfferCode"; } }
    public string OfferAssetMetadataField { get { return "AssetMetadata"; } }
    public string OfferTemplateInstanceField { get { return "OfferTemplateInstanceID"; } }
    public string IterationNumberField     { get { return "IterationNumber"; } }
    public string WaveNumberField          { get { return "WaveNumber"; } }
    public string InstanceIterationField   { get { return "InstanceIteration"; } }
    public string ChannelNameField         { get { return "ChannelName"; } }
    public string ActivityNameField        { get { return "OfferActivityName"; } }
    public string TimestampField           { get { return "Timestamp"; } }
    public string OfferChannelSubNameField   { get { return "OfferChannelSubName"; } }
    public string ChannelExecutionIDField  { get { return "ChannelExecutionID"; } }
    public string ContactIDField           { get { return "RPContactID"; } }
    public string SelectedField            { get { return "Selected"; } }
    public string AddressKeyField          { get { return "AddressKey"; } }

    #endregion

    bool _IsValidationUpdateRequired;

    /// <summary>
    /// Set by DatabaseStatusChanged and cleared at the end of LoadXML; a change also calls
    /// RaiseIsValidatedPropertyChangeEvent on the owning collection when that collection is a
    /// DataflowTemplateDefinitions.
    /// </summary>
    public bool IsValidationUpdateRequired
    {
        get
        {
            return _IsValidationUpdateRequired;
        }
        set
        {
            if (_IsValidationUpdateRequired == value)
            {
                return;
            }
            _IsValidationUpdateRequired = value;
            this.RaisePropertyChanged(nameof(IsValidationUpdateRequired));

            if (this.SerializationCollection != null &&
                this.SerializationCollection is DataflowTemplateDefinitions)
            {
                ((DataflowTemplateDefinitions)this.SerializationCollection).RaiseIsValidatedPropertyChangeEvent();
            }
        }
    }

    /// <summary>
    /// A change to IsValidationUpdateRequired is not passed on as an edit, so flagging the database
    /// check alone does not mark the definition edited; every other property name goes to the base
    /// class.
    /// </summary>
    public override void PropogateEditStatus(string propertyNameChanged)
    {
        if (propertyNameChanged != "IsValidationUpdateRequired")
        {
            base.PropogateEditStatus(propertyNameChanged);
        }
    }

    /// <summary>
    /// Save status is also pushed to the metadata and to the key attributes through a group freshly
    /// built by OutputAttributeGroup.
    /// </summary>
    public override void PropogateSaveStatus()
    {
        base.PropogateSaveStatus();

        if (this.DefaultMetadata != null)
        {
            this.DefaultMetadata.PropogateSaveStatus();
        }
        if (this.OutputAttributeGroup != null)
        {
            this.OutputAttributeGroup.PropogateSaveStatus();
        }
    }

    /// <summary>
    /// Renaming or redescribing the definition also updates its validation state.
    /// </summary>
    protected override void RaisePropertyChanged(string propertyName)
    {
        base.RaisePropertyChanged(propertyName);
        if (propertyName == "Name" || propertyName == "Description")
        {
            this.ValidationStateChanged();
        }
    }

    /// <summary>
    /// Common sink for every change that affects which database objects are needed; it sets
    /// IsValidationUpdateRequired, whose setter notifies the owning collection.
    /// </summary>
    public void DatabaseStatusChanged()
    {
        this.IsValidationUpdateRequired = true;
    }

    /// <summary>
    /// Read from InteractionHelper on every access.
    /// </summary>
    public MetaItems SystemParameters
    {
        get
        {
            return InteractionHelper.SystemParameters;
        }
    }

    /// <summary>
    /// Starts empty, is replaced only by LoadXML, and is written to XML only when it holds at least
    /// one parameter.
    /// </summary>
    ParameterList<IParameter> _UserParameters = new ParameterList<IParameter>();

    public ParameterList<IParameter> UserParameters
    {
        get
        {
            return _UserParameters;
        }
    }

    /// <summary>
    /// Builds the root selection rule on the resolution level, or returns null without one. A
    /// transactional level is nested only when the definition is transactional, that level names a
    /// database, and its default table is in the same database as the main level's. The global
    /// contact rule is added only when it is an SQL rule.
    /// </summary>
    public PelneRex.Resonance.SelectionRules.SelectionRule GetGlobalFilter()
    {
        if (_ResolutionLevel != null)
        {
            var root = new PelneRex.Resonance.SelectionRules.SelectionRule("", _ResolutionLevel);
            if (_IsTransactionalDataflow && _TransactionalResolutionLevel != null)
            {
                if (_TransactionalResolutionLevel.DatabaseID != null &&
                    _TransactionalResolutionLevel.DefaultTable.DatabaseID == _ResolutionLevel.DefaultTable.DatabaseID)
                {
                    var rootT = new PelneRex.Resonance.SelectionRules.SelectionRule("", _TransactionalResolutionLevel);
                    root.Add(rootT);
                }
            }
            if (_GlobalContactRule != null)
            {
                if (_GlobalContactRule.IsSQLRule)
                {
                    root.Add(_GlobalContactRule.GetSelectionRule());
                }
            }
            return root;
        }
        return null;
    }

    bool _ExecuteContentSelectionInTestMode;

    [SerializorProperty("eCSTm")]
    public bool ExecuteContentSelectionInTestMode
    {
        get
        {
            return _ExecuteContentSelectionInTestMode;
        }
        set
        {
            if (_ExecuteContentSelectionInTestMode == value)
                return;
            this._ExecuteContentSelectionInTestMode = value;
            this.RaisePropertyChanged(nameof(ExecuteContentSelectionInTestMode));
        }
    }

    #region Backfill Property

    bool _IsBackfillExportRequired;

    [SerializorProperty("iBER", Order = 9)]
    public bool IsBackfillExportRequired
    {
        get
        {
            return _IsBackfillExportRequired;
        }
        set
        {
            if (_IsBackfillExportRequired == value)
            {
                return;
            }
            _IsBackfillExportRequired = value;
            this.RaisePropertyChanged(nameof(IsBackfillExportRequired));
            // Same clearing as IsValidationExportRequired, applied to the backfill destination
            // fields.
            if (!this.IsDeserializing)
            {
                if (!_IsBackfillExportRequired)
                {
                    _BackfillExtractLocation = Interactions.Channels.eExtractLocation.UseDefault;
                    _BackfillExtractFTPLocation = null;
                    _BackfillExtractContentProvider = null;

                    base.RaisePropertyChanged(this, nameof(BackfillExtractLocation), false);
                    base.RaisePropertyChanged(this, nameof(BackfillExtractFTPLocation), false);
                    base.RaisePropertyChanged(this, nameof(BackfillExtractContentProvider), false);
                }
            }
        }
    }

    bool _IsBackfillAppliedToTestMode;

    [SerializorProperty("iBATT")]
    public bool IsBackfillAppliedToTestMode
    {
        get { return _IsBackfillAppliedToTestMode; }
        set
        {
            if (_IsBackfillAppliedToTestMode == value) return;
            this._IsBackfillAppliedToTestMode = value;
            this.RaisePropertyChanged(nameof(IsBackfillAppliedToTestMode));
        }
    }

    bool _IsBackfillExportForChannelMetrics;

    [SerializorProperty("iBECM")]
    public bool IsBackfillExportForChannelMetrics
    {
        get { return _IsBackfillExportForChannelMetrics; }
        set
        {
            if (_IsBackfillExportForChannelMetrics == value) return;
            this._IsBackfillExportForChannelMetrics = value;
            this.RaisePropertyChanged(nameof(IsBackfillExportForChannelMetrics));
        }
    }

    /// <summary>
    /// Where should the backfilled export be placed?
    /// </summary>
    Interactions.Channels.eExtractLocation _BackfillExtractLocation;

    [SerializorProperty("bELT", Order = 10)]
    public Interactions.Channels.eExtractLocation BackfillExtractLocation
    {
        get
        {
            return _BackfillExtractLocation;
        }
        set
        {
            if (_BackfillExtractLocation == value)
            {
                return;
            }
            _BackfillExtractLocation = value;
            this.RaisePropertyChanged(nameof(BackfillExtractLocation));

            if (!this.IsDeserializing)
            {
                // Same destination clearing as ValidationExtractLocation, applied to the backfill
                // fields.
                switch (_BackfillExtractLocation)
                {
                    case Interactions.Channels.eExtractLocation.UseDefault:
                    case Interactions.Channels.eExtractLocation.NetworkPath:
                        _BackfillExtractFTPLocation = null;
                        _BackfillExtractContentProvider = null;
                        base.RaisePropertyChanged(this, nameof(BackfillExtractFTPLocation), false);
                        base.RaisePropertyChanged(this, nameof(BackfillExtractContentProvider), false);
                        break;
                    case Interactions.Channels.eExtractLocation.FTPServer:
                        _BackfillExtractContentProvider = null;
                        base.RaisePropertyChanged(this, nameof(BackfillExtractContentProvider), false);
                        break;
                    case Interactions.Channels.eExtractLocation.ExternalContentProvider:
                        _BackfillExtractFTPLocation = null;
                        base.RaisePropertyChanged(this, nameof(BackfillExtractFTPLocation), false);
                        break;
                }
            }

            this.ValidationStateChanged();
        }
    }

    /// <summary>
    /// If audience exports are being placed on an FTP server, specify the location.
    /// </summary>
    FTPLocation _BackfillExtractFTPLocation;

    [SerializorProperty("bfFtp", IsUpdatableFromSession = true, Order = 11)]
    public FTPLocation BackfillExtractFTPLocation
    {
        get
        {
            return _BackfillExtractFTPLocation;
        }
        set
        {
            if (_BackfillExtractFTPLocation == value)
            {
                return;
            }
            _BackfillExtractFTPLocation = value;
            this.RaisePropertyChanged(nameof(BackfillExtractFTPLocation));
            this.ValidationStateChanged();
        }
    }

    /// <summary>
    /// If audience exports are being placed to an external content provider via the Conversion Service, specify the location.
    /// </summary>
    PelneRex.Shared.ContentManagement.IContentManagementConnector _BackfillExtractContentProvider;

    [SerializorProperty("bfEcp", IsUpdatableFromSession = true, Order = 12)]
    public PelneRex.Shared.ContentManagement.IContentManagementConnector BackfillExtractContentProvider
    {
        get
        {
            return _BackfillExtractContentProvider;
        }
        set
        {
            if (_BackfillExtractContentProvider == value)
            {
                return;
            }
            _BackfillExtractContentProvider = value;
            this.RaisePropertyChanged(nameof(BackfillExtractContentProvider));
            this.ValidationStateChanged();
        }
    }

    TextBuilder _BackfillPathTextBuilder;

    [SerializorProperty("bfETB")]
    public TextBuilder BackfillPathTextBuilder
    {
        get
        {
            return this._BackfillPathTextBuilder;
        }
        set
        {
            // Null is ignored as in ExportPathTextBuilder, so BackfillExportPath can read Text
            // without a check.
            if (this._BackfillPathTextBuilder == value ||
                value == null)
            {
                return;
            }

            if (this._BackfillPathTextBuilder != null)
            {
                this.UnmonitorChildObjectEditStatusEvents(this._BackfillPathTextBuilder);
                this._BackfillPathTextBuilder.PropertyChanged -= _BackfillPathTextBuilder_PropertyChanged;
            }

            this._BackfillPathTextBuilder = value;

            if (this._BackfillPathTextBuilder != null)
            {
                this.MonitorChildObjectEditStatusEvents(this._BackfillPathTextBuilder);
                this._BackfillPathTextBuilder.PropertyChanged += _BackfillPathTextBuilder_PropertyChanged;

                // The backfill context holds bracketed names until another context is set, so
                // context parts show those names in the path text.
                SetBackfillExportTextContext(
                    "[TEST]",
                    "[Table Name]",
                    "[Query Type]");
            }

            this.RaisePropertyChanged(nameof(BackfillPathTextBuilder));
        }
    }

    void _BackfillPathTextBuilder_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "Text")
        {
            this.RaisePropertyChanged(nameof(BackfillExportPath));
            this.ValidationStateChanged();
        }
    }

    public string BackfillExportPath
    {
        get
        {
            return this._BackfillPathTextBuilder.Text;
        }
    }

    private void SetBackfillExportTextContext(
        string isTest,
        string tableName,
        string queryType)
    {
        var ctx = GetBackfillExportTextContext(
            isTest,
            tableName,
            queryType);

        if (_BackfillPathTextBuilder != null)
        {
            _BackfillPathTextBuilder.SetContext(ctx);
        }
    }

    /// <summary>
    /// Keys match the backfill templates of InitializeFactory; for example tableName fills the
    /// 'Table name' part through the key 'tablename'.
    /// </summary>
    public static TextContext GetBackfillExportTextContext(
        string isTest,
        string tableName,
        string queryType)
    {
        TextContext ctx = new TextContext();
        ctx.SetParameter("testmode", isTest);
        ctx.SetParameter("tablename", tableName);
        ctx.SetParameter("querytype", queryType);
        return ctx;
    }

    ExportTemplate _BackfillExportTemplate;

    [SerializorProperty("bET", IsDynamic = true)]
    public ExportTemplate BackfillExportTemplate
    {
        get
        {
            return _BackfillExportTemplate;
        }
        set
        {
            if (_BackfillExportTemplate == value)
            {
                return;
            }

            // Saving the backfill template updates this definition's validation state, so the save
            // handler moves from the old template to the new one.
            if (_BackfillExportTemplate != null)
            {
                _BackfillExportTemplate.OnSave -= _BackfillExportTemplate_OnSave;
            }
            _BackfillExportTemplate = value;
            if (_BackfillExportTemplate != null)
            {
                _BackfillExportTemplate.OnSave += _BackfillExportTemplate_OnSave;
            }

            this.RaisePropertyChanged(nameof(BackfillExportTemplate));
        }
    }

    void _BackfillExportTemplate_OnSave(object sender, EventArgs e)
    {
        this.ValidationStateChanged();
    }

    #endregion

    /// <summary>
    /// Refreshes references from the session: the contact, meta and offer tables, the session keys,
    /// the metadata and the operational level's pending state. Tables come from the main database's
    /// catalog, or from the session's plain table collection when that catalog is not available.
    /// Each table object is replaced by its session update and rebound to the catalog's spelling,
    /// and a table known only by name is looked up in the catalog. Errors are logged and rethrown.
    /// </summary>
    public override void UpdateFromSessionObjects(SessionObjects cloud)
    {
        try
        {
            // Saved so that changes made while refreshing, such as key attributes added by
            // SetResolutionKeyAttributes that flag the database check, do not leave the flag
            // altered; it is restored at the end.
            bool previous = this.IsValidationUpdateRequired;

            base.UpdateFromSessionObjects(cloud);

            DatabaseObjects.DatabaseTableCollection tables = null;
            var databases = (DatabaseObjects.Databases)cloud.GetSerializationCollection(typeof(DatabaseObjects.Databases));
            if (databases != null)
            {
                var targetDb = databases.Where(db => db.ID == DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID).FirstOrDefault();
                if (targetDb != null)
                {
                    tables = targetDb.Catalog;
                }
            }
            if (tables == null)
            {
                tables = (DatabaseObjects.DatabaseTableCollection)cloud.GetSerializationCollection(typeof(DatabaseObjects.DatabaseTableCollection));
            }

            if (_contactTableUpgradeOnly != null)
            {
                this._contactTableUpgradeOnly = RebindToCatalogTable(
                    tables,
                    (DatabaseObjects.DatabaseTable)cloud.GetUpdate(_contactTableUpgradeOnly),
                    this._contactTableNameUpgradeOnly);
            }
            else if (!String.IsNullOrEmpty(this._contactTableNameUpgradeOnly) && tables != null)
            {
                // Lookups pass an empty schema and go by name; the validation state is updated
                // because a table that was only named may now be found.
                _contactTableUpgradeOnly = tables.ItemByTableName("", _contactTableNameUpgradeOnly);
                ValidationStateChanged();
            }

            if (_metaTable != null)
            {
                this._metaTable = RebindToCatalogTable(
                    tables,
                    (DatabaseObjects.DatabaseTable)cloud.GetUpdate(MetaDataTable),
                    this._metaTableName);
            }
            else if (!String.IsNullOrEmpty(this._metaTableName) && tables != null)
            {
                _metaTable = tables.ItemByTableName("", _metaTableName);
                ValidationStateChanged();
            }

            if (_offerTable != null)
            {
                this._offerTable = RebindToCatalogTable(
                    tables,
                    (DatabaseObjects.DatabaseTable)cloud.GetUpdate(OfferTable),
                    this._offerTableName);
            }
            else if (!String.IsNullOrEmpty(this._offerTableName) && tables != null)
            {
                _offerTable = tables.ItemByTableName("", _offerTableName);
                ValidationStateChanged();
            }

            // Session keys are replaced only when the session carries a key collection; a
            // collection of another type gives null through the as cast.
            if (cloud.ContainsSerializationCollection(typeof(DatabaseObjects.DatabaseKeys)))
            {
                this._sessionKeys = cloud.GetSerializationCollection(typeof(DatabaseObjects.DatabaseKeys)) as DatabaseObjects.DatabaseKeys;
                // A definition without key attributes (one read before the session keys were known) takes its
                // resolution level's default keys now.
                if (_keyAttributes.Count == 0)
                {
                    this.SetResolutionKeyAttributes();
                }
            }

            // Metadata items refresh their own references from the same session objects.
            if (this._DefaultMetadata != null)
            {
                this._DefaultMetadata.UpdateFromSessionObjects(cloud);
            }

            // Only an operational definition creates its own level, so only then is the pending
            // flag recomputed: it is true while the session's resolution levels do not contain the
            // level.
            if (_isOperationalDataflowDefinition)
            {
                var cres = (DatabaseObjects.ResolutionLevels)cloud.GetSerializationCollection(typeof(DatabaseObjects.ResolutionLevels));
                if (cres != null)
                {
                    _IsResolutionLevelPendingCreate = !cres.Contains(this.ResolutionLevel);
                    base.RaisePropertyChanged(this, nameof(IsResolutionLevelPendingCreate), false);
                }
            }

            // Writing the saved value back goes through the setter, which notifies the owning
            // collection if the value differs.
            this.IsValidationUpdateRequired = previous;
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Returns the catalog's table instead of current when the catalog, searched by tableName with
    /// an empty schema, holds a different object whose schema or name differs under ordinal
    /// comparison, and logs a warning. Example: current 'dbo.offerhistory' against catalog
    /// 'dbo.OfferHistory' returns the catalog table. A null input, an empty name, a missing catalog
    /// entry, the same object or an identical spelling keeps current.
    /// </summary>
    private static DatabaseObjects.DatabaseTable RebindToCatalogTable(
        DatabaseObjects.DatabaseTableCollection tables,
        DatabaseObjects.DatabaseTable current,
        string tableName)
    {
        if (current == null || tables == null || string.IsNullOrEmpty(tableName))
        {
            return current;
        }

        var catalogued = tables.ItemByTableName("", tableName);
        if (catalogued == null || ReferenceEquals(catalogued, current))
        {
            return current;
        }

        if (string.Equals(catalogued.Schema, current.Schema, StringComparison.Ordinal) &&
            string.Equals(catalogued.TableName, current.TableName, StringComparison.Ordinal))
        {
            return current;
        }

        PelneRex.Shared.LoggerHelper.Log($"[27823] Audience definition table '{current.Schema}.{current.TableName}' re-bound to the session catalog version '{catalogued.Schema}.{catalogued.TableName}' - the cached casing had drifted from the catalog and would fail on a case-sensitive data warehouse.", System.Diagnostics.TraceEventType.Warning, "Business Error");
        return catalogued;
    }

    /// <summary>
    /// Adds the two global rules, when set, to the dynamic objects saved with this definition.
    /// </summary>
    public override void GetDynamicDependantObjects(List<DynamicDependendObject> savedObjects, bool isTopObject, bool forceIsDynamic)
    {
        base.GetDynamicDependantObjects(savedObjects, isTopObject, forceIsDynamic);

        if (this._GlobalContactRule != null)
        {
            SerializationHelper.AddDynamicObject(savedObjects, this._GlobalContactRule, false, false, false, forceIsDynamic, false, false, false);
        }
        if (this._GlobalControlGroupRule != null)
        {
            SerializationHelper.AddDynamicObject(savedObjects, this._GlobalControlGroupRule, false, false, false, forceIsDynamic, false, false, false);
        }
    }

    /// <summary>
    /// Registers the objects that GetXML and PropertiesXML refer to by index. A global rule that is
    /// a document database decision whose SQL definition enables contact rules is wrapped in a new
    /// SelectionRule when no dynamic object with its ID is listed yet, and the wrapper's shared
    /// objects are collected. Any other rule has its own shared objects collected when not already
    /// listed. Either way one rule object is then added. The three tables follow with their
    /// columns, then metadata and, when present, user parameters.
    /// </summary>
    public override void GetSharedObjects(SharedSerializedObjectList objects, Dictionary<string, object> param, bool isTopObject)
    {
        base.GetSharedObjects(objects, param, isTopObject);

        if (_GlobalContactRule != null)
        {
            if (_GlobalContactRule is DocumentDatabaseDecision decision &&
                decision.DocumentDefinition is DatabaseMapping.SQLDatabaseDefinition sqlDefinition &&
                sqlDefinition.EnableContactRules)
            {
                var useRule = _GlobalContactRule;
                if (objects.GetDynamicObject(_GlobalContactRule.ID) == null)
                {
                    useRule = new SelectionRule(decision, true);
                    useRule.GetSharedObjects(
                        objects,
                        param,
                        false);
                }
                objects.AddObject(useRule);
            }
            else
            {
                if (objects.GetDynamicObject(_GlobalContactRule.ID) == null)
                {
                    _GlobalContactRule.GetSharedObjects(
                        objects,
                        param,
                        false);
                }
                objects.AddObject(_GlobalContactRule);
            }
        }

        if (_GlobalControlGroupRule != null)
        {
            if (_GlobalControlGroupRule is DocumentDatabaseDecision decision &&
                decision.DocumentDefinition is DatabaseMapping.SQLDatabaseDefinition sqlDefinition &&
                sqlDefinition.EnableContactRules)
            {
                var useRule = _GlobalControlGroupRule;
                if (objects.GetDynamicObject(_GlobalControlGroupRule.ID) == null)
                {
                    useRule = new SelectionRule(decision, true);
                    useRule.GetSharedObjects(
                        objects,
                        param,
                        false);
                }
                objects.AddObject(useRule);
            }
            else
            {
                if (objects.GetDynamicObject(_GlobalControlGroupRule.ID) == null)
                {
                    _GlobalControlGroupRule.GetSharedObjects(
                            objects,
                            param,
                            false);
                }
                objects.AddObject(_GlobalControlGroupRule);
            }
        }

        var sharedConfig = new Dictionary<string, object>() {
            { "SerializeColumns", true }
        };

        if (_contactTableUpgradeOnly != null)
        {
            _contactTableUpgradeOnly.GetSharedObjects(objects, sharedConfig, false);
            objects.AddObject(_contactTableUpgradeOnly, sharedConfig, false);
        }
        if (this.OfferTable != null)
        {
            this.OfferTable.GetSharedObjects(objects, sharedConfig, false);
            objects.AddObject(this.OfferTable, sharedConfig, false);
        }
        if (this.MetaDataTable != null)
        {
            this.MetaDataTable.GetSharedObjects(objects, sharedConfig, false);
            objects.AddObject(this.MetaDataTable, sharedConfig, false);
        }

        this.DefaultMetadata.GetSharedObjects(objects, new Dictionary<string, object>(), false);

        if (UserParameters.Any())
        {
            this._UserParameters.GetSharedObjects(objects, new Dictionary<string, object>(), false);
        }
    }

    /// <summary>
    /// Writes each table as a shared object index when the object exists, or as its bare name
    /// otherwise, so only one attribute of each pair is written; then embeds the metadata and, when
    /// there are any, the user parameters. Returns the base element alone when GetBaseXML says not
    /// to proceed. Errors are logged and rethrown.
    /// </summary>
    public override XElement GetXML(Dictionary<string, object> param, SharedSerializedObjectList SharedObjects)
    {
        try
        {
            XElement elemBase = GetBaseXML(param, SharedObjects, out bool proceed);
            if (proceed == false)
            {
                return elemBase;
            }

            var sharedConfig = new Dictionary<string, object>();
            sharedConfig.Add("SerializeColumns", true);

            // Attribute names: cTbl or ctn for the contact table, oTbl or otn for the offer table,
            // mTbl or mtn for the meta table.
            if (_contactTableUpgradeOnly != null)
            {
                elemBase.SetAttributeValue("cTbl", _SharedObjects.GetIndex(_contactTableUpgradeOnly).ToString());
            }
            else
            {
                elemBase.SetAttributeValue("ctn", _contactTableNameUpgradeOnly);
            }
            if (this.OfferTable != null)
            {
                elemBase.SetAttributeValue("oTbl", _SharedObjects.GetIndex(this.OfferTable).ToString());
            }
            else
            {
                elemBase.SetAttributeValue("otn", _offerTableName);
            }
            if (MetaDataTable != null)
            {
                elemBase.SetAttributeValue("mTbl", _SharedObjects.GetIndex(this.MetaDataTable).ToString());
            }
            else
            {
                elemBase.SetAttributeValue("mtn", _metaTableName);
            }

            elemBase.Add(new XElement(
                "mdl",
                this.DefaultMetadata.GetXML(
                    new Dictionary<string, object>(),
                    _SharedObjects), LoadOptions.None));

            if (UserParameters.Any())
            {
                elemBase.Add(new XElement(
                    "uPs",
                    this._UserParameters.GetXML(
                        new Dictionary<string, object>(),
                        _SharedObjects), LoadOptions.None));
            }

            return elemBase;
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Restores what GetXML wrote. Tables read by index go through their setters, which also set
    /// the names; name attributes then overwrite the name fields directly without touching any
    /// table object. The metadata and parameter lists are read from the first child of 'mdl' and
    /// 'uPs'. The validation flag is cleared last, after all the setters above have set it.
    /// </summary>
    public override void LoadXML(XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList SharedObjects)
    {
        try
        {
            base.LoadXML(elemRoot, param, SharedObjects);

            // The old metadata collection stops raising this definition's handler before it is
            // replaced.
            if (_DefaultMetadata != null)
            {
                _DefaultMetadata.CollectionChanged -= _DefaultMetadata_CollectionChanged;
            }

            if (elemRoot.Attribute("cTbl") != null)
            {
                this.ContactTable_UpgradeOnly = (DatabaseObjects.DatabaseTable)_SharedObjects.GetObject(Convert.ToInt32(elemRoot.Attribute("cTbl").Value));
            }

            if (elemRoot.Attribute("oTbl") != null)
            {
                this.OfferTable = (DatabaseObjects.DatabaseTable)_SharedObjects.GetObject(Convert.ToInt32(elemRoot.Attribute("oTbl").Value));
            }

            if (elemRoot.Attribute("mTbl") != null)
            {
                this.MetaDataTable = (DatabaseObjects.DatabaseTable)_SharedObjects.GetObject(Convert.ToInt32(elemRoot.Attribute("mTbl").Value));
            }
            
            if (elemRoot.Attribute("ctn") != null)
            {
                _contactTableNameUpgradeOnly = elemRoot.Attribute("ctn").Value;
            }

            if (elemRoot.Attribute("mtn") != null)
            {
                _metaTableName = elemRoot.Attribute("mtn").Value;
            }

            if (elemRoot.Attribute("otn") != null)
            {
                _offerTableName = elemRoot.Attribute("otn").Value;
            }

            if (elemRoot.Element("mdl") != null)
            {
                this.DefaultMetadata = (MetaItems)this.Deserialize(
                    elemRoot.Element("mdl").Elements().First(),
                    new Dictionary<string, object>(),
                    _SharedObjects);
            }

            if (elemRoot.Element("uPs") != null)
            {
                this._UserParameters = (ParameterList<IParameter>)this.Deserialize(
                    elemRoot.Element("uPs").Elements().First(),
                    new Dictionary<string, object>(),
                    _SharedObjects);
            }

            // Disable validation when we read a (possibly legacy) resolution file from persistent
            // storage.
            this.IsValidationUpdateRequired = false;
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Adds the shared-list index of each global rule found there by ID, plus the grid view
    /// settings element; a rule not found in the list is left out.
    /// </summary>
    protected override XElement PropertiesXML
    {
        get
        {
            var config = base.PropertiesXML;
            if (_GlobalContactRule != null)
            {
                var glRule = _SharedObjects.FirstOrDefault(o => o.ID == _GlobalContactRule.ID);
                if (glRule != null)
                {
                    config.SetAttributeValue("gCR", glRule.Index.ToString());
                }
            }
            if (_GlobalControlGroupRule != null)
            {
                var glRule = _SharedObjects.FirstOrDefault(o => o.ID == _GlobalControlGroupRule.ID);
                if (glRule != null)
                {
                    config.SetAttributeValue("gCGR", glRule.Index.ToString());
                }
            }
            if (_gridViewSettings != null)
            {
                config.Add(_gridViewSettings);
            }
            return config;
        }
        // Restores the rule fields directly by index, without their setters, so no change event is
        // raised. GridViewSettings is taken from the descendants, and SingleOrDefault throws if
        // more than one such element exists.
        set
        {
            base.PropertiesXML = value;
            if (value.Attribute("gCR") != null)
            {
                this._GlobalContactRule = (IDatabaseRule)this._SharedObjects.GetObject(Convert.ToInt32(value.Attribute("gCR").Value));
            }
            if (value.Attribute("gCGR") != null)
            {
                this._GlobalControlGroupRule = (IDatabaseRule)this._SharedObjects.GetObject(Convert.ToInt32(value.Attribute("gCGR").Value));
            }
            if (value.HasElements && value.Descendants("GridViewSettings").SingleOrDefault() != null)
            {
                this._gridViewSettings = value.Descendants("GridViewSettings").Single();
            }
        }
    }

    public override string TypeName
    {
        get
        {
            return "Dataflow Definition";
        }
    }

    /// <summary>
    /// True when the attribute's column name equals one of the 13 fixed field names regardless of
    /// case. A null attribute, a null column name or any exception gives false.
    /// </summary>
    private bool IsReservedFieldName(IAttribute attribute)
    {
        try
        {
            if (attribute == null)
            {
                return false;
            }

            var fields = new List<string>();
            fields.Add(SampleNameField);
            fields.Add(ProcessIDField);
            fields.Add(SampleIDField);
            fields.Add(WorkflowIDField);
            fields.Add(OfferNameField);
            fields.Add(ChannelNameField);
            fields.Add(ActivityNameField);
            fields.Add(TimestampField);
            fields.Add(OfferChannelSubNameField);
            fields.Add(ChannelExecutionIDField);
            fields.Add(ContactIDField);
            fields.Add(SelectedField);
            fields.Add(AddressKeyField);

            var columnName = attribute.DatabaseColumnName;
            if (!string.IsNullOrEmpty(columnName))
            {
                columnName = columnName.ToLower();
            }
            return fields.Where(field => field.ToLower() == columnName).Any();
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Lists runtime problems against the session: the offer and meta tables compared with the
    /// tables CampaignOutputHelper would generate, the joins between resolution, offer, meta and
    /// sandbox tables, and for a transactional definition the join keys that must be key
    /// attributes. A custom definition reports nothing, not even the base class's issues.
    /// </summary>
    public override List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
    {
        if (this._IsCustomAudienceDefinition)
        {
            return new List<string>();
        }

        var issues = base.RuntimeSessionIssues_Internal(sessionObjects);

        // The main database's catalog is used when the session has Databases; the plain table
        // collection is consulted only when it has none. If Databases exists without the main
        // database, no tables are compared.
        DatabaseObjects.DatabaseTableCollection tables = null;
        if (sessionObjects.ContainsSerializationCollection(typeof(DatabaseObjects.Databases)))
        {
            var databases = (DatabaseObjects.Databases)sessionObjects.GetSerializationCollection(typeof(DatabaseObjects.Databases));
            var targetDb = databases.Where(db => db.ID == DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID).FirstOrDefault();
            if (targetDb != null)
            {
                tables = targetDb.Catalog;
            }
        }
        else if (tables == null && sessionObjects.ContainsSerializationCollection(typeof(DatabaseObjects.DatabaseTableCollection)))
        {
            tables = (DatabaseObjects.DatabaseTableCollection)sessionObjects.GetSerializationCollection(typeof(DatabaseObjects.DatabaseTableCollection));
        }
        if (tables != null)
        {
            var offerTable = tables.ItemByTableName("", this.OfferTableName);
            var metaTable = tables.ItemByTableName("", this.MetaTableName);
            // Expected tables are built with an SQL Server query generator and an empty schema;
            // CompareTables looks only at columns and types.
            var proposedOfferTable = CampaignOutputHelper.GetOfferHistoryTable(this.OfferTableName, this, "", new QueryGenerator.QueryGeneratorSQLServer(new DatabaseObjects.TableJoin.TableJoinList()));
            var proposedMetaTable = CampaignOutputHelper.GetMetaTable(this.MetaTableName, this, "", new QueryGenerator.QueryGeneratorSQLServer(new DatabaseObjects.TableJoin.TableJoinList()));

            // The IterationNumber column is additive and may not exist on a pre-existing offer
            // history table. Tolerate it rather than flagging the missing column.
            var toleratedColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                this.IterationNumberField
            };

            // Validate the offer history table.
            this.CompareTables(issues, proposedOfferTable, offerTable, toleratedColumns);
            this.CompareTables(issues, proposedMetaTable, metaTable);
        }

        if (sessionObjects.ContainsSerializationCollection(typeof(DatabaseObjects.TableJoin.TableJoinList)) &&
            this.ResolutionLevel != null)
        {
            var joins = (DatabaseObjects.TableJoin.TableJoinList)sessionObjects.GetSerializationCollection(typeof(DatabaseObjects.TableJoin.TableJoinList));
            // Each missing join adds one issue naming the definition and the two tables.
            if (!joins.JoinExists(this.ResolutionLevel.DefaultTable.TableName, this.OfferTableName))
            {
                issues.Add(String.Format(
                    Shared.AudienceDefinitionIsMissingAJoinBetweenAndWithFormat,
                    this.Name, this.ResolutionLevel.DefaultTable.TableName, this.OfferTableName));
            }
            if (!joins.JoinExists(this.OfferTableName, this.MetaTableName))
            {
                issues.Add(String.Format(
                    Shared.AudienceDefinitionIsMissingAJoinBetweenAndWithFormat,
                    this.Name, this.OfferTableName, this.MetaTableName));
            }
            if (!this._IsCustomAudienceDefinition &&
                !joins.JoinExists(this.ResolutionLevel.DefaultTable.TableName, this.OfferSandBoxTableName))
            {
                issues.Add(String.Format(
                    Shared.AudienceDefinitionIsMissingAJoinBetweenAndWithFormat,
                    this.Name, this.ResolutionLevel.DefaultTable.TableName, this.OfferSandBoxTableName));
            }
            if (!this._IsCustomAudienceDefinition &&
                !joins.JoinExists(this.OfferSandBoxTableName, this.MetaSandBoxTableName))
            {
                issues.Add(String.Format(
                    Shared.AudienceDefinitionIsMissingAJoinBetweenAndWithFormat,
                    this.Name, this.OfferSandBoxTableName, this.MetaSandBoxTableName));
            }

            // Validate the relationship between transactional tables and non-transactional ones (audience tables).
            if (this._IsTransactionalDataflow)
            {
                if (this._TransactionalResolutionLevel != null)
                {
                    // When both levels use the same table name no join is needed and nothing is
                    // checked.
                    if (this.ResolutionLevel.DefaultTable.TableName != this._TransactionalResolutionLevel.DefaultTable.TableName)
                    {
                        if (!joins.JoinExists(
                            this.ResolutionLevel.DefaultTable.DatabaseID, this.ResolutionLevel.DefaultTable.TableName,
                            this._TransactionalResolutionLevel.DefaultTable.DatabaseID, this._TransactionalResolutionLevel.DefaultTable.TableName))
                        {
                            issues.Add(String.Format(
                                Shared.AudienceDefinitionIsMissingAJoinBetweenAndWithFormat,
                                this.Name, this.ResolutionLevel.DefaultTable.TableName, this._TransactionalResolutionLevel.DefaultTable.TableName));
                        }
                        else
                        {
                            var join = joins.GetJoin(
                            this.ResolutionLevel.DefaultTable.DatabaseID, this.ResolutionLevel.DefaultTable.TableName,
                            this._TransactionalResolutionLevel.DefaultTable.DatabaseID, this._TransactionalResolutionLevel.DefaultTable.TableName);

                            // A simple join is used as is; a multiple join contributes its first
                            // join in order from the resolution table.
                            var simpleJoin = join as DatabaseObjects.TableJoin.TableJoinSimple ?? ((DatabaseObjects.TableJoin.TableJoinMultiple)join).GetJoinsInOrder(ResolutionLevel.DefaultTable).FirstOrDefault();
                            List<string?> list = new List<string?>();

                            // Collects the join key column names on the resolution table's side,
                            // Table1 or Table2, skipping null keys.
                            if (simpleJoin != null && simpleJoin.Table1.TableName == this.ResolutionLevel.DefaultTable.TableName)
                            {
                                foreach (var pair in simpleJoin.JoinKeyPairs)
                                {
                                    if (pair.JoinKey1 != null)
                                        list.Add(pair.JoinKey1.ColumnName);
                                }
                            }
                            else if (simpleJoin != null && simpleJoin.Table2.TableName == this.ResolutionLevel.DefaultTable.TableName)
                            {
                                foreach (var pair in simpleJoin.JoinKeyPairs)
                                {
                                    if (pair.JoinKey2 != null)
                                        list.Add(pair.JoinKey2.ColumnName);
                                }
                            }

                            // Example: a join on CustomerID and StoreID needs both as key
                            // attributes, compared without case; a missing StoreID adds one issue.
                            foreach (var key_a in list)
                            {
                                if (!AttributeExists(key_a))
                                {
                                    issues.Add(String.Format(
                                        Shared.AudienceDefinitionOfferHistoryAttributesMustIncludeTheTransactionJoinKeyWithFormat,
                                        this.Name, key_a
                                        ));
                                }
                            }
                        }
                    }
                }
            }
        }

        return issues;
    }

    /// <summary>
    /// Reports each expected column missing from the session table unless it is in
    /// toleratedColumns, compared by that set's comparer, and each type mismatch that is not
    /// allowed. Allowed mismatches: a session Double for an expected Integer, BigInteger or Money;
    /// BigInteger and Integer either way round; and a session String for any expected type.
    /// Example: expected DateTime with session String passes, expected String with session Integer
    /// is reported. Does nothing when either table is null.
    /// </summary>
    private void CompareTables(List<string> issues, DatabaseObjects.DatabaseTable expectedTable, DatabaseObjects.DatabaseTable sessionTable, ISet<string>? toleratedColumns = null)
    {
        if (expectedTable == null ||
            sessionTable == null)
        {
            return;
        }

        foreach (var column in expectedTable.DatabaseColumns)
        {
            var sessionColumn = sessionTable.GetColumn(column.ColumnName);
            if (sessionColumn == null)
            {
                if (toleratedColumns == null || !toleratedColumns.Contains(column.ColumnName))
                {
                    issues.Add(String.Format(
                        Shared.TableIsMissingColumnWithFormat,
                        this.Name, expectedTable.TableName, column.ColumnName));
                }
            }
            else if (sessionColumn.DataType != column.DataType)
            {
                if (!(sessionColumn.DataType == DatabaseObjects.ColumnDataType.Double &&
                    (column.DataType == DatabaseObjects.ColumnDataType.Integer ||
                     column.DataType == DatabaseObjects.ColumnDataType.BigInteger ||
                     column.DataType == DatabaseObjects.ColumnDataType.Money)))
                {
                    if (!(sessionColumn.DataType == DatabaseObjects.ColumnDataType.BigInteger &&
                        column.DataType == DatabaseObjects.ColumnDataType.Integer))
                    {
                        if (!(sessionColumn.DataType == DatabaseObjects.ColumnDataType.Integer &&
                            column.DataType == DatabaseObjects.ColumnDataType.BigInteger))
                        {
                            if (sessionColumn.DataType != DatabaseObjects.ColumnDataType.String)
                            {
                                issues.Add(String.Format(
                                    Shared.ExpectedDataTypeForColumnFromTableIsTheActualDataTypeIsWithFormat,
                                    this.Name, expectedTable.TableName, column.ColumnName, column.DataType.ToString(), sessionColumn.DataType.ToString()));
                            }
                        }
                    }
                }
            }
        }
    }

    PagePartContainer _VisualizationWidget;

    [SerializorProperty("ppc", IsDynamic = true)]
    public PagePartContainer VisualizationWidget
    {
        get
        {
            return _VisualizationWidget;
        }
        set
        {
            if (_VisualizationWidget == value)
            {
                return;
            }
            _VisualizationWidget = value;
            this.RaisePropertyChanged(nameof(VisualizationWidget));
        }
    }

    /// <summary>
    /// Builds the rule behind a contact count decision: count the offer history rows for a
    /// resolution key that match the decision's filters and compare the count with its limit.
    /// OfferTable must be set, and ResolutionLevel is read without a null check. Errors are logged
    /// and rethrown.
    /// </summary>
    public IDatabaseRule GetContactCountFilter(DecisionAttributeContactCount decItem)
    {
        try
        {
            var criteriaList = new PelneRex.Resonance.SelectionRules.SelectionRule("Channel filter", ResolutionLevel);

            if (this.OfferTable == null)
            {
                throw CustomerEngagementException.OfferHistoryTableIsNotSet();
            }
            // The offer root treats the offer table as a level keyed on the resolution key's
            // column name.
            var offerRoot = new PelneRex.Resonance.SelectionRules.SelectionRule("Offer filter", OfferTable.GetAsDefaultResolutionLevel(ResolutionLevel.ResolutionKey.ColumnName));
            var offerTableFilter = new PelneRex.Resonance.SelectionRules.CriteriaList(String.Empty, OfferTable);
            offerRoot.AddCriteria(offerTableFilter);

            // Otherwise only rows with a Timestamp at or after now minus InTheLastNDays days
            // count; a value of 30 keeps the last 30 days.
            if (!decItem.IsAtAnytime)
            { // If we're testing at any time, there is nothing to filter.
                var timestampFilter = new PelneRex.Resonance.SelectionRules.Criterion.CriterionDateComparison(
                    new AttributeColumn(this.OfferTable.GetColumn(TimestampField)))
                {
                    Operator = CriterionOperator.GreaterThanEqualTo,
                    CompareToNow = true,
                    TimeInterval = PelneRex.Resonance.SelectionRules.Criterion.DatePart.Days,
                    NoOfIntervals = decItem.InTheLastNDays
                };
                offerTableFilter.Add(timestampFilter);
            }

            if (decItem.FieldType != OfferHistoryFieldType.NoFilter)
            {
                var fieldIsSearchByDetailsTable = false;
                var fieldIsMetadataColumn = false;
                // The enum name is the default column name, which matches the details table
                // columns DeliveryMethod and InteractionName; the other cases map to the fixed
                // offer history fields or, for metadata, to ParameterNameOverride.
                var fieldName = decItem.FieldType.ToString();
                switch (decItem.FieldType)
                {
                    case OfferHistoryFieldType.DeliveryMethod:
                        fieldIsSearchByDetailsTable = true;
                        break;
                    case OfferHistoryFieldType.InteractionName:
                        fieldIsSearchByDetailsTable = true;
                        break;
                    case OfferHistoryFieldType.AudienceOutputName:
                        fieldName = this.SampleNameField;
                        break;
                    case OfferHistoryFieldType.OfferActivityName:
                        fieldName = this.ActivityNameField;
                        break;
                    case OfferHistoryFieldType.OfferName:
                        fieldName = this.OfferNameField;
                        break;
                    case OfferHistoryFieldType.ChannelName:
                        fieldName = this.ChannelNameField;
                        break;
                    case OfferHistoryFieldType.Metadata:
                        fieldName = decItem.ParameterNameOverride;
                        fieldIsMetadataColumn = true;
                        break;
                }

                // Details fields are filtered through a nested list on the details table in the
                // offer table's schema; duplicate values are dropped, and no values means no
                // filter.
                if (fieldIsSearchByDetailsTable)
                {
                    var metaTable = new DatabaseObjects.DatabaseTable()
                    {
                        Schema = this.OfferTable.Schema,
                        TableName = this.OfferDetailsTableName
                    };
                    var pos_filter_col = new AttributeColumn(metaTable.AddColumn(fieldName, DatabaseObjects.ColumnDataType.String, 0));
                    var values = decItem.Values.Select(val => val.Value).Distinct().ToList();
                    if (values.Any())
                    {
                        var pos_filter = new PelneRex.Resonance.SelectionRules.Criterion.CriterionAttributeInList(pos_filter_col);
                        foreach (var str in values)
                        {
                            pos_filter.AddConstant(new AttributeConstant(str), false);
                        }

                        var metaTableFilter = new PelneRex.Resonance.SelectionRules.CriteriaList(String.Empty, metaTable);
                        metaTableFilter.Add(pos_filter);
                        offerTableFilter.Add(metaTableFilter);
                    }
                }
                else if (fieldIsMetadataColumn)
                {
                    // Metadata values are typed with the metadata field's own data type, while the
                    // other filters use constants built from the value alone.
                    var metaTable = new DatabaseObjects.DatabaseTable()
                    {
                        Schema = this.OfferTable.Schema,
                        TableName = this.MetaTableName
                    };

                    // The user can see the metadata name, but the data field could be different. Interactions in the database use decItem.ParameterNameOverride
                    var metadataField = this.DefaultMetadata.FirstOrDefault(m => m.DBFieldName == decItem.ParameterNameOverride);
                    if (metadataField == null)
                    {
                        // This decision was added in an earlier version, so could use db field name for SQL decision generator or
                        // developer could use name in script if they hand created a text decision String when negative meta data field
                        // was buggy
                        metadataField = this.DefaultMetadata.FirstOrDefault(m => m.Name == decItem.Name);
                    }
                    if (metadataField == null)
                    {
                        throw PelneRexException.WithMessage("The metadata " + decItem.Name + " cannot be found");
                    }

                    var pos_filter_col = new AttributeColumn(metaTable.AddColumn(metadataField.DBFieldName, metadataField.DataType, 0));
                    var values = decItem.Values.Select(val => val.Value).Distinct().ToList();
                    if (values.Any())
                    {
                        var pos_filter = new PelneRex.Resonance.SelectionRules.Criterion.CriterionAttributeInList(pos_filter_col);
                        foreach (var value in values)
                        {
                            pos_filter.AddConstant(new AttributeConstant(value, metadataField.DataType), false);
                        }

                        var metaTableFilter = new PelneRex.Resonance.SelectionRules.CriteriaList(String.Empty, metaTable);
                        metaTableFilter.Add(pos_filter);
                        offerTableFilter.Add(metaTableFilter);
                    }
                }
                else
                {
                    var pos_filter_col = new AttributeColumn(this.OfferTable.GetColumn(fieldName));
                    if (pos_filter_col == null)
                    {
                        throw CustomerEngagementException.OfferHistoryFieldIsNotSet();
                    }
                    var values = decItem.Values.Select(val => val.Value).Distinct().ToList();
                    if (values.Any())
                    {
                        var pos_filter = new PelneRex.Resonance.SelectionRules.Criterion.CriterionAttributeInList(pos_filter_col);
                        foreach (var str in values)
                        {
                            pos_filter.AddConstant(new AttributeConstant(str), false);
                        }
                        offerTableFilter.Add(pos_filter);
                    }
                    else if (decItem.FieldType == OfferHistoryFieldType.OfferName)
                    {
                        // An offer name filter with no values still excludes rows whose offer name
                        // is 'NA'.
                        offerTableFilter.Add(new PelneRex.Resonance.SelectionRules.Criterion.CriterionAttributeComparison(
                            pos_filter_col,
                            new AttributeConstant("NA"),
                            CriterionOperator.NotEqualTo));
                    }
                }
            }

            // AnyNumberOfOccasions, or MoreThan 0, becomes an existence test; Never, or
            // LessThanOrEqualTo 0, becomes an excluded existence test; every other case compares a
            // count of the filtered offer rows with limit. Example: LessThan 3 becomes MoreThan 2
            // excluded, so keys with 0, 1 or 2 rows pass; LessThan 1 becomes MoreThan 0 excluded,
            // so only keys with no rows pass.
            var inverse = false;
            var contactOperator = decItem.Operator;
            var limit = decItem.Value;

            if (contactOperator == DecisionAttributeContactCountOperator.LessThan)
            {
                // Less than n is the inverse of greater than n - 1.
                contactOperator = DecisionAttributeContactCountOperator.MoreThan;
                inverse = true;
                limit--;
            }

            CriterionAssociation criterion = null;

            if (
                contactOperator == DecisionAttributeContactCountOperator.AnyNumberOfOccasions ||
                (contactOperator == DecisionAttributeContactCountOperator.MoreThan && limit == 0)
                )
            {
                criterion = criteriaList.AddCriteria(offerRoot);
            }
            else if (
                contactOperator == DecisionAttributeContactCountOperator.Never ||
                (contactOperator == DecisionAttributeContactCountOperator.LessThanOrEqualTo && limit == 0)
                )
            {
                criterion = criteriaList.AddCriteria(offerRoot);
                inverse = true;
            }
            else
            {
                // The aggregate counts offer table rows per resolution database key, filtered by
                // offerRoot, and compares the count with limit as an integer.
                var cmp = new PelneRex.Resonance.SelectionRules.Criterion.CriterionAttributeComparison(new AttributeAggregate(
                    ResolutionLevel.DefaultTable,
                    "Channel aggregate",
                    OfferTable,
                    ResolutionLevel.ResolutionDatabaseKey)
                {
                    Filter = offerRoot
                },
                    new AttributeConstant(limit, DatabaseObjects.ColumnDataType.Integer)
                    );
                if (contactOperator == DecisionAttributeContactCountOperator.LessThanOrEqualTo)
                {
                    cmp.Operator = CriterionOperator.LessThanEqualTo;
                }
                else if (contactOperator == DecisionAttributeContactCountOperator.MoreThan)
                {
                    cmp.Operator = CriterionOperator.GreaterThan;
                }
                criterion = criteriaList.AddCriterion(cmp);
            }

            // The LessThan, Never and LessThanOrEqualTo 0 cases mark the chosen criterion as
            // Exclude.
            if (inverse)
            {
                criterion.InclusionRule = InclusionRule.Exclude;
            }

            return criteriaList;
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Returns the attribute in the offer history table that links to this Audience definition.
    /// </summary>
    public IAttribute ResolutionAttribute 
    {
        // Null unless the offer table object, the resolution level and its key are all set and the
        // offer table has a column with the key's name.
        get
        {
            if (_offerTable != null && _ResolutionLevel != null && _ResolutionLevel.ResolutionKey != null)
            {
                var metaCol = _offerTable.GetColumn(_ResolutionLevel.ResolutionKey.ColumnName);
                if (metaCol != null)
                {
                    return new AttributeColumn(metaCol);
                }
            }
            return null;
        }
    }

    private ObservableCollection<ModelTrainingSet> _TrainingSets;

    [SerializorProperty("tSts", PropogateSaveStatus = true)]
    public ObservableCollection<ModelTrainingSet> TrainingSets
    {
        get
        {
            return _TrainingSets;
        }
        set
        {
            if (_TrainingSets == value)
            {
                return;
            }

            if (_TrainingSets != null)
            {
                _TrainingSets.CollectionChanged -= _TrainingSets_CollectionChanged;
            }
            _TrainingSets = value;
            if (_TrainingSets != null)
            {
                _TrainingSets.CollectionChanged += _TrainingSets_CollectionChanged;
            }
            this.RaisePropertyChanged(nameof(TrainingSets));
        }
    }

    /// <summary>
    /// Keeps each training set's ParentDefinition pointing at the definition holding it: set on Add
    /// and cleared on Remove, while other actions leave parents unchanged. Any change marks the
    /// definition edited and updates its validation state.
    /// </summary>
    void _TrainingSets_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
        {
            foreach (ModelTrainingSet item in e.NewItems)
            {
                item.ParentDefinition = this;
            }
        }
        else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
        {
            foreach (ModelTrainingSet item in e.OldItems)
            {
                item.ParentDefinition = null;
            }
        }

        this.PropogateEditStatus();
        this.ValidationStateChanged();
    }

    /// <summary>
    /// Checks only the meta and offer table objects against the current tables and collects what is
    /// missing; a custom definition is not checked.
    /// </summary>
    public override void ValidateDatabaseObjects(
        DatabaseObjects.DatabaseTableCollection currentTables,
        List<DatabaseObjects.MissingDatabaseObject> missingObjects,
        ISerializor parentSource)
    {
        if (this._IsCustomAudienceDefinition)
        {
            return;
        }
        DatabaseObjects.ValidateDatabaseObjectsHelper.PropogateDatabaseObjectValidation(
            currentTables, missingObjects, this, null, this.MetaDataTable);
        DatabaseObjects.ValidateDatabaseObjectsHelper.PropogateDatabaseObjectValidation(
            currentTables, missingObjects, this, null, this.OfferTable);
    }

    public PelneRex.Resonance.DatabaseObjects.DatabaseKeys GetAvailableDatabaseLevels(DatabaseObjects.DatabaseKeys fullKeyList)
    {
        // Get the set of resolution levels that can be used.
        if (this.ResolutionLevel?.DefaultTable != null)
        {
            // The offer table will include records for the resolution level regardless of
            // the resolution key. Also include resolution keys that are used in the referencing
            // attributes that are in other tables.
            var levels = this.ResolutionLevel.DefaultTable.KeysInTable(fullKeyList);
            // For each key attribute whose column is not yet among the levels, a key is added when
            // the attribute has a table, passes the table check and fullKeyList holds a key with
            // that column name; names compare without case and the first matching key is taken.
            // Without a resolution table the result is an empty key list.
            foreach (var attr in _keyAttributes)
            {
                if (!levels.Any(k => k.DatabaseColumnName != null && k.DatabaseColumnName.Equals(attr.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)))
                {
                    if (attr.DatabaseTable != null &&
                        !this.ResolutionLevel.DefaultTable.Equals(attr.DatabaseTable.TableName) &&
                        fullKeyList.Any(k => k.DatabaseColumnName != null && k.DatabaseColumnName.Equals(attr.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        levels.Add(fullKeyList.First(k => k.DatabaseColumnName != null && k.DatabaseColumnName.Equals(attr.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)));
                    }
                }
            }
            return levels;
        }
        return new DatabaseObjects.DatabaseKeys();
    }

    public void AddMetadataContactRules(DecisionAttributeFactoryItem parent)
    {
        CampaignOutputHelper.AddMetadataContactRulesForDefinition(this, parent);
    }

    #region Dataflow Grid View Settings

    /// <summary>
    /// Kept as raw XML, written into PropertiesXML and read back from its GridViewSettings
    /// descendant.
    /// </summary>
    XElement _gridViewSettings;

    public XElement GridViewSettings
    {
        get
        {
            return _gridViewSettings;
        }
        set
        {
            if (_gridViewSettings == value)
            {
                return;
            }

            _gridViewSettings = value;
            base.RaisePropertyChanged(this, nameof(GridViewSettings), false);
        }
    }

    #endregion
}
