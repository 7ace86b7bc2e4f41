/*
 * Checks an object against the current database tables and lists runtime session issues as
 * strings.
 */
using System.Collections.Generic;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.DatabaseObjects
{
    public interface IValidateDatabaseObjects
    {
        /// <summary>
        /// Missing objects are added to the caller's missingObjects list rather than returned.
        /// </summary>
        void ValidateDatabaseObjects(DatabaseTableCollection currentTables, List<MissingDatabaseObject> missingObjects, ISerializor parentSource);

        List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects);
    }
}
