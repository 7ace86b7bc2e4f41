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
    public class Database : SerializorBase
    {
        private DatabaseProvider _databaseType;
        private bool _isAnonymous;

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
    }
}
