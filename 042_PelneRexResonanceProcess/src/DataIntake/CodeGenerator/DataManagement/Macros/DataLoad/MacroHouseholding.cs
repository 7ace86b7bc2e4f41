/*
 * Configures a macro step with job, connection and matching-score parameters. It extends a copy of
 * the input layout with three non-nullable integer id columns of size 16, each flagged IsDLField.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad
{
	public class MacroHouseholding : Blocks.MacroBase
	{
		public const string MacroType = "HouseholdingMacro";

		public MacroHouseholding(System.Guid clientId)
		{
			DatabaseConnectionDetails databaseConnectionDetails = DatabaseMapping.DatabaseAdapterFactory.CreateDatabaseConnectionDetails(clientId);
			base.MacroName = "HouseholdingMacro";
			base.MacroPath = ConfigurationHelper.GetValue(databaseConnectionDetails.ConnectionStrings.OperationDatabase, "MacroPath").Value.ToString();
			base.MacroParams.Add(new DataManagementParameter("jobid", "${jobguidid}"));
			// The main database source supplies the connection parameters, which sit between jobid
			// and datasourceid in the list.
			string sourceName = ConfigurationHelper.GetValue(databaseConnectionDetails.ConnectionStrings.OperationDatabase, "MainDatabaseSourceName").Value.ToString();
			DataManagementGeneratorHelper.AddConnectionParameters(sourceName, base.MacroParams);
			// datasourceid gets the same literal token text as jobid.
			base.MacroParams.Add(new DataManagementParameter("datasourceid", "${jobguidid}"));
			// All three score parameters share one text value, passed exactly as written.
			base.MacroParams.Add(new DataManagementParameter("firstnamescore", "Medium (74)"));
			base.MacroParams.Add(new DataManagementParameter("lastnamescore", "Medium (74)"));
			base.MacroParams.Add(new DataManagementParameter("addressscore", "Medium (74)"));
		}

		public override FileSchema GetOutputSchema()
		{
			// Unlike the brand and error steps, this method does not call
			// RemoveDuplicateFieldNames after adding its columns.
			base.OutputSchema = (FileSchema)InputSchema.CopySerializorObject();
			FileField hhidField = new FileField
			{
				Type = FileField.FieldType.Integer,
				Size = 16,
				MaxLength = 16,
				IsNullable = false,
				DisplayName = "HHID",
				IsDLField = true
			};
			base.OutputSchema.Fields.Add(hhidField);
			FileField pidField = new FileField
			{
				Type = FileField.FieldType.Integer,
				Size = 16,
				MaxLength = 16,
				IsNullable = false,
				DisplayName = "PID",
				IsDLField = true
			};
			base.OutputSchema.Fields.Add(pidField);
			FileField addrIdField = new FileField
			{
				Type = FileField.FieldType.Integer,
				Size = 16,
				MaxLength = 16,
				IsNullable = false,
				DisplayName = "ADDR_ID",
				IsDLField = true
			};
			base.OutputSchema.Fields.Add(addrIdField);

			return base.OutputSchema;
		}
	}
}
