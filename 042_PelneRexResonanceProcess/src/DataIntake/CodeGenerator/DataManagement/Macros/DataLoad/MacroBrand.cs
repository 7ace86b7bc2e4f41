using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;
using System;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad
{
	/// <summary>
	/// A macro step that stamps each record with a sequence number, a brand time, the job id and
	/// the brand file name.
	/// </summary>
	public class MacroBrand : Blocks.MacroBase
	{
		public const string MacroType = "BrandFileMacro";

		public MacroBrand(string fileName, DatabaseConnectionDetails connectionDetails)
		{
			base.MacroName = "BrandFileMacro";
			base.MacroPath = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MacroPath").Value.ToString();
			// The job id is passed as a placeholder token that is filled in when the job runs, not
			// when this step is built.
			base.MacroParams.Add(new DataManagementParameter("jobid", "${jobguidid}"));
			base.FileName = fileName;
			base.MacroParams.Add(new DataManagementParameter("brandfile", base.FileName));
			// The connection parameters point at the audit database source, not the main one.
			string sourceName = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "AuditDatabaseSourceName").Value.ToString();
			DataManagementGeneratorHelper.AddConnectionParameters(sourceName, base.MacroParams);
		}

		public override FileSchema GetOutputSchema()
		{
			FileField fileField = new FileField();
			fileField.Type = FileField.FieldType.Integer;
			fileField.Size = 19;
			fileField.MaxLength = 19;
			fileField.IsNullable = false;
			fileField.DisplayName = "SEQ_NUM";
			fileField.IsDLField = true;
			FileField fileField2 = new FileField();
			fileField2.Type = FileField.FieldType.DateTime;
			fileField2.IsNullable = false;
			// Single-letter month, day, hour and minute parts accept values without leading zeros,
			// for example "2024-3-7 9:5:2.123".
			fileField2.Format = "yyyy-M-d H:m:s.fff";
			fileField2.DisplayName = "Brand DT";
			fileField2.IsDLField = true;
			FileField fileField3 = new FileField();
			fileField3.Type = FileField.FieldType.String;
			fileField3.IsNullable = false;
			fileField3.DisplayName = "JobID";
			fileField3.Size = 64;
			fileField3.MaxLength = 64;
			fileField3.IsDLField = true;
			FileField fileField4 = new FileField();
			fileField4.Type = FileField.FieldType.String;
			fileField4.Size = 128;
			fileField4.MaxLength = 128;
			fileField4.IsNullable = false;
			fileField4.DisplayName = "Brand File";
			fileField4.IsDLField = true;
			base.OutputSchema = (FileSchema)InputSchema.CopySerializorObject();
			base.OutputSchema.Fields.Add(fileField);
			base.OutputSchema.Fields.Add(fileField2);
			base.OutputSchema.Fields.Add(fileField3);
			base.OutputSchema.Fields.Add(fileField4);
			// Brand fields already present in the input collapse by name rather than appearing
			// twice.
			base.OutputSchema.Fields.RemoveDuplicateFieldNames();
			return base.OutputSchema;
		}
	}
}
