using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Services;
using PelneRex.Resonance.Tasks;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Storage;
using System;
using System.Linq;
using Task = PelneRex.Shared.DataModels.Cluster.Task;

namespace PelneRex.Resonance.DatabaseMapping;

/// <summary>
/// The attribute value catalog's task (registered per client by 067's ClientTaskHelper): each cached
/// attribute value list marked for refresh (AttributeValueService.AttributeValueList_SetPendingRefresh) is
/// read again from its attribute's database, up to the client's AttributeValueListSize values. Document
/// databases keep no value lists; a list whose attribute cannot be read is left for the next run.
/// </summary>
public class TaskUpdateAttributeValueLists : TaskProcessorDataWarehouseBase
{
    public override void PerformTask(Guid? clientID, Task task, ConnectionStrings connectionStrings, DatabaseAdapterObjects? databaseObjects)
    {
        using var opsContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase);
        var pending = opsContext.AttributeValues.Where(values => values.PendingRefresh).Select(values => values.AttributeID).ToList();
        if (pending.Count == 0)
        {
            return;
        }
        var service = new AttributeValueService(opsContext);
        var storage = new StorageDataContext(opsContext);
        var listSize = ConfigurationHelper.GetValue<int>(connectionStrings.OperationDatabase, "AttributeValueListSize");
        foreach (var versionControlID in pending)
        {
            try
            {
                var file = storage.GetLatest(versionControlID, false, false, false);
                if (file == null || storage.GetSerializationObject(file.ID) is not IAttribute attribute)
                {
                    continue;
                }
                var objects = attribute.DatabaseID == DatabaseAdapterFactory.MainDatabaseID && databaseObjects != null
                    ? databaseObjects
                    : DatabaseAdapterFactory.CreateDatabaseConnectionDetails(clientID!.Value, attribute.DatabaseID, false).DatabaseObjects;
                if (!objects.IsDocumentDatabaseMode)
                {
                    service.SetAttributeValueList(attribute, objects, listSize, versionControlID, out _);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }
    }
}
