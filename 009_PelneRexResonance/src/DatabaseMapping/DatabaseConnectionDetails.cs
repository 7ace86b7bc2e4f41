using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using System;
namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// Contains the parsed details of the database connection for a given client, 
    /// as well as any joins that should be applied to the view that represents
    /// the database for the client.
    /// </summary>
    public class DatabaseConnectionDetails
    {
        /// <summary>
        /// Details about the operational database objects available in the database that the 
        /// security filter connects to.
        /// </summary>
        public DatabaseAdapterObjects DatabaseObjects { get;set; }

        /// <summary>
        /// Derived from DatabaseObjects, so it is null whenever DatabaseObjects is unset and
        /// callers must check before use.
        /// </summary>
        public DatabaseConnectionContext ConnectionContext {
            get
            {
                return DatabaseObjects?.ConnectionContext;
            }
        }

        /// <summary>
        /// The connection strings that correspond to the database that this mapping was built
        /// from. Can be used to obtain an IDatabaseAccess adapter.
        /// </summary>
        public ConnectionStrings ConnectionStrings { get; set; }

        /// <summary>
        /// If the connection details are being used to operate on an operational database, this 
        /// would return a database adapter you can use to manipulate the real source of the 
        /// operational database.
        /// </summary>
        public DatabaseAccessSQLServer OperationalDatabaseAccess { 
            // Each read builds a new adapter from the operational connection string, so two reads
            // never return the same instance.
            get {
                if (ConnectionStrings == null)
                {
                    return null;
                }

                return new DatabaseAccessSQLServer(ConnectionStrings.OperationDatabase);
            }
        }

        /// <summary>
        /// The ID of the client that owns this mapping, or NULL if this mapping is not scoped to a client (usually for NPrinting integration).
        /// </summary>
        public Guid? ClientID { get; set; }

        /// <summary>
        /// The ID of the database in FoundationDB this is connected to.
        /// </summary>
        public Guid DatabaseID { get; set; }

        /// <summary>
        /// IDs are copied directly, while connection strings and adapter objects are copied only
        /// when present and otherwise stay null.
        /// </summary>
        public DatabaseConnectionDetails Clone(bool cloneJoins = true, DatabaseConnectionContext connectionContext = null)
        {
            var result = new DatabaseConnectionDetails()
            {
                ClientID = ClientID,
                DatabaseID = DatabaseID
            };

            if (ConnectionStrings != null)
            {
                result.ConnectionStrings = ConnectionStrings.Clone();
            }
            
            if (DatabaseObjects != null)
            {
                // cloneJoins and connectionContext are only passed on here, so with no
                // DatabaseObjects they have no effect and the copy's ConnectionContext is null.
                result.DatabaseObjects = DatabaseObjects.Clone(cloneJoins, connectionContext);
            }

            return result;
        }
    }
}
