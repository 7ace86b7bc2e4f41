using System;
using System.Data;
using PelneRex.Resonance.Common.Web;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DataIntakeLoader;
using PelneRex.Resonance.ExternalData;
using PelneRex.Resonance.Gateway.JobFramework;
using PelneRex.Resonance.Gateway.Logger;
using PelneRex.Resonance.Gateway.Logger.Trace;
using PelneRex.Resonance.Logging;
using PelneRex.Resonance.Process.DataIntake;
using PelneRex.Resonance.Process.DataIntake.Audit;
using PelneRex.Resonance.Process.DataIntake.Execution;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Resonance.Process.DataIntake.FileDefinition.Extensions;
using PelneRex.Resonance.Process.DataIntake.FileDefinition.Sql;
using PelneRex.Resonance.Process.DataIntake.FileLayout;
using PelneRex.Resonance.Process.DataIntake.Schema;
using PelneRex.Resonance.Process.DataIntake.Styles.Base;
using PelneRex.Resonance.Process.DataIntake.Transformation;
using PelneRex.Resonance.Process.DataIntake.Utility;
using PelneRex.Resonance.Process.DataIntake.Utility.Transform;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Locking.Distributed;
using PelneRex.Shared.Utilities.Credentials;

namespace PelneRex.Resonance.Process.DataIntake.Execution
{
    public static class JobExecutionHelper
    {
        public static DatabaseConnectionDetails ConnectionDetails { get; set; }

        /// <summary>
        /// This always returns null. The catch only logs and rethrows.
        /// </summary>
        public static DataTable SampleLoadResults(Guid jobID, FileSchema schema, int count, string operationConnectionString, string mainConnectionString)
        {
            try
            {
                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }
    }

}
