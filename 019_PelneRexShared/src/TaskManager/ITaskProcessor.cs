/*
 * Defines a task runner that performs a cluster Task for a client ID that may be null, using the
 * given connection strings. It raises command requests, exposes timeout and long-running flags,
 * and holds a settable output writer and BackgroundWorker.
 */
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels.Cluster;
using System.ComponentModel;
using Task = PelneRex.Shared.DataModels.Cluster.Task;

namespace PelneRex.Shared.TaskManager
{
    public interface ITaskProcessor
    {
        void PerformTask(Guid? clientID, Task task, ConnectionStrings connectionStrings);

        event WorkflowCommandHandler OnCommandRequest;

        bool SupportsTimeout { get; }
        bool IsLongRunning { get; }

        FileOutputWriter OutputWriter { get; set; }

        BackgroundWorker Worker { get; set; }
    }
}
