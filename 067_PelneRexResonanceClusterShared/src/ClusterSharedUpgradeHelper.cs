/*
 * An extension method on ConfigurationParameters that resolves values written as "@config:Name" by
 * reading the named setting through a sysadmin connection to the operational database. Values
 * without the prefix come back unchanged. Any failure is logged through DeploymentStatusLog and
 * then rethrown.
 */
using System;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;


namespace PelneRex.Resonance.ClusterShared
{
    [System.ComponentModel.Localizable(false)]
    public static class ClusterSharedUpgradeHelper
    {
        public static string ReplaceSysConfigParameters(this ConfigurationParameters configParameters, string parameter)
        {
            try
            {
                // The check is case-sensitive and the prefix must come first. Example:
                // "@config:Foo" is resolved by reading Foo, while "Foo" is returned as is.
                if (!parameter.StartsWith("@config:")) return parameter;

                // Remove out the @config part
                parameter = parameter.Replace("@config:", string.Empty);

                // Retrieve the configuration setting
                var opInstallerHelper = ClusterSharedDatabaseHelper.GetOpInstallerHelper(configParameters.CoreDatabaseType);
                var connectionString = opInstallerHelper.GetSysAdminConnectionString(configParameters.OperationalDatabase, "NORTALIA_Cluster", true);
                var configValue = ConfigurationHelper.GetValue(connectionString, parameter, false).Value;

                // Return the configuration setting value
                return configValue.ToString();
            }
            catch (Exception ex)
            {
                // If the failure happens after the prefix is removed, the logged parameter no
                // longer shows "@config:".
                DeploymentStatusLog.LogException(Guid.Empty, "Get sys config setting", @"An error occurred while replacing the config setting '" + parameter + @"'", ex);
                // A bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }
        }
    }
}
