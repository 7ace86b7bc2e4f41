/*
 * Sets up a "ValidationMacro" node that reads its macro path and audit connection name from
 * settings keyed by the operation database connection string. The node's output port is "Passed".
 * GetOutputSchema returns InputSchema itself, so the fields flow through unchanged. CheckType
 * lists four check kinds: IsNull, AnyError, InsertOnly and UpdateOnly.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad
{
    public class MacroValidator : MacroBase
    {
        public const string MacroType = "ValidationMacro";

        public enum CheckType
        {
            IsNull,
            AnyError,
            InsertOnly,
            UpdateOnly,
        }

        /// <summary>
        /// Downstream blocks attach to the "Passed" port instead of the base class default.
        /// </summary>
        public override string OutputPortName
        {
            get { return "Passed"; }
        }


        public MacroValidator(DatabaseConnectionDetails connectionDetails)
        {
            base.MacroName = MacroType;
            MacroPath = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MacroPath").Value.ToString();
            //write properties to the MacroParams collection
            var auditDatabaseName = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "AuditDatabaseSourceName").Value.ToString(); //Name of the connection that points to the Queue database Audit database
            // Only the audit connection's parameters are added; this node has no jobid parameter.
            DataManagementGeneratorHelper.AddConnectionParameters(auditDatabaseName, MacroParams);
        }

        public override FileSchema GetOutputSchema()
        {
            // Returns the same InputSchema object, not a copy, so a caller that changes the result
            // also changes this block's input schema.
            return InputSchema;
        }

    }
}
