/*
 * Configures a macro step whose constructor sets only the macro folder from the operation
 * database. Its output layout is a copy of the input layout plus one non-nullable errormessage
 * string column of size 1024, followed by a duplicate-name pass over all fields.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad
{
	public class MacroError : Blocks.MacroBase
	{
		public const string MacroType = "ErrorMacro";

		public MacroError(DatabaseConnectionDetails connectionDetails)
		{
			base.MacroName = "ErrorMacro";
			base.MacroPath = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MacroPath").Value.ToString();
		}

		public override FileSchema GetOutputSchema()
		{
			FileField fileField = new FileField();
			fileField.Type = FileField.FieldType.String;
			fileField.Size = 1024;
			fileField.MaxLength = 1024;
			fileField.IsNullable = false;
			fileField.DisplayName = "errormessage";
			base.OutputSchema = (FileSchema)InputSchema.CopySerializorObject();
			base.OutputSchema.Fields.Add(fileField);
			base.OutputSchema.Fields.RemoveDuplicateFieldNames();
			return base.OutputSchema;
		}
	}
}
