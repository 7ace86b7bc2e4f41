using System.Collections.Generic;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// Passes database object validation down from an object to one of the objects it holds.
    /// </summary>
    public static class ValidateDatabaseObjectsHelper
    {
        /// <summary>
        /// Validates item against currentTables. Missing objects are reported against parentSource,
        /// or against source when there is no parent above it. An item that validates itself
        /// (IValidateDatabaseObjects) is asked to; a table is looked up by name; anything else,
        /// or null, refers to no table.
        /// </summary>
        public static void PropogateDatabaseObjectValidation(DatabaseTableCollection currentTables, List<MissingDatabaseObject> missingObjects, ISerializor source, ISerializor? parentSource, object? item)
        {
            ISerializor reportedSource = parentSource ?? source;

            if (item is IValidateDatabaseObjects validated)
            {
                validated.ValidateDatabaseObjects(currentTables, missingObjects, reportedSource);
            }
            else if (item is DatabaseTable table && currentTables.ItemByTableName(table.TableName) == null)
            {
                missingObjects.Add(new MissingDatabaseObject { TableName = table.TableName, SourceName = reportedSource?.Name });
            }
        }
    }
}
