/*
 * Configures a macro step that passes a job token, a brand file name and audit-source connection
 * parameters. GetOutputSchema appends four matching non-nullable columns to a copy of the input
 * layout and then runs a duplicate-name pass.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;
using System;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad
{
	public class MacroBrand : Blocks.MacroBase
	{
		public const string MacroType = "BrandFileMacro";

		public MacroBrand(string fileName, DatabaseConnectionDetails connectionDetails)
		{
			base.MacroName = "BrandFileMacro";
			base.MacroPath = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MacroPath").Value.ToString();
			// jobid receives the literal text ${jobguidid}. Nothing in this class replaces it with
			// a real value.
			base.MacroParams.Add(new DataManagementParameter("jobid", "${jobguidid}"));
			// FileName must be set before the next line, which reads it back as the brandfile
			// value.
			base.FileName = fileName;
			base.MacroParams.Add(new DataManagementParameter("brandfile", base.FileName));
			// The audit source's connection parameters are appended after jobid and brandfile, so
			// they come last in the list.
			string sourceName = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "AuditDatabaseSourceName").Value.ToString();
			DataManagementGeneratorHelper.AddConnectionParameters(sourceName, base.MacroParams);
		}

		public override FileSchema GetOutputSchema()
		{
			FileField seqNumField = new FileField();
			seqNumField.Type = FileField.FieldType.Integer;
			seqNumField.Size = 19;
			seqNumField.MaxLength = 19;
			seqNumField.IsNullable = false;
			seqNumField.DisplayName = "SEQ_NUM";
			seqNumField.IsDLField = true;
			FileField brandDateField = new FileField();
			brandDateField.Type = FileField.FieldType.DateTime;
			brandDateField.IsNullable = false;
			// Month, day, hour, minute and second can appear without leading zeros, while the
			// fraction always has three digits.
			brandDateField.Format = "yyyy-M-d H:m:s.fff";
			brandDateField.DisplayName = "Brand DT";
			brandDateField.IsDLField = true;
			FileField jobIdField = new FileField();
			jobIdField.Type = FileField.FieldType.String;
			jobIdField.IsNullable = false;
			jobIdField.DisplayName = "JobID";
			jobIdField.Size = 64;
			jobIdField.MaxLength = 64;
			jobIdField.IsDLField = true;
			FileField brandFileField = new FileField();
			brandFileField.Type = FileField.FieldType.String;
			brandFileField.Size = 128;
			brandFileField.MaxLength = 128;
			brandFileField.IsNullable = false;
			brandFileField.DisplayName = "Brand File";
			brandFileField.IsDLField = true;
			// The four columns are built first and then appended after every input column.
			// RemoveDuplicateFieldNames then runs over the combined list, which matters when the
			// input already has a column such as JobID.
			base.OutputSchema = (FileSchema)InputSchema.CopySerializorObject();
			base.OutputSchema.Fields.Add(seqNumField);
			base.OutputSchema.Fields.Add(brandDateField);
			base.OutputSchema.Fields.Add(jobIdField);
			base.OutputSchema.Fields.Add(brandFileField);
			base.OutputSchema.Fields.RemoveDuplicateFieldNames();
			return base.OutputSchema;
		}
	}
}
