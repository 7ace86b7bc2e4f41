/*
 * Registers a "Callback service processor" task for every active client in the cluster database.
 * The client list is read first, and that context is closed before any task is written. For each
 * client, a task record names CallbackServiceTaskProcessor by its assembly name and full type
 * name, and that record is passed to TaskManagerHelper.AddTasks together with the cluster
 * connection string. A failure for one client is logged, and the loop continues with the next.
 */
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Upgrades
{
    public class UpgradeToVers64Job :
        ClientConfigurationJob
    {
        public UpgradeToVers64Job()
        {
            this.Description = "Add new system tasks to NORTALIA v6.4";
        }

        protected override void OnRootConfigurationElementChanged()
        {
            this.TotalStepCount = 1;
        }

        public override void Execute()
        {
            try
            {
                var connectionString = this.PulseConnectionStringWithPrefix;
                List<Shared.DataModels.Cluster.NortaliaClients> clients;
                using (var ctx = ContextHelper.GetPulseContext(connectionString))
                {
                    clients = ctx.NortaliaClients
                        .Where(cl => cl.Status == ClientStatus.Active.ToString())
                        .ToList();
                }
                foreach (var client in clients)
                {
                    try
                    {
                        // The task is created disabled, unscheduled and not requested to run, so
                        // it does nothing until it is turned on. A PollingIntervalSeconds value of
                        // 600 is ten minutes, and a fresh TaskID is generated for each client.
                        var newTask = new Shared.DataModels.Cluster.Task
                        {
                            IsEnabled = false,
                            IsScheduled = false,
                            PollingIntervalSeconds = 600,
                            ScheduleHour = 0,
                            ScheduleMinute = 0,
                            TaskID = Guid.NewGuid(),
                            TaskName = "Callback service processor",
                            TaskDescription = "Processes email events from the callback service and import to data warehouse",
                            RequestRunNow = false,
                            IsRunning = false,
                            NextFireTime = new DateTime(2000, 01, 01),
                            TaskAssemblyName = typeof(Resonance.Process.Interactions.Channels.CallbackServiceTaskProcessor).Assembly.GetName().Name,
                            TaskClassName = typeof(Resonance.Process.Interactions.Channels.CallbackServiceTaskProcessor).FullName,
                            ClientID = client.ClientID,
                        };
                        // Each call adds a one-element list, so tasks are written client by client
                        // and a failure affects only that client's task.
                        Shared.TaskManager.TaskManagerHelper.AddTasks(connectionString, new List<Shared.DataModels.Cluster.Task>
                        {
                            newTask
                        });
                    }
                    catch (Exception ex)
                    {
                        // Logs the exception and continues with the remaining clients.
                        this.LogException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                this.LogException(ex);
            }
        }
    }
}
