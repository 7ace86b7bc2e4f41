using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Serialization;
using System.Runtime.Serialization;
using System;

namespace PelneRex.Shared.ClientAccess
{
    /// <summary>
    /// One auxiliary database of a client as the client administration page edits it: its name,
    /// database type, connection and the anonymous-database settings (exportable keys and
    /// suppression tables). Changes mark the object, and its owner, as edited.
    /// </summary>
    [DataContract]
    public class AuxiliaryDatabase : PersistanceObjectBase
    {
        private Guid _id;
        private string _name;
        private DatabaseProvider _databaseType;
        private KeyVaultDatabaseConnection _dataWarehouseConnection;
        private AnonymousDatabaseSettings _anonymousDatabaseSettings;

        public AuxiliaryDatabase()
        {
            AnonymousDatabaseSettings = new AnonymousDatabaseSettings();
        }

        /// <summary>
        /// A database made on the page starts in the Added state with a fresh ID.
        /// </summary>
        public AuxiliaryDatabase(bool isNew)
            : this()
        {
            if (isNew)
            {
                ID = Guid.NewGuid();
                PersistanceState = ePersistanceState.Added;
            }
        }

        /// <summary>The owner (the client's auxiliary databases), told of edits; the connection and
        /// the settings tell this object of theirs.</summary>
        public IPersistanceObject Parent { get; set; }

        [DataMember]
        public Guid ID
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
                _id = value;
                RaisePropertyChanged(nameof(ID));
            }
        }

        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name == value) return;
                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        [DataMember]
        public DatabaseProvider DatabaseType
        {
            get { return _databaseType; }
            set
            {
                if (_databaseType == value) return;
                _databaseType = value;
                RaisePropertyChanged(nameof(DatabaseType));
            }
        }

        [DataMember]
        public KeyVaultDatabaseConnection DataWarehouseConnection
        {
            get { return _dataWarehouseConnection; }
            set
            {
                if (_dataWarehouseConnection == value) return;
                _dataWarehouseConnection = value;
                if (_dataWarehouseConnection != null)
                {
                    _dataWarehouseConnection.Parent = this;
                }
                RaisePropertyChanged(nameof(DataWarehouseConnection));
            }
        }

        [DataMember]
        public AnonymousDatabaseSettings AnonymousDatabaseSettings
        {
            get { return _anonymousDatabaseSettings; }
            set
            {
                if (_anonymousDatabaseSettings == value) return;
                _anonymousDatabaseSettings = value ?? new AnonymousDatabaseSettings();
                _anonymousDatabaseSettings.Parent = this;
                RaisePropertyChanged(nameof(AnonymousDatabaseSettings));
            }
        }

        public override void PropogateEditStatus()
        {
            base.PropogateEditStatus();
            Parent?.PropogateEditStatus();
        }
    }
}
