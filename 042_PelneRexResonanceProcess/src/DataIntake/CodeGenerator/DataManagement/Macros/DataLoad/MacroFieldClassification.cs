using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad
{
	/// <summary>
	/// A macro step that reports per-field classification statistics for a job rather than passing
	/// the input records through.
	/// </summary>
	public class MacroFieldClassification : Blocks.MacroBase
	{
		public const string MacroType = "FieldClassificationMacro";

		public MacroFieldClassification(DatabaseConnectionDetails connectionDetails)
		{
			base.MacroName = "FieldClassificationMacro";
			base.MacroPath = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MacroPath").Value.ToString();
			base.MacroParams.Add(new DataManagementParameter("jobid", "${jobguidid}"));
			// The token file and token count file paths both come from the client's operation
			// database configuration.
			string text = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "FieldAnalysisTokenFile").Value.ToString();
			string text2 = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "FieldAnalysisTokenCount").Value.ToString();
			base.MacroParams.Add(new DataManagementParameter("tokensFile", text));
			base.MacroParams.Add(new DataManagementParameter("countsFile", text2));
		}

		public override FileSchema GetOutputSchema()
		{
			// The schema starts empty and ignores the input schema, because the output holds one
			// row per input field with its statistics.
			base.OutputSchema = new FileSchema();
			FileField fileField = new FileField();
			fileField.Type = FileField.FieldType.String;
			fileField.Size = 64;
			fileField.MaxLength = 64;
			fileField.IsNullable = false;
			fileField.DisplayName = "JOBID";
			base.OutputSchema.Fields.Add(fileField);
			FileField fileField2 = new FileField();
			fileField2.Type = FileField.FieldType.String;
			fileField2.Size = 128;
			fileField2.MaxLength = 128;
			fileField2.IsNullable = false;
			fileField2.DisplayName = "InputFieldName";
			base.OutputSchema.Fields.Add(fileField2);
			FileField fileField3 = new FileField();
			fileField3.Type = FileField.FieldType.Integer;
			// A size of 12 holds counts of up to 12 digits.
			fileField3.Size = 12;
			fileField3.MaxLength = 12;
			fileField3.IsNullable = false;
			fileField3.DisplayName = "RecordCount";
			base.OutputSchema.Fields.Add(fileField3);
			FileField fileField4 = new FileField();
			fileField4.Type = FileField.FieldType.Integer;
			fileField4.Size = 12;
			fileField4.MaxLength = 12;
			fileField4.IsNullable = false;
			fileField4.DisplayName = "TokenCount";
			base.OutputSchema.Fields.Add(fileField4);
			FileField fileField5 = new FileField();
			fileField5.Type = FileField.FieldType.String;
			fileField5.Size = 128;
			fileField5.MaxLength = 128;
			fileField5.IsNullable = false;
			fileField5.DisplayName = "FieldClassification";
			base.OutputSchema.Fields.Add(fileField5);
			FileField fileField6 = new FileField();
			fileField6.Type = FileField.FieldType.String;
			// Weights and averages are carried as strings with six decimal places, and one extra
			// character of length is allowed beyond the size.
			fileField6.Size = 18;
			fileField6.MaxLength = 19;
			fileField6.Scale = 6;
			fileField6.IsNullable = false;
			fileField6.DisplayName = "Weight";
			base.OutputSchema.Fields.Add(fileField6);
			FileField fileField7 = new FileField();
			fileField7.Type = FileField.FieldType.String;
			fileField7.Size = 18;
			fileField7.MaxLength = 19;
			fileField7.Scale = 6;
			fileField7.IsNullable = false;
			fileField7.DisplayName = "AverageTokensReference";
			base.OutputSchema.Fields.Add(fileField7);
			FileField fileField8 = new FileField();
			fileField8.Type = FileField.FieldType.String;
			fileField8.Size = 18;
			fileField8.MaxLength = 19;
			fileField8.Scale = 6;
			fileField8.IsNullable = false;
			fileField8.DisplayName = "AverageTokens";
			base.OutputSchema.Fields.Add(fileField8);
			FileField fileField9 = new FileField();
			fileField9.Type = FileField.FieldType.DateTime;
			// This format uses lowercase "yyyy", like the lowercase year in the brand step's
			// format.
			fileField9.Format = "M/d/yyyy H:m:s.fff";
			fileField9.IsNullable = false;
			fileField9.DisplayName = "FieldClassificationTime";
			base.OutputSchema.Fields.Add(fileField9);
			return base.OutputSchema;
		}
	}
}
