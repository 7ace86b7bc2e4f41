/*
 * Sets the password hash of one user record in the Pulse database, found by a fixed user ID, to
 * the configured CorePasswordHash. It runs as a single-step job.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Globalization;
using System;
namespace PelneRex.Resonance.ClusterShared.ClientJobs.Database
{
    public class SetCoreUserJob : ClientConfigurationJob
    {
        public SetCoreUserJob() : base()
        {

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
                    // When no row has this ID, nothing is changed or saved.
                    var coreUser = pulse.AspNetUsers.FirstOrDefault(u => u.UserID == new Guid("A4DC181A-1B7A-4B5D-B99E-DB3DBD34568F") /* core user */);
                    if (coreUser != null)
                    {
                        coreUser.PasswordHash = this.ConfigurationParameters.CorePasswordHash;
                        pulse.SaveChanges();
                    }
                }
                // Reached whether or not the user was found; only an exception leaves the step
                // count at zero.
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
