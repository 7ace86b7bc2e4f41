using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// A client database that tables, joins and rules are read from. Its provider decides which
    /// attribute features are supported (see DatabaseProviderHelper).
    /// </summary>
    [Serializable]
    public class Database : SerializationCollectionItem
    {
        private DatabaseProvider _databaseType;
        private bool _isAnonymous;
        private DatabaseTableCollection _catalog;

        [SerializorProperty("dbt")]
        public DatabaseProvider DatabaseType
        {
            get { return _databaseType; }
            set
            {
                if (_databaseType == value)
                {
                    return;
                }
                _databaseType = value;
                RaisePropertyChanged("DatabaseType");
            }
        }

        /// <summary>
        /// An anonymous database holds no personal data; counts on it are limited.
        /// </summary>
        [SerializorProperty("ia")]
        public bool IsAnonymous
        {
            get { return _isAnonymous; }
            set
            {
                if (_isAnonymous == value)
                {
                    return;
                }
                _isAnonymous = value;
                RaisePropertyChanged("IsAnonymous");
            }
        }

        /// <summary>A PII vault: the database that holds the personal data kept apart; its attributes are not exported.</summary>
        [SerializorProperty("pii")]
        public bool IsPIIVault { get; set; }

        /// <summary>A database used only as an auxiliary source (filters, exports): no audience runs on it.</summary>
        [SerializorProperty("aux")]
        public bool IsAuxOnly { get; set; }

        /// <summary>A document (NoSQL) database rather than a relational one.</summary>
        [SerializorProperty("doc")]
        public bool IsDocumentDatabase { get; set; }

        /// <summary>
        /// The database's table catalog (the tables and columns visible to the application).
        /// </summary>
        [SerializorProperty("ctlg")]
        public DatabaseTableCollection Catalog
        {
            get { return _catalog; }
            set
            {
                if (_catalog == value)
                {
                    return;
                }
                _catalog = value;
                RaisePropertyChanged("Catalog");
            }
        }

        /// <summary>
        /// Databases are held in the Databases collection.
        /// </summary>
        public override Type GetParentCollectionType()
        {
            return typeof(Databases);
        }

        /// <summary>
        /// A database depends on no other collection item.
        /// </summary>
        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }
    }
}
