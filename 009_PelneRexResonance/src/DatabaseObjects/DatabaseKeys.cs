using PelneRex.Shared.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// The session collection of the database keys.
    /// </summary>
    public class DatabaseKeys : BaseSerializationCollection<DatabaseKey>
    {
        /// <summary>The keys whose column the table has (names compared without case).</summary>
        public List<DatabaseKey> GetKeysForTable(DatabaseTable table)
        {
            return this.Where(k => table != null && !string.IsNullOrEmpty(k.DatabaseColumnName) && table.GetColumn(k.DatabaseColumnName) != null).ToList();
        }

        /// <summary>Adds a new, empty key to the collection (the keys admin page's "add") and returns it.</summary>
        public DatabaseKey AddNewKey()
        {
            var key = new DatabaseKey();
            this.Add(key);
            return key;
        }
    }
}
