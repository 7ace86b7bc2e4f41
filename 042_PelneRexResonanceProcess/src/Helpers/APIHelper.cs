/*
 * Saves file records into a storage context and loads user, group and permission data for the API
 * layer. SaveFileItem validates the incoming item, finds the stored file it replaces (by ID, or by
 * name within the folder) and checks for version, name, subtype and circular-reference conflicts.
 * It then either edits that row, builds a new version row through PerformCheckOut, or creates a
 * fresh 0.1 file. Next it copies fields, assigns seeds, encrypts flagged passwords and persists,
 * then reloads the result and raises notifications. The permission helpers treat membership of the
 * administrators group as holding every permission, and the audit helpers stamp caller details
 * onto items before writing them.
 */
using System.Collections.ObjectModel;
using System.Xml.Linq;
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions.Lists;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Web.Shared.Security;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Clustering;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Events;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Security;
using PelneRex.Shared.Storage;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.SessionStorage;
using File = PelneRex.Shared.DataModels.Client.File;
using UserGroup = PelneRex.Shared.DataModels.Client.UserGroup;

namespace PelneRex.Resonance.Process.Helpers;

/// <summary>
/// Extension and helper methods shared by the process API. Each method works only on the contexts
/// and connection strings passed in, so callers decide which database and context instance is used.
/// </summary>
public static class APIHelper
{
    /// <summary>
    /// Unpacks the argument bundle and forwards every field unchanged to the full overload below.
    /// </summary>
    public static FileStorageItem SaveFileItem(
        this APIContext apiContext,
        SaveFileItemArgs saveFileItemArgs)
    {
        return SaveFileItem(
            apiContext,
            saveFileItemArgs.DbStorage,
            saveFileItemArgs.FileStorageItem,
            saveFileItemArgs.IsCreateNewVersion,
            saveFileItemArgs.OverwriteNewerVersion,
            saveFileItemArgs.FireNotifications,
            saveFileItemArgs.OverwriteFileWithSameName,
            saveFileItemArgs.IsClusterFile,
            saveFileItemArgs.ConnectionStrings,
            saveFileItemArgs.CheckPerms,
            saveFileItemArgs.SaveAnyway);
    }

