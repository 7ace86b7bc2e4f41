using global::Microsoft.EntityFrameworkCore;
using global::Microsoft.EntityFrameworkCore.Storage;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.DataModels.Logging;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Core;
using global::Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Shared.DataModels
{
    /// <summary>
    /// Creates the EF contexts over the cluster (Pulse), operational, audit, logging and reporting
    /// databases, each with its OpsDatabaseContextHelper, and runs raw commands and stored
    /// procedures through them. Values always travel as parameters. The databases are PostgreSQL
    /// when the connection string carries the "PostgreSQL:" prefix or the operational database type
    /// (NORTALIA:OperationalDatabaseType, see AppSettingsConfig) is a PostgreSQL one, else SQL Server.
    /// </summary>
    [Localizable(false)]
    public static class ContextHelper
    {
        /// <summary>
        /// The system databases keep SQL Server's datetime semantics: their timestamp columns take
        /// UTC and local values alike, as the code writes both. Set as the library loads, before
        /// Npgsql reads it.
        /// </summary>
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        internal static void UseUnzonedTimestamps()
        {
            AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
        }

        /// <summary>
        /// Npgsql reads date and time columns as DateOnly and TimeOnly; a DataTable that holds them (a job's
        /// sample of a table) is read back from its XML only when the two types are allowed.
        /// </summary>
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        internal static void AllowDateOnlyInDataTables()
        {
            AppContext.SetData("System.Data.DataSetDefaultAllowedTypes", new[] { typeof(DateOnly), typeof(TimeOnly) });
        }

        /// <summary>
        /// The SQL helper for the given connection string.
        /// </summary>
        public static IOpsDatabaseContextHelper GetContextHelper(string connectionString)
        {
            var databaseType = connectionString?.StartsWith("PostgreSQL:", StringComparison.InvariantCultureIgnoreCase) == true
                ? OperationalDatabaseTypes.PostgreSQL
                : AppSettingsConfig.OperationalDatabaseType;
            if (databaseType.IsPostgres())
            {
                return new OpsDatabaseContextHelperPostgreSQL
                {
                    ConnectionString = NpgsqlConnectionStringDefaults.Apply(connectionString.RemoveLegacyConnectionStringPrefix()),
                    UseWorkloadIdentity = databaseType.UsesWorkloadIdentity()
                };
            }
            return new OpsDatabaseContextHelperSQLServer { ConnectionString = connectionString };
        }

        /// <summary>
        /// The cluster database named by the application settings (OperationalDatabase).
        /// </summary>
        public static PulseContext GetPulseContext()
        {
            return GetPulseContext(PelneRex.Shared.AppSettingsConfig.OperationalDatabase);
        }

        /// <summary>
        /// The cluster database. Retry on transient failures is on unless disableRetryOnFailure is
        /// set (callers that open their own transactions turn it off). A null commandTimeout keeps
        /// the provider default. disableLocalDbConnect concerns SQL Server LocalDB only, which these
        /// databases do not use.
        /// </summary>
        public static PulseContext GetPulseContext(string connectionString, bool disableRetryOnFailure = false, int? commandTimeout = null, bool disableLocalDbConnect = false)
        {
            var helper = GetContextHelper(connectionString);
            var context = new PulseContext(BuildOptions<PulseContext>(helper, disableRetryOnFailure, commandTimeout));
            context.OpsDatabaseContextHelper = helper;
            return context;
        }

        /// <summary>
        /// The cluster database seen through the plugin tables without their binary columns.
        /// </summary>
        public static PulseContextSpecialized GetSpecializedPulseContext(string connectionString)
        {
            var helper = GetContextHelper(connectionString);
            var context = new PulseContextSpecialized(BuildOptions<PulseContextSpecialized>(helper, false, null));
            context.OpsDatabaseContextHelper = helper;
            return context;
        }

        /// <summary>
        /// A tenant's operational database. When readUncommitted is set the session's isolation
        /// level is set to read committed (see ClientOpsContext.SetIsolationLevelReadCommitted).
        /// </summary>
        public static ClientOpsContext GetClientOpsContext(string connectionString, bool disableRetryOnFailure = false, bool readUncommitted = false)
        {
            var helper = GetContextHelper(connectionString);
            var context = new ClientOpsContext(BuildOptions<ClientOpsContext>(helper, disableRetryOnFailure, null));
            context.OpsDatabaseContextHelper = helper;
            if (readUncommitted)
            {
                context.SetIsolationLevelReadCommitted();
            }
            return context;
        }

        /// <summary>
        /// A tenant's operational database, for reading only or for writing.
        /// </summary>
        public static ClientOpsContext GetClientOpsContext(string connectionString, bool readOnly)
        {
            var context = GetClientOpsContext(connectionString);
            if (readOnly)
            {
                context.ChangeTracker.QueryTrackingBehavior = global::Microsoft.EntityFrameworkCore.QueryTrackingBehavior.NoTracking;
            }
            return context;
        }

        /// <summary>
        /// A tenant's audit database (audit history, metrics, SQL trace, pulse messages, ...).
        /// </summary>
        public static ClientAuditContext GetClientAuditContext(this string connectionString, bool disableRetryOnFailure = false)
        {
            var helper = GetContextHelper(connectionString);
            var context = new ClientAuditContext(BuildOptions<ClientAuditContext>(helper, disableRetryOnFailure, null));
            context.OpsDatabaseContextHelper = helper;
            return context;
        }

        /// <summary>
        /// The system logging database (log entries and housekeeping runs).
        /// </summary>
        public static LoggingContext GetLoggingContext(string connectionString)
        {
            var helper = GetContextHelper(connectionString);
            var context = new LoggingContext(BuildOptions<LoggingContext>(helper, false, null));
            context.OpsDatabaseContextHelper = helper;
            return context;
        }

        /// <summary>
        /// A tenant's reporting tables.
        /// </summary>
        public static ClientReportingContext GetClientReportingContext(string connectionString)
        {
            var helper = GetContextHelper(connectionString);
            var context = new ClientReportingContext(BuildOptions<ClientReportingContext>(helper, false, null));
            context.OpsDatabaseContextHelper = helper;
            return context;
        }

        private static DbContextOptions<TContext> BuildOptions<TContext>(IOpsDatabaseContextHelper helper, bool disableRetryOnFailure, int? commandTimeout)
            where TContext : DbContext
        {
            var builder = new DbContextOptionsBuilder<TContext>();
            if (helper is OpsDatabaseContextHelperPostgreSQL postgres)
            {
                Action<global::Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure.NpgsqlDbContextOptionsBuilder> npgsql = pg =>
                {
                    if (!disableRetryOnFailure)
                    {
                        pg.EnableRetryOnFailure();
                    }
                    if (commandTimeout.HasValue)
                    {
                        pg.CommandTimeout(commandTimeout.Value);
                    }
                };
                if (postgres.UseWorkloadIdentity)
                {
                    builder.UseNpgsql((global::System.Data.Common.DbConnection)postgres.GetConnection(), true, npgsql);
                }
                else
                {
                    builder.UseNpgsql(postgres.ConnectionString, npgsql);
                }
                builder.ReplaceService<IModelCustomizer, PostgreSQLModelCustomizer>();
                return builder.Options;
            }
            builder.UseSqlServer(helper.ConnectionString, sql =>
            {
                if (!disableRetryOnFailure)
                {
                    sql.EnableRetryOnFailure();
                }
                if (commandTimeout.HasValue)
                {
                    sql.CommandTimeout(commandTimeout.Value);
                }
            });
            return builder.Options;
        }

        /// <summary>
        /// Parses stored XML text. Null, empty or blank text gives null.
        /// </summary>
        public static XElement ConvertStringtoXML(this string xml)
        {
            if (string.IsNullOrWhiteSpace(xml))
            {
                return null;
            }
            return XElement.Parse(xml);
        }

        /// <summary>
        /// The text stored for an XML value; null stays null.
        /// </summary>
        public static string ConvertXMLtoString(this XElement xml)
        {
            return xml?.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Runs a command that returns no rows and gives the number of rows affected.
        /// </summary>
        public static int ExecuteCommand(NORTALIAContext context, string commandText)
        {
            return context.Database.ExecuteSqlRaw(commandText);
        }

        /// <summary>
        /// Runs a stored procedure that returns no rows. Each dictionary entry becomes the
        /// procedure parameter of the same name.
        /// </summary>
        public static void ExecuteStoreProcedureVoid(NORTALIAContext context, string procedureName, Dictionary<string, object> parameters)
        {
            var helper = context.OpsDatabaseContextHelper ?? GetContextHelper(context.Database.GetConnectionString());
            var sqlParameters = GetProcedureParameters(helper, parameters, out string paramString);
            context.Database.ExecuteSqlRaw(helper.GetStoreProcedureQuery(procedureName, paramString), sqlParameters);
        }

        /// <summary>
        /// Runs a stored procedure whose rows are entities of the given set.
        /// </summary>
        public static IQueryable<T> ExecuteStoreProcedure<T>(DbSet<T> set, IOpsDatabaseContextHelper helper, string procedureName, Dictionary<string, object> parameters)
            where T : class
        {
            var sqlParameters = GetProcedureParameters(helper, parameters, out string paramString);
            return set.FromSqlRaw(helper.GetStoreProcedureQuery(procedureName, paramString), sqlParameters);
        }

        /// <summary>
        /// The database server's current UTC time.
        /// </summary>
        public static DateTime GetDatabaseTime(PulseContext context)
        {
            var helper = context.OpsDatabaseContextHelper ?? GetContextHelper(context.Database.GetConnectionString());
            var connection = context.Database.GetDbConnection();
            bool opened = false;
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
                opened = true;
            }
            try
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT " + helper.GetUTCDateFunction();
                    command.Transaction = context.Database.CurrentTransaction?.GetDbTransaction();
                    return Convert.ToDateTime(command.ExecuteScalar());
                }
            }
            finally
            {
                if (opened)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Builds "@a = @a, @b = @b" for the procedure call and one parameter per entry (null is
        /// sent as DBNull).
        /// </summary>
        private static object[] GetProcedureParameters(IOpsDatabaseContextHelper helper, Dictionary<string, object> parameters, out string paramString)
        {
            var sqlParameters = new List<object>();
            var names = new List<string>();
            if (parameters != null)
            {
                foreach (var parameter in parameters)
                {
                    string name = parameter.Key.StartsWith("@") ? parameter.Key : "@" + parameter.Key;
                    names.Add($"{name} = {name}");
                    sqlParameters.Add(helper.GetParameter(name, parameter.Value));
                }
            }
            paramString = string.Join(", ", names);
            return sqlParameters.ToArray();
        }
    }
}
