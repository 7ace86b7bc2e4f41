/*
 * Sets up a macro node named "LogProgressMacro". The constructor reads the macro path and the
 * audit connection name from settings keyed by the operation database connection string. It then
 * adds that connection's parameters and a "jobid" parameter. GetOutputSchema returns null, so this
 * node adds no fields downstream.
 */
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad
{
    public class MacroLogProgress_Retired : MacroBase
    {
        public const string MacroType = "LogProgressMacro";

        public MacroLogProgress_Retired(DatabaseMapping.DatabaseConnectionDetails connectionDetails)
        {
            base.MacroName = MacroType;
            // .Value.ToString() throws if the setting comes back without a value.
            MacroPath = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MacroPath").Value.ToString();
            //write properties to the MacroParams collection
            var auditDatabaseName = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "AuditDatabaseSourceName").Value.ToString(); //Name of the connection that points to the Queue database Audit database
            DataManagementGeneratorHelper.AddConnectionParameters(auditDatabaseName, MacroParams);
            // "${jobguidid}" is passed on as literal text for the job run to fill in.
            MacroParams.Add(new DataManagementParameter("jobid", "${jobguidid}"));
        }

        public override FileSchema GetOutputSchema()
        {
            return null;
        }
    }
}
