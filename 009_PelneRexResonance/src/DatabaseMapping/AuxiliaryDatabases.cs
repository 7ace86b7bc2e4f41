using System.Collections.ObjectModel;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// The auxiliary databases of one client (the op_AuxiliaryDatabases rows), as GET/PUT
    /// api/Cluster/Client/{clientID}/AuxiliaryDatabases (ClusterService) carry them, with the edit state the
    /// client administration page follows.
    /// </summary>
    public class AuxiliaryDatabases : SerializorBase
    {
        private ObservableCollection<AuxiliaryDatabase> _databases = new ObservableCollection<AuxiliaryDatabase>();

        /// <summary>The client's auxiliary databases.</summary>
        public ObservableCollection<AuxiliaryDatabase> Databases
        {
            get { return _databases; }
            set
            {
                if (_databases == value)
                {
                    return;
                }
                _databases = value ?? new ObservableCollection<AuxiliaryDatabase>();
                RaisePropertyChanged("Databases");
            }
        }
    }
}
