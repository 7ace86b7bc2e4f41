/*
 * Holds the full, serializable configuration of one client: identity, connection strings, data
 * warehouse connections and schemas, branding colours and import identifiers. Most setters ignore
 * an equal value and otherwise raise a property-change notification. The two warehouse connections
 * and every schema added to AdditionalReadSchema get a back-reference to this object, so their
 * edits call this object's PropogateEditStatus. PropogateSaveStatus works the other way and passes
 * the save status down to those schemas and connections. ValidationIssues rebuilds its list of
 * problems on every read, and IsValid is true only when that list is empty.
 */
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using PelneRex.Shared.Security;

namespace PelneRex.Shared.ClientAccess
{
    /// <summary>
    /// Full details for a client.
    /// </summary>
    [DataContract]
    public class ClientFullDetails : PersistanceObjectBase, IValidation
    {
        #region Constructors
        /// <summary>
        /// Create a new ClientFullDetails object.
        /// </summary>
        public ClientFullDetails()
        {
            // Users starts empty and carries no DataMember attribute, so it does not travel with
            // the serialized client.
            Users = new ObservableCollection<User>();
            // A newly constructed client starts in the added state, and SerializedPersistanceState
            // carries that state through serialization.
            PersistanceState = ePersistanceState.Added;
            // Each new client gets a fresh random identifier.
            ID = System.Guid.NewGuid();
            Status = ClientStatus.NotInstalled;
            DatabaseMode = ClientDatabaseMode.SQL;
            // Assigning through the property rather than the field attaches the CollectionChanged
            // handler, so schemas added later get Tenant set and mark this client as edited.
            AdditionalReadSchema = new ObservableCollection<DatabaseSchema>();
        }
        #endregion

        #region Fields
        private Guid _id;
        private string _name;
        private string _description;
        private string _databaseSuffix;
        private string _operationalConnectionString;
        private string _auditingConnectionString;
        private KeyVaultDatabaseConnection _dataWarehouseConnection;
        private KeyVaultDatabaseConnection _readonlyDataWarehouseConnection;
        private string _connectionConfiguration;
        private ClientStatus _status;
        /// <summary>
        /// Backs DataWarehouseUseReadonlyDB; when it is true, ValidationIssues requires both the
        /// read-only and the write database names.
        /// </summary>
        private bool _DataWarehouseUseReadonlyDB;
        private string _DataWarehouseReadonyDatabaseName;
        private string _DataWarehouseWriteDatabaseName;
        private string _dataWarehouseSchema;
        private string _DatabaseWriteSchema;
        private string _dataImportSchema;
        private string _piiVaultSchema;
        /// <summary>
        /// Backs AdditionalReadSchema; the property setter moves the CollectionChanged handler from
        /// the old collection to the new one.
        /// </summary>
        private ObservableCollection<DatabaseSchema> _AdditionalReadSchema;
        private Color _primaryColor;
        private Color _secondaryColor;
        private int? _inSituDatabaseId;
        private Guid? _mercuryClientId;
        private ObservableCollection<User> _users;
        #endregion

        #region Properties

        /// <summary>
        /// ID for the client.
        /// </summary>
        [DataMember(Order = 1)]
        public Guid ID
        {
            get { return _id; }
            set
            {
                // Returning early on an equal value means no change notification is raised when
                // nothing changed; the other setters follow the same pattern.
                if (_id == value) return;
                _id = value;
                RaisePropertyChanged(nameof(_id));
            }
        }

