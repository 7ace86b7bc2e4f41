/*
 * Defines the create-metrics schema-validation macro, which outputs a fresh seven-column schema
 * for one validation run. The columns are an instance id, start and end times, and four line
 * counts: lines in file, validated, failed and total failures. The macro path comes from the
 * "SchemaValidationPath" setting. Display names here are written without spaces, unlike the
 * sibling validation macros.
 */
namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.SchemaValidation
{
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
    using PelneRex.Resonance.Process.DataIntake.FileDefinition;
    using PelneRex.Shared.Configuration;
    using System;

    public class DataManagementBlockCreateMetrics : MacroBase
    {
        #region Public Constants

        public const String SchemaMacroType = "CreateMetricsMacro";

        #endregion

        #region Public Constructors

        /// <summary>
        /// Uses the given connection details directly to read the "SchemaValidationPath" setting.
        /// </summary>
        public DataManagementBlockCreateMetrics(DatabaseConnectionDetails connectionDetails)
        {
            this.MacroName = SchemaMacroType;
            this.MacroPath = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "SchemaValidationPath", false).Value.ToString();
        }

        #endregion
        /// <summary>
        /// Builds a new schema each call without reading any input schema. The seven non-nullable
        /// columns are added in the listed order.
        /// </summary>
        public override FileSchema GetOutputSchema()
        {
            this.OutputSchema = new FileSchema();

            var guidField = new FileField
                                {
                                    Type = FileField.FieldType.String,
                                    Size = 64,
                                    MaxLength = 64,
                                    IsNullable = false,
                                    DisplayName = "VALIDATIONINSTANCEID"
                                };
            OutputSchema.Fields.Add(guidField);

            // The format "yyyy-M-d H:m:s.fff" uses no leading zeros except on the year and
            // milliseconds. For example, 9 h 5 min 7 s and 42 ms renders its time part as
            // "9:5:7.042".
            var dtStartField = new FileField
            {
                Type = FileField.FieldType.DateTime,
                IsNullable = false,
                DisplayName = "VALIDATIONSTARTTIME",
                Format = "yyyy-M-d H:m:s.fff"
            };
            OutputSchema.Fields.Add(dtStartField);

            // Same non-padded format as the start time, so both timestamps parse the same way.
            var dtEndField = new FileField
            {
                Type = FileField.FieldType.DateTime,
                IsNullable = false,
                DisplayName = "VALIDATIONENDTIME",
                Format = "yyyy-M-d H:m:s.fff"
            };
            OutputSchema.Fields.Add(dtEndField);

            // Each of the four counts is an integer column with Size and MaxLength 12.
            var lineInFileField = new FileField
            {
                Type = FileField.FieldType.Integer,
                Size = 12,
                MaxLength = 12,
                IsNullable = false,
                DisplayName = "NOLINESINFILE",
            };
            OutputSchema.Fields.Add(lineInFileField);

            var lineValidatedField = new FileField
            {
                Type = FileField.FieldType.Integer,
                Size = 12,
                MaxLength = 12,
                IsNullable = false,
                DisplayName = "NOLINESVALIDATED",
            };
            OutputSchema.Fields.Add(lineValidatedField);

            var lineFailedField = new FileField
            {
                Type = FileField.FieldType.Integer,
                Size = 12,
                MaxLength = 12,
                IsNullable = false,
                DisplayName = "NOLINESFAILED",
            };
            OutputSchema.Fields.Add(lineFailedField);

            var totalFailedField = new FileField
            {
                Type = FileField.FieldType.Integer,
                Size = 12,
                MaxLength = 12,
                IsNullable = false,
                DisplayName = "TOTALFAILURES",
            };
            OutputSchema.Fields.Add(totalFailedField);

            return OutputSchema;
        }
    }
}
