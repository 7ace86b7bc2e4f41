/*
 * Removes Data Import temp tables whose lookup records in the client audit database have passed
 * their expiry date, together with the objects built for them. PerformHousekeeping first loads
 * each expired lookup's Data Import definition. It then removes that definition's table joins and
 * resolution level and soft-deletes its generated attributes that nothing depends on. Only after
 * that does it drop the temp tables, delete their lookups and refresh the catalog. Per-item
 * failures are logged and skipped, so one bad table or definition does not stop the rest of the
 * run.
 */
namespace PelneRex.Resonance.Process.DataImport;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.Housekeeping;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

/// <summary>
/// Housekeeper with no settings of its own. SetConfiguration ignores its input, and the whole job
/// is driven by the expiry dates stored on the lookup records.
/// </summary>
public class DataImportHousekeeper : IHousekeeper
{
    #region Constructor

    /// <summary>
    /// Constructor.
    /// </summary>
    public DataImportHousekeeper()
    {
    }

    #endregion

    public string Name
    {
        get
        {
            // Localized display name for the housekeeper, taken from the shared resource strings.
            return PelneRex.Shared.Globalization.Shared.DataImportHouseKeeper;
        }
    }

    public string Description
    {
        get
        {
            return PelneRex.Shared.Globalization.Shared.DataImportHouseKeeperDescription;
        }
    }
    
    public void SetConfiguration(XElement elemConfig)
    {
    }
    
    /// <summary>
    /// Marks this housekeeper as client-scoped; the client ID it receives is passed on to the
    /// housekeeping logger.
    /// </summary>
    public bool IsClientHousekeeper => true;
    
    [Localizable(false)]
    public void PerformHousekeeping(ConnectionStrings connectionStrings, Guid? clientID, HousekeeperTask parentTask)
    {
        var AuditDatabase = connectionStrings.AuditDatabase;
        var log = new HousekeepingLogger(connectionStrings.SystemLoggingDatabase, this, clientID);
        // One set of database objects is created here and shared by the attribute, temp table and
        // catalog steps, so they all use the same query generator and database access.
        var dbObjects = DatabaseAdapterFactory.CreateDatabaseObjects(connectionStrings, 120);
        
        try
        {
            List<DataImportTempTableLookup> targetDeletions;
            using (var dbContext = ContextHelper.GetClientAuditContext(AuditDatabase))
            {
                 // A lookup is expired when its ExpiryDate is earlier than the current local time.
                 // The list is materialized so it can be walked twice, first for definitions and
                 // then for drops.
                 targetDeletions = dbContext.DataImportTempTableLookups.Where(tt => tt.ExpiryDate < DateTime.Now).ToList();
                
                if(targetDeletions.Any())
                {
                    // Definitions must be read while the lookups still exist, because the lookups
                    // carry the DataImportFileID used to load them.
                    var targetDataImports = GetTargetDataImportDefinitions(connectionStrings, targetDeletions, log);

                    // Runs before the temp tables are dropped and only for definitions that
                    // loaded. Lookups whose definition failed still reach the drop step below.
                    DeleteDatabaseObjects(connectionStrings, dbObjects, targetDataImports, log);
                    DeleteDataImportTempTables(dbContext, targetDeletions, dbObjects, log);
                
                    // Called once, after every drop and cleanup, rather than once per table.
                    DataImportHelper.RefreshCatalog(connectionStrings, dbObjects);

                    // Each successful drop has already been saved inside
                    // DeleteDataImportTempTables. This final save covers anything else still
                    // pending on the context.
                    dbContext.SaveChanges();
                }
            }

            // The log is flushed on the success path here and on the failure path in the catch
            // block, so entries are written either way.
            log.FlushAndClose();
        }
        catch (Exception ex)
        {
            log.Log(PelneRex.Shared.Globalization.Shared.ErrorHousekeeping + ", " + ex.Message);
            log.FlushAndClose();
            LoggerHelper.HandleException(ex);
            // After logging and handing the exception to LoggerHelper, it is rethrown so the
            // caller still sees the run as failed.
            throw;
        }
    }