        /// <summary>
        /// Name of the client.
        /// </summary>
        [DataMember(Order = 2)]
        public string Name
        {
            get { return _name; }
            set
            {
                // ValidationIssues requires a non-empty name of at most 100 characters.
                if (_name == value) return;
                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        /// Description of the client.
        /// </summary>
        [DataMember(Order = 3)]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description == value) return;
                _description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Suffix to apply to databases.
        /// </summary>
        [DataMember(Order = 4)]
        public string DatabaseSuffix
        {
            get { return _databaseSuffix; }
            set
            {
                if (_databaseSuffix == value) return;
                _databaseSuffix = value;
                RaisePropertyChanged(nameof(DatabaseSuffix));
            }
        }

        /// <summary>
        /// Database connection string to SQL Server.
        /// </summary>
        [DataMember(Order = 5)]
        public string OperationalConnectionString
        {
            get { return _operationalConnectionString; }
            set
            {
                if (_operationalConnectionString == value) return;
                _operationalConnectionString = value;
                RaisePropertyChanged(nameof(OperationalConnectionString));
            }
        }

        /// <summary>
        /// Database connection string to SQL Server.
        /// </summary>
        [DataMember(Order = 6)]
        public string AuditingConnectionString
        {
            get { return _auditingConnectionString; }
            set
            {
                if (_auditingConnectionString == value) return;
                _auditingConnectionString = value;
                RaisePropertyChanged(nameof(AuditingConnectionString));
            }
        }

        /// <summary>
        /// Database connection to the data warehouse.
        /// </summary>
        [DataMember(Order = 7)]
        public KeyVaultDatabaseConnection DataWarehouseConnection
        {
            get { return _dataWarehouseConnection; }
            set
            {
                if (_dataWarehouseConnection == value) return;
                _dataWarehouseConnection = value;
                // Links the connection back to this client, so its ConnectionString,
                // KeyVaultSecretName and UseKeyVaultSecret setters can mark this client as edited;
                // assigning null clears the property without any link.
                if (_dataWarehouseConnection != null)
                    _dataWarehouseConnection.Parent = this;
                RaisePropertyChanged(nameof(DataWarehouseConnection));
            }
        }

        /// <summary>
        /// Database connection to the read-only data warehouse.
        /// </summary>
        [DataMember(Order = 8)]
        public KeyVaultDatabaseConnection ReadonlyDataWarehouseConnection
        {
            get { return _readonlyDataWarehouseConnection; }
            set
            {
                if (_readonlyDataWarehouseConnection == value) return;
                _readonlyDataWarehouseConnection = value;
                // Same back-link as the writable warehouse connection, so edits to the read-only
                // connection also mark this client as edited.
                if (_readonlyDataWarehouseConnection != null)
                    _readonlyDataWarehouseConnection.Parent = this;
                RaisePropertyChanged(nameof(ReadonlyDataWarehouseConnection));
            }
        }

        /// <summary>
        /// Other important database configuration.
        /// </summary>
        [DataMember(Order = 9)]
        public string ConnectionConfiguration
        {
            get { return _connectionConfiguration; }
            set
            {
                if (_connectionConfiguration == value) return;
                _connectionConfiguration = value;
                RaisePropertyChanged(nameof(ConnectionConfiguration));
            }
        }

        /// <summary>
        /// Status of the Resonance Client.
        /// </summary>
        [DataMember(Order = 10)]
        public ClientStatus Status
        {
            get { return _status; }
            set
            {
                if (_status == value) return;
                _status = value;
                RaisePropertyChanged(nameof(Status));
            }
        }

        /// <summary>
        /// If True, use the read-only database to load data into the client database.
        /// </summary>
        [DataMember(Order = 11)]
        public bool DataWarehouseUseReadonlyDB
        {
            get { return _DataWarehouseUseReadonlyDB; }
            set
            {
                if (_DataWarehouseUseReadonlyDB == value) return;
                _DataWarehouseUseReadonlyDB = value;
                RaisePropertyChanged(nameof(DataWarehouseUseReadonlyDB));
            }
        }

        /// <summary>
        /// Database name for the read-only database - Snowflake only
        /// </summary>
        [DataMember(Order = 12)]
        public string DataWarehouseReadonyDatabaseName
        {
            get { return _DataWarehouseReadonyDatabaseName; }
            set
            {
                // Checked by ValidationIssues only when DataWarehouseUseReadonlyDB is true, and
                // then it must not be blank.
                if (_DataWarehouseReadonyDatabaseName == value) return;
                _DataWarehouseReadonyDatabaseName = value;
                RaisePropertyChanged(nameof(DataWarehouseReadonyDatabaseName));
            }
        }

        /// <summary>
        /// Database name for the write database - Snowflake only
        /// </summary>
        [DataMember(Order = 13)]
        public string DataWarehouseWriteDatabaseName
        {
            get { return _DataWarehouseWriteDatabaseName; }
            set
            {
                if (_DataWarehouseWriteDatabaseName == value) return;
                _DataWarehouseWriteDatabaseName = value;
                RaisePropertyChanged(nameof(DataWarehouseWriteDatabaseName));
            }
        }

        /// <summary>
        /// Data warehouse schema - SQL Server, Snowflake, Oracle, Databricks, Redshift, BigQuery, PostgreSQL only
        /// </summary>
        [DataMember(Order = 14)]
        public string DataWarehouseSchema
        {
            // ValidationIssues requires this schema. It must differ, ignoring case, from the write
            // schema and the PII vault schema.
            get { return _dataWarehouseSchema; }
            set
            {
                if (_dataWarehouseSchema == value) return;
                _dataWarehouseSchema = value;
                RaisePropertyChanged(nameof(DataWarehouseSchema));
            }
        }

        /// <summary>
        /// Database write schema - SQL Server, Snowflake, Oracle, Databricks, Redshift, BigQuery, PostgreSQL only
        /// </summary>
        [DataMember(Order = 15)]
        public string DatabaseWriteSchema
        {
            get { return _DatabaseWriteSchema; }
            set
            {
                // Optional. When it is set, it joins the duplicate-schema check and must not equal
                // the default or PII vault schema.
                if (_DatabaseWriteSchema == value) return;
                _DatabaseWriteSchema = value;
                RaisePropertyChanged(nameof(DatabaseWriteSchema));
            }
        }

        /// <summary>
        /// The schema for temporary data import data.
        /// </summary>
        [DataMember(Order = 16)]
        public string DataImportSchema
        {
            get { return _dataImportSchema; }
            set
            {
                if (_dataImportSchema == value) return;
                _dataImportSchema = value;
                RaisePropertyChanged(nameof(DataImportSchema));
            }
        }

        /// <summary>
        /// The schema for PII vaulting data.
        /// </summary>
        [DataMember(Order = 17)]
        public string PIIVaultSchema
        {
            get { return _piiVaultSchema; }
            set
            {
                // Optional. When it is set, ValidationIssues compares it against the default,
                // write and additional read schemas.
                if (_piiVaultSchema == value) return;
                _piiVaultSchema = value;
                RaisePropertyChanged(nameof(PIIVaultSchema));
            }
        }

        /// <summary>
        /// The additional read only schema for enriching data
        /// </summary>

        [DataMember(Order = 18)]
        public ObservableCollection<DatabaseSchema> AdditionalReadSchema
        {
            get { return _AdditionalReadSchema; }
            set
            {
                if (_AdditionalReadSchema == value) return;

                // Unhooking the old collection first stops a replaced collection from still
                // setting Tenant and propagating edits to this client.
                if (_AdditionalReadSchema != null)
                    _AdditionalReadSchema.CollectionChanged -= _AdditionalReadSchema_CollectionChanged;
                _AdditionalReadSchema = value;
                if (_AdditionalReadSchema != null)
                    _AdditionalReadSchema.CollectionChanged += _AdditionalReadSchema_CollectionChanged;
                RaisePropertyChanged(nameof(AdditionalReadSchema));
            }
        }

        /// <summary>
        /// Keeps the added schemas attached to this client and flags the client as edited whenever
        /// the collection changes.
        /// </summary>
        private void _AdditionalReadSchema_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only an Add action sets Tenant on the new items.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                // For an Add action NewItems holds the added items, which the null-forgiving
                // operator relies on.
                foreach (DatabaseSchema item in e.NewItems!)
                    item.Tenant = this;
            }
            // Every collection action, including remove, replace and reset, marks the client as
            // edited.
            PropogateEditStatus();
        }

