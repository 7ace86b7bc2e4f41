/*
 * Holds one serializable connection string. Its setter notifies its own listeners and then asks
 * the owning collection, through Parent, to re-raise its validation notifications. Parent is
 * excluded from serialization and is set or cleared by the collection's wiring.
 */
using PelneRex.Shared.Serialization;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.DatabaseMapping
{
    [DataContract]
    public class ConnectionStringItem : PersistanceObjectBase
    {
        private string _connectionString;

        /// <summary>
        /// Parent is null while the item is outside a collection; it is not serialized and is set
        /// again when a collection wires the item.
        /// </summary>
        [IgnoreDataMember]
        public ConnectionStringCollection Parent { get; set; }

        [DataMember(Order = 1)]
        public string ConnectionString
        {
            get { return this._connectionString; }
            set
            {
                if (this._connectionString == value) { return; }
                this._connectionString = value;
                this.RaisePropertyChanged("ConnectionString");
                // The null-conditional call allows edits on an item that has no Parent.
                this.Parent?.ValidationStateChanged();
            }
        }

        #region Serialization Accessors

        /// <summary>
        /// Carries the persistence state through the data contract, after the connection string.
        /// </summary>
        [DataMember(Order = 2)]
        public ePersistanceState SerializedPersistanceState
        {
            get { return this.PersistanceState; }
            set { this.PersistanceState = value; }
        }

        #endregion
    }
}
