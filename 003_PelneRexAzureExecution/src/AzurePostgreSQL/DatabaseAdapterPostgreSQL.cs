using System;
using PelneRex.Shared.Plugins;

namespace PelneRex.DatabaseAdapter.PostgreSQL
{
    /// <summary>
    /// The PostgreSQL adapter that the provider list's "PostgreSQL" entry names (its own plugin ID): a PostgreSQL
    /// server reached as the Azure PostgreSQL adapter reaches one, through Npgsql.
    /// </summary>
    [Serializable]
    [ResonancePlugin("05F7914E-9E55-4994-AD9F-358BA3A7DDC9",
        Type = "Database Adapter",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.PostgreSQLDataAdapter",
        DescriptionKey = "PelneRex.Plugins.Globalization.Shared.AllowsPelneRexInteractionToQueryAPostgreSQLDatabasePlatform",
        IsEnabledByDefault = false,
        IsAdministrationRequired = false)]
    public class DatabaseAdapterPostgreSQL : PelneRex.Azure.Execution.AzurePostgreSQL.DatabaseAdapterAzurePostgreSQL
    {
    }
}
