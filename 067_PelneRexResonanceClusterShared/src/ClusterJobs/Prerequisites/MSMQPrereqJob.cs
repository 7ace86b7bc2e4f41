using System;
using Microsoft.Win32;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Prerequisites
{
    using PelneRex.Shared.Globalization;
    /// <summary>
    /// Asserts that Microsoft MSMQ is installed in Windows
    /// </summary>
    [Localizable(false)]
    public class MSMQPrereqJob : ConfigurationJob
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public MSMQPrereqJob()
        {
            // The whole check counts as a single step, marked done in the finally block.
            Description = Shared.DetermineIfMicrosoftMessageQueuingIsCorrectlyInstalled;
            TotalStepCount = 1;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Exceptions are rethrown as DeploymentExceptions.")]
        public override void Execute()
        {
            try
            {
                RegistryKey subKey = null;

                try
                {
                    //if this is invalid, we don't care, because we're still going to flag it as an error.
                    subKey = Registry.LocalMachine.OpenSubKey(MSMQSubKey);
                    // OpenSubKey returns null when the key is absent, and that absence is taken to
                    // mean MSMQ is not installed.
                    if (subKey == null)
                    {
                        LogErrorMessage(Shared.MicrosoftMessageQueuingMSMQIsNotInstalled);
                    }
                }
                catch (Exception ex)
                {
                    LogException(Shared.AnErrorOccurredWhileAttemptingToCheckTheRegistryForMSMQInstallation, ex);
                }
                finally
                {
                    // The key handle is closed here whether or not the lookup threw.
                    if (subKey != null)
                    {
                        subKey.Close();
                    }

                    // The step is counted as done and "Completed" is logged even after an error,
                    // so progress always reaches the total.
                    CompletedStepCount = 1;
                    LogInfoMessage(Shared.Completed);
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        //we don't care if these are invalid, we just want to test if MSMQ is installed.
        private const string MSMQSubKey = @"SOFTWARE\Microsoft\MSMQ\Parameters";
    }
}
