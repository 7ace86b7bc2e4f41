/*
 * Configures a macro step that passes the job token and two file settings read from the operation
 * database. It also describes an output layout that stands on its own. Unlike the steps that
 * extend their input, GetOutputSchema starts from an empty FileSchema and never reads InputSchema,
 * so no input column reaches the output. The eight columns are added in a fixed order: job id,
 * input field name, two counts, classification, three scaled values and a timestamp.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad
{
	public class MacroFieldClassification : Blocks.MacroBase
	{
		public const string MacroType = "FieldClassificationMacro";

		public MacroFieldClassification(DatabaseConnectionDetails connectionDetails)
		{
			base.MacroName = "FieldClassificationMacro";
			base.MacroPath = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MacroPath").Value.ToString();
			base.MacroParams.Add(new DataManagementParameter("jobid", "${jobguidid}"));
			// Both settings are read once, at construction, so tokensFile and countsFile keep the
			// values the configuration held at that moment.
			string tokenFile = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "FieldAnalysisTokenFile").Value.ToString();
			string tokenCountFile = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "FieldAnalysisTokenCount").Value.ToString();
			base.MacroParams.Add(new DataManagementParameter("tokensFile", tokenFile));
			base.MacroParams.Add(new DataManagementParameter("countsFile", tokenCountFile));
		}

		public override FileSchema GetOutputSchema()
		{
			// A new schema replaces any earlier OutputSchema on each call, so calling twice does
			// not double the columns.
			base.OutputSchema = new FileSchema();
			FileField jobIdField = new FileField();
			jobIdField.Type = FileField.FieldType.String;
			jobIdField.Size = 64;
			jobIdField.MaxLength = 64;
			jobIdField.IsNullable = false;
			jobIdField.DisplayName = "JOBID";
			base.OutputSchema.Fields.Add(jobIdField);
			FileField inputFieldNameField = new FileField();
			inputFieldNameField.Type = FileField.FieldType.String;
			inputFieldNameField.Size = 128;
			inputFieldNameField.MaxLength = 128;
			inputFieldNameField.IsNullable = false;
			inputFieldNameField.DisplayName = "InputFieldName";
			base.OutputSchema.Fields.Add(inputFieldNameField);
			// The two count columns are non-nullable integers of size 12, smaller than the size 19
			// used for integer ids in the brand and master-table steps.
			FileField recordCountField = new FileField();
			recordCountField.Type = FileField.FieldType.Integer;
			recordCountField.Size = 12;
			recordCountField.MaxLength = 12;
			recordCountField.IsNullable = false;
			recordCountField.DisplayName = "RecordCount";
			base.OutputSchema.Fields.Add(recordCountField);
			FileField tokenCountField = new FileField();
			tokenCountField.Type = FileField.FieldType.Integer;
			tokenCountField.Size = 12;
			tokenCountField.MaxLength = 12;
			tokenCountField.IsNullable = false;
			tokenCountField.DisplayName = "TokenCount";
			base.OutputSchema.Fields.Add(tokenCountField);
			FileField fieldClassificationField = new FileField();
			fieldClassificationField.Type = FileField.FieldType.String;
			fieldClassificationField.Size = 128;
			fieldClassificationField.MaxLength = 128;
			fieldClassificationField.IsNullable = false;
			fieldClassificationField.DisplayName = "FieldClassification";
			base.OutputSchema.Fields.Add(fieldClassificationField);
			// Weight and both average columns are string-typed, yet each also sets Scale to 6,
			// with Size 18 and MaxLength 19.
			FileField weightField = new FileField();
			weightField.Type = FileField.FieldType.String;
			weightField.Size = 18;
			weightField.MaxLength = 19;
			weightField.Scale = 6;
			weightField.IsNullable = false;
			weightField.DisplayName = "Weight";
			base.OutputSchema.Fields.Add(weightField);
			FileField averageTokensReferenceField = new FileField();
			averageTokensReferenceField.Type = FileField.FieldType.String;
			averageTokensReferenceField.Size = 18;
			averageTokensReferenceField.MaxLength = 19;
			averageTokensReferenceField.Scale = 6;
			averageTokensReferenceField.IsNullable = false;
			averageTokensReferenceField.DisplayName = "AverageTokensReference";
			base.OutputSchema.Fields.Add(averageTokensReferenceField);
			FileField averageTokensField = new FileField();
			averageTokensField.Type = FileField.FieldType.String;
			averageTokensField.Size = 18;
			averageTokensField.MaxLength = 19;
			averageTokensField.Scale = 6;
			averageTokensField.IsNullable = false;
			averageTokensField.DisplayName = "AverageTokens";
			base.OutputSchema.Fields.Add(averageTokensField);
			FileField fieldClassificationTimeField = new FileField();
			fieldClassificationTimeField.Type = FileField.FieldType.DateTime;
			// This format uses lowercase "yyyy", like the lowercase year in the brand step's
			// format.
			fieldClassificationTimeField.Format = "M/d/yyyy H:m:s.fff";
			fieldClassificationTimeField.IsNullable = false;
			fieldClassificationTimeField.DisplayName = "FieldClassificationTime";
			base.OutputSchema.Fields.Add(fieldClassificationTimeField);
			return base.OutputSchema;
		}
	}
}
