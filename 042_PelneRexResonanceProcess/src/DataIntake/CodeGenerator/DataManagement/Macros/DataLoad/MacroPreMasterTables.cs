using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;
using System;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad
{
    /// <summary>
    /// Macro that assigns household, person and address keys against the main database, identified
    /// by job id.
    /// </summary>
    public class MacroPreMasterTables : MacroBase
    {
        public const string MacroType = "PreMasterTablesMacro";

        public MacroPreMasterTables(Guid clientId)
        {
            var connectionDetails = DatabaseMapping.DatabaseAdapterFactory.CreateDatabaseConnectionDetails(clientId);
            base.MacroName = MacroType;
            MacroPath = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MacroPath").Value.ToString();
            MacroParams.Add(new DataManagementParameter("jobid", "${jobguidid}"));
            var mainDBName = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MainDatabaseSourceName").Value.ToString(); //Name of the connection that points to the main database
            DataManagementGeneratorHelper.AddConnectionParameters(mainDBName, MacroParams);
        }

        public override FileSchema GetOutputSchema()
        {
            // Copying first means the three key columns are appended after every input column, not
            // into the producer's schema.
            this.OutputSchema = (FileSchema)this.InputSchema.CopySerializorObject();//this is a deep copy

            // HHID, PID and ADDR_ID are all non-nullable 16-digit integers marked as data load
            // fields.
            var field1 = new FileField();
            field1.Type = FileField.FieldType.Integer;
            field1.Size = 16;
            field1.MaxLength = 16;
            field1.IsNullable = false;
            field1.DisplayName = "HHID";
            field1.IsDLField = true;
            this.OutputSchema.Fields.Add(field1);

            var field2 = new FileField();
            field2.Type = FileField.FieldType.Integer;
            field2.Size = 16;
            field2.MaxLength = 16;
            field2.IsNullable = false;
            field2.DisplayName = "PID";
            field2.IsDLField = true;
            this.OutputSchema.Fields.Add(field2);
            var field3 = new FileField();
            field3.Type = FileField.FieldType.Integer;
            field3.Size = 16;
            field3.MaxLength = 16;
            field3.IsNullable = false;
            field3.DisplayName = "ADDR_ID";
            field3.IsDLField = true;
            this.OutputSchema.Fields.Add(field3);
            return this.OutputSchema;
        }
    }
}
