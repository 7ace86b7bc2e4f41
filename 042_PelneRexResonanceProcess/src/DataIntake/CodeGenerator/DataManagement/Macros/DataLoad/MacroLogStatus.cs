/*
 * Sets up a macro node named "LogStatusMacro". Like the progress macro, the constructor reads the
 * macro path and the audit connection name from settings keyed by the operation database
 * connection string. It adds only that connection's parameters, with no job id. GetOutputSchema
 * returns null, so this node adds no fields downstream.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad
{
    public class MacroLogStatus : MacroBase
    {
        public const string MacroType = "LogStatusMacro";

        public MacroLogStatus(DatabaseConnectionDetails connectionDetails)
        {
            base.MacroName = MacroType;
            // Reading .Value throws if either setting has no value.
            MacroPath = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MacroPath").Value.ToString();
            //write properties to the MacroParams collection
            var auditDatabaseName = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "AuditDatabaseSourceName").Value.ToString(); //Name of the connection that points to the Queue database Audit database
            DataManagementGeneratorHelper.AddConnectionParameters(auditDatabaseName, MacroParams);
        }

        public override FileSchema GetOutputSchema()
        {
            return null;
        }
    }
}
