using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Collections.Specialized;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// The auxiliary databases of one client (the op_AuxiliaryDatabases rows), as GET/PUT
    /// api/Cluster/Client/{clientID}/AuxiliaryDatabases (ClusterService) carry them, with the edit state the
    /// client administration page follows: adding, removing or editing a database marks the list edited.
    /// </summary>
    public class AuxiliaryDatabases : SerializorBase
    {
        private ObservableCollection<AuxiliaryDatabase> _databases;

        public AuxiliaryDatabases()
        {
            Databases = new ObservableCollection<AuxiliaryDatabase>();
        }

        /// <summary>The client's auxiliary databases.</summary>
        [DataMember]
        public ObservableCollection<AuxiliaryDatabase> Databases
        {
            get { return _databases; }
            set
            {
                if (_databases == value)
                {
                    return;
                }
                if (_databases != null)
                {
                    _databases.CollectionChanged -= Databases_CollectionChanged;
                }
                _databases = value ?? new ObservableCollection<AuxiliaryDatabase>();
                foreach (var database in _databases)
                {
                    database.Parent = this;
                }
                _databases.CollectionChanged += Databases_CollectionChanged;
                RaisePropertyChanged("Databases");
            }
        }

        private void Databases_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (AuxiliaryDatabase database in e.NewItems)
                {
                    database.Parent = this;
                }
            }
            PropogateEditStatus();
        }
    }
}
