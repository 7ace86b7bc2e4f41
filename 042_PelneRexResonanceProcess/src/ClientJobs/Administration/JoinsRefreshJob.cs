/*
 * Rebuilds the stored table-join list for one database. It loads the existing joins and resolution
 * levels from the operations database, has the database mapping build a new join collection from
 * them and that database's tables, and saves the result back. No result object is returned, and
 * any exception is logged and rethrown unchanged.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;

namespace PelneRex.Resonance.Process.ClientJobs.Administration;

public class JoinsRefreshJob : ClientJobBase
{
    public override ISerializor Execute(
        DatabaseConnectionDetails connectionDetails,
        string userName,
        int jobID)
    {
        try
        {
            // get ops connection string
            var opsConn = connectionDetails.ConnectionStrings.OperationDatabase;

            // Get the database context
            var databaseContext = new DatabaseObjectsDataContext(opsConn);

            // Get the id of the database to refresh the joins for.
            var databaseID = DatabaseAdapterFactory.MainDatabaseID;
            // When no DatabaseID is set, the main database is used.
            if (this.DatabaseID.HasValue)
            {
                databaseID = this.DatabaseID.Value;
            }
            
            // Get the join collection
            var joinCollection = CollectionPersistence.GetObjectCollection<TableJoinList>(opsConn);

            // Get the resolution collection
            var pCollection = CollectionPersistence.GetObjectCollection<ResolutionLevels>(opsConn);
            
            // Refresh the joins
            joinCollection = connectionDetails.DatabaseObjects.DatabaseMapping.BuildJoinCollection(
                connectionDetails.ConnectionStrings.DefaultSchema,
                joinCollection,
                databaseContext.GetTableCollection(databaseID),
                pCollection);
            
            // Save and return
            CollectionPersistence.UpdateObjects(opsConn, joinCollection, false);
            // The job's effect is the saved join collection, so it returns no result object.
            return null;
        }
        catch (Exception ex)
        {
            // Rethrowing with a bare throw keeps the original exception and stack trace for the
            // caller after logging.
            LoggerHelper.HandleException(ex);
            throw;
        }
    }
}
