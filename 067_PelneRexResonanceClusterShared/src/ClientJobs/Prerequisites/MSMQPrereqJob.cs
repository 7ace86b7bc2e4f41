/*
 * Checks that Message Queuing is installed by opening its Parameters key under HKEY_LOCAL_MACHINE
 * read-only, and logs a missing key as an error.
 */
using System;
using System.ComponentModel;
using Microsoft.Win32;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Prerequisites
{
    using PelneRex.Shared.Globalization;
	[Localizable(false)]
	public class MSMQPrereqJob : Processors.ClientConfigurationJob
	{
		private const string MSMQSubKey = @"SOFTWARE\Microsoft\MSMQ\Parameters";

		public MSMQPrereqJob()
		{
			Description = "Determine if Microsft Message Queuing is correctly installed";
			TotalStepCount = 1;
		}

		public override void Execute()
		{
			try
			{
				RegistryKey registryKey = null;
				try
				{
					registryKey = Registry.LocalMachine.OpenSubKey(MSMQSubKey);

					if (registryKey == null)
					{
                        LogErrorMessage(global::PelneRex.Shared.Globalization.Shared.MicrosoftMessageQueuingMSMQIsNotInstalled);
					}
				}
				catch (Exception generalizedException)
				{
					LogException(global::PelneRex.Shared.Globalization.Shared.AnErrorOccurredWhileAttemptingToCheckTheRegistryForMSMQInstallation, generalizedException);
				}
				finally
				{
					// The finally block closes any opened key and marks the single step complete
					// whether the key was missing, present, or the lookup threw.
					if (registryKey != null)
					{
						registryKey.Close();
					}
					CompletedStepCount = 1;
					LogInfoMessage(PelneRex.Shared.Globalization.Shared.Completed);
				}
			}
			catch (Exception generalizedException)
			{
				LogException(generalizedException);
			}
		}
	}
}
