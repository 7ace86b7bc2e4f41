using System.Runtime.Serialization;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// One entry of the catalog updates sent with PUT api/Databases/{databaseID}/Catalog
    /// (DatabasesService.ApplyTableUpdates). No caller of this version builds one and the server route is not
    /// given in this program, so it carries no members yet.
    /// </summary>
    [DataContract]
    public class DatabaseTableUpdates
    {
    }
}