    /// <summary>
    /// Loads the Data Import definition for each temp table that is about to expire.
    ///
    /// A definition that cannot be loaded is not fatal: the temp table itself must still be dropped, so a
    /// missing definition only means that definition-dependent cleanup (joins, resolution levels and strict
    /// attributes) is skipped for that table.
    /// </summary>
    private List<DataImport> GetTargetDataImportDefinitions(ConnectionStrings connectionStrings, List<DataImportTempTableLookup> targetDeletions, HousekeepingLogger log)
    {
        var targetDataImportDefinitions = new List<DataImport>();

        foreach (var dataImportFile in targetDeletions)
        {
            try
            {
                using (var op_Data = new StorageDataContext(connectionStrings.OperationDatabase))
                {
                    // A load that returns something other than a DataImport is treated the same
                    // way as one that throws. The table is logged and left out of the definition
                    // list.
                    if (op_Data.GetSerializationObject(dataImportFile.DataImportFileID, true, null, false) is DataImport dataImport)
                    {
                        targetDataImportDefinitions.Add(dataImport);
                    }
                    else
                    {
                        log.Log($"Skipping definition-dependent cleanup for temp table {dataImportFile.TempTableName}; Data Import definition {dataImportFile.DataImportFileID} could not be loaded. Its temp table will still be dropped.");
                    }
                }
            }
            catch (Exception ex)
            {
                log.Log($"Skipping definition-dependent cleanup for temp table {dataImportFile.TempTableName}; Data Import definition {dataImportFile.DataImportFileID} could not be loaded: {ex.Message}. Its temp table will still be dropped.");
                LoggerHelper.HandleException(ex);
            }
        }

        return targetDataImportDefinitions;
    }    

    /// <summary>
    /// Drops the temp table of each expired temp table lookup and removes the lookup record.
    ///
    /// A temp table that cannot be dropped or removed is logged but does not abort the housekeeping run, so that
    /// the remaining expired temp tables are still cleaned up (the failed lookup is retained and retried on the
    /// next run).
    /// </summary>
    private void DeleteDataImportTempTables(ClientAuditContext dbContext, List<DataImportTempTableLookup> targetDeletions, DatabaseAdapterObjects dbObjects, HousekeepingLogger log)
    {
        log.Log("Removing expired Data Import temp tables");
        
        foreach (var table in targetDeletions)
        {
            try
            {
                List<string> queryStrings = new List<string>();
                // The drop statement targets the query generator's WriteSchema, so the temp table
                // is expected to live in that schema.
                dbObjects.QueryGenerator.GetQueryStrings_DropTable(queryStrings, dbObjects.QueryGenerator.WriteSchema, table.TempTableName);
                dbObjects.DatabaseAccess.Execute(queryStrings);

                // The lookup is removed and saved only after the drop executed without throwing.
                // If the drop fails, the lookup stays in place.
                dbContext.DataImportTempTableLookups.Remove(table);
                dbContext.SaveChanges();

                log.Log($"Dropping table {table.TempTableName}");
            }
            catch (Exception ex)
            {
                log.Log($"Error dropping expired Data Import temp table {table.TempTableName}: {ex.Message}");
                LoggerHelper.HandleException(ex);
            }
        }
    }

    /// <summary>
    /// Gathers removals across all definitions into in-memory join and resolution level
    /// collections. Each collection is written back once at the end, and only if something was
    /// removed from it. Removals recorded before a later definition throws are still persisted.
    /// </summary>
    private void DeleteDatabaseObjects(ConnectionStrings connectionStrings, DatabaseAdapterObjects dbObjects, List<DataImport> targetDataImports, HousekeepingLogger log)
    {
        var joins = CollectionPersistence.GetObjectCollection<TableJoinList>(connectionStrings.OperationDatabase);
        var resLevels = CollectionPersistence.GetObjectCollection<ResolutionLevels>(connectionStrings.OperationDatabase);

        var saveJoins = false;
        var saveLevels = false;

        foreach (var dataImport in targetDataImports)
        {
            try
            {
                saveJoins |= DeleteJoins(log, dataImport, joins);

                saveLevels |= DeleteResolutionLevels(log, resLevels, dataImport);

                // Attributes are saved through their own storage context inside
                // DeleteUnusedAttributes, independent of the join and level flags.
                DeleteUnusedAttributes(connectionStrings, dbObjects, dataImport, log);
            }
            catch (Exception ex)
            {
                log.Log($"Error cleaning up Data Import objects for temp table {dataImport.TableName}: {ex.Message}");
                LoggerHelper.HandleException(ex);
            }
        }

        if (saveJoins)
        {
            CollectionPersistence.UpdateObjects(connectionStrings.OperationDatabase, joins);
        }

        if (saveLevels)
        {
            CollectionPersistence.UpdateObjects(connectionStrings.OperationDatabase, resLevels);
        }
    }

