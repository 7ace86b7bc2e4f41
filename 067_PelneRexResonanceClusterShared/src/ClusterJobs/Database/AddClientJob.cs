/*
 * Finishes registering a client in the cluster. It loads the client's row from the cluster
 * database, prepares the client's interaction database and then writes the client's connection,
 * schema and status details back to that row. Execute runs as one step, in a fixed order. The row
 * must already exist, and its DatabaseSuffix feeds the client connection strings and database
 * names before it may be cleared. The cluster row is saved before the client database's own
 * configuration and database collection are updated. When IsUsingTemplate is false the job also
 * seeds the Users and resources folders and switches the client to the global file output
 * directory; any failure is logged rather than rethrown.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.Database;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Processor.Core;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Security;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.Json;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database
{
    using PelneRex.Shared.Globalization;

    [Localizable(false)]
    public class AddClientJob
        : ConfigurationJob
    {
        public AddClientJob()
        {
            this.Description = Shared.AddsTheClientDetailsToTheClusterDatabase;
        }

        protected override void OnRootConfigurationElementChanged()
        {
            // The job always reports one step, whatever the configuration element holds;
            // CompletedStepCount reaches 1 only when Execute finishes without an exception.
            this.TotalStepCount = 1;
        }

        /// <summary>
        /// When true, Execute skips creating the Users and resources folders and leaves the file
        /// output setting alone, so only the cluster row and the client's database configuration
        /// are updated.
        /// </summary>
        public bool IsUsingTemplate { get; set; }

        public override void Execute()
        {
            try
            {
                // The cluster database is opened with the system administrator connection string
                // for the configured pulse database, and every cluster read and write here happens
                // inside this using block before the context is disposed.
                using (PulseContext dataContext = ContextHelper.GetPulseContext(
                    ClusterSharedDatabaseHelper.GetSysAdminClusterConnectionString(this.ConfigurationParameters, this.PulseDatabaseName), false,
                    null))
                {
                    // SingleOrDefault returns null when no row has the configured ClientID and
                    // throws when more than one does; either way the outer catch logs the failure
                    // and the step is not completed.
                    var clientInClusterDatabase = dataContext.NortaliaClients.SingleOrDefault(cl => cl.ClientID == this.ConfigurationParameters.ClientID);
                    if (clientInClusterDatabase == null)
                    {
                        throw ClusterSharedException.ClientNotFound();
                    }

                    // get the Client database connections
                    var connectionStrings = ClientOpsConnectionStringHelper.GetConnectionStrings(
                        this.ConfigurationParameters.OperationalDatabase.ConnectionParameters,
                        this.ConfigurationParameters, this.OpsDatabaseHelper, clientInClusterDatabase.DatabaseSuffix);
                    // This interaction connection string is used for every later change in the
                    // client's own database: folders, configuration values and the database
                    // collection.
                    var interactionConnectionString = connectionStrings.InteractionConnection;

                    if (!IsUsingTemplate)
                    {
                        // ensure that the client database has a Users folder
                        var context = new StorageDataContext(interactionConnectionString);
                        // The folder is looked up at the root (parent null) by name, and a new one
                        // is created only when none exists, so running the job again does not add
                        // a second Users folder.
                        if (!context.FolderExists(null, "Users", out var usersFolderID))
                        {
                            // add the user's folder
                            var userFolder = new Folder
                            {
                                Name = "Users",
                                CreatedBy = "System",
                                DateCreated = DateTime.UtcNow,
                                DateModified = DateTime.UtcNow,
                                Description = Shared.UserFolder,
                                ID = Guid.NewGuid(),
                                IsDeleted = false,
                                ModifiedBy = "System"
                            };
                            context.Folders.Add(userFolder);

                            // add access for Everyone
                            var foldPermForEveryone = new FolderPermission
                            {
                                FolderID = userFolder.ID,
                                GroupID = PulsePermissions.EveryoneGroupID,
                                Access = (byte)(PulseAccessFlags.Write | PulseAccessFlags.Read)
                            };
                            // Each permission is attached both to the folder's collection and to
                            // the context's permission set, and a single SubmitChanges then saves
                            // the folder and both permissions together.
                            userFolder.Permissions.Add(foldPermForEveryone);
                            context.Permissions.Add(foldPermForEveryone);

                            // add access for Administrators
                            var foldPermForAdmins = new FolderPermission
                            {
                                FolderID = userFolder.ID,
                                GroupID = PulsePermissions.AdministratorsGroupID,
                                Access = (byte)(PulseAccessFlags.Write | PulseAccessFlags.Read)
                            };
                            userFolder.Permissions.Add(foldPermForAdmins);
                            context.Permissions.Add(foldPermForAdmins);

                            // Changes are submitted before GetFolderItem is called and before
                            // UsersFolderID is written, so the folder and its permissions are
                            // stored before the configuration value refers to them.
                            context.SubmitChanges();

                            // let the database know we have now created the users folder
                            var usersFolderIDParam = ConfigurationHelper.GetValue(interactionConnectionString, "UsersFolderID");
                            // UsersFolderID is written only when the folder was created here, so
                            // an existing Users folder leaves the stored value unchanged.
                            usersFolderIDParam.RawValue = context.GetFolderItem(userFolder);
                            ConfigurationHelper.UpdateValue(interactionConnectionString, usersFolderIDParam);
                        }

                        // The resources folder is created only when neither the backgrounds asset
                        // folder nor the resources folder exists; if either is present nothing is
                        // added. It is created by System with access for the Everyone group.
                        if (context.GetFolder(CollectionPersistence.BackgroundsAssetFolderID) == null
                            && context.GetFolder(CollectionPersistence.ResourcesFolderID) == null)
                        {
                            context.CreateFolder(new FolderStorageItem()
                            {
                                ID = CollectionPersistence.ResourcesFolderID,
                                Name = Shared.Resources,
                                Description = Shared.ResourceAssets,
                            }, "System", new List<Guid> { PulsePermissions.EveryoneGroupID }, out _);
                        }
                    }

                    // update new client info
                    clientInClusterDatabase.OperationalConnection = ClientOpsConnectionStringHelper.GetDatabaseName(
                        "Interaction", clientInClusterDatabase.DatabaseSuffix,
                        this.ConfigurationParameters.OperationalDatabase.DeploymentSettings);
                    // Both the operational and audit database names are built from the suffix as
                    // read from the row, together with the deployment settings.
                    clientInClusterDatabase.AuditConnection = ClientOpsConnectionStringHelper.GetDatabaseName(
                        "InteractionAudit", clientInClusterDatabase.DatabaseSuffix,
                        this.ConfigurationParameters.OperationalDatabase.DeploymentSettings);
                    clientInClusterDatabase.DataWarehouseUseAgent = this.ConfigurationParameters.MainDatabase.UseDatabaseAgent;
                    clientInClusterDatabase.DataWarehouseUseReadonlyDB = this.ConfigurationParameters.MainDatabase.UseReadonlyDatabase;
                    // The client is marked Ready in the same SaveChanges as its connection
                    // details.
                    clientInClusterDatabase.Status = ClientStatus.Ready.ToString();
                    // The suffix is cleared only after it has fed the connection strings and both
                    // database names above, so those values are built from the suffix as it was
                    // read. With existing databases the saved row ends with an empty
                    // DatabaseSuffix.
                    if (this.ConfigurationParameters.OperationalDatabase.DeploymentSettings.UseExistingDatabases)
                    {
                        clientInClusterDatabase.DatabaseSuffix = string.Empty;
                    }

                    // The warehouse connection string is built from the main database settings
                    // and, when EncryptConnectionString is set, replaced by its encrypted form
                    // before being stored.
                    clientInClusterDatabase.DataWarehouseConnection = ClusterSharedDatabaseHelper.GetConnectionString(this.ConfigurationParameters.MainDatabase);
                    if (this.ConfigurationParameters.MainDatabase.EncryptConnectionString)
                    {
                        clientInClusterDatabase.DataWarehouseConnection = ConnectionStringEncryptionHelper.EncryptConnectionString(
                            clientInClusterDatabase.DataWarehouseConnection);
                    }
                    
                    clientInClusterDatabase.DataWarehouseSchema = this.ConfigurationParameters.MainDatabaseSchema;
                    clientInClusterDatabase.DataWarehouseWriteSchema = this.ConfigurationParameters.WriteSchema;
                    // The import schema falls back in order: DataImportSchema, then WriteSchema,
                    // then MainDatabaseSchema. For example, with DataImportSchema null,
                    // WriteSchema "stage" and MainDatabaseSchema "dbo", the row gets "stage"; with
                    // the first two both null it gets "dbo".
                    if (this.ConfigurationParameters?.DataImportSchema != null)
                    {
                        clientInClusterDatabase.DataImportSchema = this.ConfigurationParameters.DataImportSchema;
                    }
                    else
                    {
                        clientInClusterDatabase.DataImportSchema = (this.ConfigurationParameters?.WriteSchema != null) ? 
                            this.ConfigurationParameters.WriteSchema :
                            this.ConfigurationParameters?.MainDatabaseSchema;
                    }
                    
                    // PIIVaultSchema is only written when one is configured; otherwise the row
                    // keeps whatever value it had.
                    if (this.ConfigurationParameters?.PIIVaultSchema != null)
                    {
                        clientInClusterDatabase.PIIVaultSchema = this.ConfigurationParameters.PIIVaultSchema;
                    }

                    // AdditionalSchema is stored as JSON only when it has at least one entry; a
                    // null or empty collection leaves the stored value untouched.
                    if (this.ConfigurationParameters.AdditionalSchema?.Any() == true)
                    {
                        clientInClusterDatabase.DataWarehouseAdditionalReadSchema = JsonSerializer.Serialize(
                            this.ConfigurationParameters.AdditionalSchema);
                    }

                    clientInClusterDatabase.DatabaseMode = this.ConfigurationParameters.DatabaseMode.ToString();
                    // Read-only warehouse details are stored only when the read-only database is
                    // enabled and has a non-blank name. In that case the write database name is
                    // recorded separately. A second connection string is built from the object
                    // returned by Copy, with its DatabaseName set to the read-only name, and is
                    // encrypted under the same rule as the main one.
                    if (this.ConfigurationParameters.MainDatabase.UseReadonlyDatabase
                        && !string.IsNullOrWhiteSpace(this.ConfigurationParameters.MainDatabase.ReadonlyDatabaseName))
                    {
                        clientInClusterDatabase.DataWarehouseReadonlyDatabaseName = this.ConfigurationParameters.MainDatabase.ReadonlyDatabaseName;
                        clientInClusterDatabase.DataWarehouseWriteDatabaseName = this.ConfigurationParameters.MainDatabase.DatabaseName;
                        var readonlyMain = this.ConfigurationParameters.MainDatabase.Copy();
                        readonlyMain.DatabaseName = this.ConfigurationParameters.MainDatabase.ReadonlyDatabaseName;
                        clientInClusterDatabase.ReadOnlyDataWarehouseConnection = ClusterSharedDatabaseHelper.GetConnectionString(
                            readonlyMain);
                        if (this.ConfigurationParameters.MainDatabase.EncryptConnectionString)
                        {
                            clientInClusterDatabase.ReadOnlyDataWarehouseConnection = ConnectionStringEncryptionHelper.EncryptConnectionString(
                            clientInClusterDatabase.ReadOnlyDataWarehouseConnection);
                        }
                    }

                    // The cluster row is saved here, before the client database is touched again,
                    // so a failure in the later steps leaves the saved row, including its Ready
                    // status, in place.
                    dataContext.SaveChanges();

                    // update the client database information
                    ClusterSharedDatabaseHelper.SetClientDatabaseConfiguration(
                        interactionConnectionString, this.ConfigurationParameters.MainDatabase.Provider);

                    // The client's database collection is loaded from the interaction database.
                    // Its main database entry is given the configured provider, and the whole
                    // collection is written back.
                    var databases = CollectionPersistence.GetObjectCollection<Databases>(
                        interactionConnectionString, false);
                    var mainDb = databases.GetObject(DatabaseAdapterFactory.MainDatabaseID);
                    if (mainDb == null)
                    {
                        // A new client's collection holds no main database yet: it is added, named as its warehouse.
                        databases.Add(mainDb = new Resonance.DatabaseObjects.Database { ID = DatabaseAdapterFactory.MainDatabaseID, Name = this.ConfigurationParameters.MainDatabase.DatabaseName });
                    }
                    if (mainDb != null)
                    {
                        mainDb.DatabaseType = this.ConfigurationParameters.MainDatabase.Provider;

                        // A NoSQL provider marks the entry as a document database; for other
                        // providers the flag is left as it was rather than set to false.
                        if (DatabaseProviderHelper.IsNoSQLDatabase(this.ConfigurationParameters.MainDatabase.Provider))
                        {
                            mainDb.IsDocumentDatabase = true;
                        }

                        CollectionPersistence.UpdateObjects(interactionConnectionString, databases, false, null);
                    }

                    if (!IsUsingTemplate)
                    {
                        LogMessage("Client will use the global file output directory", DeploymentLogStatus.Information);

                        // A failure to read or update FileOutputDirectoryUseGlobal is only logged
                        // as a warning, so the job still completes its step.
                        try
                        {
                            var useGlobal = ConfigurationHelper.GetValue(
                                interactionConnectionString,
                                "FileOutputDirectoryUseGlobal");
                            useGlobal.RawValue = true;
                            ConfigurationHelper.UpdateValue(interactionConnectionString, useGlobal);
                        }
                        catch (Exception ex)
                        {
                            LogMessage("Unable to update configuration parameter FileOutputDirectory. " + ex.Message,
                                DeploymentLogStatus.Warning);
                        }
                    }
                }

                // This is reached only when every step above succeeded. After an exception the
                // outer catch logs it and CompletedStepCount is not set, so the job shows as
                // unfinished.
                this.CompletedStepCount = 1;
                this.LogInfoMessage("Completed");
            }
            catch (Exception ex)
            {
                this.LogException(ex);
            }
        }
    }
}
