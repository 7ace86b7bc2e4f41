/*
 * Builds a macro block that writes the error file for a job. The constructor reads the macro path
 * from the operations database configuration and adds three parameters to MacroParams in this
 * order: input file name, error file name and error line number. Each property exposes the same
 * parameter object held in MacroParams, so setting its value fills that macro argument. Setters
 * raise a change notification only when the value changes, and the output schema is the input
 * schema unchanged.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    /// <summary>
    /// This RIPL macro will write the error file.
    /// </summary>
    public class MacroWriteErrorFile : MacroBase
    {
        public const string MacroType = "WriteErrorFileMacro";
		/// <summary>
		/// Backing field. The constructor puts this instance into MacroParams, so assigning a
		/// different object later does not change what MacroParams holds.
		/// </summary>
		private DataManagementParameter _InputFileName;
        /// <summary>
        /// Input File Name
        /// </summary>
        [SerializorProperty("ifn")]
        public DataManagementParameter InputFileName
        {
			get { return _InputFileName; }
			set
			{
				if (_InputFileName == value)
					return;

				_InputFileName = value;
				this.RaisePropertyChanged("InputFileName");
			}
		}

		private DataManagementParameter _ErrorFileName;
        /// <summary>
        /// Error File Name
        /// </summary>
        [SerializorProperty("efn")]
        public DataManagementParameter ErrorFileName
        {
			get { return _ErrorFileName; }
			set
			{
				if (_ErrorFileName == value)
					return;

				_ErrorFileName = value;
				this.RaisePropertyChanged("ErrorFileName");
			}
		}

		private DataManagementParameter _ErrorLineNumber;
        /// <summary>
        /// Error Line Number
        /// </summary>
		[SerializorProperty("eln")]
        public DataManagementParameter ErrorLineNumber
        {
			get { return _ErrorLineNumber; }
			set
			{
				if (_ErrorLineNumber == value)
					return;

				_ErrorLineNumber = value;
				this.RaisePropertyChanged("ErrorLineNumber");
			}
		}

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connectionDetails"></param>
        public MacroWriteErrorFile(DatabaseConnectionDetails connectionDetails)
        {
            MacroName = MacroWriteErrorFile.MacroType;
            MacroPath = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MacroPath", false).Value.ToString();
            
            InputFileName = new DataManagementParameter();
			InputFileName.Key = "InputFileName";
			MacroParams.Add(InputFileName);

            ErrorFileName = new DataManagementParameter();
			ErrorFileName.Key = "ErrorFileName";
			MacroParams.Add(ErrorFileName);

            ErrorLineNumber = new DataManagementParameter();
			// The error line number is sent to the macro under the key SkipLines, not
			// ErrorLineNumber, so anything reading the macro's arguments must use that key.
			ErrorLineNumber.Key = "SkipLines";
			MacroParams.Add(ErrorLineNumber);
        }

		public override FileSchema GetOutputSchema()
		{
			return (InputSchema);
		}
    }
}
