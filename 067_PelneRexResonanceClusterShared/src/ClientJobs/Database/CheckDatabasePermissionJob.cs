/*
 * Two jobs prepare the operational database server through a connection to its master database.
 * The first checks the connected admin login without changing anything. It confirms the server
 * version is supported, then checks rights by database type: configured permission names,
 * defaulting to CREATE DATABASE, on SQL Server and Amazon RDS, and dbmanager role membership or
 * server-admin status on Azure SQL. The second creates a Windows login for the node manager's
 * service account if none exists and grants it CREATE DATABASE. Both report one step, count it
 * only when the body reaches its end, log failures instead of throwing, and close the connection
 * in finally.
 */
using Microsoft.Data.SqlClient;
using Npgsql;
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared.Globalization;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Database
{
    /// <summary>
    /// Read-only check of the admin login's rights; missing rights are logged as errors, yet the
    /// job still completes its step.
    /// </summary>
    [Localizable(false)]
    public class CheckDatabasePermissionJob : ClientConfigurationJob
    {
        public CheckDatabasePermissionJob()
        {
            Description = PelneRex.Shared.Globalization.Shared.CheckSystemAdministratorPermissionOnSQLServer;
        }

        /// <summary>
        /// The job always has exactly one step, which Execute sets to 0 at the start and to 1 on
        /// reaching its end.
        /// </summary>
        protected override void OnRootConfigurationElementChanged()
        {
            TotalStepCount = 1;
        }

        public override void Execute()
        {
            // Declared outside the try blocks so that finally can close it whatever path the
            // method takes.
            IDbConnection conn = null;
            try
            {
                // Stays 0 on every early return below, so a failed connection or unsupported
                // version leaves the step incomplete.
                CompletedStepCount = 0;

                // A connection failure is logged as an error naming the server, and the method
                // returns without throwing.
                try
                {
                    // Permissions are checked in the master database, using a connection string
                    // derived from the operational database parameters.
                    conn = OpsDatabaseHelper.GetConnection(OpsDatabaseHelper.GetMasterConnectionString(ConfigurationParameters.OperationalDatabase.ConnectionParameters));
                    conn.Open();
                }
                catch (Exception ex)
                {
                    LogMessage($"Unable to open a connection to the database. Please check if the database service is running on {ConfigurationParameters.OperationalDatabase.Server}.", ex.Message, DeploymentLogStatus.Error);
                    return;
                }

                // The helper may return a message even when the version is supported, so it is
                // logged before the result is acted on.
                var isSqlSupported = OpsDatabaseHelper.IsVersionSupported(conn, out var infoMessage);
                if (infoMessage != null)
                {
                    // Each level goes to the matching log method; any other level is not logged.
                    switch (infoMessage.Level)
                    {
                        case InfoMessageLevel.Information:
                            LogInfoMessage(infoMessage.Message);
                            break;
                        case InfoMessageLevel.Warning:
                            LogWarningMessage(infoMessage.Message);
                            break;
                        case InfoMessageLevel.Error:
                            LogErrorMessage(infoMessage.Message);
                            break;
                    }
                }

                // An unsupported version ends the job here, with no permission checks and the step
                // still incomplete.
                if (!isSqlSupported)
                {
                    return;
                }
                var databaseType = ConfigurationParameters.CoreDatabaseType;

                switch (databaseType)
                {
                    case OpDatabaseType.SQLServer:
                        {
                            // Permission names come from the name attribute of each
                            // CheckDatabasePermission child element, and elements without one are
                            // skipped. Duplicate names are checked and reported once each.
                            var permissionKeys = RootConfigurationElement.Elements("CheckDatabasePermission").Where(elem => elem.Attribute("name") != null).Select(elem => elem.Attribute("name")?.Value).ToList();

                            // The sysadmin probe runs only when no names are configured, together
                            // with the CREATE DATABASE default.
                            if (!permissionKeys.Any())
                            {
                                permissionKeys.Add("CREATE DATABASE");
                                var testSqlAdminCommand = new SqlCommand($"SELECT IS_SRVROLEMEMBER ('sysadmin')", conn as SqlConnection);
                                try
                                {
                                    var isAdmin = testSqlAdminCommand.ExecuteScalar();

                                    // IS_SRVROLEMEMBER yields 1, 0 or NULL. NULL or a non-int
                                    // value means membership could not be checked, and 0 means not
                                    // a member. Both outcomes are warnings only.
                                    if (DBNull.Value.Equals(isAdmin) || !(isAdmin is int))
                                    {
                                        LogWarningMessage($"The SQL Server admin user does not have the permission to check sysadmin membership. This may cause issues granting permissions to the node manager user login");
                                    }
                                    else if ((int)isAdmin == 0)
                                    {
                                        LogWarningMessage($"The SQL Server admin user is not a member of the sysadmin role. This may cause issues granting permissions to the node manager user login");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failed probe is only a warning, and the permission loop
                                    // below still runs.
                                    LogWarningException($"An error was encountered checking if the SQL Server admin user is a member of the sysadmin role", ex);
                                }
                            }

                            // apprise failure for insufficient permissions.
                            foreach (var permissionKey in permissionKeys)
                            {
                                // fn_my_permissions at DATABASE scope lists the current login's
                                // effective rights, so a COUNT of 0 for the parameterised name
                                // means that right is missing.
                                var command =
                                    new SqlCommand(
                                        "SELECT COUNT(*) FROM fn_my_permissions(NULL, 'DATABASE') Where permission_name = @permission",
                                        conn as SqlConnection);
                                command.Parameters.AddWithValue("@permission", permissionKey);

                                var hasPermission = Convert.ToInt32(command.ExecuteScalar());

                                // Each missing permission is logged as an error, and the loop
                                // continues to check the rest.
                                if (hasPermission == 0)
                                {
                                    LogMessage(
                                            $"The SQL Server admin user does not have the permission '{permissionKey}' on the 'master' database on '{ConfigurationParameters.OperationalDatabase.Server}'",
                                            DeploymentLogStatus.Error);
                                }
                            }
                        }
                        break;

                    case OpDatabaseType.AzureSQLDatabase:
                        {
                            // Only credential logins are checked; otherwise this case logs
                            // nothing.
                            if (ConfigurationParameters.OperationalDatabase.IsUsingCredentials)
                            {
                                // Check that the login is in dbmanager or is dbo.
                                var username = ConfigurationParameters.OperationalDatabase.Username;
                                // Only the part before the first '@' is matched; for example,
                                // "admin@domain" becomes "admin".
                                if (username.Contains("@"))
                                {
                                    // This is an Azure AD login.
                                    username = username.Split('@').First().Trim();
                                }

                                var sb = new StringBuilder(1024);
                                // The batch returns 1 if the user is a non-dbo member of
                                // dbmanager. Failing that, it returns 1 if a SQL login of that
                                // name has principal_id 1. Otherwise it returns 0.
                                sb.AppendLine("IF EXISTS(SELECT 1 FROM (");
                                sb.AppendLine("SELECT b0.[name] AS [Member], b1.[name] AS [Role]");
                                sb.AppendLine("FROM [sys].[database_role_members] a0");
                                sb.AppendLine("INNER JOIN [sys].[database_principals] b0 ON a0.[member_principal_id] = b0.[principal_id]");
                                sb.AppendLine("INNER JOIN [sys].[database_principals] b1 ON a0.[role_principal_id] = b1.[principal_id]) t0");
                                sb.AppendLine("WHERE t0.[Member] <> 'dbo' AND t0.[Member] = @username AND t0.[Role] = 'dbmanager'");
                                sb.AppendLine("HAVING COUNT(*) > 0)");
                                sb.AppendLine("BEGIN");
                                sb.AppendLine("SELECT 1");
                                sb.AppendLine("END");
                                sb.AppendLine("ELSE BEGIN");
                                sb.AppendLine("IF EXISTS (SELECT 1 FROM [sys].[sql_logins] WHERE [name] = @username AND [principal_id] = 1)");
                                sb.AppendLine("BEGIN");
                                sb.AppendLine("SELECT 1");
                                sb.AppendLine("END");
                                sb.AppendLine("ELSE BEGIN");
                                sb.AppendLine("SELECT 0");
                                sb.AppendLine("END");
                                sb.AppendLine("END");

                                var command = new SqlCommand(sb.ToString(), conn as SqlConnection);
                                command.Parameters.AddWithValue("@username", username);

                                var hasPermission = Convert.ToInt32(command.ExecuteScalar());
                                // A 0 result is reported as a missing CREATE DATABASE permission,
                                // the right that dbmanager membership is being checked for here.
                                if (hasPermission == 0)
                                {
                                    LogMessage(
                                        $"The SQL Server admin user does not have the permission 'CREATE DATABASE' on the 'master' database on '{ConfigurationParameters.OperationalDatabase.Server}'",
                                        DeploymentLogStatus.Error);
                                }
                            }
                        }
                        break;

                    case OpDatabaseType.AmazonRDSSQL:
                        {
                            // Same name list and default as the SQL Server case, but with no
                            // sysadmin probe; the messages name Amazon RDS.
                            var permissionKeys = RootConfigurationElement.Elements("CheckDatabasePermission").Where(elem => elem.Attribute("name") != null).Select(elem => elem.Attribute("name")?.Value).ToList();

                            if (!permissionKeys.Any())
                            {
                                permissionKeys.Add("CREATE DATABASE");
                            }

                            foreach (var permissionKey in permissionKeys)
                            {
                                var command =
                                    new SqlCommand(
                                        "SELECT COUNT(*) FROM fn_my_permissions(NULL, 'DATABASE') Where permission_name = @permission",
                                        conn as SqlConnection);
                                command.Parameters.AddWithValue("@permission", permissionKey);

                                var hasPermission = Convert.ToInt32(command.ExecuteScalar());

                                if (hasPermission == 0)
                                {
                                    LogMessage(
                                            $"The Amazon RDS SQL Server admin user does not have the permission '{permissionKey}' on the 'master' database on '{ConfigurationParameters.OperationalDatabase.Server}'",
                                            DeploymentLogStatus.Error);
                                }
                            }
                        }
                        break;
                }

                // Reached even after permission errors were logged, so those errors show through
                // the log status, not the step count.
                CompletedStepCount = 1;
                LogInfoMessage("Completed");
            }
            catch (Exception ex)
            {
                // Unexpected failures, such as a query error inside the permission loops, are
                // logged here and leave the step at 0.
                LogException(ex);
            }
            finally
            {
                // Only an open connection is closed, and any error from closing is ignored.
                if (conn != null && conn.State == ConnectionState.Open)
                {
                    try
                    {
                        conn.Close();
                    }
                    catch
                    {
                        // Unable to close the connection.
                    }
                }
            }
        }
    }

    /// <summary>
    /// Gives the node manager's service account a login on the server and the right to create
    /// databases; failures are logged as warnings.
    /// </summary>
    [Localizable(false)]
    public class GrantCreateDatabasePermissionJob : ClientConfigurationJob
    {
        public GrantCreateDatabasePermissionJob()
        {
            Description = PelneRex.Shared.Globalization.Shared.CheckSystemAdministratorPermissionOnSQLServer;
        }

        protected override void OnRootConfigurationElementChanged()
        {
            TotalStepCount = 1;
        }

        public override void Execute()
        {
            // PostgreSQL does not have GRANT CREATE DATABASE explicit permission.
            // At present, we just ignore it.
            if (ConfigurationParameters.CoreDatabaseType == OpDatabaseType.PostgreSQL)
            {
                CompletedStepCount = 1;
                LogInfoMessage("Completed");
                return;
            }

            // Unlike the check job, this job connects through MasterConnectionString with a
            // SqlConnection directly.
            SqlConnection conn = null;
            try
            {
                CompletedStepCount = 0;

                try
                {
                    conn = new SqlConnection(MasterConnectionString);
                    conn.Open();
                }
                catch (Exception ex)
                {
                    LogMessage($"Unable to open a connection to SQL Server. Please check if the SQL Server service is running on {ConfigurationParameters.OperationalDatabase.Server}.", ex.Message, DeploymentLogStatus.Error);
                    return;
                }


                string processUser;

                // The login is the standardized custom service username when custom credentials
                // are configured, and otherwise the network service account.
                if (ConfigurationParameters.IsUsingCustomServiceCredentials)
                {
                    processUser = ConfigurationParameters.ServiceCredentialsUsernameStandardized;
                }
                else
                {
                    processUser = ClusterSharedAccountHelper.NetworkServiceAccountName;
                }

                // Doubling ']' keeps the name inside a bracketed identifier; for example, "a]b"
                // becomes "[a]]b]". The login name cannot be a parameter in CREATE LOGIN or GRANT,
                // so it is interpolated.
                var quotedUser = processUser?.Replace("]", "]]");

                var cmdStr = $"IF NOT EXISTS(SELECT name FROM sys.server_principals WHERE name = @processUser) CREATE LOGIN [{quotedUser}] FROM WINDOWS WITH DEFAULT_DATABASE=[master]";
                var cmd = new SqlCommand(cmdStr, conn);
                // The existence test compares the unescaped name as a parameter; a null user is
                // sent as an empty string.
                cmd.Parameters.AddWithValue("@processUser", (object)processUser ?? string.Empty);
                try
                {
                    // A failed CREATE LOGIN is only a warning, and the grant is still attempted.
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LogWarningMessage($"Error creating node manager user login in the sql database, {ex.Message}");
                }

                var grantStr = $"GRANT CREATE DATABASE TO [{quotedUser}]";
                cmd = new SqlCommand(grantStr, conn);
                try
                {
                    // A failed grant is also only a warning, and the step is still marked
                    // complete.
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LogWarningMessage($"Error granting create database permission to node manager user login in the sql database, {ex.Message}");
                }

                CompletedStepCount = 1;
                LogInfoMessage("Completed");
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            finally
            {
                // Closing mirrors the check job: only an open connection is closed, and any close
                // error is ignored.
                if (conn != null && conn.State == ConnectionState.Open)
                {
                    try
                    {
                        conn.Close();
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