    private static bool DeleteJoins(HousekeepingLogger log, DataImport dataImport, TableJoinList joins)
    {
        bool saveJoins = false;

        var joinedColumns = dataImport.Columns.Where(col => col.Joins != null).ToList();

        if (joinedColumns.Any())
        {
            foreach (var dataCol in joinedColumns)
            {
                // A join matches when Table1 is this import's table and Table2 is the column's
                // join table. Only the first match per column is removed.
                var joinDefinition = joins.FirstOrDefault(jn => jn.Table1.TableName == dataImport.TableName && jn.Table2.TableName == dataCol.Joins!.TableName);

                if (joinDefinition != null)
                {
                    joins.Remove(joinDefinition);
                    saveJoins = true;
                    log.Log($"Removing Join between {joinDefinition.Table1} and {joinDefinition.Table2}");
                }
            }
        }
        else
        {
            // Logged only when no column has a join at all. Columns with joins that match no
            // definition produce no log entry.
            log.Log($"No Joins found for temp table {dataImport.TableName}");
        }

        return saveJoins;
    }

    private static bool DeleteResolutionLevels(HousekeepingLogger log, ResolutionLevels resLevels, DataImport dataImport)
    {
        bool saveLevels = false;

        // Resolution levels are matched by Name against the import's TableName. Only the first
        // match is removed.
        var resolutionLevel = resLevels.FirstOrDefault(r => r.Name == dataImport.TableName);

        if (resolutionLevel != null)
        {
            resLevels.Remove(resolutionLevel);
            saveLevels = true;
            log.Log($"Removing Resolution Level for temp table {dataImport.TableName}");
        }
        else
        {
            log.Log($"No Resolution level found for temp table {dataImport.TableName}");
        }

        return saveLevels;
    }

    private static void DeleteUnusedAttributes(ConnectionStrings connectionStrings, DatabaseAdapterObjects dbObjects, DataImport dataImport, HousekeepingLogger log)
    {
        // The table is rebuilt from the definition so that each database column's
        // ResolvedDisplayName can be matched to the import column of the same Name.
        var tempTable = DataImportHelper.CreateDatabaseTable(dbObjects, dataImport, false);

        int unusedCount = 0;

        using (var op_Data = new StorageDataContext(connectionStrings.OperationDatabase))
        {
            foreach (DatabaseColumn column in tempTable.DatabaseColumns)
            {
                var dataCol = dataImport.Columns.FirstOrDefault(col => col.Name == column.ResolvedDisplayName);

                // Only columns flagged CreateAttribute, in an import that has an AttributeFolder,
                // are considered for removal.
                if (dataCol != null && dataCol.CreateAttribute)
                {
                    if (dataImport.AttributeFolder.HasValue)
                    {
                        var newAttributeColumn = new AttributeColumn(column);

                        newAttributeColumn.Name = dataCol.Name;

                        var newStorageItem = new FileStorageItem(newAttributeColumn);
                        
                        // A space is inserted before each capital letter that follows a lowercase
                        // letter, for example "OrderDate" becomes "Order Date". The result is
                        // trimmed and then cut to at most 100 characters, and that name is what
                        // FileExists looks up.
                        newStorageItem.Name = System.Text.RegularExpressions.Regex.Replace(newStorageItem.Name, "(?<=[a-z])([A-Z])", " $1", System.Text.RegularExpressions.RegexOptions.Compiled).Trim();
                        if (newStorageItem.Name.Length > 100)
                        {
                            newStorageItem.Name = newStorageItem.Name.Substring(0, 100);
                        }

                        // The lookup uses the folder, the derived name and the item's type name.
                        // Attributes missing under that exact name are skipped silently.
                        if (op_Data.FileExists(dataImport.AttributeFolder.Value, newStorageItem.Name, newStorageItem.TypeName, out var newID))
                        {
                            var file = op_Data.GetFile(newID, includeRendering: false, includeFileContents: false, tryUseCache: false);

                            // Only attributes with no dependent files are removed. The file is
                            // flagged IsDeleted rather than physically deleted.
                            if (!op_Data.op_Files_GetFilesWithDependancies(file.VersionControlID).ToList().Any())
                            {
                                file.IsDeleted = true;
                                file.DateModified = DateTime.UtcNow;
                                file.ModifiedBy = "System";

                                log.Log($"Removing unused Attribute {newAttributeColumn.Column.Name} created for temp table {dataImport.TableName}");
                            
                                unusedCount++;
                            
                            }
                        }
                    }
                }
            }

            // unusedCount counts only removed attributes, so this message also appears when
            // attributes exist but all of them are still in use.
            if (unusedCount == 0)
            {
                log.Log($"No Attributes found for temp table {dataImport.TableName}");
            }

            // All IsDeleted changes made through this context are submitted together, and the call
            // blocks until the asynchronous submit finishes.
            op_Data.SubmitChangesAsync().Wait();
        }
    }
}
