/*
 * Holds a process-wide ConnectionDetails value and a SampleLoadResults method that logs any
 * exception under the business policy and rethrows it.
 */
using System;
using System.Data;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake;
using PelneRex.Resonance.Process.DataIntake.Execution;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Process.DataIntake.Execution
{
    public static class JobExecutionHelper
    {
        /// <summary>
        /// The property is static and settable, so one value is shared by every caller in the
        /// process and the last assignment wins.
        /// </summary>
        public static DatabaseConnectionDetails ConnectionDetails { get; set; }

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
