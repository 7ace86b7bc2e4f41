/*
 * Builds table definitions and SQL scripts for message history and key lookup tables, turns an
 * active message list into XML, and assembles search results for message lists stored as files or
 * published as web objects. The published-list search starts in GetMessageListResults, which
 * rewrites the caller's criteria list and can narrow by publish or event dates through
 * SearchPublishedInstances. It then passes each matching object to GetPublishedMessageList,
 * AddPublishedMessageListInstance and UpdateInstanceResults, which nest results into list, message
 * slot and landing page instances and add each result to several summaries. Data contexts are
 * opened per call from the ops connection string and disposed before returning. Methods that catch
 * an exception log it as a business error and rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using System.Data.Common;
using System.Xml.Linq;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.SelectionRules;
using System.IO;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.Process.Interactions.Web;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Resonance.Process.WorkflowInteraction;
using WebPublishMethod = PelneRex.Resonance.Shared.WebPublishMethod;
using CollectionPersistence = PelneRex.Shared.SessionStorage.CollectionPersistence;

namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// Holds no state of its own; each method works only from its arguments and the data contexts
    /// it opens inside the call.
    /// </summary>
    public static class MessageHelper
    {
        /// <summary>
        /// Describes the message history table in the write schema, with its name passed through
        /// the generator's offer history naming. The nine shared columns come first, in the same
        /// order GetMessageHistoryColumnNames lists them, and the two outbound columns follow.
        /// String columns are sized at 100 and every database type comes from the generator.
        /// </summary>
        public static DatabaseTable GetMessageHistoryTable(IQueryGenerator queryGenerator)
        {
            var table = new DatabaseTable()
            {
                Schema = queryGenerator.WriteSchema,
                TableName = queryGenerator.StandardizeOfferHistoryTableName("NORTALIA_MessageHistory")
            };
            table.AddColumn("NORTALIA_INDIVIDUAL_ID", ColumnDataType.BigInteger, queryGenerator.GetDatabaseType(ColumnDataType.BigInteger, 0, false));
            table.AddColumn("LIST_MASTER_ID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false));
            table.AddColumn("LIST_INSTANCE_ID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false));
            table.AddColumn("MESSAGE_ID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false));
            table.AddColumn("LIST_NAME", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, true));
            table.AddColumn("MESSAGE_NAME", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, true));
            table.AddColumn("DELIVERY_METHOD", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, true));
            table.AddColumn("IS_INBOUND", ColumnDataType.Bool, queryGenerator.GetDatabaseType(ColumnDataType.Bool, 0, false));
            table.AddColumn("MESSAGE_DATE", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, false));
            // The type of RPContactID depends on the database. It is a big integer where the
            // generator reports incrementing integer support, and otherwise a string of length 30.
            // Both variants pass true as the last GetDatabaseType argument, unlike the identity
            // columns above.
            if (queryGenerator.IsIncrementingIntSupported)
            {
                table.AddColumn("RPContactID", ColumnDataType.BigInteger, queryGenerator.GetDatabaseType(ColumnDataType.BigInteger, 0, true));
            }
            else
            {
                table.AddColumn("RPContactID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 30, true));
            }
            table.AddColumn("ChannelExecutionID", ColumnDataType.BigInteger, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, true));

            return table;
        }

        /// <summary>
        /// Returns the message history column list: nine names for inbound, or eleven for outbound,
        /// where RPContactID and ChannelExecutionID are appended. The order matches
        /// GetMessageHistoryTable, so the list lines up with the table definition column for
        /// column.
        /// </summary>
        public static List<string> GetMessageHistoryColumnNames(bool isOutbound)
        {
            var columnNames = new List<string>() 
            {
                "NORTALIA_INDIVIDUAL_ID",
                "LIST_MASTER_ID", 
                "LIST_INSTANCE_ID",
                "MESSAGE_ID",
                "LIST_NAME",
                "MESSAGE_NAME",
                "DELIVERY_METHOD",
                "IS_INBOUND",
                "MESSAGE_DATE"
            };
            if (isOutbound)
            {
                columnNames.Add("RPContactID");
                columnNames.Add("ChannelExecutionID");
            }
            return columnNames;
        }

        public static string GetKeyLookupTableName(string keyFieldName)
        {
            // For example, the key field EMAIL gives NORTALIA_EMAIL_MLKUP.
            return $"NORTALIA_{keyFieldName}_MLKUP";
        }

        /// <summary>
        /// Describes the lookup table for one key field. The key column copies the source field's
        /// name and both types and is the primary key; NORTALIA_KEY_ID, DATE_ADDED and
        /// NORTALIA_INDIVIDUAL_ID follow. The name comes from GetKeyLookupTableName, so code that
        /// builds the name separately reaches the same table.
        /// </summary>
        public static DatabaseTable GetKeyLookupTable(IQueryGenerator queryGenerator, DatabaseColumn keyField)
        {
            var table = new DatabaseTable()
            {
                Schema = queryGenerator.WriteSchema,
                TableName = GetKeyLookupTableName(keyField.ColumnName),
                PrimaryKey = keyField.ColumnName
            };
            table.AddColumn(keyField.ColumnName, keyField.DataType, keyField.DatabaseDataType);
            table.AddColumn("NORTALIA_KEY_ID", ColumnDataType.BigInteger, queryGenerator.GetDatabaseType(ColumnDataType.BigInteger, 0, false));
            table.AddColumn("DATE_ADDED", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, false));
            table.AddColumn("NORTALIA_INDIVIDUAL_ID", ColumnDataType.BigInteger, queryGenerator.GetDatabaseType(ColumnDataType.BigInteger, 0, false));

            return table;
        }

        /// <summary>
        /// This creates the lookup table, copies the filtered source keys into it, and then gives
        /// each row a message list key built from NORTALIA_KEY_ID and the key index. All scripts run
        /// together through the state queue.
        /// </summary>
        public static void AddInsertToKeyLookupTableQueries(
            IQueryGenerator queryGenerator, 
            DatabaseTable lookupTable, 
            DatabaseTable sourceTable, 
            DatabaseColumn sourceTableKey, 
            SelectionRule filter,
            string opsConnection,
            IDatabaseAccess mainDatabase)
        {
            try
            {
                // The attribute group lists the values each copied row receives: the key column
                // itself, a zero for NORTALIA_INDIVIDUAL_ID and the current date for DATE_ADDED.
                // It is resolved at the source table's level for the key column.
                var attributeGroup = new PelneRex.Resonance.Attribute.AttributeGroup(sourceTable.GetAsDefaultResolutionLevel(sourceTableKey.ColumnName));
                var keyField = new PelneRex.Resonance.Attribute.AttributeColumn(sourceTableKey);
                attributeGroup.Add(keyField);
                // This zero is a placeholder. The update script added later in the same batch
                // replaces it.
                attributeGroup.Add(new PelneRex.Resonance.Attribute.AttributeConstant("NORTALIA_INDIVIDUAL_ID", 0, ColumnDataType.BigInteger));
                // CurrentDateConstant marks this constant as the current date, on top of the
                // DateTime.Now value captured while the scripts are built.
                attributeGroup.Add(new PelneRex.Resonance.Attribute.AttributeConstant("DATE_ADDED", DateTime.Now, ColumnDataType.DateTime)
                {
                    CurrentDateConstant = true
                });

                // Scripts accumulate here in a fixed order: create table, insert from source, then
                // update of the individual ID. Each script relies on the table or rows produced by
                // the one before it, so the order must not change.
                var scripts = new List<string>();
                // The primary key index is clustered on the key column. NORTALIA_KEY_ID is named
                // here, again in the insert, and again in the update expression, so all three
                // calls must use the same column name.
                queryGenerator.GetQueryStrings_CreateTable(
                    scripts,
                    lookupTable,
                    new PelneRex.Resonance.DatabaseMapping.PrimaryKeyIndex(sourceTableKey.ColumnName)
                    {
                        IsClustered = true
                    },
                    "NORTALIA_KEY_ID",
                    true);
                // Copies the filtered source rows into the lookup table, writing the key column,
                // NORTALIA_INDIVIDUAL_ID and DATE_ADDED from the attribute group. The key column
                // is also passed in the two single-item lists and as the key attribute.
                queryGenerator.GetQueryStrings_TableInsertFromSource(
                    scripts,
                    queryGenerator.WriteSchema,
                    sourceTable.FullDBName(queryGenerator),
                    lookupTable.FullDBName(queryGenerator),
                    attributeGroup,
                    new List<string>() { sourceTableKey.ColumnName, "NORTALIA_INDIVIDUAL_ID", "DATE_ADDED" },
                    filter,
                    new List<string>() { sourceTableKey.ColumnName },
                    new List<PelneRex.Resonance.Attribute.IAttribute>() { keyField },
                    "NORTALIA_KEY_ID",
                    true,
                    false);

                // add a unique value within the lookup table
                var individualIdColumn = lookupTable.GetColumn("NORTALIA_INDIVIDUAL_ID");
                int messageKeyIndex;
                // The key index is read from the ops database before the update script is built,
                // because it is written into the SQL expression text. The context is disposed
                // right after the read.
                using (var ctx = new MessagesDataContext(opsConnection))
                {
                    messageKeyIndex = ctx.GetKeyIndex(sourceTableKey.ColumnName);
                }
                SelectionRule rule = lookupTable.GetAsEmptySelection(string.Empty);
                // The update's selection rule compares NORTALIA_INDIVIDUAL_ID with the constant
                // zero using the DontCare operator.
                rule.AddCriterion(
                    new PelneRex.Resonance.SelectionRules.Criterion.CriterionAttributeComparison(
                        new PelneRex.Resonance.Attribute.AttributeColumn(individualIdColumn),
                        new PelneRex.Resonance.Attribute.AttributeConstant(0, ColumnDataType.BigInteger),
                        CriterionOperator.DontCare));
                // Sets NORTALIA_INDIVIDUAL_ID from a raw SQL expression that the generator builds
                // from NORTALIA_KEY_ID and the key index, replacing the zero written by the
                // insert.
                queryGenerator.GetQueryStrings_UpdateColumn(
                    scripts,
                    lookupTable,
                    "NORTALIA_INDIVIDUAL_ID",
                    new PelneRex.Resonance.Attribute.AttributeRawSQL() { RawSQL = queryGenerator.GetQueryString_GenerateMessageListKeyExpression("NORTALIA_KEY_ID", messageKeyIndex) },
                    rule,
                    null);

                // The state queue receives the ops connection, the main database, the generator
                // and the source key column name, and runs every collected script.
                var stateQueue = new StateQueueInsertInstance(
                    opsConnection,
                    mainDatabase,
                    queryGenerator,
                    sourceTableKey.ColumnName);
                stateQueue.ExecuteQueries(scripts);
            }
            catch (Exception ex)
            {
                // throw; rethrows the same exception object, so the caller sees the original stack
                // trace after it has been logged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a MessageList element holding the master and instance IDs, the name, the static
        /// ID and a fixed Interaction delivery method. It then adds one Msg child for each Assoc
        /// element found in the list's stored details.
        /// </summary>
        public static XElement GetMessageListCacheDetails(MessageList activeList)
        {
            try
            {
                XElement MessageList = new XElement("MessageList");
                // XElement.SetAttributeValue with a null value writes no attribute, so a missing
                // name leaves lstName out instead of writing it empty.
                MessageList.SetAttributeValue("mstID", activeList.MasterID);
                MessageList.SetAttributeValue("insID", activeList.InstanceID);
                MessageList.SetAttributeValue("lstName", activeList.Name);
                MessageList.SetAttributeValue("lstSTID", activeList.MessageListID.ToString());
                MessageList.SetAttributeValue("dlvMeth", "Interaction");

                // If the details string does not give an element, details is null and the result
                // keeps only the list attributes, with no Msg children.
                XElement details = ContextHelper.ConvertStringtoXML(activeList.MessageDetails);

                if (details != null)
                {
                    foreach (XElement assoc in details.Elements("Assoc"))
                    {
                        XElement message = new XElement("Msg");
                        // msgID and msgName are copied only when the Assoc has MId or MNm, so a
                        // Msg can carry both, one, or neither attribute.
                        if (assoc.Attribute("MId") != null)
                            message.SetAttributeValue("msgID", assoc.Attribute("MId").Value);
                        if (assoc.Attribute("MNm") != null)
                            message.SetAttributeValue("msgName", assoc.Attribute("MNm").Value);

                        MessageList.Add(message);
                    }
                }

                return MessageList;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Pages the stored-procedure result for a user's message list search in memory. Every row
        /// is read and counted, and only rows inside the requested window become search items. Sort
        /// column, direction and type filter are mapped to integers before the call.
        /// </summary>
        public static MessageListSearchResults SearchMessageLists(
            string opsConnection,
            MessageListSearchParameters searchParameters,
            string userName)
        {
            try
            {
                int totalCount = 0;
                int currentPage = searchParameters.CurrentPage;
                // Page numbers below one are treated as page one, and the corrected value is
                // returned in the results.
                if (currentPage < 1)
                    currentPage = 1;
                // This is the first row position of the page, counted from one. For PageSize 10
                // and page 3 it is 10 × 2 + 1 = 21.
                int minResult = (searchParameters.PageSize * (currentPage - 1)) + 1;
                int pageCount = 1;
                // Sort column 1 is the default order and 2 sorts by name. Direction 1 is the
                // default and 2 is descending.
                int SortColumn = 1;
                if (searchParameters.SearchOrder == MessageListSortOrder.Name)
                    SortColumn = 2;
                int SortDir = 1;
                if (searchParameters.SortDirection == MessageListSortDirection.Descending)
                    SortDir = 2;
                // Type filter 1 covers every enum value other than Inbound (2) and Outbound (3).
                int TypeFilter = 1;
                switch (searchParameters.TypeFilter)
                {
                    case MessageListTypeFilter.Inbound:
                        TypeFilter = 2;
                        break;
                    case MessageListTypeFilter.Outbound:
                        TypeFilter = 3;
                        break;
                }
                using (var ctx = new StorageDataContext(opsConnection))
                {
                    List<MessageListSearchItem> results = new List<MessageListSearchItem>();

                    // The whole result set is enumerated, including rows outside the page, because
                    // totalCount must reach the full row count for the page count.
                    var resultSet = ctx.op_Files_MessageListSearch(searchParameters.NameSearch, userName, SortColumn, SortDir, TypeFilter);
                    foreach (var row in resultSet)
                    {
                        totalCount++;
                        // The window includes its start and excludes its end. With minResult 21
                        // and PageSize 10 it keeps positions 21 to 30. A PageSize of zero gives an
                        // empty window, so no items are built.
                        if (totalCount >= minResult && totalCount < (minResult + searchParameters.PageSize))
                        {
                            // Build file storage item
                            var file = new FileStorageItem()
                            {
                                ID = row.ID,
                                Name = row.Name,
                                Description = row.Description,
                                TypeName = row.Type,
                                SubTypeName = row.SubType,
                                WikiPageID = row.WikiPageID,
                                ExternalURL = row.ExternalURL,
                                DateCreated = row.DateCreated,
                                CreatedBy = row.CreatedBy,
                                DateModified = row.DateModified,
                                ModifiedBy = row.ModifiedBy,
                                FileMeta = ContextHelper.ConvertStringtoXML(row.FileMeta),
                                VersionControlID = row.VersionControlID,
                                IsLatest = true,
                                Comment = row.Comment
                            };
                            file.SetVersion(row.VersionMajor, row.VersionMinor);
                            file.SetApprovalState(row.ApprovalState);
                            // Any exception while reading the thumbnail is swallowed, and the item
                            // is left without a thumbnail stream.
                            try
                            {
                                if (row.Thumbnail != null)
                                {
                                    file.ThumbnailStream = row.Thumbnail;
                                }
                            }
                            catch (Exception)
                            {
                                // No thumbnail available
                            }

                            // Check permissions
                            bool permRead;
                            bool permWrite;
                            // The file's read and write flags come from the row's access level.
                            StorageDataContext.GetFileStorageItemPermissions(row.AccessLevel, out permRead, out permWrite);
                            file.IsReadAllowed = permRead;
                            file.IsWriteAllowed = permWrite;

                            // Build folder storage item
                            var folder = new FolderStorageItem()
                            {
                                ID = row.FolderID,
                                Name = row.FolderName,
                                Description = row.FolderDescription,
                                DateCreated = row.FolderCreated,
                                CreatedBy = row.FolderCreatedBy,
                                DateModified = row.FolderModifed,
                                ModifiedBy = row.FolderModifiedBy
                            };
                            // This check runs only for rows already inside the page window.
                            // Stepping totalCount back lets the next row take the freed position,
                            // so a hidden-folder row leaves no gap in the page. The file item
                            // built for that row is dropped.
                            if (folder.ID == CollectionPersistence.HiddenFolderID)
                            {
                                // Don't show files in the hidden folder - decrement total count
                                totalCount--;
                                continue;
                            }

                            // Check permissions
                            bool permReadFolder;
                            bool permWriteFolder;
                            bool permFileWrite;
                            // The folder flags, including whether files may be written into the
                            // folder, come from the same access level as the file flags.
                            StorageDataContext.GetFolderStorageItemPermissions(row.AccessLevel, out permReadFolder, out permWriteFolder, out permFileWrite);
                            folder.IsReadAllowed = permReadFolder;
                            folder.IsWriteAllowed = permWriteFolder;
                            folder.IsFileWriteAllowed = permFileWrite;

                            file.ParentFolder = folder;

                            var searchItem = new MessageListSearchItem()
                            {
                                FileItem = file
                            };

                            // A row with no MasterID has never been activated. Otherwise the
                            // activation details are filled from the row: missing IDs become
                            // Guid.Empty or 0, and missing activation, start and end dates become
                            // the current UTC time.
                            if (row.MasterID != null)
                            {
                                var activationDetails = new MessageListActivationDetails()
                                    {
                                        ActivatedFileID = row.FileID ?? Guid.Empty,
                                        MessageListStaticID = row.MessageListID ?? Guid.Empty,
                                        ActivatedVersion = row.ActiveVersion,
                                        ActivationDateUTC = row.ActivationDate ?? DateTime.UtcNow,
                                        MessageStartDateUTC = row.MessageStartDate ?? DateTime.UtcNow,
                                        MessageExpiryDateUTC = row.MessageEndDate ?? DateTime.UtcNow,
                                        ActivatedBy = row.ActivatedBy,
                                        MasterExecutionID = row.MasterID ?? 0,
                                        InstanceExecutionID = row.InstanceID ?? 0,
                                        DeactivationDateUTC = row.DeactivationDate,
                                        DeactivatedBy = row.DeactivatedBy
                                    };
                                // A list that is active and points at this file is Activated. It
                                // is Activating instead when a publish job is flagged and started
                                // less than 60 minutes ago. A list that is active but points at
                                // another file is PreviousVersionActivated, and an inactive one is
                                // Deactivated. For example, a 45-minute-old job on the activated
                                // file gives Activating, and a 90-minute-old one gives Activated.
                                if (row.IsActive.HasValue == true && row.IsActive.Value == true)
                                {
                                    if (activationDetails.ActivatedFileID == file.ID)
                                    {
                                        searchItem.Status = MessageActivationStatus.Activated;
                                        if (row.IsPublishing == true && row.PublishJobDate.HasValue && 
                                            DateTime.UtcNow.Subtract(row.PublishJobDate.Value).TotalMinutes < 60.0)
                                        {
                                            searchItem.Status = MessageActivationStatus.Activating;
                                        }
                                    }
                                    else
                                        searchItem.Status = MessageActivationStatus.PreviousVersionActivated;
                                }
                                else
                                    searchItem.Status = MessageActivationStatus.Deactivated;

                                searchItem.LatestActivationDetails = activationDetails;
                            }
                            else
                            {
                                searchItem.Status = MessageActivationStatus.NotActivated;
                            }

                            results.Add(searchItem);
                        }
                    }

                    // The page count is rounded up, so 25 rows at PageSize 10 give 3 pages. With a
                    // PageSize of zero or below, pageCount stays at 1.
                    if (searchParameters.PageSize > 0)
                    {
                        pageCount = (int)decimal.Ceiling(totalCount / (decimal)searchParameters.PageSize);
                    }

                    return new MessageListSearchResults
                        {
                            CurrentPage = currentPage,
                            PageSize = searchParameters.PageSize,
                            NumberOfPages = pageCount,
                            Results = results
                        };
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Searches published message lists for the current user and returns one page of up to 100
        /// objects with nested instances and result summaries. StaticID, FolderID and SearchSub
        /// entries are taken out of the caller's criteria list and replaced by ObjectType and
        /// PublishID criteria, so the list passed in is changed in place.
        /// </summary>
        public static PublishedObjectSearchResults GetMessageListResults(
            string opsConnection,
            List<SearchCriteria> searchCriteria,
            int pageNumber,
            string currentUser)
        {
            try
            {
                PublishedObjectSearchResults results = new PublishedObjectSearchResults();
                results.Results = new List<PublishedObject>();

                Guid? staticId = null;
                // Only the first StaticID entry is used. It is removed whatever its value, but
                // only a Guid value sets staticId.
                var staticIdSearch = searchCriteria.Where(sC => sC.Field.FieldName == "StaticID").FirstOrDefault();
                if (staticIdSearch != null)
                {
                    searchCriteria.Remove(staticIdSearch);
                    if( staticIdSearch.Value is Guid )
                        staticId = (Guid)staticIdSearch.Value;
                }

                List<Guid> listFolderIDs = null;

                var folderSearch = searchCriteria.Where(sC => sC.Field.FieldName == "FolderID").FirstOrDefault();
                if (folderSearch != null)
                {
                    searchCriteria.Remove(folderSearch);
                }
                var searchSubSearch = searchCriteria.Where(sC => sC.Field.FieldName == "SearchSub").FirstOrDefault();
                if (searchSubSearch != null)
                {
                    searchCriteria.Remove(searchSubSearch);
                }
                // Folder eligibility is worked out only when there is no static ID. A FolderID
                // with SearchSub set to true expands to that folder and every sub folder the user
                // can see; otherwise only that folder is used. A FolderID whose value is not a
                // Guid leaves the folder list empty.
                if (folderSearch != null && staticId == null)
                {
                    listFolderIDs = new List<Guid>();
                    if (folderSearch.Value is Guid)
                    {
                        if (searchSubSearch != null && searchSubSearch.Value is bool && (bool)searchSubSearch.Value == true)
                        {
                            // Get all folders under and including this one
                            using (var ctx = new StorageDataContext(opsConnection))
                            {
                                listFolderIDs = ctx.op_Folders_SelectSubFolderTable((Guid)folderSearch.Value, currentUser);
                            }
                        }
                        else
                        {
                            // Just search this folder
                            listFolderIDs.Add((Guid)folderSearch.Value);
                        }
                    }
                }
                else if (staticId == null)
                {
                    // No folder IDs specified, all are eligible
                    using (var ctx = new StorageDataContext(opsConnection))
                    {
                        // With no folder criterion, every folder visible to the user is eligible.
                        listFolderIDs = ctx.op_Folders_AllUserFoldersTable(currentUser);
                    }
                }

                // Check if this search is using publish dates
                bool hasPublishDateCriteria = searchCriteria.Where(
                        sC => sC.Field.FieldName == "PublishedDate" ||
                            sC.Field.FieldName == "PublishSiteID" ||
                            sC.Field.FieldName == "PublishFolderID" ||
                            sC.Field.FieldName == "EventDate").Any();

                DateTime? dateSearchMin;
                DateTime? dateSearchMax;
                // GetDateRangeFromCriteria fills both date bounds from the criteria. Its return
                // value decides whether SearchPublishedInstances filters parent histories by event
                // dates.
                bool hasEventDateCriteria = WebPublishingHelper.GetDateRangeFromCriteria(searchCriteria, out dateSearchMin, out dateSearchMax);

                // Without a static ID the search runs over all lists. With a static ID it runs
                // only if the latest activated list for that ID is inbound. An outbound or unknown
                // list skips the query and returns an empty result with only the counts reset.
                bool isInteractionWorkflowMessageList = false;
                if (staticId == null)
                {
                    isInteractionWorkflowMessageList = true;
                }
                else
                {
                    using (var ctx = new MessagesDataContext(opsConnection))
                    {
                        var msgList = ctx.GetLatestActivatedMessageList(staticId.Value);
                        if (msgList != null)
                        {
                            isInteractionWorkflowMessageList = msgList.IsInbound;
                        }
                    }
                }

                if (isInteractionWorkflowMessageList)
                {
                    // Restricts every search path below to objects typed Message List.
                    searchCriteria.Add(
                        new SearchCriteria()
                        {
                            Field = new SearchField
                            {
                                Name = "Type",
                                FieldName = "ObjectType",
                                FieldDataType = FieldDataType.String
                            },
                            Operator = ExpressionOperator.EqualTo,
                            Value = "Message List"
                        });

                    using (var codeContext = new WebPublishingDataContext(
                        opsConnection))
                    {
                        // A static ID narrows the search to that single PublishID. Otherwise the
                        // eligible folders are turned into an explicit PublishID list, and
                        // External Web Page objects stay in that list whatever their folder.
                        if (staticId.HasValue)
                        {
                            // Only include the requested message list
                            searchCriteria.Add(
                                new SearchCriteria()
                                {
                                    Field = new SearchField
                                    {
                                        Name = "PublishID",
                                        FieldName = "PublishID",
                                        FieldDataType = FieldDataType.Guid
                                    },
                                    Operator = ExpressionOperator.EqualTo,
                                    Value = staticId.Value
                                });
                        }
                        else if (listFolderIDs != null)
                        {
                            // Only include objects in the eligible folders
                            searchCriteria.Add(
                                new SearchCriteria()
                                {
                                    Field = new SearchField
                                    {
                                        Name = "PublishID",
                                        FieldName = "PublishID",
                                        FieldDataType = FieldDataType.Guid
                                    },
                                    Operator = ExpressionOperator.IsInList,
                                    Value = codeContext.op_PublishedObjects.Where(pubObj => pubObj.ObjectType == "External Web Page" || listFolderIDs.Contains(pubObj.File.FolderID)).Select(pubObj => pubObj.PublishID).ToList()
                                });
                        }

                        List<op_PublishHistory> filteredInstances = null;
                        bool shouldDoFinalQuery = true;
                        // With publish date, site, folder or event date criteria, matching history
                        // rows are fetched first, as a single page of up to 100000 rows. The final
                        // object search is then limited to their PublishIDs, and the same rows are
                        // reused to build each object's instances.
                        if (hasPublishDateCriteria)
                        {
                            // The date and location criteria, plus any HistoryID criterion this
                            // call adds, are removed right after it returns. That keeps them from
                            // being applied again to the published objects the final query
                            // searches.
                            filteredInstances = SearchPublishedInstances(
                                codeContext, 
                                searchCriteria, 
                                1, 
                                100000, 
                                true, 
                                out _, 
                                dateSearchMin, 
                                dateSearchMax, 
                                hasEventDateCriteria);

                            // after applying date filter only include instances that match the criteria
                            searchCriteria.RemoveAll(sC =>
                                    sC.Field.FieldName == "PublishedDate" ||
                                    sC.Field.FieldName == "PublishSiteID" ||
                                    sC.Field.FieldName == "PublishFolderID" ||
                                    sC.Field.FieldName == "EventDate" ||
                                    sC.Field.FieldName == "HistoryID");

                            // If no history row matched, the search ends here with the page count
                            // at 0 and no results.
                            if (!filteredInstances.Any())
                            {
                                // no instances meet the critiera, so don't show anything
                                shouldDoFinalQuery = false;
                            }
                            else
                            {
                                // Distinct keeps each PublishID once, even when several of its
                                // history rows matched.
                                searchCriteria.Add(
                                new SearchCriteria()
                                {
                                    Field = new SearchField
                                    {
                                        Name = "PublishID",
                                        FieldName = "PublishID",
                                        FieldDataType = FieldDataType.Guid
                                    },
                                    Operator = ExpressionOperator.IsInList,
                                    Value = filteredInstances.Select(inst => inst.PublishID).Distinct().ToList()
                                });
                            }
                        }

                        // Get matching items
                        int numberOfPages = 0;
                        IQueryable<op_PublishedObject> pubObjs = null;
                        if (shouldDoFinalQuery)
                        {
                            // Searches published objects with their histories, results and result
                            // histories loaded eagerly. Results are ordered by LatestPublishedDate
                            // with UTC conversion, 100 per page, and the search sets
                            // numberOfPages.
                            pubObjs = TableSearchHelper.SearchAuditItems<op_PublishedObject>(
                                codeContext.op_PublishedObjects
                                .Include(h => h.op_PublishHistories).ThenInclude(h => h.op_PublishResults)
                                .Include(h => h.op_PublishHistories).ThenInclude(h => h.op_PublishResultHistories),
                                searchCriteria,
                                new SearchField
                                {
                                    Name = "Last Published",
                                    FieldName = "LatestPublishedDate",
                                    FieldDataType = FieldDataType.DateTime,
                                    PerformUTCDataConversion = true
                                },
                                false,
                                100,
                                pageNumber,
                                out numberOfPages);
                        }
                        results.TotalNumberOfPages = numberOfPages;
                        // The requested page number is returned as given, even when no query ran.
                        results.PageNumber = pageNumber;

                        if (pubObjs != null)
                        {
                            foreach (var pubObj in pubObjs)
                            {
                                // Each object is expanded with filteredInstances, which is null
                                // when there were no date criteria. The top-level summary is
                                // passed too, so each result also reaches the overall totals.
                                results.Results.Add(GetPublishedMessageList(
                                    dataContext: codeContext, 
                                    pubObj: pubObj, 
                                    filteredInstances: filteredInstances, 
                                    minResultRange: dateSearchMin, 
                                    maxResultRange: dateSearchMax, 
                                    topResults: results.ResultsSummary));
                            }
                        }
                    }
                }

                // Reset the total counts on all results objects
                foreach (var page in results.Results)
                {
                    // ResetTotalCounts is called on every summary from the deepest level upward:
                    // landing pages, message slots, list instances, objects, and finally the
                    // top-level summary.
                    foreach (var instance in page.PublishedInstances)
                    {
                        foreach (var childInstance in instance.EmbeddedInstances)
                        {
                            foreach (var detailInstance in childInstance.EmbeddedInstances)
                            {
                                detailInstance.ResultSummary.ResetTotalCounts();
                            }
                            childInstance.ResultSummary.ResetTotalCounts();
                        }
                        instance.ResultSummary.ResetTotalCounts();
                    }
                    page.ResultsSummary.ResetTotalCounts();
                }
                results.ResultsSummary.ResetTotalCounts();

                return results;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Turns one published object into an inbound message list result. When filteredInstances
        /// is null, all of the object's loaded histories are used. Otherwise only filtered
        /// histories with the same PublishID are used, which is how the date filter reaches the
        /// nested results.
        /// </summary>
        private static PublishedObject GetPublishedMessageList(
            WebPublishingDataContext dataContext,
            op_PublishedObject pubObj,
            List<op_PublishHistory> filteredInstances,
            DateTime? minResultRange,
            DateTime? maxResultRange,
            PublishedResults topResults)
        {
            try
            {
                PublishedObject result = new PublishedObject()
                {
                    _UTCLastPublished = pubObj.LatestPublishedDate, // UTC
                    Name = pubObj.Name,
                    ObjectID = pubObj.LatestObjectID,
                    PublishID = pubObj.PublishID,
                    VersionControlID = pubObj.VersionControlID,
                    Type = PublishedObjectType.InboundMessageList,
                    PublishedInstances = new List<PublishedInstance>()
                };
                var instances = new List<op_PublishHistory>();

                if (filteredInstances == null)
                {
                    instances = pubObj.op_PublishHistories.ToList();
                }
                else
                {
                    instances = filteredInstances.Where(inst => inst.PublishID == pubObj.PublishID).ToList();
                }

                foreach (var historyObject in instances)
                {
                    // The object's own summary is passed as the file-level summary, so each result
                    // is counted on the object as well as in the top-level totals.
                    AddPublishedMessageListInstance(
                        dataContext: dataContext,
                        listObject: result,
                        historyObject: historyObject,
                        topResultsSummary: topResults,
                        fileResultsSummary: result.ResultsSummary,
                        minResultRange: minResultRange,
                        maxResultRange: maxResultRange);
                }
                result.ResultsSummary.ResetTotalCounts();

                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds one history row's results to a published list. Only the first instance of the list
        /// is used: the first history creates it from its own fields, and later histories add their
        /// results into that same instance.
        /// </summary>
        public static void AddPublishedMessageListInstance(
            WebPublishingDataContext dataContext,
            PublishedObject listObject,
            op_PublishHistory historyObject,
            PublishedResults topResultsSummary,
            PublishedResults fileResultsSummary,
            DateTime? minResultRange,
            DateTime? maxResultRange)
        {
            try
            {
                // Try to parse what kind of item this is
                WebPublishMethod detectedPublishMethod = WebPublishMethod.File;
                // If PublishType does not parse, TryParse sets the out value to the enum's
                // default. The File value set earlier is not kept.
                Enum.TryParse(historyObject.PublishType, out detectedPublishMethod);

                // Par down to a collection of publish instances
                var instance = listObject.PublishedInstances.FirstOrDefault();
                if (instance == null)
                {
                    instance = new PublishedInstance
                    {
                        _UTCPublishedDate = historyObject.PublishedDate, // UTC
                        InstanceID = historyObject.HistoryID,
                        Name = historyObject.Name,
                        PublishedBy = historyObject.PublishedBy,
                        PublishedMethod = detectedPublishMethod,
                        PublishedName = historyObject.PublishedIdentifier,
                        PublishedURL = historyObject.PublishURL,
                        PublishID = historyObject.PublishID,
                        Type = PublishedObjectType.InboundMessageList,
                        VersionControlID = historyObject.VersionControlID,
                        ObjectID = historyObject.ObjectID,
                        FileVersion = historyObject.FileVersion,
                        WebPublishFolderID = historyObject.PublishFolderID,
                        WebPublishSiteID = historyObject.PublishSiteID,
                        _UTCUnpublishedDate = historyObject.UnPublishedDate,
                        IsUnpublished = !historyObject.IsPublished,
                        UnPublishedBy = historyObject.UnPublishedBy,
                        EmbeddedInstances = new List<PublishedInstance>()
                    };
                    listObject.PublishedInstances.Add(instance);
                }

                // Par down to a collection of sub publish instances
                if (historyObject.HasEmbeddedItems)
                {
                    // The child histories of this row are loaded explicitly through the tracked
                    // entry before they are walked.
                    dataContext.Context.Entry(historyObject).Collection(h => h.op_PublishHistories).Load();

                    // landingPages caches landing page histories already read and is shared by
                    // both calls for every child, so a page found once is not read from the
                    // database again for this history row.
                    var landingPages = new List<op_PublishHistory>();
                    // Each child history is processed twice: first with its current results, then
                    // with its result history rows. Both passes use the same list instance,
                    // summaries and cache.
                    foreach (var subItem in historyObject.op_PublishHistories)
                    {
                        // Aggregrate the results for the child publish instances
                        UpdateInstanceResults(
                            dataContext,
                            new List<Object>(subItem.op_PublishResults),
                            minResultRange,
                            maxResultRange,
                            instance,
                            subItem,
                            topResultsSummary,
                            fileResultsSummary,
                            landingPages);

                        // Aggregrate history items too
                        UpdateInstanceResults(
                            dataContext,
                            new List<Object>(subItem.op_PublishResultHistories),
                            minResultRange,
                            maxResultRange,
                            instance,
                            subItem,
                            topResultsSummary,
                            fileResultsSummary,
                            landingPages);
                    }
                }

                // Par down to a collection of results
                instance.ResultSummary.ResetTotalCounts();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Groups results under a list instance by message name and optional landing page. Each
        /// result inside the date range is added to up to five summaries. Objects that are neither
        /// op_PublishResult nor op_PublishResultHistory are skipped.
        /// </summary>
        private static void UpdateInstanceResults(
            WebPublishingDataContext dataContext,
            List<Object> resultObjects,
            DateTime? minResultRange, 
            DateTime? maxResultRange,
            PublishedInstance publishedMessageListInstance,
            op_PublishHistory historyObject,
            PublishedResults topResultsSummary,
            PublishedResults fileResultsSummary,
            List<op_PublishHistory> landingPages)
        {
            try
            {
                var results = new List<object>();
                // Non-goal results are placed before goal results, each group keeping its input
                // order, so the summaries receive all non-goal entries first.
                results.AddRange(resultObjects.Where(obj => (obj is op_PublishResult && ((op_PublishResult)obj).IsGoal == false) || (obj is op_PublishResultHistory && ((op_PublishResultHistory)obj).IsGoal == false)).ToList());
                results.AddRange(resultObjects.Where(obj => (obj is op_PublishResult && ((op_PublishResult)obj).IsGoal == true) || (obj is op_PublishResultHistory && ((op_PublishResultHistory)obj).IsGoal == true)).ToList());

                foreach (var result in results)
                {
                    string messageName;
                    int pageHistoryID = 0;
                    DateTime resultDateLastUpdated = DateTime.MinValue;
                    Guid resultID = Guid.Empty;
                    int resultsDateID = 0;
                    string resultTitle = string.Empty;
                    string resultDetail = string.Empty;
                    decimal resultCurrentValue = 0;
                    decimal? resultPreviousValue = null;
                    bool resultIsGoal = false;
                    if (result is op_PublishResult)
                    {
                        var res = ((op_PublishResult)result);
                        pageHistoryID = res.PageHistoryID;
                        resultDateLastUpdated = res.DateLastUpdated;
                        resultID = res.ResultID;
                        // For current results, the date ID is built from the local date as an
                        // eight-digit year-month-day integer, so it sorts in the same order as the
                        // date. History rows carry their own DateID.
                        resultsDateID = int.Parse(resultDateLastUpdated.ToLocalTime().ToString("yyyyMMdd"));
                        resultTitle = res.ResultName;
                        resultDetail = res.ResultDetail;
                        resultCurrentValue = res.CurrentValue;
                        resultPreviousValue = res.PreviousValue;
                        resultIsGoal = res.IsGoal;
                    }
                    else if (result is op_PublishResultHistory)
                    {
                        var res = ((op_PublishResultHistory)result);
                        pageHistoryID = res.PageHistoryID;
                        resultDateLastUpdated = res.DateLastUpdated;
                        resultID = res.ResultID;
                        resultsDateID = res.DateID;
                        resultTitle = res.ResultName;
                        resultDetail = res.ResultDetail;
                        resultCurrentValue = res.CurrentValue;
                        resultPreviousValue = res.PreviousValue;
                        resultIsGoal = res.IsGoal;
                    }
                    else
                    {
                        continue;
                    }

                    // Only include results within the requested date range
                    if ((minResultRange.HasValue == false || resultDateLastUpdated >= minResultRange.Value)
                        && (maxResultRange.HasValue == false || resultDateLastUpdated <= maxResultRange.Value))
                    {
                        // The range check above includes both ends and treats a missing end as
                        // open; a result outside it adds nothing. The message slot's name is the
                        // result detail text.
                        messageName = resultDetail;
                        // Slots are matched by exact name, so all results with the same detail
                        // share one slot instance.
                        var entryInstance = publishedMessageListInstance.EmbeddedInstances.Where(inst => inst.Name.Equals(messageName)).FirstOrDefault();
                        if (entryInstance == null)
                        {
                            // Par down to a collection of sub publish instances
                            WebPublishMethod detectedPublishMethod = WebPublishMethod.File;

                            // The slot copies the child history's fields and always uses the File
                            // publish method. When the history has a parent object, that ID
                            // replaces ObjectID.
                            entryInstance = new PublishedInstance
                            {
                                _UTCPublishedDate = historyObject.PublishedDate, // UTC
                                InstanceID = historyObject.HistoryID,
                                Name = messageName,
                                PublishedBy = historyObject.PublishedBy,
                                PublishedMethod = detectedPublishMethod,
                                PublishedName = historyObject.PublishedIdentifier,
                                PublishedURL = historyObject.PublishURL,
                                PublishID = historyObject.PublishID,
                                Type = PublishedObjectType.InboundMessageSlot,
                                VersionControlID = historyObject.VersionControlID,
                                ObjectID = historyObject.ObjectID,
                                FileVersion = historyObject.FileVersion,
                                WebPublishFolderID = historyObject.PublishFolderID,
                                WebPublishSiteID = historyObject.PublishSiteID,
                                _UTCUnpublishedDate = historyObject.UnPublishedDate, // UTC
                                IsUnpublished = !historyObject.IsPublished,
                                UnPublishedBy = historyObject.UnPublishedBy,
                                EmbeddedInstances = new List<PublishedInstance>()
                            };
                            if (historyObject.ParentObjectID.HasValue)
                            {
                                entryInstance.ObjectID = historyObject.ParentObjectID.Value;
                            }
                            publishedMessageListInstance.EmbeddedInstances.Add(entryInstance);
                        }

                        PublishedInstance landingPage = null;
                        // A page history ID of zero or less means there is no landing page.
                        // Otherwise the history comes from the cache or is loaded with its
                        // results; if no row is found, landingPage stays null.
                        if (pageHistoryID > 0)
                        {
                            op_PublishHistory landingPageHistory = landingPages.Where(lp => lp.HistoryID == pageHistoryID).FirstOrDefault();
                            if (landingPageHistory == null)
                            {
                                // Load the landing page history with its results
                                landingPageHistory = dataContext.op_PublishHistories.Include(h => h.op_PublishResults).Include(h => h.op_PublishResultHistories).Where(lp => lp.HistoryID == pageHistoryID).FirstOrDefault();
                                if (landingPageHistory != null)
                                    landingPages.Add(landingPageHistory);
                            }
                            if (landingPageHistory != null)
                            {
                                // Landing pages are matched by name within their slot, so the same
                                // page under two slots gets two separate instances.
                                landingPage = entryInstance.EmbeddedInstances.Where(inst => inst.Name == landingPageHistory.Name).FirstOrDefault();
                                if (landingPage == null)
                                {
                                    // Par down to a collection of sub publish instances
                                    landingPage = new PublishedInstance
                                    {
                                        _UTCPublishedDate = landingPageHistory.PublishedDate, // UTC
                                        InstanceID = landingPageHistory.HistoryID,
                                        Name = landingPageHistory.Name,
                                        PublishedBy = landingPageHistory.PublishedBy,
                                        PublishedMethod = WebPublishMethod.File,
                                        PublishedName = landingPageHistory.PublishedIdentifier,
                                        PublishedURL = landingPageHistory.PublishURL,
                                        PublishID = landingPageHistory.PublishID,
                                        Type = PublishedObjectType.LandingPage,
                                        VersionControlID = landingPageHistory.VersionControlID,
                                        ObjectID = landingPageHistory.ObjectID,
                                        FileVersion = landingPageHistory.FileVersion,
                                        WebPublishFolderID = landingPageHistory.PublishFolderID,
                                        WebPublishSiteID = landingPageHistory.PublishSiteID,
                                        _UTCUnpublishedDate = landingPageHistory.UnPublishedDate, // UTC
                                        IsUnpublished = !landingPageHistory.IsPublished,
                                        UnPublishedBy = landingPageHistory.UnPublishedBy,
                                        EmbeddedInstances = new List<PublishedInstance>()
                                    };
                                    entryInstance.EmbeddedInstances.Add(landingPage);
                                }
                            }
                        }

                        // The top-level and file summaries are optional and receive the result
                        // with the flag set to false. The list, slot and landing page summaries
                        // receive it with true. Every call passes the slot's type and its result
                        // category, including the landing page call.
                        if (topResultsSummary != null)
                        {
                            topResultsSummary.AddResult(
                                    resultID,
                                    resultTitle,
                                    resultDetail,
                                    resultCurrentValue,
                                    resultPreviousValue,
                                    resultDateLastUpdated.ToLocalTime(),
                                    resultsDateID,
                                    entryInstance.Type,
                                    resultIsGoal,
                                    false,
                                    WebPublishingHelper.GetResultCategory(entryInstance.Type));
                        }

                        if (fileResultsSummary != null)
                        {
                            fileResultsSummary.AddResult(
                                resultID,
                                resultTitle,
                                resultDetail,
                                resultCurrentValue,
                                resultPreviousValue,
                                resultDateLastUpdated.ToLocalTime(),
                                resultsDateID,
                                entryInstance.Type,
                                resultIsGoal,
                                false,
                                WebPublishingHelper.GetResultCategory(entryInstance.Type));
                        }

                        publishedMessageListInstance.ResultSummary.AddResult(
                            resultID,
                            resultTitle,
                            resultDetail,
                            resultCurrentValue,
                            resultPreviousValue,
                            resultDateLastUpdated.ToLocalTime(),
                            resultsDateID,
                            entryInstance.Type,
                            resultIsGoal,
                            true,
                            WebPublishingHelper.GetResultCategory(entryInstance.Type));

                        entryInstance.ResultSummary.AddResult(
                            resultID,
                            resultTitle,
                            resultDetail,
                            resultCurrentValue,
                            resultPreviousValue,
                            resultDateLastUpdated.ToLocalTime(),
                            resultsDateID,
                            entryInstance.Type,
                            resultIsGoal,
                            true,
                            WebPublishingHelper.GetResultCategory(entryInstance.Type));

                        if (landingPage != null)
                        {
                            landingPage.ResultSummary.AddResult(
                                resultID,
                                resultTitle,
                                resultDetail,
                                resultCurrentValue,
                                resultPreviousValue,
                                resultDateLastUpdated.ToLocalTime(),
                                resultsDateID,
                                entryInstance.Type,
                                resultIsGoal,
                                true,
                                WebPublishingHelper.GetResultCategory(entryInstance.Type));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the history rows that match the criteria for one page. With event date criteria,
        /// it first finds parent histories that have a child published, or with a result updated,
        /// inside the range, and adds their IDs to the caller's criteria as a HistoryID list.
        /// </summary>
        private static List<op_PublishHistory> SearchPublishedInstances(
            WebPublishingDataContext dataContext,
            List<SearchCriteria> searchCriteria, int pageNumber, int pageSize, bool getResults,
            out int numberOfPages,
            DateTime? dateSearchMin,
            DateTime? dateSearchMax,
            bool hasEventDateCriteria)
        {
            try
            {
                if (hasEventDateCriteria == true)
                {
                    List<int> instancesByDateRange = new List<int>();
                    DateTime? minDate = dateSearchMin;
                    DateTime? maxDate = dateSearchMax;
                    // Both bounds are inclusive. With only one bound the other side is open. With
                    // neither, the ID list stays empty and is still added as an IsInList
                    // criterion.
                    if (dateSearchMin.HasValue || dateSearchMax.HasValue)
                    {
                        if (dateSearchMin.HasValue && dateSearchMax.HasValue)
                        {
                            instancesByDateRange = (from parentInst in dataContext.op_PublishHistories
                                                    where parentInst.op_PublishHistories.Any(
                                                                inst =>
                                                                    (inst.PublishedDate >= minDate.Value && inst.PublishedDate <= maxDate.Value) ||
                                                                    inst.op_PublishResults.Any(latestEvent =>
                                                                        latestEvent.DateLastUpdated >= minDate.Value &&
                                                                        latestEvent.DateLastUpdated <= maxDate.Value)
                                                                    || inst.op_PublishResultHistories.Any(latestEvent =>
                                                                        latestEvent.DateLastUpdated >= minDate.Value &&
                                                                        latestEvent.DateLastUpdated <= maxDate.Value))
                                                    select parentInst.HistoryID).ToList();
                        }
                        else if (dateSearchMin.HasValue)
                        {
                            instancesByDateRange = (from parentInst in dataContext.op_PublishHistories
                                                    where parentInst.op_PublishHistories.Any(
                                                                inst =>
                                                                    inst.PublishedDate >= minDate.Value ||
                                                                    inst.op_PublishResults.Any(latestEvent =>
                                                                        latestEvent.DateLastUpdated >= minDate.Value)
                                                                     || inst.op_PublishResultHistories.Any(latestEvent =>
                                                                        latestEvent.DateLastUpdated >= minDate.Value))
                                                    select parentInst.HistoryID).ToList();
                        }
                        else if (dateSearchMax.HasValue)
                        {
                            instancesByDateRange = (from parentInst in dataContext.op_PublishHistories
                                                    where parentInst.op_PublishHistories.Any(
                                                                inst =>
                                                                    inst.PublishedDate <= maxDate.Value ||
                                                                    inst.op_PublishResults.Any(latestEvent =>
                                                                        latestEvent.DateLastUpdated <= maxDate.Value)
                                                                     || inst.op_PublishResultHistories.Any(latestEvent =>
                                                                        latestEvent.DateLastUpdated <= maxDate.Value))
                                                    select parentInst.HistoryID).ToList();
                        }
                    }
                    var propertyId = new SearchField
                    {
                        Name = "HistoryID",
                        FieldName = "HistoryID",
                        FieldDataType = FieldDataType.Integer
                    };

                    // This criterion stays in the caller's list after the method returns.
                    // GetMessageListResults removes it together with the date criteria.
                    searchCriteria.Add(new SearchCriteria()
                    {
                        Field = propertyId,
                        Operator = ExpressionOperator.IsInList,
                        Value = instancesByDateRange,
                    });
                }

                // Histories are returned with results and result histories loaded, ordered by
                // PublishedDate with UTC conversion. The search sets numberOfPages.
                var historyResults = TableSearchHelper.SearchAuditItems<op_PublishHistory>(
                            dataContext.op_PublishHistories
                            .Include(h => h.op_PublishResults)
                            .Include(h => h.op_PublishResultHistories),
                            searchCriteria,
                            new SearchField
                            {
                                Name = "Published",
                                FieldName = "PublishedDate",
                                FieldDataType = FieldDataType.DateTime,
                                PerformUTCDataConversion = true
                            },
                            false,
                            pageSize,
                            pageNumber,
                            out numberOfPages);

                // ToList runs the query inside the try block, so a query failure is logged by this
                // method before it is rethrown.
                return historyResults.ToList();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Every status except Activating allows activation. A list whose publish job started under
        /// an hour ago cannot be activated again until its status changes.
        /// </summary>
        public static bool CanActivateList(MessageActivationStatus status)
        {
            return status != MessageActivationStatus.Activating;
        }

        /// <summary>
        /// Deactivation is allowed only while some version of the list is active, meaning Activated
        /// or PreviousVersionActivated. Activating, Deactivated and NotActivated return false.
        /// </summary>
        public static bool CanDeactivateList(MessageActivationStatus status)
        {
            return status == MessageActivationStatus.Activated || status == MessageActivationStatus.PreviousVersionActivated;
        }

        /// <summary>
        /// Maps an activated message list to an outbound published object. The file ID is used as
        /// both ObjectID and VersionControlID, and the activation date as the last published time.
        /// The result holds an empty instance list.
        /// </summary>
        private static PublishedObject GetInteractionPublishedObject(InteractionWorkflowDataContext dataContext, MessageList pubObj, DateTime? minResultRange, DateTime? maxResultRange)
        {
            try
            {
                PublishedObject result = new PublishedObject()
                {
                    _UTCLastPublished = pubObj.ActivationDate, // UTC
                    Name = pubObj.Name,
                    ObjectID = pubObj.FileID,
                    PublishID = pubObj.MessageListID,
                    VersionControlID = pubObj.FileID,
                    Type = PublishedObjectType.OutboundMessageList,
                    PublishedInstances = new List<PublishedInstance>()
                };

                var instances = dataContext.ChannelExecutionMessageLists.Where(inst => inst.MasterID == pubObj.MasterID).ToList();

                result.ResultsSummary.ResetTotalCounts();

                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