        /// <summary>
        /// Icon for the client.
        /// </summary>
        [DataMember(Order = 19)]
        public byte[]? IconArray { get; set; }

        /// <summary>
        /// Not a data member. As an auto-property it raises no notification itself, and RefreshIcon
        /// raises the change for it on demand.
        /// </summary>
        public object? Icon { get; set; }

        public void RefreshIcon()
        {
            RaisePropertyChanged(nameof(Icon));
        }

        /// <summary>
        /// The primary color for buttons and icons.
        /// </summary>
        [DataMember(Order = 20)]
        public Color PrimaryColor
        {
            get { return _primaryColor; }
            set
            {
                if (_primaryColor == value) return;
                _primaryColor = value;
                RaisePropertyChanged(nameof(PrimaryColor));
            }
        }

        /// <summary>
        /// The secondary color for text on buttons and icons.
        /// </summary>
        [DataMember(Order = 21)]
        public Color SecondaryColor
        {
            get { return _secondaryColor; }
            set
            {
                if (_secondaryColor == value) return;
                _secondaryColor = value;
                RaisePropertyChanged(nameof(SecondaryColor));
            }
        }

        /// <summary>
        /// The data warehouse platform for older client versions.
        /// </summary>
        [DataMember(Order = 22)]
        public string? DataWarehousePlatform { get; set; }

