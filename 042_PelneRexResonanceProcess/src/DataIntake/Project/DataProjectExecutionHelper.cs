/*
 * Resolves data intake file locations from configuration values read through the operations
 * connection string, copies project files into per-folder processing and archive directories, and
 * turns file schemas into database DDL. The path helpers each read one configuration key and join
 * it with a server folder name and file name. The transfer methods build on those helpers and
 * clear the destination folder before copying. The table methods build SQL through the
 * connection's query generator and run it through a separate adapter created from the same
 * connection strings; most log and rethrow failures, while the join method wraps them.
 * CreateSQLTable returns, through its out parameter, the DatabaseTable whose columns and name
 * CreateAttributeColumns and CreateTableJoin read.
 */
namespace PelneRex.Resonance.Process.DataIntake.Project
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using PelneRex.Resonance.Attribute;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.DatabaseObjects.TableJoin;
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.Process.DataIntake.FileDefinition;
    using PelneRex.Resonance.QueryGenerator;
    using PelneRex.Shared;
    using PelneRex.Shared.Configuration;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.SessionStorage;


    /// <summary>
    /// Every member is static and the class holds no fields, so each call reads configuration again
    /// and each table method creates its own database adapter.
    /// </summary>
    public static class DataProjectExecutionHelper
    {
        /// <summary>
        /// Returns the landing file of the data project
        /// </summary>
        /// <returns>Fully Qualified Landing File Name</returns>
        public static FileInfo GetLandingFileInfo(string operationConnectionString, DataProject dataProject)
        {
            // The path is built as landing directory, then server folder, then file name; for
            // example "D:\Landing", "Sales" and "jan.csv" give "D:\Landing\Sales\jan.csv".
            string folderPath = Path.Combine((string)ConfigurationHelper.GetValue(operationConnectionString, "DataIntakeLandingDirectory", false).Value, dataProject.ServerFolderName);
            FileInfo landingFileName = new FileInfo(Path.Combine(folderPath, dataProject.FileName));

            return landingFileName;
        }
        /// <returns>Archived File Name</returns>
        public static FileInfo GetArchiveFileInfo(string operationConnectionString, DataProject dataProject)
        {
            // Reads the same key as GetArchiveDirectory but casts Value to string, so a configured
            // value that is not a string throws InvalidCastException here, where
            // GetArchiveDirectory would call ToString.
            string folderPath = Path.Combine((string)ConfigurationHelper.GetValue(operationConnectionString, "DataIntakeArchiveDirectory", false).Value, dataProject.ServerFolderName);
            FileInfo ArchivedProjectFile = new FileInfo(Path.Combine(folderPath, dataProject.FileName));
            return ArchivedProjectFile;
        }

        public static int GetZipTimeout(string operationConnectionString)
        {
            // The cast unboxes, so the stored value must be a boxed int or an InvalidCastException
            // is thrown; a configured 30 is returned as 30000.
            return 1000 * (int)ConfigurationHelper.GetValue(operationConnectionString, "ZipTimeout", false).Value;
        }

        public static string GetZipPath(string operationConnectionString)
        {
            return (string)ConfigurationHelper.GetValue(operationConnectionString, "ZipPath", false).Value;
        }

        public static string GetZipPassword(string operationConnectionString)
        {
            return (string)ConfigurationHelper.GetValue(operationConnectionString, "ZipPassword", false).Value;
        }

        /// <summary>
        /// Returns the proper processing directory from the configurationHelper
        /// </summary>
        /// <param name="operationalConnectionString"></param>
        public static string GetProcessingDirectory(string operationalConnectionString)
        {
            // Calls ToString on the configured Value, so a missing or null value surfaces as a
            // NullReferenceException rather than an empty path.
            return ConfigurationHelper.GetValue(operationalConnectionString, "DataIntakeProcessingDirectoryDataManagement", false).Value.ToString();
        }

        /// <summary>
        /// Returns the default archive directory as assigned by the installation tool
        /// </summary>
        ///  <param name="operationalConnectionString"></param>
        public static string GetArchiveDirectory(string operationalConnectionString)
        {
            return ConfigurationHelper.GetValue(operationalConnectionString, "DataIntakeArchiveDirectory", false).Value.ToString();
        }

        /// <summary>
        /// Returns the configured default data project table prefix
        /// </summary>
        /// <param name="operationalConnectionString"></param>
        public static string GetDefaultTablePrefix(string operationalConnectionString)
        {
            return ConfigurationHelper.GetValue(operationalConnectionString, "DataProjectTablePrefixDefault", false).Value.ToString();
        }



        /// <summary>
        /// Returns Fully Qualified File name for where file should go in processing directory
        /// </summary>
        ///  <param name="operationConnectionString"></param>
        /// <param name="fileName"></param>
        /// <param name="sourceFolderName"></param>
        public static FileInfo GetProcessingFileInfo(string operationConnectionString, string fileName, string sourceFolderName)
        {
            // Gives the same folder as GetDMProcessingDirectory; only the file name is added on
            // top of it.
            string folderPath = Path.Combine(GetProcessingDirectory(operationConnectionString), sourceFolderName);
            FileInfo destinationFile = new FileInfo(Path.Combine(folderPath, fileName));

            return destinationFile;
        }

        /// <summary>
        /// Returns Fully Qualified File name for where project should go in default file asset directory
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="sourceFolderName"></param>
        ///  /// <param name="operationConnectionString"></param>
        public static FileInfo GetDataProjectFileInfo(string operationConnectionString, string fileName, string sourceFolderName)
        {
            // Resolves under the archive directory key, so for a project's own FileName and
            // ServerFolderName it gives the same path as GetArchiveFileInfo.
            string folderPath = Path.Combine(GetArchiveDirectory(operationConnectionString), sourceFolderName);
            FileInfo destinationFile = new FileInfo(Path.Combine(folderPath, fileName));

            return destinationFile;
        }

        /// <summary>
        /// Gets Data Management DirectoryLocation
        /// </summary>
        /// <param name="operationConnectionString"></param>
        /// <param name="serverFolderName"></param>
        public static string GetDMProcessingDirectory(string operationConnectionString, string serverFolderName)
        {
            return Path.Combine(GetProcessingDirectory(operationConnectionString), serverFolderName);
        }

        /// <summary>
        /// Moves the file passed in to the default data management processing directory
        /// </summary>
        /// <param name="operationConnectionString"></param>
        /// <param name="fileToMove"></param>
        /// <param name="serverFolderName"></param>
        public static FileInfo TransferFileToProcessingDirectory(string operationConnectionString, FileInfo fileToMove, string serverFolderName)
        {
            // The destination keeps the source's Name; only the folder changes, to the processing
            // directory plus serverFolderName.
            FileInfo destinationFile = GetProcessingFileInfo(operationConnectionString, fileToMove.Name, serverFolderName);

            // Directory is null only for a path at a drive root. A newly created folder is empty,
            // so the clearing branch is needed only when the folder already exists.
            if (destinationFile.Directory != null && !destinationFile.Directory.Exists)
            {
                destinationFile.Directory.Create();
            }
            else if (destinationFile.Directory != null)
            {
                // GetFiles lists only the top level, so subfolders and their contents survive.
                // Every other file is deleted, which leaves this file as the only one in the
                // folder after the transfer.
                FileInfo[] filesInTargetDir = destinationFile.Directory.GetFiles();
                foreach (FileInfo file in filesInTargetDir)
                {
                    // The comparison ignores case, so "C:\In\a.csv" and "c:\in\A.CSV" count as the
                    // same file and the source is not deleted.
                    if (string.Equals(file.FullName, fileToMove.FullName, StringComparison.OrdinalIgnoreCase)) continue;
                    file.Delete();
                }
            }

            // The folder is cleared before this existence check, so a missing source still leaves
            // the target folder emptied when FileNotFound is thrown.
            if (fileToMove.Exists)
            {
                // The source may already sit in the target folder. It is then kept by the
                // clearing above and is not copied onto itself.
                if (!string.Equals(fileToMove.FullName, destinationFile.FullName, StringComparison.OrdinalIgnoreCase))
                File.Copy(fileToMove.FullName, destinationFile.FullName, true); //backup directory needs to overwrite the file if it is there

            }
            else
            {
                throw DataIntakeException.FileNotFound(fileToMove.Name);
            }

            // FileInfo caches file state, so Refresh makes Exists and Length on the returned
            // object reflect the copied file.
            destinationFile.Refresh();

            return destinationFile;
        }

        /// <summary>
        /// Moves file to Default Archive Location. The Archive Location should be the same location used to store inbound file asset.
        /// </summary>
        /// <param name="operationConnectionString"></param>
        /// <param name="fileToMove"></param>
        /// <param name="serverFolderName"></param>
        public static FileInfo TransferFileToFileAssetDirectory(string operationConnectionString, FileInfo fileToMove, string serverFolderName)
        {
            // Follows the same create, clear, copy and refresh steps as
            // TransferFileToProcessingDirectory, but the target is the archive directory.
            FileInfo destinationFile = GetDataProjectFileInfo(operationConnectionString, fileToMove.Name, serverFolderName);

            if (destinationFile.Directory != null && !destinationFile.Directory.Exists)
            {
                destinationFile.Directory.Create();
            }
            else if (destinationFile.Directory != null)
            {
                FileInfo[] filesInTargetDir = destinationFile.Directory.GetFiles();
                foreach (FileInfo file in filesInTargetDir)
                {
                    if (string.Equals(file.FullName, fileToMove.FullName, StringComparison.OrdinalIgnoreCase)) continue;
                    file.Delete();
                }
            }

            if (fileToMove.Exists)
            {
                if (!string.Equals(fileToMove.FullName, destinationFile.FullName, StringComparison.OrdinalIgnoreCase))
                File.Copy(fileToMove.FullName, destinationFile.FullName, true); //backup directory needs to overwrite the file if it is there

            }
            else
            {
                throw DataIntakeException.FileNotFound(fileToMove.Name);
            }

            destinationFile.Refresh();

            return destinationFile;
        }

        /// <summary>
        /// Generates a SQL CREATE TABLE command from the passed file schema and executes it on the database.
        /// </summary>
        /// <param name="connectionDetails"></param>
        /// <param name="fileSchema"></param>
        /// <param name="dbTable"></param>
        /// <param name="onlyIfTableExists"></param>
        public static void CreateSQLTable(DatabaseConnectionDetails connectionDetails, FileSchema fileSchema, out DatabaseTable dbTable, bool onlyIfTableExists = false)
        {
            try
            {
                // The out parameter is assigned first so that the table object exists before any
                // column is added to it.
                dbTable = new DatabaseTable { DatabaseID = DatabaseAdapterFactory.MainDatabaseID };

                var primaryKeys = new List<string>();
                var indexColumns = new List<string>();
                var distributionKeys = new List<string>();

                var queryGenerator = connectionDetails.DatabaseObjects.QueryGenerator;

                dbTable.Schema = queryGenerator.WriteSchema;
                // The generator standardizes the table name. The alter methods apply the same call
                // to the schema's TableName, so they address the same physical table.
                dbTable.TableName = queryGenerator.StandardizeOfferHistoryTableName(fileSchema.TableName);

                foreach (FileField field in fileSchema.Fields)
                {
                    if (field.IsExcluded)
                    {
                        continue;
                    }

                    // DatabaseName is used for the column and for the key, index and distribution
                    // lists alike, so those lists refer to columns by the same names.
                    string columnName = field.DatabaseName;

                    // A field can be a key, an index column and a distribution key at once; each
                    // flag is checked on its own.
                    if (field.IsKey)
                    {
                        primaryKeys.Add(columnName);
                    }

                    if (field.IsIndex)
                    {
                        indexColumns.Add(columnName);
                    }

                    if (field.IsDistributionKey)
                    {
                        distributionKeys.Add(columnName);
                    }

                    // Only String passes a length, MaxLength; Decimal is spelled out literally,
                    // and the other types take the generator's default type. A type outside these
                    // cases gets no column.
                    switch (field.Type)
                    {
                        case FileField.FieldType.String:
                            dbTable.AddColumn(columnName, ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, field.MaxLength));
                            break;
                        case FileField.FieldType.Decimal:
                            // Size and Scale are written directly, so Size 18 and Scale 4 give
                            // "DECIMAL(18,4)".
                            dbTable.AddColumn(columnName, ColumnDataType.Decimal, string.Format("DECIMAL({0},{1})", field.Size, field.Scale));
                            break;
                        case FileField.FieldType.Date:
                            dbTable.AddColumn(columnName, ColumnDataType.Date, queryGenerator.GetDatabaseType(ColumnDataType.Date));
                            break;
                        case FileField.FieldType.DateTime:
                            dbTable.AddColumn(columnName, ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime));
                            break;
                        case FileField.FieldType.Time:
                            dbTable.AddColumn(columnName, ColumnDataType.Time, queryGenerator.GetDatabaseType(ColumnDataType.Time));
                            break;
                        case FileField.FieldType.Integer:
                            dbTable.AddColumn(columnName, ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer));
                            break;
                        default:
                            // not supported
                            break;
                    }
                }

                var queryStrings = new List<string>();
                // SQL text comes from connectionDetails' query generator, but execution goes
                // through this adapter, which is created from the connection strings.
                var dbAdapter = DatabaseAdapterFactory.CreateDatabaseObjects(connectionDetails.ConnectionStrings);

                PrimaryKeyIndex primaryKeyIndex = null;
                // With no key fields the index stays null and is passed as null to the
                // create-table generator.
                if (primaryKeys.Any())
                {
                    primaryKeyIndex = new PrimaryKeyIndex(primaryKeys);
                }

                // Distribution keys are registered on dbTable before the CREATE statements are
                // generated from it.
                foreach (string key in distributionKeys)
                {
                    dbTable.AddDistributionKey(connectionDetails.DatabaseObjects.QueryGenerator, key);
                }

                connectionDetails.DatabaseObjects.QueryGenerator.GetQueryStrings_CreateTable(queryStrings, dbTable, primaryKeyIndex, string.Empty, onlyIfTableExists);

                // When onlyIfTableExists is set, any existing DPIndex is dropped first so that it
                // can be rebuilt below with the current index columns.
                if (onlyIfTableExists)
                {
                    connectionDetails.DatabaseObjects.QueryGenerator.GetQueryStrings_DropIndexColumn(queryStrings, dbTable.Schema, dbTable.TableName, "DPIndex");
                }

                if (indexColumns.Count > 0)
                {
                    // Builds one index named DPIndex over all index columns, in the order their
                    // fields appear in the schema.
                    connectionDetails.DatabaseObjects.QueryGenerator.GetQueryStrings_IndexColumn(queryStrings, dbTable.Schema, dbTable.TableName, new DatabaseIndex("DPIndex", indexColumns));
                }

                // All generated statements run in a single Execute call in list order: create,
                // then optional index drop, then index create.
                dbAdapter.DatabaseAccess.Execute(queryStrings);
            }
            catch (Exception ex)
            {
                // The exception is logged under the named policy, and the bare throw rethrows it
                // with its original stack trace.
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// The purpose of this method is to create attribute files for the columns of the specified data project table.
        /// </summary>
        /// <param name="connectionDetails"></param>
        /// <param name="dbTable"></param>
        /// <param name="folderId"> </param>
        public static void CreateAttributeColumns(DatabaseConnectionDetails connectionDetails, DatabaseTable dbTable, string folderId)
        {
            try
            {
                // Guid.Parse throws for a folderId that is null or not a GUID; that error is
                // logged and rethrown like any other. Attribute files are created from the table's
                // DatabaseColumns against the operation database.
                AttributeHelper.CreateAttributeFiles(connectionDetails.ConnectionStrings.OperationDatabase, dbTable.DatabaseColumns, Guid.Parse(folderId), string.Empty);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Adds the data project's join to the stored table joins if it doesn't exist yet
        /// </summary>
        /// <param name="connectionDetails"></param>
        /// <param name="project"></param>
        /// <param name="dbTable"></param>
        public static void CreateTableJoin(DatabaseConnectionDetails connectionDetails, DataProject project, DatabaseTable dbTable)
        {
            try
            {
                // Loads the stored join collection from the operation database before the
                // project's join is checked.
                var joinCollection = CollectionPersistence.GetObjectCollection<TableJoinList>(connectionDetails.ConnectionStrings.OperationDatabase);

                // A project with no TableJoin or no CurrentJoin leaves the stored joins unchanged.
                if (project.TableJoin?.CurrentJoin == null)
                {
                    return;
                }

                // A case-insensitive name match swaps Table1 for dbTable, so the join carries the
                // table object and columns passed in.
                if (string.Equals(project.TableJoin?.CurrentJoin.Table1.TableName, dbTable.TableName, StringComparison.InvariantCultureIgnoreCase))
                {
                    project.TableJoin.CurrentJoin.Table1 = dbTable;
                }
                // The key pairs are added onto the project's own CurrentJoin, so the caller's
                // project object is changed by this call. A null JoinKeys throws here and is
                // wrapped like any other failure.
                foreach (var key in project.TableJoin.JoinKeys)
                {
                    project.TableJoin.CurrentJoin.AddJoinKeyPair(key.JoinKey1, key.JoinKey2);
                }

                // Now add the simple join to the collection if it doesnt already exist
                TableJoinList list = CollectionPersistence.GetObjectCollection<TableJoinList>(connectionDetails.ConnectionStrings.OperationDatabase);
                // Existence is judged by database ID and the two table names only, so a stored
                // join between the same tables blocks this one even if its keys differ.
                if (!list.JoinExists((Guid?)connectionDetails.DatabaseObjects.DatabaseMapping.DatabaseID, project.TableJoin.CurrentJoin.Table1.TableName, project.TableJoin.CurrentJoin.Table2.TableName))
                {
                    // The join is added to the first loaded collection, and the whole collection
                    // is written back.
                    joinCollection.Add(project.TableJoin.CurrentJoin);
                    CollectionPersistence.UpdateObjects(connectionDetails.ConnectionStrings.OperationDatabase, joinCollection);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, the failure is not logged here; it is wrapped in a
                // user-facing join error.
                throw DataIntakeUserException.FailedToCreateSimpleJoin(ex);
            }
        }

        /// <summary>
        /// Generates a SQL ALTER TABLE command from the passed file schema and executes it on the database - only column type, size and scale changes are supported.
        /// </summary>
        public static void AlterTableColumnSize(DatabaseConnectionDetails connectionDetails, FileSchema newSchema, FileSchema oldSchema)
        {
            try
            {
                var queryGenerator = connectionDetails.DatabaseObjects.QueryGenerator;

                // This table object only carries schema and standardized name for query
                // generation; no columns are added to it.
                DatabaseTable dbTable = new DatabaseTable
                {
                    Schema = connectionDetails.DatabaseObjects.QueryGenerator.WriteSchema,
                    TableName = queryGenerator.StandardizeOfferHistoryTableName(newSchema.TableName)
                };

                var queryStrings = new List<string>();
                var dbAdapter = DatabaseAdapterFactory.CreateDatabaseObjects(connectionDetails.ConnectionStrings);

                string dataType = string.Empty;

                // Only fields present in the new schema are examined. A field with no match in the
                // old schema gets no statement, and fields found only in the old schema are
                // ignored.
                foreach (FileField field in newSchema.Fields)
                {
                    if (field.IsExcluded)
                    {
                        continue;
                    }

                    // Matching uses == on DatabaseName, so it is ordinal and case-sensitive; a
                    // renamed column counts as unmatched.
                    var oldField = oldSchema.Fields.FirstOrDefault(x => x.DatabaseName == field.DatabaseName);

                    bool fieldChanged = false;

                    // Unlike CreateSQLTable, this passes nullability, and a Size for non-string
                    // types, to the generator; Decimal is again spelled out literally.
                    switch (field.Type)
                    {
                        case FileField.FieldType.String:
                            dataType = queryGenerator.GetDatabaseType(ColumnDataType.String, field.MaxLength, field.IsNullable);
                            break;
                        case FileField.FieldType.Decimal:
                            dataType = string.Format("DECIMAL({0}, {1})", field.Size, field.Scale);
                            break;
                        case FileField.FieldType.Date:
                            dataType = queryGenerator.GetDatabaseType(ColumnDataType.Date, field.Size, field.IsNullable);
                            break;
                        case FileField.FieldType.DateTime:
                            dataType = queryGenerator.GetDatabaseType(ColumnDataType.DateTime, field.Size, field.IsNullable);
                            break;
                        case FileField.FieldType.Time:
                            dataType = queryGenerator.GetDatabaseType(ColumnDataType.Time, field.Size, field.IsNullable);
                            break;
                        case FileField.FieldType.Integer:
                            dataType = queryGenerator.GetDatabaseType(ColumnDataType.Integer, field.Size, field.IsNullable);
                            break;
                    }

                    if (oldField != null && field.Type != oldField.Type)
                    {
                        LoggerHelper.Log(string.Format("Column {0} datatype was changed from {1} to {2}", field.DatabaseName, oldField.Type, field.Type));
                        fieldChanged = true;
                    }

                    // Only growth counts: old Size 10 and new Size 12 flags a change, while a
                    // shrink from 12 to 10 does not. Scale is handled the same way below.
                    if (oldField != null && field.Size > oldField.Size)
                    {
                        LoggerHelper.Log(string.Format("Column {0} size was changed from {1} to {2}", field.DatabaseName, oldField.Size, field.Size));
                        fieldChanged = true;
                    }

                    if (oldField != null && field.Scale > oldField.Scale)
                    {
                        LoggerHelper.Log(string.Format("Column {0} scale was changed from {1} to {2}", field.DatabaseName, oldField.Scale, field.Scale));
                        fieldChanged = true;
                    }

                    // Key columns are never altered, even when their type or size changed. An
                    // altered column gets the full type string computed above.
                    if (oldField != null && !field.IsKey && fieldChanged)
                    {
                        queryStrings.Add(connectionDetails.DatabaseObjects.QueryGenerator.GetQueryString_AlterColumn(dbTable.Schema, dbTable.TableName, field.DatabaseName, dataType));
                    }
                }

                // When no field changed, no database call is made.
                if (queryStrings.Any())
                {
                    dbAdapter.DatabaseAccess.Execute(queryStrings);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        public static void AlterTableRemoveColumn(DatabaseConnectionDetails connectionDetails, string tableName, FileField field)
        {
            try
            {
                var queryGenerator = connectionDetails.DatabaseObjects.QueryGenerator;

                DatabaseTable dbTable = new DatabaseTable
                {
                    Schema = connectionDetails.DatabaseObjects.QueryGenerator.WriteSchema,
                    TableName = queryGenerator.StandardizeOfferHistoryTableName(tableName)
                };

                var queryStrings = new List<string>();
                var dbAdapter = DatabaseAdapterFactory.CreateDatabaseObjects(connectionDetails.ConnectionStrings);

                // The table name is standardized the same way as in the other alter methods, then
                // a single drop-column statement is generated.
                queryStrings.Add(connectionDetails.DatabaseObjects.QueryGenerator.GetQueryString_DropColumn(dbTable.Schema, dbTable.TableName, field.DatabaseName));
                // The removal is logged before the statement executes, so the log entry is written
                // even if the drop then fails.
                LoggerHelper.Log("Column " + field.DatabaseName + " was removed");


                if (queryStrings.Any())
                {
                    dbAdapter.DatabaseAccess.Execute(queryStrings);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        public static void AlterTableAddColumn(DatabaseConnectionDetails connectionDetails, string tableName, FileField field)
        {
            try
            {
                var queryGenerator = connectionDetails.DatabaseObjects.QueryGenerator;

                DatabaseTable dbTable = new DatabaseTable
                {
                    Schema = connectionDetails.DatabaseObjects.QueryGenerator.WriteSchema,
                    TableName = queryGenerator.StandardizeOfferHistoryTableName(tableName)
                };

                var queryStrings = new List<string>();
                var dbAdapter = DatabaseAdapterFactory.CreateDatabaseObjects(connectionDetails.ConnectionStrings);

                string dataType = string.Empty;


                // Uses the same type mapping as AlterTableColumnSize; for a type outside these
                // cases dataType stays an empty string.
                switch (field.Type)
                {
                    case FileField.FieldType.String:
                        dataType = connectionDetails.DatabaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, field.MaxLength, field.IsNullable);
                        break;
                    case FileField.FieldType.Decimal:
                        dataType = string.Format("DECIMAL({0}, {1})", field.Size, field.Scale);
                        break;
                    case FileField.FieldType.Date:
                        dataType = connectionDetails.DatabaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Date, field.Size, field.IsNullable);
                        break;
                    case FileField.FieldType.DateTime:
                        dataType = connectionDetails.DatabaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.DateTime, field.Size, field.IsNullable);
                        break;
                    case FileField.FieldType.Time:
                        dataType = connectionDetails.DatabaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Time, field.Size, field.IsNullable);
                        break;
                    case FileField.FieldType.Integer:
                        dataType = connectionDetails.DatabaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Integer, field.Size, field.IsNullable);
                        break;
                }

                // The column name is taken from the table's DisplayName when it is not null, and
                // from the field's DatabaseName otherwise.
                connectionDetails.DatabaseObjects.QueryGenerator.GetQueryStrings_AddColumn(queryStrings, dbTable.Schema, dbTable.TableName, dbTable.DisplayName ?? field.DatabaseName, dataType);


                if (queryStrings.Any())
                {
                    dbAdapter.DatabaseAccess.Execute(queryStrings);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        public static void DropSQLTable(DatabaseConnectionDetails connectionDetails, string schema, string tableName)
        {
            try
            {
                var queryGenerator = connectionDetails.DatabaseObjects.QueryGenerator;
                var dbAdapter = DatabaseAdapterFactory.CreateDatabaseObjects(connectionDetails.ConnectionStrings);
                var queries = new List<string>();

                // Schema and tableName are used as given, without
                // StandardizeOfferHistoryTableName, so callers must pass the stored table name.
                queryGenerator.GetQueryStrings_DropTable(queries, schema, tableName);
                dbAdapter.DatabaseAccess.Execute(queries);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }
    }
}
