/*
 * A task processor that runs a cluster Task for an optional client ID, using the given connection
 * strings and database adapter objects. It also reports whether a read-only database is enabled.
 */
namespace PelneRex.Resonance.Tasks
{
    using System;
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Shared.ClientAccess;
    using PelneRex.Shared.DataModels.Cluster;
    using PelneRex.Shared.TaskManager;
    using Task = PelneRex.Shared.DataModels.Cluster.Task;

    public interface ITaskProcessorDataWarehouse : ITaskProcessor
    {
        bool IsReadonlyDatabaseEnabled {get;}

        void PerformTask(Guid? clientID, Task task, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects);
    }
    
}
