/*
 * Defines the count-failures schema-validation macro, whose output is a new three-column schema.
 * The three columns are a validation instance id and two counts of failed lines and total
 * failures, none nullable. The macro path is read from the "SchemaValidationPath" setting of the
 * supplied operation database.
 */
namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.SchemaValidation
{
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
    using PelneRex.Resonance.Process.DataIntake.FileDefinition;
    using PelneRex.Shared.Configuration;
    using System;

    public class DataManagementBlockCountFailures : MacroBase
    {
        #region Public Constants

        public const String SchemaMacroType = "CountFailuresMacro";

        #endregion

        #region Public Constructors

        /// <summary>
        /// Takes connection details that are already resolved, unlike the macros that resolve them
        /// from a client id.
        /// </summary>
        public DataManagementBlockCountFailures(DatabaseConnectionDetails connectionDetails)
        {
            this.MacroName = SchemaMacroType;
            this.MacroPath = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "SchemaValidationPath", false).Value.ToString();
        }

        #endregion

        /// <summary>
        /// Ignores any input schema and returns a fresh schema each call. Columns are added in the
        /// order id, lines failed, total failures.
        /// </summary>
        public override FileSchema GetOutputSchema()
        {
            this.OutputSchema = new FileSchema();

            // A 64-character string is wide enough for a Guid in its 36-character default text
            // form.
            var guidField = new FileField
                                {
                                    Type = FileField.FieldType.String,
                                    Size = 64,
                                    MaxLength = 64,
                                    IsNullable = false,
                                    DisplayName = "VALIDATION INSTANCE ID"
                                };
            OutputSchema.Fields.Add(guidField);

            // Integer counts use width 12 for both Size and MaxLength.
            var lineField = new FileField
            {
                Type = FileField.FieldType.Integer,
                Size = 12,
                MaxLength = 12,
                IsNullable = false,
                DisplayName = "NO LINES FAILED",
            };
            OutputSchema.Fields.Add(lineField);

            var totalField = new FileField
            {
                Type = FileField.FieldType.Integer,
                Size = 12,
                MaxLength = 12,
                IsNullable = false,
                DisplayName = "TOTAL FAILURES",
            };
            OutputSchema.Fields.Add(totalField);

            return OutputSchema;
        }
    }
}
