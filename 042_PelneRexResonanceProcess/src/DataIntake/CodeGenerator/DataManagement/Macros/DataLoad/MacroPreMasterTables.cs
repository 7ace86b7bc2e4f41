/*
 * Sets up a "PreMasterTablesMacro" node whose settings are looked up from a client id. The
 * constructor adds a "jobid" parameter first and then the connection parameters for the main
 * database. GetOutputSchema copies InputSchema again on each call. It then appends three
 * non-nullable integer key fields, HHID, PID and ADDR_ID, each with size and maximum length 16 and
 * marked with IsDLField.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;
using System;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad
{
    public class MacroPreMasterTables : MacroBase
    {
        public const string MacroType = "PreMasterTablesMacro";

        public MacroPreMasterTables(Guid clientId)
        {
            var connectionDetails = DatabaseMapping.DatabaseAdapterFactory.CreateDatabaseConnectionDetails(clientId);
            base.MacroName = MacroType;
            MacroPath = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MacroPath").Value.ToString();
            // jobid is added before the connection parameters, so it comes first in MacroParams.
            MacroParams.Add(new DataManagementParameter("jobid", "${jobguidid}"));
            // This uses the main database connection, unlike the audit connection used by the log
            // and validation macros.
            var mainDBName = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MainDatabaseSourceName").Value.ToString(); //Name of the connection that points to the main database
            DataManagementGeneratorHelper.AddConnectionParameters(mainDBName, MacroParams);
        }

        public override FileSchema GetOutputSchema()
        {
            // Rebuilding from InputSchema on each call keeps the three fields below from being
            // added twice on repeated calls.
            this.OutputSchema = (FileSchema)this.InputSchema.CopySerializorObject();//this is a deep copy

            // HHID, PID and ADDR_ID share the same settings; only DisplayName differs, and they
            // are appended in that order after the input fields.
            var hhidField = new FileField();
            hhidField.Type = FileField.FieldType.Integer;
            hhidField.Size = 16;
            hhidField.MaxLength = 16;
            hhidField.IsNullable = false;
            hhidField.DisplayName = "HHID";
            hhidField.IsDLField = true;
            this.OutputSchema.Fields.Add(hhidField);

            var pidField = new FileField();
            pidField.Type = FileField.FieldType.Integer;
            pidField.Size = 16;
            pidField.MaxLength = 16;
            pidField.IsNullable = false;
            pidField.DisplayName = "PID";
            pidField.IsDLField = true;
            this.OutputSchema.Fields.Add(pidField);
            var addrIdField = new FileField();
            addrIdField.Type = FileField.FieldType.Integer;
            addrIdField.Size = 16;
            addrIdField.MaxLength = 16;
            addrIdField.IsNullable = false;
            addrIdField.DisplayName = "ADDR_ID";
            addrIdField.IsDLField = true;
            this.OutputSchema.Fields.Add(addrIdField);
            return this.OutputSchema;
        }
    }
}
