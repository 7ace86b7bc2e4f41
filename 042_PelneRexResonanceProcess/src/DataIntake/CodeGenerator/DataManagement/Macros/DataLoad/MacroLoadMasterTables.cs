/*
 * Configures a macro step with job and connection parameters plus three more that start empty, and
 * extends a copy of the input layout with three id columns. The constructor creates FileType,
 * ClientAccountID and ClientTransactionID and adds each to MacroParams after the connection
 * parameters. The same objects stay reachable through the properties.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad
{
	public class MacroLoadMasterTables : Blocks.MacroBase
	{
		/// <summary>
		/// Matches the literal given to MacroName in the constructor, but the two are separate
		/// strings.
		/// </summary>
		public const string MacroType = "LoadMasterTablesMacro";

		/// <summary>
		/// The setters notify only when == reports a change. Replacing one of these objects does
		/// not update the entry already added to MacroParams.
		/// </summary>
		private DataManagementParameter _FileType;

		private DataManagementParameter _ClientAccountID;

		private DataManagementParameter _ClientTransactionID;

		[SerializorProperty("ft")]
		public DataManagementParameter FileType
		{
			get
			{
				return _FileType;
			}
			set
			{
				if (!(_FileType == value))
				{
					_FileType = value;
					RaisePropertyChanged("FileType");
				}
			}
		}

		[SerializorProperty("caid")]
		public DataManagementParameter ClientAccountID
		{
			get
			{
				return _ClientAccountID;
			}
			set
			{
				if (!(_ClientAccountID == value))
				{
					_ClientAccountID = value;
					RaisePropertyChanged("ClientAccountID");
				}
			}
		}

		[SerializorProperty("ctid")]
		public DataManagementParameter ClientTransactionID
		{
			get
			{
				return _ClientTransactionID;
			}
			set
			{
				if (!(_ClientTransactionID == value))
				{
					_ClientTransactionID = value;
					RaisePropertyChanged("ClientTransactionID");
				}
			}
		}

		public MacroLoadMasterTables(Guid clientId)
		{
			// Connection details are looked up from clientId once, and the same details supply
			// both MacroPath and the main database source name.
			DatabaseConnectionDetails databaseConnectionDetails = DatabaseMapping.DatabaseAdapterFactory.CreateDatabaseConnectionDetails(clientId);
			base.MacroName = "LoadMasterTablesMacro";
			base.MacroPath = ConfigurationHelper.GetValue(databaseConnectionDetails.ConnectionStrings.OperationDatabase, "MacroPath").Value.ToString();
			base.MacroParams.Add(new DataManagementParameter("jobid", "${jobguidid}"));
			string sourceName = ConfigurationHelper.GetValue(databaseConnectionDetails.ConnectionStrings.OperationDatabase, "MainDatabaseSourceName").Value.ToString();
			DataManagementGeneratorHelper.AddConnectionParameters(sourceName, base.MacroParams);
			// These three are added last, after jobid and the connection parameters, so their
			// positions in the list depend on how many entries AddConnectionParameters appends.
			FileType = new DataManagementParameter("filetype", "");
			base.MacroParams.Add(FileType);
			ClientAccountID = new DataManagementParameter("clientaccountid", "");
			base.MacroParams.Add(ClientAccountID);
			ClientTransactionID = new DataManagementParameter("clienttransactionid", "");
			base.MacroParams.Add(ClientTransactionID);
		}

		public override FileSchema GetOutputSchema()
		{
			// The three columns are non-nullable integers of size 19. Unlike the householding ids,
			// they are not flagged IsDLField, and they are appended after all input columns with
			// no duplicate-name pass.
			base.OutputSchema = (FileSchema)InputSchema.CopySerializorObject();
			FileField accountIdField = new FileField();
			accountIdField.Type = FileField.FieldType.Integer;
			accountIdField.Size = 19;
			accountIdField.MaxLength = 19;
			accountIdField.IsNullable = false;
			accountIdField.DisplayName = "RP_ACCOUNT_ID";
			base.OutputSchema.Fields.Add(accountIdField);
			FileField prospectIdField = new FileField();
			prospectIdField.Type = FileField.FieldType.Integer;
			prospectIdField.Size = 19;
			prospectIdField.MaxLength = 19;
			prospectIdField.IsNullable = false;
			prospectIdField.DisplayName = "RP_PROSPECT_ID";
			base.OutputSchema.Fields.Add(prospectIdField);
			FileField transactionIdField = new FileField();
			transactionIdField.Type = FileField.FieldType.Integer;
			transactionIdField.Size = 19;
			transactionIdField.MaxLength = 19;
			transactionIdField.IsNullable = false;
			transactionIdField.DisplayName = "RP_TRANSACTION_ID";
			base.OutputSchema.Fields.Add(transactionIdField);
			return base.OutputSchema;
		}
	}
}