    /// <summary>
    /// Returns the saved file as reloaded from storage, not the item passed in. A stored latest row
    /// with the same ID is treated as an edit, and a missing one as a new file. A new file may
    /// still overwrite a same-named file in the folder. Any exception, including the user-facing
    /// ones thrown here, is logged and then rethrown.
    /// </summary>
    public static FileStorageItem SaveFileItem(
        this APIContext apiContext,
        StorageDataContext dbStorage,
        FileStorageItem item,
        bool isCreateNewVersion,
        bool overwriteNewerVersion,
        bool fireNotifications,
        bool overwriteFileWithSameName,
        bool isClusterFile,
        ConnectionStrings connectionStrings,
        bool checkPerms,
        bool saveAnyway = false)
    {
        try
        {
            // A null item reaches here when the incoming definition could not be read, which is
            // why the message points at nesting depth.
            if (item == null)
            {
                throw new UserException(
                    "The file could not be saved because its content could not be read by the server. This is usually caused by a definition that is too deeply nested. Please contact support, quoting the time of this error, so the server log can be checked.");
            }

            if (item.ParentFolder == null)
            {
                throw new UserException(
                    "The file could not be saved because it has no parent folder. Please refresh and try again.");
            }

            // When checkPerms is false, neither the folder's existence nor write access is
            // checked. Later steps still read item.ParentFolder.ID.
            if (checkPerms)
            {
                var overwriteFolder = dbStorage.GetFolder(item.ParentFolder.ID);
                if (overwriteFolder == null)
                {
                    throw new UserException(
                        "The file could not be saved because its folder could not be found. Please refresh and try again.");
                }

                if (!dbStorage.FileHasWriteAccess(overwriteFolder))
                {
                    throw FilePermissionUserException.YouDoNotHavePermissionToSaveToThisFolder(overwriteFolder.Name);
                }
            }

            // Null here means no stored file has this ID yet, which sends the save down the
            // new-file branch further on.
            var overwriteItem = dbStorage.GetLatest(item.ID);

            if (overwriteItem != null && overwriteItem.IsDeleted)
            {
                throw ProcessHelperUserException.FileHasBeenDeletedPleaseRestoreFileBeforeSavingOrUseSaveAs(
                    item.Name);
            }

            // Builds the dependency tree of the incoming item. If any dependency shares the item's
            // VersionControlID, the file would end up depending on itself, so the save is refused.
            if (overwriteItem != null)
            {
                var fileStorageItemDependencies = new FileStorageItemWithDependencies
                {
                    FileItem = item,
                    SearchID = item.ID
                };
                dbStorage.AddDependencies(
                    fileStorageItemDependencies,
                    item,
                    apiContext.UserName,
                    true,
                    []);

                if (fileStorageItemDependencies.Dependencies.Any(dep => dep.VersionControlID == item.VersionControlID))
                {
                    throw
                        ProcessHelperUserException.SavingTheFileWillResultInCircularFileDependencySaveWasCancelled();
                }
            }

            // Leading spaces are trimmed before the length cap, so the cap applies to the trimmed
            // name; "  Report" is stored as "Report". Trailing spaces are kept, and the name
            // comparisons below trim them.
            if (item.Name != null)
            {
                item.Name = item.Name.TrimStart();
            }

            // Names longer than 100 characters are silently cut to the first 100, and descriptions
            // are cut to 900 below, rather than rejected.
            if (!string.IsNullOrEmpty(item.Name) && item.Name.Length > 100)
            {
                item.Name = item.Name.Substring(0, 100);
            }

            if (!string.IsNullOrEmpty(item.Description) && item.Description.Length > 900)
            {
                item.Description = item.Description.Substring(0, 900);
            }
            // Receives the entity row that the rest of the method fills in. It is either the
            // stored row, a checked-out copy, or a new row.
            File? file = null;
            if (overwriteItem != null)
            {
                // The client's copy must carry the same major.minor as the latest stored row. For
                // example, a stored 1.3 against an incoming 1.2 is a conflict unless
                // overwriteNewerVersion is set.
                if (overwriteItem.VersionMajor != item.VersionMajor || overwriteItem.VersionMinor != item.VersionMinor)
                {
                    if (!overwriteNewerVersion)
                    {
                        // The same-user case raises a separate exception so the client can tell an
                        // edit of another version by this user from a change by someone else.
                        if (overwriteItem.ModifiedBy == apiContext.UserName)
                        {
                            //self conflict
                            var conflict =
                                FileConflictUserException
                                    .YouHaveAlreadyMadeChangesToAnotherVersionOfThisFile();
                            conflict.UserName = overwriteItem.ModifiedBy;
                            conflict.ModifiedDate = overwriteItem.DateModified.ToLocalTime();
                            conflict.FileID = overwriteItem.ID;
                            conflict.FileName = overwriteItem.Name;
                            conflict.IsVersionConflict = true;
                            conflict.IsSameUserConflict = true;
                            // Versions are reported as "major.minor", for example LatestVersion
                            // "1.3" against CurrentVersion "1.2".
                            conflict.LatestVersion = $"{overwriteItem.VersionMajor}.{(int)overwriteItem.VersionMinor}";
                            conflict.CurrentVersion = $"{item.VersionMajor}.{item.VersionMinor}";
                            throw conflict;
                        }

                        var conflict2 =
                            FileConflictUserException.FileHasBeenModifiedByAnotherUser(
                                overwriteItem.ModifiedBy, overwriteItem.Name);
                        conflict2.UserName = overwriteItem.ModifiedBy;
                        conflict2.ModifiedDate = overwriteItem.DateModified.ToLocalTime();
                        conflict2.FileID = overwriteItem.ID;
                        conflict2.FileName = overwriteItem.Name;
                        conflict2.IsVersionConflict = true;
                        conflict2.IsSameUserConflict = false;
                        conflict2.LatestVersion = $"{overwriteItem.VersionMajor}.{(int)overwriteItem.VersionMinor}";
                        conflict2.CurrentVersion = $"{item.VersionMajor}.{item.VersionMinor}";
                        throw conflict2;
                    }
                }

                // The name clash check runs only when the name actually changed, compared after
                // trimming trailing spaces and ignoring case in the current culture. Renaming
                // "report" to "Report " counts as unchanged and skips the lookup.
                Guid anyExistingID;
                //check that another file name with same name does not exist
                if (!string.Equals(overwriteItem.Name?.TrimEnd(), item.Name?.TrimEnd(), StringComparison.CurrentCultureIgnoreCase)
                    && dbStorage.FileExists(item.ParentFolder.ID, item.Name, item.TypeName, out anyExistingID))
                {
                    throw ProcessHelperUserException.FileOfThisTypeWithTheSameNameAlreadyExistsInThisFolder();
                }

                // With isCreateNewVersion, PerformCheckOut returns an untracked copy with a new ID
                // and minor version plus one. Without it, the tracked stored row is edited in
                // place.
                if (isCreateNewVersion)
                {
                    file = PerformCheckOut(apiContext, connectionStrings, overwriteItem, dbStorage,
                        isClusterFile);
                }
                else
                {
                    file = overwriteItem;
                }
            }
            else
            {
                // The new-file branch: no stored row has this ID.
                Guid existingID;

                // Before saving we should check to see if the same attribute already exists referencing the same column
                #region Duplicate Attribute Checks

                if (item.TypeName == "Attribute" && !saveAnyway && !overwriteFileWithSameName)
                {
                    var attributeInfo = item.GetAttributeInfo();
                    if (attributeInfo.AttributeType == AttributeSubtype.DatabaseColumn)
                    {
                        var attributeColumnFiles = FileSearchHelper.GetAttributeColumnFiles(
                            connectionStrings.OperationDatabase,
                            attributeInfo.DatabaseID,
                            attributeInfo.Schema,
                            attributeInfo.TableName,
                            attributeInfo.ColumnName);

                        if (attributeColumnFiles.Any())
                        {
                            // The message starts with a newline and appends each path followed by
                            // a newline. TrimEnd then removes the trailing newline characters, so
                            // two matches give "\nA\nB".
                            var msg = Environment.NewLine;

                            foreach (var fileStorageItem in attributeColumnFiles)
                            {
                                msg = string.Concat(msg, fileStorageItem.FullPath, Environment.NewLine);
                            }

                            msg = msg.TrimEnd(Environment.NewLine.ToCharArray());

                            throw new FileConflictUserException($"Attribute(s) referencing the same column already exist: {Environment.NewLine}{msg}")
                            {
                                IsDatabaseColumnConflict = true
                            };
                        }
                    }
                }
                #endregion

                // IsSameNameInFolderPermitted lets non-connector, non-layout files in the hidden
                // folder skip the name lookup, so they always become new files even if the name
                // repeats.
                if (!IsSameNameInFolderPermitted(item) && dbStorage.FileExists(item.ParentFolder.ID, item.Name, item.TypeName, out existingID))
                {
                    // The same-named file already in the folder becomes the overwrite target for
                    // the rest of the save.
                    overwriteItem = dbStorage.GetFile(existingID, false, false, false);

                    // An item carrying the target's OriginalVersionControlID was derived from that
                    // very file, and saving it over the file is refused.
                    if (item.OriginalVersionControlID.HasValue)
                    {
                        if (item.OriginalVersionControlID.Value == overwriteItem.VersionControlID)
                        {
                            throw ProcessHelperUserException.FileCannotOverwriteItself(overwriteItem.Name);
                        }
                    }

                    // A differing subtype blocks the overwrite for every type except Attribute and
                    // Selection Rule.
                    if (overwriteItem.SubType != item.SubTypeName &&
                        item.TypeName != "Attribute" && item.TypeName != "Selection Rule")
                    {
                        throw
                            ProcessHelperUserException.FileWithSubTypeOfCannotOverwriteOneWithSubTypeOf(
                                item.SubTypeName,
                                overwriteItem.SubType);
                    }

                    if (overwriteFileWithSameName)
                    {
                        // Non-cluster Interaction targets are blocked when one or more active
                        // workflows reference them. The embedded-ID circular check runs only when
                        // this first condition is false.
                        if (!isClusterFile && overwriteItem.Type == "Interaction")
                        {
                            var workflowList = Interaction.GetWorkflowAssociationIDs(
                                ContextHelper.ConvertStringtoXML(overwriteItem.Details),
                                overwriteItem.Type);

                            if (PlanFulfillmentHelper.GetActiveWorkflowCount(apiContext.ClusterConnectionString, dbStorage.Context,
                                    apiContext.ClientID, workflowList) >= 1)
                            {
                                throw ProcessHelperUserException
                                    .UnableToOverwrite0AsItContainsOneOrMoreProductionWorkflows(overwriteItem.Name);
                            }
                        }
                        else if (item.EmbeddedVersionControlIDs != null &&
                                 item.EmbeddedVersionControlIDs.Contains(overwriteItem.VersionControlID))
                        {
                            throw
                                ProcessHelperUserException.UnableToOverwriteAsItWillCauseACircularReference(
                                    overwriteItem.Name);
                        }

                        // Checks out the target and adopts its VersionControlID, so the new row
                        // continues the existing file's version chain instead of starting a new
                        // one.
                        file = PerformCheckOut(apiContext, connectionStrings, overwriteItem, dbStorage,
                            isClusterFile);
                        item.VersionControlID = overwriteItem.VersionControlID;
                    }
                    else
                    {
                        // Data connectors and realtime layouts get their own wording. Every
                        // variant is flagged IsFileNameConflict so the client can offer an
                        // overwrite.
                        var exception = FileConflictUserException.FileOfThisTypeWithSameNameAlreadyExistsInThisFolder();

                        if (item.TypeName == StorageDataContext.FileType_DataConnector)
                        {
                            exception = new("A data connector with the same name already exists");
                        }
                        else if (item.TypeName == StorageDataContext.FileType_RealtimeLayout)
                        {
                            exception = new("A realtime layout with the same name already exists");
                        }

                        exception.IsFileNameConflict = true;
                        throw exception;
                    }
                }
                else
                {
                    // A brand-new file starts at version 0.1 and is marked latest. Adding it to
                    // the context means the SubmitChanges call later inserts it.
                    file = new File
                    {
                        DateCreated = DateTime.Now.ToUniversalTime(),
                        CreatedBy = apiContext.UserName,
                        VersionMajor = 0,
                        VersionMinor = 1,
                        ID = item.ID,
                        IsLatest = true
                    };
                    dbStorage.Files.Add(file);
                }
            }

            // Fields are copied onto whichever row was chosen above, so all three branches share
            // this code.
            file.Name = item.Name;

            // A blank or whitespace-only description is stored as an empty string, never null.
            if (string.IsNullOrWhiteSpace(item.Description))
            {
                file.Description = string.Empty;
            }
            else
            {
                file.Description = item.Description;
            }

            file.Type = item.TypeName;
            file.SubType = item.SubTypeName;
            file.WikiPageID = item.WikiPageID;

            // The XML's id and name attributes are overwritten with the row's values. After a
            // checkout, that is the copy's new ID, keeping the XML and row in step.
            if (item.Details != null)
            {
                var element = item.Details;
                element.SetAttributeValue("id", file.ID.ToString());
                element.SetAttributeValue("name", file.Name);

                // Seeds are assigned only for non-cluster files, using the client operations
                // database.
                if (isClusterFile == false)
                {
                    SetPropertySeeds(element, connectionStrings.OperationDatabase);
                }

                //encrypt passwords
                var pwdElement = element.Descendants("pwdE").Where(e => e.Attribute("iE")?.Value == "True");

                // This dictionary is passed with every password encryption call and ties each
                // value to the client, file type, file name and user.
                Dictionary<string, string> attributes = new()
                {
                    { "clientid", apiContext.ClientID.ToString() },
                    { "type", file.Type },
                    { "name", file.Name },
                    { "user", apiContext.UserName }
                };

                // Only pwdE elements whose iE attribute is "True" are encrypted, in place inside
                // the element. A failure is logged and the loop moves on, so one bad value does
                // not stop the save.
                foreach (var bytes in pwdElement)
                {
                    try
                    {
                        // The final argument is the file name alone when the name equals the type;
                        // otherwise it is "Type-Name". The client ID is appended in both cases.
                        EncryptionHelper.Client.EncryptSerializedPassword(bytes, "PASSWORD_ENCRYPTION_KEY_PLACEHOLDER", attributes, $"{(file.Name == file.Type ? file.Name : $"{file.Type}-{file.Name}")}-{apiContext.ClientID}");
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex);
                    }
                }

                // Serialized with SaveOptions.None, so the stored XML keeps indentation.
                file.Details = element.ToString(SaveOptions.None);
            }

            file.FolderID = item.ParentFolder.ID;
            file.DateModified = DateTime.Now.ToUniversalTime();
            file.ModifiedBy = apiContext.UserName;
            // For an overwrite by name, this is the target's chain ID, adopted earlier.
            file.VersionControlID = item.VersionControlID;
            file.FileMeta = ContextHelper.ConvertXMLtoString(item.FileMeta);
            file.Comment = item.Comment;
            file.ExternalURL = item.ExternalURL;
            file.IsTemplate = item.IsFileTemplate;

            // New versions go through op_Files_SaveFile with the replaced row's ID. If it returns
            // no row, or a row whose ID differs from the copy's, another save won the race. The
            // latest row is then reloaded only to fill the conflict details.
            if (isCreateNewVersion && overwriteItem != null)
            {
                var updatedFile = dbStorage.op_Files_SaveFile(overwriteItem.ID, file).ToList().FirstOrDefault();
                //check for conflict
                if (updatedFile == null || updatedFile.ID != file.ID)
                {
                    if (updatedFile == null)
                    {
                        updatedFile = dbStorage.GetLatest(item.ID);
                    }

                    var conflict =
                        FileConflictUserException.FileHasBeenModifiedByAnotherUser(
                            updatedFile.ModifiedBy, updatedFile.Name);
                    conflict.UserName = updatedFile.ModifiedBy;
                    conflict.ModifiedDate = updatedFile.DateModified.ToLocalTime();
                    conflict.FileID = updatedFile.ID;
                    conflict.FileName = updatedFile.Name;
                    conflict.IsVersionConflict = true;
                    conflict.IsSameUserConflict = false;
                    conflict.LatestVersion =
                        $"{updatedFile.VersionMajor}.{(int)updatedFile.VersionMinor}";
                    conflict.CurrentVersion = $"{item.VersionMajor}.{item.VersionMinor}";
                    throw conflict;
                }
                // On success, the row returned by the procedure replaces the local copy, so the
                // reload below reads what was actually stored.
                file = updatedFile;
            }
            else
            {
                // In-place edits and newly added rows are persisted here instead of through the
                // procedure.
                dbStorage.SubmitChanges();
            }

            var newFile = dbStorage.GetFileItem(file, true, true, false, false, true, false, false);

            // Data connectors also have their list synchronisation details saved, based on the
            // reloaded item.
            if (newFile?.TypeName == StorageDataContext.FileType_DataConnector)
            {
                ListSynchHelper.SaveListSynchDetails(dbStorage, newFile, apiContext.UserName);
            }

            // Both notifications are skipped for cluster files or when fireNotifications is false.
            // The folder notice is sent only for a 0.1 file, meaning one just created, that has a
            // parent folder.
            if (!(isClusterFile == true) & fireNotifications)
            {
                //fire notifications for event
                FireEventNotification(dbStorage.Context, newFile, "The following file has been updated",
                    StorageEventType.FileModified, apiContext, connectionStrings);
                if (newFile.VersionMajor == 0 && newFile.VersionMinor == 1 && newFile.ParentFolder != null)
                {
                    FireEventNotification(dbStorage.Context, newFile.ParentFolder,
                        "A new file " + newFile.Name + " has been added to the following folder",
                        StorageEventType.FolderContentsModified, apiContext, connectionStrings);
                }
            }

            return newFile;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// True only for items in the hidden folder that are neither data connectors nor realtime
    /// layouts. Those items may share names within that folder.
    /// </summary>
    private static bool IsSameNameInFolderPermitted(FileStorageItem item)
        => item.ParentFolder != null &&
           item.ParentFolder.ID == CollectionPersistence.HiddenFolderID &&
           item.TypeName != StorageDataContext.FileType_DataConnector &&
           item.TypeName != StorageDataContext.FileType_RealtimeLayout;

    /// <summary>
    /// Returns a new context. The caller owns it and must dispose it.
    /// </summary>
    public static StorageDataContext GetStorageDataContext(string operationalConnectionString,
        Guid userID)
    {
        return new StorageDataContext(operationalConnectionString, userID);
    }

    /// <summary>
    /// Opens and disposes its own security context for this single lookup.
    /// </summary>
    internal static List<Guid> GetCurrentUserGroupIDs(string operationalConnectionString, Guid userID)
    {
        using var securityStorage = new SecurityCoreContext(operationalConnectionString);

        return securityStorage.GetGroupIDsForUserID(userID, true);
    }

    /// <summary>
    /// Loads the user from the user management service and fills in cluster-admin status, group
    /// names, linked organisation nodes and licensed permissions. A missing user raises a
    /// user-facing exception; all errors are logged and rethrown.
    /// </summary>
    public static User GetAllUserDetails(
        this APIContext apiContext,
        SecurityCoreContext securityContext,
        string opsConnectionString,
        bool onlyActiveGroups)
    {
        try
        {
            var user = AppSettingsConfig.UserManagementService.GetUser(apiContext.UserID, apiContext.IsExternalUser);
            if (user == null)
            {
                throw InteractionAPIUserException
                    .CurrentLoggedInUsersAccountDetailsNoLongerExist();
            }

            user.IsClusterAdmin = apiContext.IsClusterAdmin;

            var groups = securityContext.GetGroupObjectsForUserID(apiContext.UserID, onlyActiveGroups);
            user.Groups = new ObservableCollection<string>(groups.Select(uG => uG.Name).ToList());
            var linkedNodes = new List<OrganizationNodeSearchItem>();
            foreach (var ug in groups)
            {
                // Membership of the administrators group empties the linked-node list and stops
                // the scan. An administrator therefore always ends up with no linked nodes,
                // whatever the group order.
                if (ug.ID == PulsePermissions.AdministratorsGroupID)
                {
                    linkedNodes.Clear();
                    break;
                }

                // A group contributes a node only when both its node ID and hierarchy ID are set.
                if (ug.LinkedNodeID.HasValue)
                {
                    if (ug.LinkedHierarchyID.HasValue)
                    {
                        linkedNodes.Add(new OrganizationNodeSearchItem
                        {
                            HierarchyID = ug.LinkedHierarchyID.Value,
                            NodeID = ug.LinkedNodeID.Value
                        });
                    }
                }
            }

            user.LinkedNodes = linkedNodes;
            // Permissions come through GetPermissionsForUser, so unlicensed ones are already
            // removed.
            user.Permissions = new ObservableCollection<string>(apiContext.GetPermissionsForUser(
                securityContext, opsConnectionString));
            return user;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Fetches the user's permissions for the client, then passes the same list to
    /// RemoveUnlicensedPermissions and returns that list object.
    /// </summary>
    public static List<string> GetPermissionsForUser(
        this APIContext apiContext,
        SecurityCoreContext context,
        string opsConnectionString)
    {
        try
        {
            var permissions = context.GetPermissionsForUserID(
                apiContext.ClusterConnectionString,
                apiContext.UserID,
                false,
                apiContext.ClientID,
                false);

            LicenseHelper.RemoveUnlicensedPermissions(
                apiContext.ClusterConnectionString,
                permissions,
                false,
                apiContext.ClientID);
            return permissions;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Builds an untracked copy of the row as the next minor version and does not add it to the
    /// context; the caller persists it. For non-cluster approved files whose type has approval
    /// enabled, it first cancels the pending approval request. It saves the original's new approval
    /// state and writes an audit entry. Any failure there is logged as an error and the checkout
    /// continues.
    /// </summary>
    public static File PerformCheckOut(
        this APIContext apiContext,
        ConnectionStrings connectionStrings,
        File objFile,
        StorageDataContext dbStorage,
        bool isClusterFile)
    {
        if (objFile == null)
        {
            throw ProcessHelperUserException.FileNotFound();
        }

        var approvalState = FileStorageItem.GetApprovalState(objFile.ApprovalState);

        if (!isClusterFile)
        {
            if (approvalState == ApprovalState.Approved || approvalState == ApprovalState.ApprovedForUseExpired)
            {
                try
                {
                    var objectSettings = CollectionPersistence.GetObjectCollection<FileTypeApprovers>(
                        connectionStrings.OperationDatabase, false);

                    if (objectSettings.IsApprovalEnabled(objFile.Type))
                    {
                        var item = dbStorage.GetFileItem(objFile);
                        // Uses the private GetAllUserDetails overload below, which builds the user
                        // from the operations database.
                        objectSettings.CancelFileApprovalRequest(connectionStrings, item, GetAllUserDetails(apiContext, connectionStrings.OperationDatabase), "A change has been made to the file after the original request was made");

                        objFile.ApprovalDetails = ContextHelper.ConvertXMLtoString(item.ApprovalDetails);
                        objFile.ApprovalState = (int)item.ApprovalState;
                        dbStorage.SubmitChanges();
                        approvalState = item.ApprovalState;

                        AuditItemHelper.AddAuditItem(connectionStrings,
                            new AuditItemFileAccess(
                                item, AuditItemFileAccessSubType.CancelFileApprovalRequest));
                    }
                }
                catch (Exception e)
                {
                    LoggerHelper.Log("Unable to cancel approval request, " + e.Message, System.Diagnostics.TraceEventType.Error);
                }
            }
        }

        // The copy gets a fresh ID and minor plus one, so 2.4 becomes 2.5. It is neither latest
        // nor checked out. FileMeta, Comment, ExternalURL and IsTemplate are left for SaveFileItem
        // to set.
        var copyFile = new File
        {
            CreatedBy = objFile.CreatedBy,
            DateCreated = objFile.DateCreated,
            DateModified = objFile.DateModified,
            Description = objFile.Description,
            Folder = objFile.Folder,
            FolderID = objFile.FolderID,
            IsDeleted = objFile.IsDeleted,
            ModifiedBy = objFile.ModifiedBy,
            Name = objFile.Name,
            Type = objFile.Type,
            SubType = objFile.SubType,
            VersionControlID = objFile.VersionControlID,
            WikiPageID = objFile.WikiPageID,
            ID = Guid.NewGuid(),
            IsEditRow = false,
            IsCheckedOut = false,
            IsLatest = false,
            VersionMajor = objFile.VersionMajor,
            VersionMinor = objFile.VersionMinor + 1,
            Details = objFile.Details
        };

        // The Details XML is re-parsed so its id attribute matches the copy's new ID.
        // XElement.Parse throws if Details is null or not valid XML.
        var element = XElement.Parse(copyFile.Details);
        element.SetAttributeValue("id", copyFile.ID);
        copyFile.Details = element.ToString(SaveOptions.None);
        // The post-save approval state comes from the possibly just-cancelled state, not
        // necessarily the original row's.
        copyFile.ApprovalState = (int)ApprovalDetailsHelper.GetApprovalStatusPostSave(approvalState);
        copyFile.ApprovalDetails =
            ContextHelper.ConvertXMLtoString(ApprovalDetailsHelper.GetApprovalDetailsPostSave(
                ContextHelper.ConvertStringtoXML(objFile.ApprovalDetails)));

        return copyFile;
    }

    /// <summary>
    /// For each "s" element under "seeds" that has an "n" attribute, draws the next value for that
    /// seed name and writes it to "v". Any exception is logged and swallowed: earlier elements keep
    /// their new values, and later ones are left unchanged.
    /// </summary>
    private static void SetPropertySeeds(XElement elemDetails, string opsConnection)
    {
        try
        {
            var seedElements = elemDetails?.Element("seeds")?.Elements("s");
            if (seedElements != null)
            {
                using var opsStorage = ContextHelper.GetClientOpsContext(opsConnection, false, false);
                foreach (var elem in seedElements)
                {
                    //check that name attribute exists
                    if (elem.Attribute("n") != null)
                    {
                        var name = elem.Attribute("n")?.Value;
                        var seed = opsStorage.GetNextSeedWithRetry("Pulse_Seed", "SeedType", "CurrentSeed", name);
                        int seedInt = seed.NextSeedInt; //this will throw errors if name doesn't exist
                        elem.SetAttributeValue("v", seedInt.ToString());
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            //ignore, dont stop save for this.
        }
    }

    /// <summary>
    /// Notifies the creator of the item about a change made by someone else. It returns without
    /// sending when the current user is the creator or the creator's user ID cannot be found. Event
    /// types other than the three handled leave the name and subject unset. Every exception is
    /// swallowed so a save never fails here.
    /// </summary>
    internal static void FireEventNotification(
        ClientOpsContext clientContext,
        IStorageItem storageItem,
        string message,
        StorageEventType eventType,
        APIContext apiContext,
        ConnectionStrings connectionStrings)
    {
        try
        {
            if (storageItem.CreatedBy == apiContext.UserName)
            {
                return;
            }

            EventNotification notification = new();
            switch (eventType)
            {
                case StorageEventType.FileModified:
                    notification.EventName = "File Modified";
                    notification.Subject = "File Modified";
                    break;
                case StorageEventType.FolderModified:
                    notification.EventName = "Folder Modified";
                    notification.Subject = "Folder Modified";
                    break;
                case StorageEventType.FolderContentsModified:
                    notification.EventName = "Folder Contents Modified";
                    notification.Subject = "Folder Contents Modified";
                    break;
            }

            using (var security = new SecurityCoreContext(clientContext))
            {
                // The recipient is always the item's creator, resolved from the creator's user
                // name.
                notification.NotifyingUserID = security.GetUserIDForUserName(storageItem.CreatedBy);
            }

            if (notification.NotifyingUserID == Guid.Empty)
            {
                return;
            }

            notification.Description = message;

            notification.Details.Add("Name", storageItem.Name);
            if (!string.IsNullOrEmpty(storageItem.Description))
            {
                notification.Details.Add("Description", storageItem.Description);
            }

            if (storageItem is FileStorageItem fileStorageItem)
            {
                notification.Details.Add("Type", fileStorageItem.TypeName);
                notification.Details.Add("Version", fileStorageItem.Version);
            }

            if (!string.IsNullOrEmpty(storageItem.FullPath))
            {
                notification.Details.Add("Path", storageItem.FullPath);
            }

            notification.Details.Add("Created By", storageItem.CreatedBy);
            notification.Details.Add("Modified By", apiContext.UserName);
            // The created date is converted to the server's local time, and the modified date and
            // time use the server's current local clock.
            notification.Details.Add("Date Created", storageItem.DateCreated.ToLocalTime().ToShortDateString());
            notification.Details.Add("Modified Date", DateTime.Now.ToShortDateString());
            notification.Details.Add("Modified Time", DateTime.Now.ToShortTimeString());
            EventHelper.AddNewEventNotification(clientContext, notification, connectionStrings);
        }
        catch (Exception)
        {
            //nothing.  do not want to break save if this errors.
        }
    }

    /// <summary>
    /// Private variant used during checkout. It builds a new User from the service record, with
    /// DisplayName taken from Username, and includes only active groups. Unlike the public
    /// overload, permissions here are not passed through RemoveUnlicensedPermissions, and
    /// cluster-admin status is not set.
    /// </summary>
    private static User GetAllUserDetails(
        APIContext apiContext,
        string opsConnection)
    {
        try
        {
            var user = AppSettingsConfig.UserManagementService.GetUser(apiContext.UserID);
            if (user == null)
            {
                throw ProcessHelperUserException.CurrentLoggedInUserAccountDetailsNoLongerExist();
            }

            var users = new User
            {
                CreationDate = user.CreationDate,
                DisplayName = user.Username,
                Email = user.Email,
                ID = apiContext.UserID,
                IsApproved = user.IsApproved,
                Username = user.Username,
                LastActivityDateUtc = user.LastActivityDate,
                LastLoginDateUtc = user.LastLoginDate,
                NotificationEmail = user.NotificationEmail
            };


            List<UserGroup> groups;
            using var security = new SecurityCoreContext(opsConnection);
            {
                groups = security.GetGroupObjectsForUserID(apiContext.UserID, true);
                users.Groups = new ObservableCollection<string>(groups.Select(uG => uG.Name).ToList());
                var linkedNodes = new List<OrganizationNodeSearchItem>();
                foreach (var ug in groups)
                {
                    if (ug.ID == PulsePermissions.AdministratorsGroupID)
                    {
                        linkedNodes.Clear();
                        break;
                    }

                    if (ug.LinkedNodeID.HasValue)
                    {
                        if (ug.LinkedHierarchyID.HasValue)
                        {
                            linkedNodes.Add(new OrganizationNodeSearchItem
                            {
                                HierarchyID = ug.LinkedHierarchyID.Value,
                                NodeID = ug.LinkedNodeID.Value
                            });
                        }
                    }
                }

                users.LinkedNodes = linkedNodes;
                users.Permissions = new ObservableCollection<string>(security.GetPermissionsForUserID(
                    apiContext.ClusterConnectionString,
                    apiContext.UserID,
                    false,
                    apiContext.ClientID,
                    false));
            }

            return users;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Throws a permission-denied exception naming the permission when the user lacks it.
    /// </summary>
    internal static void EnforcePermission(ClientOpsContext opsContext, string permissionName, Guid userID)
    {
        if (!HasPermission(opsContext, permissionName, userID))
        {
            throw PermissionDeniedUserException.PermissionDeniedToUserWithPermissionName(userID, permissionName);
        }
    }

    /// <summary>
    /// Without requireAll, a single query checks whether any permission is held. With requireAll,
    /// each name is checked against its own context and the loop stops at the first missing one.
    /// For an empty list, requireAll passes everyone, while the any-check passes only
    /// administrators.
    /// </summary>
    internal static void EnforcePermissions(
        string operationalConnectionString,
        List<string> permissionNames,
        Guid userID,
        bool requireAll)
    {
        if (!requireAll)
        {
            if (!HasAnyPermission(
                operationalConnectionString,
                permissionNames,
                userID))
            {
                throw PermissionDeniedUserException.PermissionDeniedToUser(userID);
            }
        }
        else
        {
            var missingPermission = false;

            foreach (var permissionName in permissionNames)
            {
                if (!HasPermission(
                        operationalConnectionString,
                        permissionName,
                        userID))
                {
                    missingPermission = true;
                    break;
                }
            }

            if (missingPermission)
            {
                throw PermissionDeniedUserException.PermissionDeniedToUser(userID);
            }
        }
    }

    /// <summary>
    /// Opens and disposes a context for one check, and logs and rethrows on error.
    /// </summary>
    internal static bool HasPermission(
        string operationalConnectionString,
        string permissionName,
        Guid userID)
    {
        try
        {
            using var dc = ContextHelper.GetClientOpsContext(operationalConnectionString, false, false);
            return HasPermission(dc, permissionName, userID);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Collects the groups granting the permission, adds the administrators group, and returns true
    /// when the user belongs to any of them. Administrators therefore hold every permission, even
    /// names no group grants.
    /// </summary>
    internal static bool HasPermission(
        ClientOpsContext dc,
        string permissionName,
        Guid userID)
    {
        try
        {
            var groups = dc.UserPermissionsInGroups.AsNoTracking()
                .Where(groupPermissionIndex => groupPermissionIndex.PermissionName == permissionName)
                .Select(groupPermissionIndex => groupPermissionIndex.GroupID).ToList();
            groups.Add(PulsePermissions.AdministratorsGroupID);

            return dc.UsersInGroups.AsNoTracking().Any(userGroupIndex =>
                userGroupIndex.UserID == userID && groups.Contains(userGroupIndex.GroupID));
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }
    /// <summary>
    /// Same rule as HasPermission, but a group qualifies when it grants any of the given names.
    /// </summary>
    internal static bool HasAnyPermission(
        string operationalConnectionString,
        List<string> permissionNames,
        Guid userID)
    {
        try
        {
            using var dc = ContextHelper.GetClientOpsContext(operationalConnectionString, false, false);

            var groups = dc.UserPermissionsInGroups.AsNoTracking()
                .Where(groupPermissionIndex => permissionNames.Contains(groupPermissionIndex.PermissionName))
                .Select(groupPermissionIndex => groupPermissionIndex.GroupID).ToList();
            groups.Add(PulsePermissions.AdministratorsGroupID);

            return dc.UsersInGroups.AsNoTracking().Any(userGroupIndex =>
                userGroupIndex.UserID == userID && groups.Contains(userGroupIndex.GroupID));

        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// A null item is ignored. Otherwise it is wrapped in a one-item list for AddAuditItems.
    /// </summary>
    public static void AddAuditItemForCurrentClient(this APIContext apiContext, ConnectionStrings connectionStrings,
        IAuditItem auditItem)
    {
        if (auditItem != null)
        {
            apiContext.AddAuditItems(connectionStrings, [auditItem]);
        }
    }

    /// <summary>
    /// Errors are logged and not rethrown, so audit failures never reach the caller.
    /// </summary>
    public static void AddAuditItemsForCurrentClient(this APIContext apiContext,
        ConnectionStrings connectionStrings, List<IAuditItem> auditItems)
    {
        try
        {
            apiContext.AddAuditItems(connectionStrings, auditItems);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
        }
    }

    /// <summary>
    /// Does nothing when the context does not support auditing. Otherwise each item is stamped with
    /// the user, client IP, client host, server name and timestamp before one bulk write. Any
    /// error, including a null list, is logged and swallowed.
    /// </summary>
    public static void AddAuditItems(this APIContext apiContext, ConnectionStrings connectionStrings,
        List<IAuditItem> auditItems)
    {
        try
        {
            if (!apiContext.SupportsAuditing)
            {
                return;
            }

            foreach (var item in auditItems)
            {
                item.UserName = apiContext.UserName;
                item.ComputerIP = apiContext.AuditClientIP;
                item.ComputerName = apiContext.AuditClientHostName;
                item.ServerName = Environment.MachineName;
                item.SetTimeStamp();
            }

            AuditItemHelper.AddMultipleItems(connectionStrings, auditItems);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
        }
    }
}
