/*
 * Base for data warehouse task processors. The three-argument PerformTask forwards to an abstract
 * four-argument overload, so derived classes implement only the version that can also receive
 * database adapter objects.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using System;
using Task = PelneRex.Shared.DataModels.Cluster.Task;

namespace PelneRex.Resonance.Tasks
{
    public abstract class TaskProcessorDataWarehouseBase : TaskProcessorBase, ITaskProcessorDataWarehouse
    {
        public override void PerformTask(
            Guid? clientID,
            Task task,
            ConnectionStrings connectionStrings)
        {
            // Callers without adapter objects pass null, so implementations must handle a null
            // databaseObjects.
            PerformTask(clientID, task, connectionStrings, null);
        }

        public abstract void PerformTask(
            Guid? clientID,
            Task task,
            ConnectionStrings connectionStrings,
            DatabaseAdapterObjects? databaseObjects);

        /// <summary>
        /// Returns false unless a derived class overrides it.
        /// </summary>
        public virtual bool IsReadonlyDatabaseEnabled => false;
    }
}
