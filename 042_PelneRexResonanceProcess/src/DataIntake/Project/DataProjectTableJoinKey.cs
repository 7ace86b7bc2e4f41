using System.Collections.ObjectModel;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.DataIntake.Project
{
    using Resonance.DatabaseObjects;

    /// <summary>
    /// This class represents join key pair between 2 tables in a <see cref="DataProject"/>
    /// and the list of fields that will be pull in.
    /// 
    /// A user can add join key pair and select any DatabaseColumn - field.
    /// </summary>

    public sealed class DataProjectTableJoinKey : SerializorBase
    {

        private DatabaseColumn _joinKey1;

        /// <summary>
        /// The first key that's used to match to record
        /// </summary>
        [SerializorProperty("jK1")]
        public DatabaseColumn JoinKey1
        {
            get
            { return _joinKey1; }
            set
            {
                // Reference equality, not value equality: assigning the same instance raises no
                // change notification, but an equal yet distinct column instance replaces the old
                // one and raises it.
                if (ReferenceEquals(_joinKey1, value)) return;
                _joinKey1 = value;
                RaisePropertyChanged(nameof(JoinKey1));
            }
        }

        private DatabaseColumn _joinKey2;

        /// <summary>
        /// Column to match JoinKey1
        /// </summary>
        [SerializorProperty("jK2")]
        public DatabaseColumn JoinKey2
        {
            get
            { return _joinKey2; }
            set
            {
                // Same reference check as JoinKey1, so re-assigning the current instance neither
                // overwrites nor notifies.
                if (ReferenceEquals(_joinKey2, value)) return;
                _joinKey2 = value;
                RaisePropertyChanged(nameof(JoinKey2));
            }
        }

        /// <summary>
        /// Unlike the join keys, this collection carries no SerializorProperty attribute, so it is
        /// not given a serialized name here.
        /// </summary>
        private ObservableCollection<DatabaseColumn> _dataProjectFields;

        /// <summary>
        /// The list of fields that will be pull in based on this join key
        /// </summary>
        public ObservableCollection<DatabaseColumn> DataProjectFields
        {
            get { return _dataProjectFields; }
            set
            {
                // Only replacing the whole collection raises DataProjectFields; adding or removing
                // items raises the collection's own events instead.
                if (ReferenceEquals(_dataProjectFields, value)) return;
                _dataProjectFields = value;
                RaisePropertyChanged(nameof(DataProjectFields));
            }
        }
    }
}
