using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using System;
using System.ComponentModel;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database
{
    using PelneRex.Shared.Globalization;
    [Localizable(false)]
    public class CheckDatabasePermissionJob : ConfigurationJob
    {
        public CheckDatabasePermissionJob()
        {
            Description = Shared.CheckSystemAdministratorPermissionOnSQLServer;
        }

        protected override void OnRootConfigurationElementChanged()
        {
            // We're only doing one thing; and because it doesn't involve connecting to the database, it should 
            // complete quickly. But for tracking purposes, we still need to set the total number of steps.
            TotalStepCount = 1;
        }

        public override void Execute()
        {
            if (OpsDatabaseHelper.DatabaseType == OpDatabaseType.PostgreSQL)
            {
                // We don't do any of the checks against Postgres because the flow is quite different.
                // The user will have provided connection string information for the root user to login
                // to the database. We don't maintain that connection string but fixing these scripts 
                // to have credentials in them would be a much larger job.
                CompletedStepCount = 1;
                LogInfoMessage("Completed");
                return;
            }

            global::Microsoft.Data.SqlClient.SqlConnection masterConnection = null;

            try
            {
                CompletedStepCount = 0;

                try
                {
                    // The connection uses the master database, so fn_my_permissions checks
                    // server-level CREATE DATABASE rights for the admin login.
                    masterConnection = new global::Microsoft.Data.SqlClient.SqlConnection(MasterConnectionString);
                    masterConnection.Open();
                }
                catch (Exception exception)
                {
                    LogMessage(
                        "Unable to open a connection to SQL Server. Please check if the SQL Server service is running on " + ConfigurationParameters.OperationalDatabase.Server + ".",
                        exception.Message,
                        DeploymentLogStatus.Error);
                    // The finally block still runs after this return, but the connection is not
                    // open at this point.
                    return;
                }

                global::Microsoft.Data.SqlClient.SqlCommand createDatabaseCheck = new global::Microsoft.Data.SqlClient.SqlCommand(
                        "SELECT COUNT(*) FROM fn_my_permissions(NULL, 'DATABASE') Where permission_name = 'CREATE DATABASE'",
                        masterConnection);

                int createDatabaseCheckResult = Convert.ToInt32(createDatabaseCheck.ExecuteScalar());

                // A count of zero means no CREATE DATABASE permission was returned for the admin
                // user. This is logged as an error but the step still completes.
                if (createDatabaseCheckResult == 0)
                {
                    LogMessage(
                        "The SQL Server admin user does not have permission to create databases on " + ConfigurationParameters.OperationalDatabase.Server,
                        DeploymentLogStatus.Error);
                }

                CompletedStepCount = 1;

                LogInfoMessage("Completed");
            }
            catch (Exception exception)
            {
                LogException(exception);
            }
            finally
            {
                if (masterConnection != null && masterConnection.State == System.Data.ConnectionState.Open)
                {
                    try
                    {
                        masterConnection.Close();
                    }
                    catch
                    {
                        // do nothing
                    }
                }
            }
        }
    }
}
