/*
 * Checks that a usable license exists before configuration proceeds, taking one of three paths.
 * With no license file, a core upgrade or any run that is not a new cluster install reads the days
 * to expiry through the Pulse connection string. With a file, the file must exist, is validated
 * against the operational database server, and its expiry is read from the result. Zero or fewer
 * days is logged as expired. With no file on a new cluster install that is not a core upgrade,
 * nothing is checked and the step still completes.
 */
using System;
using System.IO;
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Shared.Globalization;
using System.ComponentModel;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Prerequisites
{
	/// <summary>
	/// Check for a valid license file
	/// </summary>
	[Localizable(false)]
	public class LicenseFileCheckJob : ClientConfigurationJob
	{
		public LicenseFileCheckJob()
		{
			Description = "Ensure that a valid Pelnerex Interaction license is present";
			TotalStepCount = 1;
		}

		public override void Execute()
		{
			try
			{
				if (string.IsNullOrEmpty(ConfigurationParameters.LicenseFilename) && ConfigurationParameters.ParamsType == ClientConfigParamsType.UpgradeCore)
				{
					LogMessage("No license file provided, validating existing installed license", DeploymentLogStatus.Information);
					var connectionString = PulseConnectionStringWithPrefix;
					var daysTillExpiry = PelneRex.Shared.Security.LicenseHelper.GetNumberOfDaysToExpiry(connectionString, false, false);
					if (daysTillExpiry <= 0)
					{
						LogErrorMessage("The current application license has expired. Please provide a valid license");
					}
					else
					{
						LogMessage("The license has been validated", DeploymentLogStatus.Information);
					}
				}
				else if (!string.IsNullOrEmpty(ConfigurationParameters.LicenseFilename))
				{
					if (!System.IO.File.Exists(ConfigurationParameters.LicenseFilename))
					{
						LogErrorMessage("The license file was not found");
					}
					else
					{
						LogMessage("Loading license file for validation", DeploymentLogStatus.Information);
						var licenseElement = PelneRex.Shared.Security.LicenseHelper.ValidateLicenseFile(ConfigurationParameters.LicenseFilename, ConfigurationParameters.OperationalDatabase.Server, "", false);
						var daysTillExpiry = PelneRex.Shared.Security.LicenseHelper.GetNumberOfDaysToExpiry(licenseElement);
						if (daysTillExpiry <= 0)
						{
							LogErrorMessage("The current application license has expired. Please provide a valid license");
						}
						else
						{
							LogMessage("The license has been validated", DeploymentLogStatus.Information);
						}
					}
				}
				else if (string.IsNullOrEmpty(ConfigurationParameters.LicenseFilename) && !ConfigurationParameters.InstallNewCluster)
				{
					try
					{
						// This branch has its own catch, so a failed lookup here still reaches
						// CompletedStepCount = 1. The same failure in the upgrade branch goes to
						// the outer catch and leaves the step incomplete.
						var daysTillExpiry = PelneRex.Shared.Security.LicenseHelper.GetNumberOfDaysToExpiry(PulseConnectionStringWithPrefix, false, false);
						if (daysTillExpiry <= 0)
						{
							LogErrorMessage("The current application license has expired. Please provide a valid license");
						}
						else
						{
							LogMessage("The license has been validated", DeploymentLogStatus.Information);
						}
					}
					catch (Exception e)
					{
						LogException(e);
					}
				}
				// Reached after expired-license or missing-file errors too, since those are logged
				// rather than thrown.
				CompletedStepCount = 1;
			}
			catch (Exception generalizedException)
			{
				LogException(generalizedException);
			}
		}
	}
}
