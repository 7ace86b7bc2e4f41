/*
 * Writes the values listed as ConfigurationUpdate elements into system configuration through the
 * sysadmin connection string built for "NORTALIA_Cluster". For each element that passes
 * CheckConstraints, the value is optionally formatted through a pattern attribute, then the
 * parameter is read, given the new raw value and written back. A failed read or write is logged as
 * a warning and that element is skipped. TotalStepCount equals the number of elements.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.ClusterShared.ClusterJobs;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp
{
    [Localizable(false)]
    public class UpdateSysConfigJob : ConfigurationJob
    {
        public UpdateSysConfigJob()
        {
            Description = PelneRex.Shared.Globalization.Shared.UpdatePelneRexInteractionSystemConfigurationSettingsValues;
        }

        #region Public methods

        protected override void OnRootConfigurationElementChanged()
        {
            // Counts every element, including those CheckConstraints later rejects. Rejected
            // elements never add a completed step, so the completed count can end below this
            // total.
            TotalStepCount = RootConfigurationElement.Elements("ConfigurationUpdate").Count();
        }

        public override void Execute()
        {
            try
            {
                this.LogInfoMessage("Updating the system configuration");

                var connectionString = ClusterSharedDatabaseHelper.GetOpInstallerHelper(ConfigurationParameters.CoreDatabaseType).GetSysAdminConnectionString(ConfigurationParameters.OperationalDatabase, "NORTALIA_Cluster");

                foreach (var element in this.RootConfigurationElement.Elements("ConfigurationUpdate"))
                {
                    if (this.CheckConstraints(element))
                    {
                        var name = element.Attribute("name")?.Value;
                        var value = element.Attribute("value")?.Value;

                        ConfigParameter parameter;
                        var patternAttribute = element.Attribute("pattern");
                        if (patternAttribute != null)
                        {
                            // The pattern is a format string. For example, "{0}/api" with value
                            // "X" gives "X/api", and a missing value attribute formats as empty,
                            // giving "/api".
                            value = string.Format(patternAttribute.Value, value);
                        }

                        // Each element that passes the constraints adds exactly one completed
                        // step, whether its read or write failed or succeeded.
                        try
                        {
                            parameter = ConfigurationHelper.GetValue(connectionString, name);
                        }
                        catch (Exception ex)
                        {
                            // Don't throw an error because the installer can cope when missing configuration 
                            // values are provided
                            CompletedStepCount++;
                            this.LogMessage("Unable to retreive configuration parameter " + name + ". " + ex.Message, DeploymentLogStatus.Warning);
                            continue;
                        }

                        try
                        {
                            parameter.RawValue = value;
                            ConfigurationHelper.UpdateValue(connectionString, parameter);
                        }
                        catch (Exception ex)
                        {
                            CompletedStepCount++;
                            this.LogMessage("Unable to update configuration parameter " + name + ". " + ex.Message, DeploymentLogStatus.Warning);
                            continue;
                        }

                        CompletedStepCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                this.LogException(ex);
            }
        }

        #endregion
    }
}
