/*
 * Reports whether the node manager is already on this server, using the discovered configuration
 * to pick one of four outcomes. These are an error when an installed version is found, a warning
 * when it is installed with no version, an error carrying the discovery failure message, or an
 * informational message when it is absent.
 */
using System;
using System.ComponentModel;
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Prerequisites
{
	[Localizable(false)]
	public class ResonanceInstalledCheckJob : ClientConfigurationJob
	{
		public ResonanceInstalledCheckJob()
		{
			Description = "Check if Pelnerex Interaction Node Manager is already installed";
			TotalStepCount = 1;
		}

		public override void Execute()
		{
			try
			{
				ClientConfigurationParameters currentConfiguration = ClientUpgradeHelper.DiscoverConfigurationParameters(true);
				if (currentConfiguration.IsInstalled)
				{
				    if (!string.IsNullOrEmpty(currentConfiguration.LocalNodeManagerVersion))
				    {
				        LogErrorMessage("Pelnerex Interaction Node Manager v{0} is currently installed on this server. Perform an upgrade rather than a full installation.", currentConfiguration.LocalNodeManagerVersion);
				    }
				    else
				    {
                        LogWarningMessage("Pelnerex Interaction Node Manager is partially installed on this server. It is recommended you continue to perform a full installation.");
				    }
				}
				else if (!string.IsNullOrEmpty(currentConfiguration.DiscoverSettingsFailureMessage))
				{
					LogErrorMessage(currentConfiguration.DiscoverSettingsFailureMessage);
				}
				else
				{
					LogInfoMessage("Pelnerex Interaction Node Manager is not installed on this server.");
				}
				// The step advances after any of the four outcomes; only an exception thrown by
				// discovery or logging skips it.
				CompletedStepCount += 1;
			}
			catch (Exception generalizedException)
			{
				LogException(generalizedException);
			}
		}
	}
}
