/*
 * Defines the set-end-time schema-validation macro, whose fresh output schema has two columns. The
 * columns are a 64-character validation instance id and a non-nullable end time in the format
 * "yyyy-M-d H:m:s.fff". The constructor resolves the client's connection details itself and reads
 * the macro path from the "SchemaValidationPath" setting.
 */
namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.SchemaValidation
{
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
    using PelneRex.Resonance.Process.DataIntake.FileDefinition;
    using PelneRex.Shared.Configuration;
    using System;

    public class DataManagementBlockSetEndTime : MacroBase
    {
        #region Public Constants

        public const String SchemaMacroType = "SetEndTimeMacro";

        #endregion

        #region Public Constructors

        /// <summary>
        /// Resolves the client's connection details from clientId before reading the configuration,
        /// instead of receiving them ready-made.
        /// </summary>
        public DataManagementBlockSetEndTime(Guid clientId)
        {
            DatabaseConnectionDetails clientDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(clientId);

            this.MacroName = SchemaMacroType;
            this.MacroPath = ConfigurationHelper.GetValue(clientDetails.ConnectionStrings.OperationDatabase, "SchemaValidationPath", false).Value.ToString();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a new schema on every call and ignores any input schema. The id column is added
        /// first and the end time second.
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

            // The DateTime field sets no Size or MaxLength, only the non-padded timestamp format.
            var dtField = new FileField
                              {
                                  Type = FileField.FieldType.DateTime,
                                  IsNullable = false,
                                  DisplayName = "VALIDATION END TIME",
                                  Format = "yyyy-M-d H:m:s.fff"
                              };
            OutputSchema.Fields.Add(dtField);

            return OutputSchema;
        }
        #endregion
    }
}
