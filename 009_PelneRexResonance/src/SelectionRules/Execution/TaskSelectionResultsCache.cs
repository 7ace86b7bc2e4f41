using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Tasks;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Diagnostics;
using System.Xml.Linq;
using Task = PelneRex.Shared.DataModels.Cluster.Task;

namespace PelneRex.Resonance.SelectionRules.Execution;

/// <summary>
/// The count results widgets' task (registered per client by 067's ClientTaskHelper): each due row of the
/// selection results cache (ResultsCacheHelper.GetItemsToExecute) is counted, as its latest rule version and
/// aggregate function say, against the rule's database, and the value, or the error, is recorded with the
/// row's next run (ResultsCacheHelper.SetResult, in server time, daily rows once a day).
/// </summary>
public class TaskSelectionResultsCache : TaskProcessorDataWarehouseBase
{
    public override void PerformTask(Guid? clientID, Task task, ConnectionStrings connectionStrings, DatabaseAdapterObjects? databaseObjects)
    {
        var opsConnection = connectionStrings.OperationDatabase;
        foreach (var item in ResultsCacheHelper.GetItemsToExecute(opsConnection))
        {
            ResultsCacheHelper.SetToExecuting(opsConnection, item.ReportID);
            var started = DateTime.UtcNow;
            var watch = Stopwatch.StartNew();
            try
            {
                var count = GetValue(clientID!.Value, opsConnection, item.VersionControlID, item.FunctionType, databaseObjects);
                ResultsCacheHelper.SetResult(opsConnection, started, (int)watch.Elapsed.TotalSeconds, item, count, false, null, 0, null);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                ResultsCacheHelper.SetResult(opsConnection, started, (int)watch.Elapsed.TotalSeconds, item, null, true, ex.Message, 0, null);
            }
        }
    }

    /// <summary>
    /// The rule's value: in document database mode the decision rule's count, else the function ("Count"
    /// or an aggregate such as SUM over a column) over the rule's records.
    /// </summary>
    private static double GetValue(Guid clientID, string opsConnection, Guid versionControlID, string functionType, DatabaseAdapterObjects? mainObjects)
    {
        IDatabaseRule rule;
        var databaseID = DatabaseAdapterFactory.MainDatabaseID;
        using (var opsContext = ContextHelper.GetClientOpsContext(opsConnection))
        {
            var storage = new StorageDataContext(opsContext);
            var file = storage.GetLatest(versionControlID, false, false, false) ?? throw new PelneRex.Shared.Exceptions.PelneRexException("The rule of the count results widget no longer exists");
            rule = (IDatabaseRule)storage.GetSerializationObject(file.ID);
            if (!string.IsNullOrWhiteSpace(file.FileMeta)
                && SerializationHelper.GetFileMetaKeyValuePairs<SelectionRule>(XElement.Parse(file.FileMeta)).TryGetValue("Database ID", out var id)
                && Guid.TryParse(id?.ToString(), out var metaDatabaseID))
            {
                databaseID = metaDatabaseID;
            }
        }

        var databaseObjects = databaseID == DatabaseAdapterFactory.MainDatabaseID && mainObjects != null
            ? mainObjects
            : DatabaseAdapterFactory.CreateDatabaseConnectionDetails(clientID, databaseID, false).DatabaseObjects;
        if (databaseObjects.IsDocumentDatabaseMode)
        {
            var decisionRule = (Resonance.Decisions.DocumentDatabaseDecision)rule;
            var executionContext = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(decisionRule.DocumentDefinition);
            executionContext.AddFilterRule(decisionRule);
            return executionContext.GetCount();
        }
        if (functionType == "Count")
        {
            return databaseObjects.DatabaseAccess.GetCount(databaseObjects.QueryGenerator.GetCountQueryString(rule, true));
        }
        return Convert.ToDouble(databaseObjects.DatabaseAccess.ExecuteScalar(databaseObjects.QueryGenerator.GetFunctionQueryString((ICriteria)rule, functionType, true)));
    }
}
