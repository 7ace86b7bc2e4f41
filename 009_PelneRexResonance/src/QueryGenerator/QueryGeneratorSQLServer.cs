using PelneRex.Resonance.DatabaseObjects.TableJoin;

namespace PelneRex.Resonance.QueryGenerator
{
    /// <summary>
    /// The SQL Server query generator: the SQL Server dialect that QueryGeneratorAzureSQLDatabase writes
    /// (DataflowTemplateDefinition builds the expected offer history and meta table shapes with it).
    /// </summary>
    public class QueryGeneratorSQLServer : PelneRex.Azure.Execution.AzureSQLDatabase.QueryGeneratorAzureSQLDatabase
    {
        public QueryGeneratorSQLServer(TableJoinList joinList) : base(joinList)
        {
        }
    }
}
