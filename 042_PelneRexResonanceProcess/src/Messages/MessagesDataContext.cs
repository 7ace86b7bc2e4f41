/*
 * Wraps a client ops EF Core context to store message list activations and key index lookups. Each
 * activation of a list is a MessageList row, and the row with the highest InstanceID for a static
 * ID is treated as the current one. Rows of one list share a MasterID, and their MessageDetails
 * XML maps message IDs (AId) to numeric message IDs (MId). Activation adds or refreshes that row,
 * deactivation clears IsActive and, for inbound lists, rebuilds each asset's decision cache.
 * GetActivationDetails reports a status per static ID from the same rows, and cache rebuilds
 * forward command requests to the OnCommandRequest event.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// Disposable so callers can put it in a using block; whether the inner context is released
    /// depends on which constructor created it.
    /// </summary>
    public sealed class MessagesDataContext : IDisposable
    {
        #region Constructor 

        /// <summary>
        /// Builds and owns its own context, so Dispose will release it.
        /// </summary>
        public MessagesDataContext(string connectionString)
        {
            Context = ContextHelper.GetClientOpsContext(connectionString);
            CanDispose = true;
        }

        /// <summary>
        /// Borrows a context owned by the caller; Dispose leaves it open so the caller can keep
        /// using it.
        /// </summary>
        public MessagesDataContext(ClientOpsContext context)
        {
            Context = context;
            CanDispose = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// True only when this wrapper created the context, and Dispose checks it before releasing
        /// Context.
        /// </summary>
        public bool CanDispose { get; set; }
        public ClientOpsContext Context { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Any exception raised while disposing is caught and discarded, so Dispose itself does not
        /// throw.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (CanDispose && Context != null)
                    Context.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes all pending adds and edits on the shared context in one SaveChanges call, and
        /// does nothing when Context is null.
        /// </summary>
        public void SubmitChanges()
        {
            if (Context != null)
                Context.SaveChanges();
        }
        #endregion

        /// <summary>
        /// Shortcut to the context's MessageLists set, where each row is one activation instance of
        /// a message list.
        /// </summary>
        public global::Microsoft.EntityFrameworkCore.DbSet<MessageList> op_MessageLists => Context.MessageLists;
        public global::Microsoft.EntityFrameworkCore.DbSet<KeyIndexLookup> op_KeyIndexLookups => Context.KeyIndexLookups;


        /// <summary>
        /// Returns the row with the highest InstanceID for the static ID, whether or not it is
        /// active, or null when no row exists. Exceptions are logged and rethrown unchanged.
        /// </summary>
        public MessageList GetLatestActivatedMessageList(Guid staticID)
        {
            try
            {
                MessageList list = op_MessageLists.Where(lst => lst.MessageListID == staticID).OrderByDescending(lst => lst.InstanceID).FirstOrDefault();
                if (list == null)
                    return null;

                return list;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Same lookup by MasterID, which all instances of one list share, so it picks that list's
        /// newest instance.
        /// </summary>
        public MessageList GetLatestActivatedMessageList(int masterID)
        {
            try
            {
                MessageList list = op_MessageLists.Where(lst => lst.MasterID == masterID).OrderByDescending(lst => lst.InstanceID).FirstOrDefault();
                if (list == null)
                    return null;

                return list;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }

        }

        /// <summary>
        /// Produces one status item per requested static ID, in input order, from one query for the
        /// lists and one for their files. An empty input gives an empty result, and a repeated ID
        /// gets its own item each time.
        /// </summary>
        public List<MessageListStatusItem> GetActivationDetails(List<Guid> staticIDs)
        {
            try
            {
                List<MessageListStatusItem> items = new List<MessageListStatusItem>();

                List<MessageList> lists = op_MessageLists.AsNoTracking().Where(lst => staticIDs.Contains(lst.MessageListID)).ToList();
                // Only files of active rows are checked, because PreviousVersionActivated is only
                // reported for active lists.
                List<Guid> fileIDs = lists.Where(a => a.IsActive).Select(a => a.FileID).ToList();
                // Files no longer marked IsLatest mean the activated content has since been
                // superseded.
                List<Guid> nonLatestFileIDs = Context.Files.AsNoTracking().Where(f => fileIDs.Contains(f.ID) && !f.IsLatest).Select(f => f.ID).ToList();

                foreach (Guid staticID in staticIDs)
                {
                    MessageListStatusItem item = new MessageListStatusItem()
                    {
                        MessageListStaticID = staticID,
                        Status = MessageActivationStatus.NotActivated
                    };
                    // Picks the newest instance from the rows already loaded, so there is no extra
                    // query per ID.
                    MessageList messageList = lists.Where(lst => lst.MessageListID == staticID).OrderByDescending(lst => lst.InstanceID).FirstOrDefault();
                    if (messageList != null && messageList.IsActive)
                    {
                        item.Status = MessageActivationStatus.Activated;
                        // An outdated file takes priority over the publishing check, and
                        // Activating is only reported while a publish job is under an hour old.
                        // For example, a job started 30 minutes ago reports Activating, while one
                        // started 90 minutes ago stays Activated.
                        if (nonLatestFileIDs.Contains(messageList.FileID))
                            item.Status = MessageActivationStatus.PreviousVersionActivated;
                        else if (messageList.IsPublishing && messageList.PublishJobDate != null)
                        {
                            DateTime now = DateTime.UtcNow;
                            if ((now.Subtract(messageList.PublishJobDate.Value).TotalMinutes < 60))
                                item.Status = MessageActivationStatus.Activating;
                        }
                    }
                    else if (messageList != null)
                        item.Status = MessageActivationStatus.Deactivated;

                    // Details are attached for any existing row, active or not; IDs with no row
                    // keep NotActivated and get no details.
                    if (messageList != null)
                        item.LatestActivationDetails = new MessageListActivationDetails()
                                                       {
                                                           ActivatedBy = messageList.ActivatedBy,
                                                           ActivatedFileID = messageList.FileID,
                                                           MessageListStaticID = messageList.MessageListID,
                                                           ActivatedVersion = messageList.ActiveVersion,
                                                           ActivationDateUTC = messageList.ActivationDate,
                                                           InstanceExecutionID = messageList.InstanceID,
                                                           MasterExecutionID = messageList.MasterID,
                                                           MessageExpiryDateUTC = messageList.MessageEndDate,
                                                           MessageStartDateUTC = messageList.MessageStartDate,
                                                           DeactivatedBy = messageList.DeactivatedBy,
                                                           DeactivationDateUTC = messageList.DeactivationDate
                                                       };

                    items.Add(item);
                }

                return items;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Records an activation of the list's current file and returns the row that is now
        /// current, after saving. If the newest stored instance already points at the same file,
        /// that row is refreshed in place. Otherwise a new instance row is added, the previous one
        /// is marked neither latest nor active, and its message associations are carried over.
        /// </summary>
        public MessageList ActivateMessageList(string opsConnectionString, Guid clientID, IMessageList list, string currentUser)
        {
            try
            {
                // The list must carry its storage item, which supplies the version and the
                // approval state.
                if (list.StorageItem == null)
                    throw MessagesException.ListStorageItemIsMissing();

                // When approval is switched on for the Smart Asset file type, only an approved
                // version can be activated.
                FileTypeApprovers approvalSettings = Context.GetObjectCollection<FileTypeApprovers>();
                if (approvalSettings != null && approvalSettings.IsApprovalEnabled("Smart Asset") && list.StorageItem.ApprovalState != ApprovalState.Approved)
                    throw MessagesUserException.CurrentVersionOfMessageListHasNotBeenApproved();

                MessageList list2ndLatest = op_MessageLists.Where(lst => lst.MessageListID == list.StaticID).OrderByDescending(lst => lst.InstanceID).FirstOrDefault();
                MessageList listLatest = null;
                // A new instance is needed for a first activation or when a different file is
                // being activated.
                if (list2ndLatest == null || list2ndLatest.FileID != list.ID)
                {
                    // MasterID starts at 0 and is filled in below, either from the previous
                    // instance or from this row's own InstanceID.
                    listLatest = new MessageList()
                    {
                        MasterID = 0,
                        ActivatedBy = currentUser,
                        ActivationDate = DateTime.UtcNow,
                        VersionControlID = list.StorageItem.VersionControlID,
                        ActiveVersion = list.StorageItem.Version,
                        FileID = list.ID,
                        IsInbound = true,
                        Name = list.Name,
                        MessageListID = list.StaticID
                    };

                    //We always pass in the messages from the distributed product, so we are not
                    //keeping track of what will expire when -- just take the earliest activatin / 
                    //latest expiry to narrow the possibilities

                    listLatest.MessageStartDate = (from m in list.Messages orderby m.ActivationDate
                                                                            select m.ActivationDate).FirstOrDefault().ToUniversalTime();
                    // Takes the latest expiry across all messages; with no messages, both dates
                    // fall back to the default DateTime converted to UTC.
                    listLatest.MessageEndDate = (from m in list.Messages orderby m.ExpiryDate descending
                                                                            select m.ExpiryDate).FirstOrDefault().ToUniversalTime();

                    listLatest.IsLatest = true;
                    listLatest.IsActive = true;
                    // Only inbound lists are flagged as publishing, with the job time that
                    // GetActivationDetails uses for its one-hour Activating window.
                    listLatest.IsPublishing = list is MessageListInbound;
                    if (listLatest.IsPublishing)
                        listLatest.PublishJobDate = DateTime.UtcNow;

                    XElement messageDetails = null;
                    if (list2ndLatest != null)
                    {
                        //Make sure the older version is no longer latest or active
                        list2ndLatest.IsLatest = false;
                        list2ndLatest.IsActive = false;
                        listLatest.MasterID = list2ndLatest.MasterID;

                        // Starts from the previous instance's associations, so messages already
                        // known keep their MId.
                        messageDetails = list2ndLatest.MessageDetails.ConvertStringtoXML();
                    }
                       
                    // With no previous instance, or when the previous details convert to null, an
                    // empty Msgs root is used.
                    if (messageDetails == null)
                        messageDetails = new XElement("Msgs");

                    List<XElement> newMessageAssociations = new List<XElement>();
                    foreach (IMessage message in list.Messages)
                    {
                        // A message already associated is matched on AId, ignoring case, and left
                        // unchanged; only unmatched messages get a new Assoc element that carries
                        // the message name.
                        XElement elem = messageDetails.Elements("Assoc").Where(elem => elem.Attribute("AId") != null && elem.Attribute("AId").Value.Equals(message.ID.ToString(), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                        if (elem == null)
                        {
                            elem = new XElement("Assoc");
                            elem.SetAttributeValue("AId", message.ID.ToString());
                            elem.SetAttributeValue("MNm", message.Name);

                            newMessageAssociations.Add(elem);
                        }                        
                    }

                    if (newMessageAssociations.Any())
                    {
                        //Message ids are seeded from the client's ops database, so a separate
                        //context on that connection is used to get them.
                        using (ClientOpsContext reallyUselessOpsContextHolderButIsNeedleForGetNextIDBecauseItDoesNotLikeGettingOtherConnectionsAsParameters = ContextHelper.GetClientOpsContext(opsConnectionString))
                        {
                            // One seed request reserves as many IDs as there are new associations.
                            int nextBaseID = reallyUselessOpsContextHolderButIsNeedleForGetNextIDBecauseItDoesNotLikeGettingOtherConnectionsAsParameters.GetNextSeedWithRetry("Pulse_Seed","SeedType", "CurrentSeed", SeedType.Messages.ToString(), newMessageAssociations.Count).NextSeedInt;

                            foreach (XElement elem in newMessageAssociations)
                            {
                                // MIds are assigned relative to the returned value. For example,
                                // NextSeedInt 105 with three new associations gives MIds 102, 103
                                // and 104, in message order.
                                elem.SetAttributeValue("MId", (nextBaseID - newMessageAssociations.Count).ToString());
                                nextBaseID++;

                                messageDetails.Add(elem);
                            }
                        }

                    }

                    // The merged XML, holding the old associations plus the new ones, is stored as
                    // a string on the new instance.
                    listLatest.MessageDetails = ContextHelper.ConvertXMLtoString(messageDetails);

                    op_MessageLists.Add(listLatest);
                    
                    // A first instance is saved here so it has an InstanceID to copy into its own
                    // MasterID; later instances have already inherited MasterID from the previous
                    // row.
                    if (list2ndLatest == null)
                    {
                        SubmitChanges();
                        listLatest.MasterID = listLatest.InstanceID;
                    }

                    Dictionary<int, long> dicMessageIDToAllocationLimit = new Dictionary<int, long>();
                    foreach (IMessage message in list.Messages.Where((IMessage msg) => msg.IsMessageAllocationLimitEnabled == true && msg.MessageAllocationLimit > 0))
                    {
                        XElement elem = messageDetails.Elements("Assoc").Where((elem) => elem.Attribute("MId") != null
                                                                                             && elem.Attribute("AId") != null
                                                                                             && elem.Attribute("AId").Value.Equals(message.ID.ToString(), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                        if (elem != null)
                        {
                            int messageID = 0;
                            if (int.TryParse(elem.Attribute("MId").Value, out messageID) == true)
                            {
                                dicMessageIDToAllocationLimit[messageID] = message.MessageAllocationLimit;
                            }
                        }
                    }

                    // From here on, the new row is the one that is saved and returned.
                    list2ndLatest = listLatest;
                }
                else
                {
                    //set the max message activation / min message expiry dates again, as those may have changed
                    list2ndLatest.MessageStartDate = (from m in list.Messages orderby m.ActivationDate
                                                                                select m.ActivationDate).FirstOrDefault().ToUniversalTime();
                    // Refreshes the date range on the existing row, because the messages may have
                    // changed while the file stayed the same.
                    list2ndLatest.MessageEndDate = (from m in list.Messages orderby m.ExpiryDate descending
                                                                                select m.ExpiryDate).FirstOrDefault().ToUniversalTime();



                    list2ndLatest.IsActive = true;
                    list2ndLatest.ActivationDate = DateTime.UtcNow;
                    //Mark the list as activated, even if it already was
                    //activated.
                    list2ndLatest.DeactivationDate = null;
                    list2ndLatest.DeactivatedBy = null;

                    // The publishing flag and job time are reset the same way as for a new
                    // instance.
                    list2ndLatest.IsPublishing = list is MessageListInbound;
                    if (list2ndLatest.IsPublishing)
                        list2ndLatest.PublishJobDate = DateTime.UtcNow;
                }

                // One save covers the new row, the changes to the previous row and the MasterID
                // update.
                SubmitChanges();

                return list2ndLatest;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Deactivates the newest instance of the list and returns its details, or returns null
        /// with NotActivated when the list has no stored instance. The row is saved as deactivated
        /// before any cache work, so failures while rebuilding caches for inbound lists are only
        /// logged and do not undo the deactivation.
        /// </summary>
        public MessageListActivationDetails DeactivateMessageList(Guid clientID, string opsConnectionString, IMessageList list, string currentUser, out MessageActivationStatus activationStatus)
        {
            try
            {
                MessageList messageListToDeactivate = op_MessageLists.Where(lst => lst.MessageListID == list.StaticID).OrderByDescending(lst => lst.InstanceID).FirstOrDefault();
                activationStatus = MessageActivationStatus.NotActivated;

                if (messageListToDeactivate == null)
                    return null;

                messageListToDeactivate.IsActive = false;
                messageListToDeactivate.DeactivationDate = DateTime.UtcNow;
                messageListToDeactivate.DeactivatedBy = currentUser;

                SubmitChanges();

                activationStatus = MessageActivationStatus.Deactivated;

                if(list is MessageListInbound)
                {
                    //try to find the first message that is using this list as content in the latest content map
                    //if there isn't one, that means this list was deactivated in a message that has ceased to be latest
                    //and we don't really care as no one will be using it anymore
                    //if there is one we can clear the repub cache
                    try
                    {
                        // Each asset is pointed at the deactivated row's content and its master
                        // and instance IDs before its decision XML is rebuilt.
                        foreach (InboundMessageAsset asset in (list as MessageListInbound).GetMessageAssets())
                        {
                            asset.SetContentList(opsConnectionString, messageListToDeactivate);
                            asset.MessageListMasterID = messageListToDeactivate.MasterID;
                            asset.MessageListInstanceID = messageListToDeactivate.InstanceID;
                            XElement messageDetails = messageListToDeactivate.MessageDetails.ConvertStringtoXML();
                            // Each content entry's MessageID is remapped through the list's
                            // AId-to-MId associations; entries with no match keep their current
                            // MessageID.
                            foreach (InboundMessageAssetContent assetContent in asset.ContentList)
                            {
                                if (messageDetails == null || assetContent.Message == null)
                                    continue;

                                //Getting the latest message by looking at associated messages
                                XElement associationElement = messageDetails.Elements("Assoc").Where((elem) => elem.Attribute("AId") != null
                                                                                                        && (elem.Attribute("AId").Value.Equals(assetContent.Message.ID.ToString(), StringComparison.InvariantCultureIgnoreCase))).FirstOrDefault();
                                int associatedLatestMessageID = 0;
                                //get the latest message's id
                                if (associationElement != null
                                    && associationElement.Attribute("MId") != null
                                    && int.TryParse(associationElement.Attribute("MId").Value, out associatedLatestMessageID))
                                    assetContent.MessageID = associatedLatestMessageID;                        
                            }

                            // A separate context on the ops connection is used to build the
                            // decision XML, and it is disposed after each asset.
                            using (ClientOpsContext opsContext = ContextHelper.GetClientOpsContext(opsConnectionString))
                            {
                                try
                                {
                                    // Attached only for the cache build so asset command requests
                                    // reach OnCommandRequest, and the finally block detaches it
                                    // even on failure. Removing a new delegate with the same
                                    // method and target removes the one that was added.
                                    asset.OnCommandRequest += new PelneRex.Shared.Commands.WorkflowCommandHandler(Obj_OnCommandRequest);

                                    XElement decisionXml = asset.GetCacheDecisionXML(opsContext, opsContext.GetObjectCollection<ContentManagementConnectors>(), 0, true, new Dictionary<string, object>());

                                    // The rebuilt decision XML is cached under the asset's
                                    // PublishID.
                                    PelneRex.Resonance.Process.Interactions.Web.InteractionAPIService.CacheAPI(opsConnectionString, clientID, asset.PublishID.ToString(), decisionXml.ToString(), null);
                                }
                                catch (Exception ex)
                                {
                                    // A failure for one asset is logged, and the loop moves on to
                                    // the next asset.
                                    PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                                }
                                finally
                                {
                                    asset.OnCommandRequest -= new PelneRex.Shared.Commands.WorkflowCommandHandler(Obj_OnCommandRequest);
                                }
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                    }
                }

                return new MessageListActivationDetails()
                {
                    ActivatedBy = messageListToDeactivate.ActivatedBy,
                    ActivatedFileID = messageListToDeactivate.FileID,
                    MessageListStaticID = messageListToDeactivate.MessageListID,
                    ActivatedVersion = messageListToDeactivate.ActiveVersion,
                    ActivationDateUTC = messageListToDeactivate.ActivationDate,
                    InstanceExecutionID = messageListToDeactivate.InstanceID,
                    MasterExecutionID = messageListToDeactivate.MasterID,
                    MessageExpiryDateUTC = messageListToDeactivate.MessageEndDate,
                    MessageStartDateUTC = messageListToDeactivate.MessageStartDate,
                    DeactivationDateUTC = messageListToDeactivate.DeactivationDate,
                    DeactivatedBy = messageListToDeactivate.DeactivatedBy
                };
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Relays asset command requests to this context's subscribers; with no subscriber it
        /// throws instead of ignoring the request.
        /// </summary>
        private void Obj_OnCommandRequest(object source, PelneRex.Shared.Commands.WorkflowCommandArgs args)
        {
            if (OnCommandRequest != null)
            {
                OnCommandRequest(source, args);
                return;
            }

            throw MessagesException.NoCommandListenerHasBeenRegistered();
        }

        public event PelneRex.Shared.Commands.WorkflowCommandHandler OnCommandRequest;

        /// <summary>
        /// Key names are stored and looked up in lowercase, so lookups ignore case. An unknown name
        /// is inserted and saved before its KeyIndex is read, so each name gets a row the first
        /// time it is asked for.
        /// </summary>
        public int GetKeyIndex(string keyName)
        {
            try
            {
                KeyIndexLookup keyIndexLookup = op_KeyIndexLookups.Where(key => key.KeyName == keyName.ToLower()).FirstOrDefault();
                if (keyIndexLookup == null)
                {
                    keyIndexLookup = new KeyIndexLookup()
                    {
                        KeyName = keyName.ToLower()
                    };

                    op_KeyIndexLookups.Add(keyIndexLookup);
                    SubmitChanges();
                }

                return keyIndexLookup.KeyIndex;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the distinct key names in the lookup table, read without change tracking.
        /// </summary>
        public List<string> GetAllKeys()
        {
            try
            {
                return op_KeyIndexLookups.AsNoTracking().Select(k => k.KeyName).Distinct().ToList();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }

        }
    }
}
