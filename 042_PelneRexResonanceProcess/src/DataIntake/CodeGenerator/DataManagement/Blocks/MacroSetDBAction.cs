/*
 * Builds a macro block that runs a database action for a job. The constructor reads the macro path
 * and the main and audit database source names from the operations database configuration, then
 * fills MacroParams in a fixed order: the job id placeholder, join condition, table name and
 * schema name, then the main and audit connection parameters. The three properties expose the same
 * parameter objects that were added to MacroParams, so setting their values later fills the
 * macro's arguments. Each setter raises a change notification only when the value actually
 * changes, and the output schema is the input schema unchanged.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    /// <summary>
    /// This RIPL macro will call a DB Action.
    /// </summary>
    public class MacroSetDBAction : MacroBase
    {
        public const string MacroType = "SetDBActionMacro";
		/// <summary>
		/// Backing field. The constructor puts this same instance into MacroParams, so assigning a
		/// different object through the setter later leaves the earlier object in that list.
		/// </summary>
		private DataManagementParameter _JoinCondition;
        /// <summary>
        /// Join Condition
        /// </summary>
		[SerializorProperty("jc")]
        public DataManagementParameter JoinCondition
        {
			get { return _JoinCondition; }
			set
			{
				// Returning early when the new value equals the current one keeps PropertyChanged
				// from firing for no-op assignments; the TableName and Schema setters follow the
				// same rule.
				if (_JoinCondition == value)
					return;

				_JoinCondition = value;
				this.RaisePropertyChanged("JoinCondition");
			}
		}

		private DataManagementParameter _TableName;
        /// <summary>
        /// Table Name
        /// </summary>
		[SerializorProperty("tn")]
        public DataManagementParameter TableName
        {
			get { return _TableName; }
			set
			{
				if (_TableName == value)
					return;

				_TableName = value;
				this.RaisePropertyChanged("TableName");
			}
		}

		private DataManagementParameter _Schema;
        /// <summary>
        /// Schema
        /// </summary>
		[SerializorProperty("s")]
        public DataManagementParameter Schema
        {
			get { return _Schema; }
			set
			{
				if (_Schema == value)
					return;

				_Schema = value;
				this.RaisePropertyChanged("Schema");
			}
		}

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connectionDetails"></param>
        public MacroSetDBAction(DatabaseConnectionDetails connectionDetails)
        {
            MacroName = MacroSetDBAction.MacroType;
            MacroPath = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MacroPath", false).Value.ToString();
            // The job id is passed as the literal text ${jobguidid}, not as a value read here.
            MacroParams.Add(new DataManagementParameter("jobid", "${jobguidid}"));
            JoinCondition = new DataManagementParameter();
			JoinCondition.Key = "joincondition";
			MacroParams.Add(JoinCondition);
            TableName = new DataManagementParameter();
			TableName.Key = "tablename";
            Schema = new DataManagementParameter();
            Schema.Key = "schemaname";
			MacroParams.Add(TableName);
            MacroParams.Add(Schema);
            // The main database connection parameters are added after the three action parameters,
            // so they follow schemaname in MacroParams.
            var connectionString = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MainDatabaseSourceName", false).Value.ToString();

            DataManagementGeneratorHelper.AddConnectionParameters(connectionString, MacroParams);
            connectionString = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "AuditDatabaseSourceName", false).Value.ToString();
            // Audit sources whose name starts with "NORTALIA" are registered under the "auditdb" prefix
            // and all others under "audit", so a rename of the source changes which parameter
            // names the macro receives.
            if (connectionString.StartsWith("NORTALIA"))
            {
                DataManagementGeneratorHelper.AddConnectionParameters("auditdb", connectionString, MacroParams);
            }
            else
            {
                DataManagementGeneratorHelper.AddConnectionParameters("audit", connectionString, MacroParams);
            }
        }

		/// <summary>
		/// Passes the input schema through unchanged as the output schema.
		/// </summary>
		public override FileSchema GetOutputSchema()
		{
			return (InputSchema);
		}
    }
}
