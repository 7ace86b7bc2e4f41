/*
 * Defines the full address-parse macro. Its output schema is the input schema plus 16 standardized
 * address string columns. The constructor names the macro, looks up its path from the client's
 * operation-database configuration and registers a single empty "addressline" parameter.
 * SetParameters must supply InputSchema before GetOutputSchema runs, because the output is built
 * from that schema.
 */
namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad
{
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
    using PelneRex.Resonance.Process.DataIntake.FileDefinition;
    using PelneRex.Shared.Configuration;
    using PelneRex.Shared.Serialization;
    using System;

    public class MacroAddressFullParse : MacroBase
    {
        #region Constants

        public const string MacroType = "FullAddressParseMacro";

        #endregion

        #region Fields
        /// <summary>
        /// The same object is stored here and in MacroParams, so a value set through AddressLine is
        /// seen in the macro parameter list.
        /// </summary>
        private DataManagementParameter _AddressLine;
        #endregion

        #region Constructors

        /// <summary>
        /// Resolves the client's connection details from clientId. The macro path comes from the
        /// "MacroPath" setting read against the client's operation database.
        /// </summary>
        public MacroAddressFullParse(Guid clientId)
        {
            this.MacroName = MacroType;

            DatabaseConnectionDetails clientDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(clientId);

            this.MacroPath = ConfigurationHelper.GetValue(clientDetails.ConnectionStrings.OperationDatabase, "MacroPath", false).Value.ToString();

            this.AddressLine = new DataManagementParameter("addressline", string.Empty);
            this.MacroParams.Add(this.AddressLine);
        }

        /// <summary>
        /// Only records the schema; GetOutputSchema copies this InputSchema, so call this first.
        /// </summary>
        public void SetParameters(FileSchema schema)
        {
            this.InputSchema = schema;
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Serialized under "adrline"; the setter raises AddressLine only when the reference
        /// differs under ==.
        /// </summary>
        [SerializorProperty("adrline")]
        public DataManagementParameter AddressLine
        {
            get
            {
                return this._AddressLine;
            }

            set
            {
                if (this._AddressLine == value)
                {
                    return;
                }

                this._AddressLine = value;
                this.RaisePropertyChanged("AddressLine");
            }
        }

        #endregion

        /// <summary>
        /// Starts from InputSchema.CopySerializorObject() and then appends 16 string columns in a
        /// fixed order. Widths range from 128 for the address lines down to 1 for the type and
        /// status codes.
        /// </summary>
        public override FileSchema GetOutputSchema()
        {
            this.OutputSchema = (FileSchema)InputSchema.CopySerializorObject();

            var addressline1Field = AddStringFileField("RP_STD_ADDR_LINE1", 128, OutputSchema);
            var addressline2Field = AddStringFileField("RP_STD_ADDR_LINE2", 128, OutputSchema);
            var cityField = AddStringFileField("RP_STD_CITY", 64, OutputSchema);
            var stateField = AddStringFileField("RP_STD_STATE_CD", 2, OutputSchema);
            // ZIP and ZIP4 are split into separate string fields of 5 and 4 characters.
            var zipField = AddStringFileField("RP_STD_ZIP", 5, OutputSchema);
            var zip4Field = AddStringFileField("RP_STD_ZIP4", 4, OutputSchema);
            var addressNumberField = AddStringFileField("RP_STD_ADDR_NUMBER", 32, OutputSchema);
            var preDirectionalField = AddStringFileField("RP_STD_STREET_PRE_DIRECTIONAL", 32, OutputSchema);
            var streetNameField = AddStringFileField("RP_STD_STREET_NAME", 64, OutputSchema);
            var streetSuffixField = AddStringFileField("RP_STD_STREET_SUFFIX", 64, OutputSchema);
            var postDirectionalField = AddStringFileField("RP_STD_STREET_POST_DIRECTIONAL", 32, OutputSchema);
            var suiteField = AddStringFileField("RP_STD_SUITE", 32, OutputSchema);
            var suiteAbbrvField = AddStringFileField("RP_STD_SUITE_ABBR", 16, OutputSchema);
            var suiteNumberField = AddStringFileField("RP_STD_SUITE_NUMBER", 16, OutputSchema);
            var addrTypeCodeField = AddStringFileField("RP_STD_ADDR_TYPE_CD", 1, OutputSchema);
            var statusCodeField = AddStringFileField("RP_STD_STATUS_CD", 1, OutputSchema);

            return OutputSchema;
        }
    }
}
