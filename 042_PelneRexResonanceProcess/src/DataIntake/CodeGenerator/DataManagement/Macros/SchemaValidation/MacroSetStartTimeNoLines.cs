/*
 * Defines the set-start-time macro, which outputs a fresh four-column schema: a validation
 * instance id, a start time and two integer counts. The counts are lines in the file and lines
 * validated. The macro path is read from the "SchemaValidationPath" setting of the supplied
 * operation database, the same setting used by the other schema-validation macros.
 */
namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.SchemaValidation
{
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
    using PelneRex.Resonance.Process.DataIntake.FileDefinition;
    using PelneRex.Shared.Configuration;
    using System;

    public class MacroSetStartTimeNoLines : MacroBase
    {
        #region Public Constants


        public const String SchemaMacroType = "SetStartTimeNoLinesMacro";

        #endregion

        #region Public Constructors

        /// <summary>
        /// Receives connection details that are already resolved and reads only the
        /// "SchemaValidationPath" setting from them.
        /// </summary>
        public MacroSetStartTimeNoLines(DatabaseConnectionDetails connectionDetails)
        {
            this.MacroName = SchemaMacroType;
            this.MacroPath = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "SchemaValidationPath", false).Value.ToString();
        }

        #endregion
        /// <summary>
        /// Returns a newly built schema each time, with columns in the order id, start time, lines
        /// in file, lines validated.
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
                DisplayName = "VALIDATION INSTANCE ID"
            };
            OutputSchema.Fields.Add(guidField);

            // Uses the same "yyyy-M-d H:m:s.fff" format as the end-time macro, so start and end
            // values are written alike.
            var dtField = new FileField
            {
                Type = FileField.FieldType.DateTime,
                IsNullable = false,
                DisplayName = "VALIDATION START TIME",
                Format = "yyyy-M-d H:m:s.fff"
            };
            OutputSchema.Fields.Add(dtField);

            // Both counts are non-nullable integers with width 12.
            var lineField = new FileField
            {
                Type = FileField.FieldType.Integer,
                Size = 12,
                MaxLength = 12,
                IsNullable = false,
                DisplayName = "NO LINES IN FILE",
            };
            OutputSchema.Fields.Add(lineField);

            var failuresField = new FileField
            {
                Type = FileField.FieldType.Integer,
                Size = 12,
                MaxLength = 12,
                IsNullable = false,
                DisplayName = "NO LINES VALIDATED",
            };
            OutputSchema.Fields.Add(failuresField);

            return OutputSchema;
        }
    }
}
