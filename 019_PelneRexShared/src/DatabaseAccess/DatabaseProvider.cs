using System.Text.Json.Serialization;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.DatabaseAccess
{
    /// <summary>
    /// To ensure that statement id's do not conflict between providers, the initial digits represent the unique database provider.
    /// This value can be extracted and used to distinguish the different providers.
    /// By convention, the integer version of the value is used as the DataProiderId within the resonance platform. 
    /// e.g. SQLServer = 0, Oracle = 3, Teradata = 5, PostgreSQL = 10.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter<DatabaseProvider>))]
    public enum DatabaseProvider
    {
        /// <summary>
        /// The numbers have gaps and are used as provider IDs, so never renumber or reuse a value.
        /// Serialized as names through JsonStringEnumConverter.
        /// </summary>
        SQLServer = 0,
        Oracle = 3,
        Teradata = 5,
        PostgreSQL = 10,
        AWSRedshift = 11,
        ApacheCassandra = 16,
        GoogleBigQuery = 18,
        AzureSQLDatabase = 24,
        AzureDatabaseMySQL = 25,
        AzureDatabasePostgreSQL = 26,
        GoogleBigTable = 35,
        MongoDBDocument = 37,
        Snowflake = 38,
        Yellowbrick = 42,
        Databricks = 43,
        Vertica = 44,
        ODBC = 45,
        NetezzaODBC = 46,
        DB2ODBC = 47,
        YugaByteDB = 48,
        ExternalStorageViaPlugin = 49
    }
}