        /// <summary>
        /// The data warehouse provider with platform nomenclature for 10.0.2.1 and further releases
        /// </summary>
        [DataMember(Order = 23)]
        public DatabaseProvider DataWarehouseProvider { get; set; }

        /// <summary>
        /// Return true if read-only database mode is supported for this client
        /// </summary>
        public bool IsReadonlyDatabaseModeSupported
        {
            get
            {
                // Example: SQLServer, Teradata, AzureSQLDatabase or Snowflake gives true, and any
                // other provider gives false.
                switch (DataWarehouseProvider)
                {
                    case DatabaseProvider.SQLServer:
                    case DatabaseProvider.Teradata:
                    case DatabaseProvider.AzureSQLDatabase:
                    case DatabaseProvider.Snowflake:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Database mode for the client
        /// </summary>
        [DataMember(Order = 24)]
        public ClientDatabaseMode DatabaseMode { get; set; }

        /// <summary>
        /// ID of the InSituDatabase to import.
        /// </summary>
        [DataMember(Order = 25)]
        public int? InSituDatabaseId
        {
            get { return _inSituDatabaseId; }
            set
            {
                if (_inSituDatabaseId == value) return;
                _inSituDatabaseId = value;
                RaisePropertyChanged(nameof(InSituDatabaseId));
            }
        }

        /// <summary>
        /// Guid of the Mercury client to import.
        /// </summary>
        [DataMember(Order = 26)]
        public Guid? MercuryClientId
        {
            get { return _mercuryClientId; }
            set
            {
                if (_mercuryClientId == value) return;
                _mercuryClientId = value;
                RaisePropertyChanged(nameof(MercuryClientId));
            }
        }
        
        /// <summary>
        /// Persistance state of the client for serialization.
        /// </summary>
        [DataMember(Order = 27)]
        public ePersistanceState SerializedPersistanceState
        {
            // Exposes the base class state as a data member, so a deserialized client keeps its
            // persistance state.
            get { return base.PersistanceState; }
            set { base.PersistanceState = value; }
        }
        
        /// <summary>
        /// List of users with access to this client.
        /// </summary>
        public ObservableCollection<User> Users
        {
            // Replacing the collection raises no change notification.
            get { return _users; }
            set
            {
                if (_users == value) return;
                _users = value;
            }
        }

        public bool IsValid
        {
            get
            {
                // Reading ValidationIssues rebuilds the whole list, so every validity check runs
                // all of the rules below.
                if (ValidationIssues.Count > 0) return false;
                return true;
            }
        }

        public override void PropogateSaveStatus()
        {
            // Marks this client first, then each additional schema, then both connections, so the
            // objects that report edits upward also receive the save status.
            base.PropogateSaveStatus();
            if (_AdditionalReadSchema != null)
                foreach (DatabaseSchema schema in _AdditionalReadSchema)
                    schema.PropogateSaveStatus();
            if (_dataWarehouseConnection != null)
                _dataWarehouseConnection.PropogateSaveStatus();
            if (_readonlyDataWarehouseConnection != null)
                _readonlyDataWarehouseConnection.PropogateSaveStatus();
        }
        #endregion

        #region IValidation Members
        /// <summary>
        /// No warnings are ever produced, and WarningMessages returns a new empty list on each
        /// read.
        /// </summary>
        public bool HasWarningMessages { get { return false; } }
        public List<string> WarningMessages { get { return new List<string>(); } }
        public List<string> ValidationIssues
        {
            get
            {
                List<string> issues = new List<string>();
                // nameToUse falls back to the shared unnamed-client text when the name is missing.
                string nameToUse = Name;
                // A null or empty name adds one issue. Otherwise a name longer than 100 characters
                // adds another, so 100 characters pass and 101 fail.
                if (string.IsNullOrEmpty(Name))
                {
                    issues.Add(ValidationIssue.UnnamedClientNoClientNameProvided());
                    nameToUse = Globalization.Shared.UnnamedClient;
                }
                else if (Name.Length > 100)
                    issues.Add(ValidationIssue.MaximumLengthOfClientNameIs100Characters(nameToUse));
                // The schema checks form a chain. A blank default schema stops the other schema
                // checks, and a write schema equal to the default, ignoring case, skips the
                // duplicate check.
                if (string.IsNullOrWhiteSpace(DataWarehouseSchema))
                {
                    issues.Add("Please provide the default data warehouse schema");
                }
                else if (DataWarehouseSchema.Equals(DatabaseWriteSchema, StringComparison.InvariantCultureIgnoreCase))
                {
                    issues.Add("If a data warehouse write schema is configured, it should be different to the default schema");
                }
                else
                {
                    // Collects every configured schema for the duplicate check; a blank write
                    // schema is left out.
                    List<string> schemaList = new List<string>() { DataWarehouseSchema };
                    if (!string.IsNullOrWhiteSpace(DatabaseWriteSchema))
                        schemaList.Add(DatabaseWriteSchema);
                    if (AdditionalReadSchema != null)
                        schemaList.AddRange(AdditionalReadSchema.Select(s => s.Schema));
                    // Example: default dw, write stage and additional schemas ext and ext give a
                    // single issue naming ext.
                    var duplicates = schemaList.GroupBy(s => s).Where(g => g.Count() > 1).Select(s => s.Key).ToList();
                    foreach (string duplicate in duplicates)
                        issues.Add($"The schema '{duplicate}' is configured more than once");
                }

                // The PII vault checks run only when a PII vault schema is set, and each clash
                // adds its own issue.
                if (!string.IsNullOrWhiteSpace(PIIVaultSchema))
                {
                    // Compared ignoring case, and only when the default schema is set.
                    if (!string.IsNullOrWhiteSpace(DataWarehouseSchema) && PIIVaultSchema.Equals(DataWarehouseSchema, StringComparison.InvariantCultureIgnoreCase))
                        issues.Add("If a PII Vault schema is configured, it should be different to the default schema");
                    if (!string.IsNullOrWhiteSpace(DatabaseWriteSchema) && PIIVaultSchema.Equals(DatabaseWriteSchema, StringComparison.InvariantCultureIgnoreCase))
                        issues.Add("If a PII Vault schema is configured, it should be different to the data warehouse write schema schema");
                    if (!string.IsNullOrWhiteSpace(DatabaseWriteSchema) && PIIVaultSchema.Equals(DatabaseWriteSchema, StringComparison.InvariantCultureIgnoreCase))
                        issues.Add("If a PII Vault schema is configured, it should be different to the data warehouse write schema schema");
                    if (AdditionalReadSchema != null && AdditionalReadSchema.Any(s => PIIVaultSchema.Equals(s.Schema)))
                        issues.Add("If a PII Vault schema is configured, it should be different to any configured additional read schema");
                }

                // Runs even when the default schema is blank, and adds a single issue however many
                // blank entries there are.
                if( AdditionalReadSchema != null && AdditionalReadSchema.Any(s => String.IsNullOrWhiteSpace(s.Schema)))
                {
                    issues.Add("Blank additional read-only schemas are not permitted");
                }

                // Both database names are required only when the read-only database is in use, and
                // each missing name adds its own issue.
                if (DataWarehouseUseReadonlyDB) // snowflake only
                {
                    if (string.IsNullOrWhiteSpace(DataWarehouseReadonyDatabaseName))
                        issues.Add("Please configure the read-only database name");

                    if (string.IsNullOrWhiteSpace(DataWarehouseWriteDatabaseName))
                        issues.Add("Please configure the write database name");
                }

                // An empty list means the client is valid.
                return issues;
            }
        }

        /// <summary>
        /// The base implementation reports no session issues, and derived classes can override it
        /// to check against the session objects.
        /// </summary>
        public virtual List<string> RuntimeSessionIssues(SessionObjects sessionObjects)
        {
            return new List<string> { };
        }
        #endregion
    }
}
