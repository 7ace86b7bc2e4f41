/*
 * Records the file version of the running assembly as the cluster version in the Pulse database,
 * as a single-step job. Any failure is logged and leaves the step count at zero.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Globalization;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using Strings = PelneRex.Shared.Globalization.Shared;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Database
{
    [Localizable(false)]
    public class UpdateClusterVersionJob : ClientConfigurationJob
    {
        public UpdateClusterVersionJob()
            : base()
        {
            this.Description = Strings.UpdatesTheClusterVersion;
        }

        protected override void OnRootConfigurationElementChanged()
        {
            this.TotalStepCount = 1;
        }

        public override void Execute()
        {
            try
            {
                this.CompletedStepCount = 0;
                using (var pulse = ContextHelper.GetPulseContext(this.PulseConnectionString, false))
                {
                    // This uses the assembly's file version, not its assembly version.
                    // Version.Parse throws when FileVersion is null or not a dotted number, and
                    // the catch below logs that.
                    var installingClientVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                    ClientAccessHelper.UpdateClusterVersion(pulse, Version.Parse(installingClientVersion.FileVersion));
                }
                this.CompletedStepCount = 1;
                this.LogInfoMessage("Completed");
            }
            catch (Exception ex)
            {
                this.LogException(ex);
            }
        }
    }
}
