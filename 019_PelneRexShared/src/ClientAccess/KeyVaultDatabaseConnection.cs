using PelneRex.Shared.Serialization;
using System;
using System.Runtime.Serialization;

namespace PelneRex.Shared.ClientAccess
{
    /// <summary>
    /// Details for a database connection, optionally taken from a key vault secret.
    /// </summary>
    [DataContract]
    public class KeyVaultDatabaseConnection : PersistanceObjectBase
    {
        #region Private Members
        private Guid _id;
        private string _connectionString;
        #endregion
        #region Constructors
        /// <summary>
        /// Create a KeyVaultDatabaseConnection holding a connection string.
        /// </summary>
        public KeyVaultDatabaseConnection(string connectionString)
        {
            // A new connection starts in the Added state with a fresh ID. Parent is still unset at
            // this point, so setting ConnectionString here notifies no parent.
            PersistanceState = ePersistanceState.Added;
            ID = Guid.NewGuid();
            ConnectionString = connectionString;
        }
        #endregion

        #region Fields
        /// <summary>
        /// Unlike the properties, these private fields carry the DataMember attribute directly.
        /// KeyVaultSecretName and UseKeyVaultSecret are therefore serialized through their backing
        /// fields, and their setters do not run on deserialization.
        /// </summary>
        [DataMember(Order = 3)]
        private string _keyVaultSecretName;
        [DataMember(Order = 4)]
        private bool _useKeyVaultSecret;
        #endregion

        #region Parent
        /// <summary>
        /// Set this to the parent object (e.g. ClientFullDetails) so any changes can inform the parent of edition changes.
        /// </summary>
        public IPersistanceObject? Parent { get; set; }
        #endregion

        #region Properties

        /// <summary>
        /// ID for the database connection object.
        /// </summary>
        [DataMember(Order = 1)]
        public Guid ID
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
                _id = value;
                RaisePropertyChanged(nameof(_id));
            }
        }

        /// <summary>
        /// Connection string to access database.
        /// </summary>
        [DataMember(Order = 2)]
        public string ConnectionString
        {
            get
            {
                return _connectionString;
            }
            set
            {
                if (_connectionString == value) return;
                _connectionString = value;
                RaisePropertyChanged(nameof(ConnectionString));
                // After raising its own notification, the connection forwards the edit to its
                // owner. When Parent is null, only this object is marked.
                Parent?.PropogateEditStatus();
            }
        }

        /// <summary>
        /// Name of the database key vault secret name.
        /// </summary>
        public string? KeyVaultSecretName
        {
            get { return _keyVaultSecretName; }
            set
            {
                if (_keyVaultSecretName == value) return;
                _keyVaultSecretName = value;
                RaisePropertyChanged(nameof(KeyVaultSecretName));
                Parent?.PropogateEditStatus();
            }
        }

        /// <summary>
        /// Flag determining whether we retrieve a key vault secret
        /// </summary>
        public bool UseKeyVaultSecret
        {
            get { return _useKeyVaultSecret; }
            set
            {
                if (_useKeyVaultSecret == value) return;
                _useKeyVaultSecret = value;
                RaisePropertyChanged(nameof(UseKeyVaultSecret));
                Parent?.PropogateEditStatus();
            }
        }
        #endregion
    }
}
