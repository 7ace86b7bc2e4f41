/*
 * Holds one connection string in a ConnectionStringCollection. Changing the string raises a
 * property notification and asks the parent to re-run validation. The string and the persistence
 * state are the serialized data members, in that order.
 */
using System.Runtime.Serialization;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;

public class ConnectionStringItem : PersistanceObjectBase
{
    private string _connectionString;

    public ConnectionStringCollection Parent { get; set; }

    [DataMember(Order = 1)]
    public string ConnectionString
    {
        get => _connectionString;
        set
        {
            // Setting an equal value returns early, so no notification is raised and the parent is
            // not revalidated.
            if (_connectionString == value)
            {
                return;
            }

            _connectionString = value;
            RaisePropertyChanged("ConnectionString");
            Parent?.ValidationStateChanged();
        }
    }

    /// <summary>
    /// Exposes the inherited PersistanceState as a data member so that the state is serialized
    /// along with the connection string.
    /// </summary>
    [DataMember(Order = 2)]
    public ePersistanceState SerializedPersistanceState
    {
        get => PersistanceState;
        set => PersistanceState = value;
    }
}
