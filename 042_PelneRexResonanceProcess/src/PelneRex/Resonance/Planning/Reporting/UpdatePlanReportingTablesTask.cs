/*
 * Defines a data-warehouse task processor whose PerformTask override has an empty body, so running
 * this task does no work and returns at once, whatever client, task, connection strings or
 * adapters are passed.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Tasks;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;

namespace PelneRex.Resonance.Planning.Reporting;

public class UpdatePlanReportingTablesTask : TaskProcessorDataWarehouseBase
{
    public override void PerformTask(Guid? clientID, PelneRex.Shared.DataModels.Cluster.Task task, PelneRex.Shared.ClientAccess.ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects)
    {
    }
}
