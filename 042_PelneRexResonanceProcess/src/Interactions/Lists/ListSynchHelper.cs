/*
 * Keeps ListSynch metadata rows in the operations database in step with stored list synch
 * definitions, and serves them to callers. SaveListSynchDetails copies fields from a deserialized
 * definition into its row. The read and search methods wrap rows as ListSynchItem and ask
 * PlanFulfillmentHelper for workflow status only for rows whose IsNew flag is cleared; any item
 * left without a status gets a NotStarted placeholder. ActivateListSynch clears IsNew after
 * activating the workflow, so a row only gains live status once activated. Each method logs
 * exceptions through LoggerHelper and rethrows them.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Clustering;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Helpers;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.Process.WorkflowInteraction;

namespace PelneRex.Resonance.Process.Interactions.Lists;

public static class ListSynchHelper
{  
    /// <summary>
    /// Upserts the metadata row keyed by the definition's WorkflowAssociationID. A new row starts
    /// with IsNew true and the given username as creator, and the changes are saved on the context
    /// that was passed in.
    /// </summary>
    public static void SaveListSynchDetails(this StorageDataContext dbStorage, FileStorageItem fsi, string username)
    {
        try
        {
            // The definition is obtained by deserializing the stored file with this ID and casting
            // it to ListSynchDefinition.
            var sync = (ListSynchDefinition?)dbStorage.GetSerializationObject(fsi.ID);

            var meta = dbStorage.Context.ListSynchs.FirstOrDefault(s => s.WorkflowAssociationID == sync.WorkflowAssociationID);
            if (meta == null)
            {
                meta = new ListSynch
                {
                    WorkflowAssociationID = sync.WorkflowAssociationID,
                    CreatedBy = username,
                    DateCreated = DateTime.UtcNow,
                    IsNew = true,
                };
                dbStorage.Context.ListSynchs.Add(meta);
            }

            // AudienceActivityID is only overwritten when an audience is required, so an existing
            // row keeps its earlier value when the definition no longer requires one.
            if (sync.RequiresAudience)
            {
                meta.AudienceActivityID = sync.AudienceActivityID;
            }

            // The channel fields fall back to empty strings rather than null, so saving a
            // definition without a channel clears any previously stored channel values.
            if (sync.Channel != null && !string.IsNullOrEmpty(sync.Channel.DeliveryMethod))
            {
                meta.ChannelDeliveryMethod = sync.Channel.DeliveryMethod;
            }
            else
            {
                meta.ChannelDeliveryMethod = string.Empty;
            }
            if (sync.Channel != null && !string.IsNullOrEmpty(sync.Channel.Name))
            {
                meta.ChannelName = sync.Channel.Name;
            }
            else
            {
                meta.ChannelName = string.Empty;
            }

            // The same empty-string fallback applies when there is no export activity, no
            // template, or the template has an empty name.
            if(sync.ExportActivity?.ExportTemplate != null && !string.IsNullOrEmpty(sync.ExportActivity.ExportTemplate.Name))
            {
                meta.ExportTemplateName = sync.ExportActivity.ExportTemplate.Name;
            }
            else
            {
                meta.ExportTemplateName = string.Empty;
            }

            // ActivityType is stored as the enum member's name text.
            meta.ActivityType = sync.ActivityType.ToString();

            meta.DateLastModified = DateTime.UtcNow;
            // LatestFileID points at the file just saved; ActivateListSynch and DeleteListSync
            // later load the definition through it.
            meta.LatestFileID = fsi.ID;
            meta.FileVersionControlID = fsi.VersionControlID;
            meta.AudienceFileID = sync.AudienceFileID;
            meta.Name = sync.Name;
            meta.FufillmentActivityID = sync.FulfillmentActivityID;
            // The trigger comes from TriggerSettings for audience-based synchs and from
            // SubscriptionTrigger otherwise; when the chosen trigger is missing, Guid.Empty is
            // stored.
            meta.TriggerID = sync.RequiresAudience ? sync.TriggerSettings?.ID ?? Guid.Empty : sync.SubscriptionTrigger?.ID ?? Guid.Empty;
            dbStorage.Context.SaveChanges();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Throws ListSyncDetailsNotFound when no row matches. Status is queried only for rows no
    /// longer marked new, and only the first returned status is used.
    /// </summary>
    public static ListSynchItem GetListSynchInfo(this ConnectionStrings connectionStrings, Guid workflowAssociationID)
    {
        try
        {
            // Each call opens its own ops context and disposes it when the block ends.
            using (var opsContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
            {
                var workflowAssociationMetadata = opsContext.ListSynchs.FirstOrDefault(s => s.WorkflowAssociationID == workflowAssociationID);
                if (workflowAssociationMetadata == null)
                {
                    throw ProcessException.ListSyncDetailsNotFound();
                }
                var listSynchItem = new ListSynchItem { WorkflowAssociationID = workflowAssociationID, ListDetails = workflowAssociationMetadata };
                if (!workflowAssociationMetadata.IsNew)
                {
                    var statuses = PlanFulfillmentHelper.GetInteractionStatus(connectionStrings.ClientAccess, opsContext, connectionStrings.ClientID, new List<Guid> { workflowAssociationID });
                    if (statuses.Any())
                        listSynchItem.CurrentStatus = statuses.First();
                }
                // Reached both for new rows and for activated rows whose status lookup returned
                // nothing. The placeholder reports NotStarted, marks the synch editable and
                // deletable, and points InteractionID at the latest file.
                if (listSynchItem.CurrentStatus == null)
                {
                    listSynchItem.CurrentStatus = new WorkflowInfo
                    {
                        HasResults = false,
                        IsDeletable = true,
                        IsEditable = true,
                        InteractionID = workflowAssociationMetadata.LatestFileID,
                        InteractionName = workflowAssociationMetadata.Name,
                        Name = workflowAssociationMetadata.Name,
                        Status = WorkflowInstanceStatus.NotStarted,
                        WorkflowAssociationID = workflowAssociationID,
                    };
                }
                return listSynchItem;
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// IDs with no metadata row are dropped, so the result can be shorter than the input, and its
    /// order is whatever the query returns rather than the input order.
    /// </summary>
    public static List<ListSynchItem> GetListSynchInfo(this ConnectionStrings connectionStrings, List<Guid> workflowAssociationIDs)
    {
        try
        {
            using (var opsContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
            {
                var results = opsContext.ListSynchs
                    .Where(l => workflowAssociationIDs.Contains(l.WorkflowAssociationID))
                    .Select(l => new ListSynchItem { WorkflowAssociationID = l.WorkflowAssociationID, ListDetails = l })
                    .ToList();
                // Only activated rows are sent to the status lookup; new rows receive the
                // placeholder below.
                var savedListSynchIDs = results
                    .Where(l => !l.ListDetails.IsNew)
                    .Select(l => l.ListDetails.WorkflowAssociationID)
                    .ToList();
                if (savedListSynchIDs.Any())
                {
                    var statuses = PlanFulfillmentHelper.GetInteractionStatus(connectionStrings.ClientAccess, opsContext, connectionStrings.ClientID, savedListSynchIDs);
                    // Statuses are matched back to items by WorkflowAssociationID; a status with
                    // no matching item is ignored.
                    foreach (var row in statuses)
                    {
                        var listSynch = results.FirstOrDefault(l => l.ListDetails.WorkflowAssociationID == row.WorkflowAssociationID);
                        if (listSynch != null)
                        {
                            listSynch.CurrentStatus = row;
                        }
                    }
                }
                foreach (var newListSynch in results.Where(l => l.CurrentStatus == null))
                {
                    newListSynch.CurrentStatus = new WorkflowInfo
                    {
                        HasResults = false,
                        IsDeletable = true,
                        IsEditable = true,
                        InteractionID = newListSynch.ListDetails.LatestFileID,
                        InteractionName = newListSynch.ListDetails.Name,
                        Name = newListSynch.ListDetails.Name,
                        Status = WorkflowInstanceStatus.NotStarted,
                        WorkflowAssociationID = newListSynch.ListDetails.WorkflowAssociationID,
                    };
                }
                return results;
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Loads the latest stored definition, activates its workflow association, and then stamps the
    /// row. SaveChanges runs only after activation returns, so an exception from activation leaves
    /// the row unchanged.
    /// </summary>
    public static ListSynchItem ActivateListSynch(
        this APIContext apiContext,
        ConnectionStrings connectionStrings,
        Guid workflowAssociationID)
    {
        try
        {
            using (var opsContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
            {
                var workflowAssociation = opsContext.ListSynchs.FirstOrDefault(s => s.WorkflowAssociationID == workflowAssociationID);
                if (workflowAssociation == null)
                {
                    throw ProcessException.ListSyncDetailsNotFound();
                }

                // The storage context is built over the same ops context that holds the tracked
                // row.
                var dbStorage = new StorageDataContext(opsContext);
                var listSync = (ListSynchDefinition)dbStorage.GetSerializationObject(workflowAssociation.LatestFileID)!;
                var wa = listSync.GetWorkflowAssociation();

                // TriggerImmediately is set only when the association's trigger is a
                // TriggerManual, and sandbox mode is always off here.
                var activatedState = APIExecutionHelper.ActivateWorkflowAssociation(apiContext, opsContext, connectionStrings, new WorkflowActivationArguments(listSync.ID, listSync.Name!, wa, "Data Synch")
                {
                    TriggerImmediately = wa.Trigger is TriggerManual,
                    IsSandBox = false,
                });

                workflowAssociation.DateLastModified = DateTime.UtcNow;
                // DateFirstActivated is set only on the first activation, reusing the
                // DateLastModified timestamp; later activations keep the original value.
                workflowAssociation.DateFirstActivated = workflowAssociation.DateFirstActivated ?? workflowAssociation.DateLastModified;
                // Clearing IsNew is what makes the read and search methods fetch live status for
                // this synch from now on.
                workflowAssociation.IsNew = false;
                workflowAssociation.ActivationChangedBy = apiContext.UserName;
                opsContext.SaveChanges();
                return new ListSynchItem { WorkflowAssociationID = workflowAssociationID, ListDetails = workflowAssociation, CurrentStatus = activatedState };
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Asks for the trigger to be deactivated and records who changed it and when. Unlike
    /// activation, IsNew and DateFirstActivated are left unchanged, so a deactivated synch still
    /// gets live status lookups.
    /// </summary>
    public static ListSynchItem DeactivateListSynch(
        this APIContext apiContext,
        ConnectionStrings connectionStrings,
        Guid workflowAssociationID)
    {
        try
        {
            using (var opsContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
            {
                var workflowAssociation = opsContext.ListSynchs.FirstOrDefault(s => s.WorkflowAssociationID == workflowAssociationID);
                if (workflowAssociation == null)
                {
                    throw ProcessException.ListSyncDetailsNotFound();
                }
                var deactivatedState = APIExecutionHelper.RequestActionOnTrigger(apiContext, workflowAssociationID, TriggerAction.Deactivate);
                workflowAssociation.DateLastModified = DateTime.UtcNow;
                workflowAssociation.ActivationChangedBy = apiContext.UserName;
                opsContext.SaveChanges();
                return new ListSynchItem { WorkflowAssociationID = workflowAssociationID, ListDetails = workflowAssociation, CurrentStatus = deactivatedState };
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Builds one filtered and sorted query, then pages it. A page size or page number of zero or
    /// less is reset to 20 or 1, and this reset is written into the passed arguments object.
    /// </summary>
    public static ListSynchSearchResults SearchListSyncs(this ConnectionStrings connectionStrings, ListSynchSearchArgs searchArgs)
    {
        try
        {
            if (searchArgs.PageSize <= 0)
                searchArgs.PageSize = 20;
            if (searchArgs.PageNumber <= 0)
                searchArgs.PageNumber = 1;

            using (var opsContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
            {
                // Rows are not tracked, so changes made to the returned ListDetails are not saved
                // by this context.
                IQueryable<ListSynch> query = opsContext.ListSynchs.AsNoTracking();
                if (!String.IsNullOrWhiteSpace(searchArgs.SearchString))
                {
                    // Case-insensitive substring match on name, channel name or delivery method,
                    // done by lowering both sides of each comparison.
                    query = query.Where(l => l.Name.ToLower().Contains(searchArgs.SearchString.ToLower()) ||
                        l.ChannelName.ToLower().Contains(searchArgs.SearchString.ToLower()) ||
                        l.ChannelDeliveryMethod.ToLower().Contains(searchArgs.SearchString.ToLower()));
                }
                if (searchArgs.IsNew.HasValue)
                {
                    query = query.Where(l => l.IsNew == searchArgs.IsNew.Value);
                }
                // Result status filters use a 50-day window on ConnectorStatusChangeDate. Inside
                // the window, the stored ConnectorStatus text must equal the enum member's name;
                // IsNoLongerActive takes any row whose last change is older, whatever its status.
                // For example, a change 60 days ago matches only IsNoLongerActive.
                if (searchArgs.ResultStatus.HasValue)
                {
                    switch (searchArgs.ResultStatus.Value)
                    {
                        case ListSynchResultStatus.HasNoResults:
                            // Matches rows whose connector status has never changed.
                            query = query.Where(l => l.ConnectorStatusChangeDate == null);
                            break;
                        case ListSynchResultStatus.HasRecentFailures:
                            query = query.Where(l => l.ConnectorStatusChangeDate != null &&
                                l.ConnectorStatusChangeDate >= DateTime.UtcNow.AddDays(-50) &&
                                l.ConnectorStatus == ListSynchResultStatus.HasRecentFailures.ToString());
                            break;
                        case ListSynchResultStatus.HasNoRecentFailures:
                            query = query.Where(l => l.ConnectorStatusChangeDate != null &&
                                l.ConnectorStatusChangeDate >= DateTime.UtcNow.AddDays(-50) &&
                                l.ConnectorStatus == ListSynchResultStatus.HasNoRecentFailures.ToString());
                            break;
                        case ListSynchResultStatus.IsNoLongerActive:
                            query = query.Where(l => l.ConnectorStatusChangeDate != null &&
                                    l.ConnectorStatusChangeDate < DateTime.UtcNow.AddDays(-50));
                            break;
                    }
                }

                // Sorts by name when OrderByName is set and by DateLastModified otherwise; any
                // direction other than Ascending sorts descending.
                if (searchArgs.OrderByName)
                {
                    if (searchArgs.SortDirection == SearchSortDirection.Ascending)
                        query = query.OrderBy(l => l.Name);
                    else
                        query = query.OrderByDescending(l => l.Name);
                }
                else
                {
                    if (searchArgs.SortDirection == SearchSortDirection.Ascending)
                        query = query.OrderBy(l => l.DateLastModified);
                    else
                        query = query.OrderByDescending(l => l.DateLastModified);
                }

                var currentPage = searchArgs.PageNumber;
                List<ListSynchItem> listSynchs;
                // With PageToWorkflowAssociationID set, PageNumber is ignored and pages are read
                // from page 1 until one contains that ID or comes back empty. With page size 20
                // and the item at position 45, pages 1 and 2 miss, and page 3 (positions 41–60) is
                // returned with CurrentPage 3. If the ID is never found, the items end up empty
                // and CurrentPage is one past the last page.
                if (searchArgs.PageToWorkflowAssociationID.HasValue)
                {
                    listSynchs = new List<ListSynchItem>();
                    var foundPage = true;
                    currentPage = 1;
                    while (foundPage)
                    {
                        listSynchs = query
                            .Skip((currentPage - 1) * searchArgs.PageSize)
                            .Take(searchArgs.PageSize)
                            .Select(l => new ListSynchItem { WorkflowAssociationID = l.WorkflowAssociationID, ListDetails = l })
                            .ToList();
                        if (!listSynchs.Any())
                        {
                            foundPage = false;
                        }
                        else if (listSynchs.Any(r => r.WorkflowAssociationID == searchArgs.PageToWorkflowAssociationID.Value))
                        {
                            foundPage = false;
                        }
                        else
                        {
                            currentPage += 1;
                        }

                    }
                }
                else
                {
                    // Skip is (page − 1) × size, so page 3 at size 20 skips 40 rows.
                    listSynchs = query
                        .Skip((currentPage - 1) * searchArgs.PageSize)
                        .Take(searchArgs.PageSize)
                        .Select(l => new ListSynchItem { WorkflowAssociationID = l.WorkflowAssociationID, ListDetails = l })
                        .ToList();
                }
                // Status enrichment works as in the batch read: live status goes to activated
                // rows, and the NotStarted placeholder goes to the rest.
                var savedListSynchIDs = listSynchs
                    .Where(l => !l.ListDetails.IsNew)
                    .Select(l => l.ListDetails.WorkflowAssociationID)
                    .ToList();
                if (savedListSynchIDs.Any())
                {
                    var statuses = PlanFulfillmentHelper.GetInteractionStatus(connectionStrings.ClientAccess, opsContext, connectionStrings.ClientID, savedListSynchIDs);
                    foreach (var row in statuses)
                    {
                        var listSynch = listSynchs.FirstOrDefault(l => l.ListDetails.WorkflowAssociationID == row.WorkflowAssociationID);
                        if (listSynch != null)
                        {
                            listSynch.CurrentStatus = row;
                        }
                    }
                }
                foreach (var newListSynch in listSynchs.Where(l => l.CurrentStatus == null))
                {
                    newListSynch.CurrentStatus = new WorkflowInfo
                    {
                        HasResults = false,
                        IsDeletable = true,
                        IsEditable = true,
                        InteractionID = newListSynch.ListDetails.LatestFileID,
                        InteractionName = newListSynch.ListDetails.Name,
                        Name = newListSynch.ListDetails.Name,
                        Status = WorkflowInstanceStatus.NotStarted,
                        WorkflowAssociationID = newListSynch.ListDetails.WorkflowAssociationID,
                    };
                }
                return new ListSynchSearchResults
                {
                    CurrentPage = currentPage,
                    Items = listSynchs,
                    TotalPages = Convert.ToInt32(Math.Ceiling(query.Count() / Convert.ToDouble(searchArgs.PageSize))),
                };
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Returns true after removing the row and permanently deleting its latest stored file, and
    /// false when no row exists. The status check runs first.
    /// </summary>
    public static bool DeleteListSync(this ConnectionStrings connectionStrings, Guid workflowAssociationID)
    {
        try
        {
            using (var opsContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
            {
                var status = PlanFulfillmentHelper.GetInteractionStatus(
                    connectionStrings.ClientAccess,
                    opsContext,
                    connectionStrings.ClientID,
                    new List<Guid> { workflowAssociationID }).FirstOrDefault();
                // When no status is returned the deletability check is skipped; otherwise
                // DataConnectorCannotCurrentlyBeDeleted is thrown when the item built from the
                // status reports CanDelete false.
                if (status != null)
                {
                    var listItem = new ListSynchItem { CurrentStatus = status };
                    if (!listItem.CanDelete)
                    {
                        throw ProcessException.DataConnectorCannotCurrentlyBeDeleted();
                    }
                }
                var metadata = opsContext.ListSynchs.FirstOrDefault(s => s.WorkflowAssociationID == workflowAssociationID);
                if (metadata != null)
                {
                    opsContext.ListSynchs.Remove(metadata);
                    // Removing the row is committed by its own SaveChanges before the storage
                    // deletion runs, and the storage deletion is submitted separately.
                    opsContext.SaveChanges();
                    var storageContext = new StorageDataContext(opsContext);
                    // GetLatest resolves the latest version for the stored file ID, and that
                    // version is what gets permanently deleted.
                    storageContext.DeleteFilePermanently(storageContext.GetLatest(metadata.LatestFileID));
                    storageContext.SubmitChanges();
                    return true;
                }
            }
            return false;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Asks storage for a name based on listName that is unique among data connector files in the
    /// hidden folder. It uses its own StorageDataContext opened from the connection string and
    /// disposes it afterwards.
    /// </summary>
    public static string GetNextUniqueListName(string opsConnection, string listName)
    {
        try
        {
            using (var dbStorage = new StorageDataContext(opsConnection))
            {
                return dbStorage.GetNextUniqueFileName(
                    CollectionPersistence.HiddenFolderID,
                    listName,
                    StorageDataContext.FileType_DataConnector);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }
}
