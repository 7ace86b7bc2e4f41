/*
 * Configures a macro step that takes address parts as named parameters and extends the record
 * layout with standardized address columns. The constructor reads the client's operation-database
 * settings to find the macro folder. It then creates seven empty parameters and keeps each one
 * both in a property and in the base MacroParams list. GetOutputSchema builds the output layout
 * from the current InputSchema, so InputSchema has to be set before it is called.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad
{
	public class MacroAddressParse : Blocks.MacroBase
	{
		public enum AddressTypes
		{
			MULTI,
			SINGLE
		}

		/// <summary>
		/// Holds the same text the constructor assigns to MacroName, but the constructor repeats
		/// the literal rather than using this constant, so changing one does not change the other.
		/// </summary>
		public const string MacroType = "AddressParseMacro";

		/// <summary>
		/// Each backing field holds one parameter object. The setters below raise a change
		/// notification only when == reports a different value, so assigning the same object again
		/// is silent.
		/// </summary>
		private DataManagementParameter _AddressType;

		private DataManagementParameter _City;

		private DataManagementParameter _State;

		private DataManagementParameter _Zip;

		private DataManagementParameter _AddressLine1;

		private DataManagementParameter _AddressLine2;

		private DataManagementParameter _AddressLastLine;

		[SerializorProperty("adrtype")]
		public DataManagementParameter AddressType
		{
			get
			{
				return _AddressType;
			}
			set
			{
				if (!(_AddressType == value))
				{
					_AddressType = value;
					RaisePropertyChanged("AddressType");
				}
			}
		}

		[SerializorProperty("cty")]
		public DataManagementParameter City
		{
			get
			{
				return _City;
			}
			set
			{
				if (!(_City == value))
				{
					_City = value;
					RaisePropertyChanged("City");
				}
			}
		}

		[SerializorProperty("state")]
		public DataManagementParameter State
		{
			get
			{
				return _State;
			}
			set
			{
				if (!(_State == value))
				{
					_State = value;
					RaisePropertyChanged("State");
				}
			}
		}

		[SerializorProperty("zip")]
		public DataManagementParameter Zip
		{
			get
			{
				return _Zip;
			}
			set
			{
				if (!(_Zip == value))
				{
					_Zip = value;
					RaisePropertyChanged("Zip");
				}
			}
		}

		[SerializorProperty("adr1")]
		public DataManagementParameter AddressLine1
		{
			get
			{
				return _AddressLine1;
			}
			set
			{
				if (!(_AddressLine1 == value))
				{
					_AddressLine1 = value;
					RaisePropertyChanged("AddressLine1");
				}
			}
		}

		[SerializorProperty("adr2")]
		public DataManagementParameter AddressLine2
		{
			get
			{
				return _AddressLine2;
			}
			set
			{
				if (!(_AddressLine2 == value))
				{
					_AddressLine2 = value;
					RaisePropertyChanged("AddressLine2");
				}
			}
		}

		[SerializorProperty("adrll")]
		public DataManagementParameter AddressLastLine
		{
			get
			{
				return _AddressLastLine;
			}
			set
			{
				if (!(_AddressLastLine == value))
				{
					_AddressLastLine = value;
					RaisePropertyChanged("AddressLastLine");
				}
			}
		}

		/// <summary>
		/// Connection details are resolved from clientId on every construction, so each instance
		/// reads MacroPath from that client's operation database.
		/// </summary>
		public MacroAddressParse(Guid clientId)
		{
			base.MacroName = "AddressParseMacro";
			DatabaseConnectionDetails databaseConnectionDetails = DatabaseMapping.DatabaseAdapterFactory.CreateDatabaseConnectionDetails(clientId);
			base.MacroPath = ConfigurationHelper.GetValue(databaseConnectionDetails.ConnectionStrings.OperationDatabase, "MacroPath").Value.ToString();
			// Every parameter starts with an empty value, and the first argument is the name it
			// carries, for example lastline for AddressLastLine.
			AddressType = new DataManagementParameter("addresstype", "");
			AddressLastLine = new DataManagementParameter("lastline", "");
			AddressLine1 = new DataManagementParameter("addressline1", "");
			AddressLine2 = new DataManagementParameter("addressline2", "");
			City = new DataManagementParameter("city", "");
			State = new DataManagementParameter("state", "");
			Zip = new DataManagementParameter("zip", "");
			// The list gets the parameters in this order, which differs from the field order
			// above. Assigning a new object to one of these properties later changes only the
			// property, not the entry added here.
			base.MacroParams.Add(AddressType);
			base.MacroParams.Add(AddressLastLine);
			base.MacroParams.Add(AddressLine1);
			base.MacroParams.Add(AddressLine2);
			base.MacroParams.Add(City);
			base.MacroParams.Add(State);
			base.MacroParams.Add(Zip);
		}

		/// <summary>
		/// OutputSchema is overwritten on every call, so repeated calls rebuild it from the current
		/// InputSchema instead of stacking columns onto an earlier result.
		/// </summary>
		public override FileSchema GetOutputSchema()
		{
			// The columns below go into the object returned by CopySerializorObject, not into
			// InputSchema itself.
			base.OutputSchema = (FileSchema)InputSchema.CopySerializorObject();
			// Sixteen fixed-width string columns follow, each with its width as the second
			// argument. For example, state code is 2, ZIP is 5 and ZIP4 is 4, so a full ZIP spans
			// 9 characters over two columns.
			FileField addressline1Field = AddStringFileField("RP_STD_ADDR_LINE1", 128, base.OutputSchema);
			FileField addressline2Field = AddStringFileField("RP_STD_ADDR_LINE2", 128, base.OutputSchema);
			FileField cityField = AddStringFileField("RP_STD_CITY", 64, base.OutputSchema);
			FileField stateField = AddStringFileField("RP_STD_STATE_CD", 2, base.OutputSchema);
			FileField zipField = AddStringFileField("RP_STD_ZIP", 5, base.OutputSchema);
			FileField zip4Field = AddStringFileField("RP_STD_ZIP4", 4, base.OutputSchema);
			FileField addressNumberField = AddStringFileField("RP_STD_ADDR_NUMBER", 32, base.OutputSchema);
			FileField preDirectionalField = AddStringFileField("RP_STD_STREET_PRE_DIRECTIONAL", 32, base.OutputSchema);
			FileField streetNameField = AddStringFileField("RP_STD_STREET_NAME", 64, base.OutputSchema);
			FileField streetSuffixField = AddStringFileField("RP_STD_STREET_SUFFIX", 64, base.OutputSchema);
			FileField postDirectionalField = AddStringFileField("RP_STD_STREET_POST_DIRECTIONAL", 32, base.OutputSchema);
			FileField suiteField = AddStringFileField("RP_STD_SUITE", 32, base.OutputSchema);
			FileField suiteAbbrvField = AddStringFileField("RP_STD_SUITE_ABBR", 16, base.OutputSchema);
			FileField suiteNumberField = AddStringFileField("RP_STD_SUITE_NUMBER", 16, base.OutputSchema);
			FileField addrTypeCodeField = AddStringFileField("RP_STD_ADDR_TYPE_CD", 1, base.OutputSchema);
			FileField statusCodeField = AddStringFileField("RP_STD_STATUS_CD", 1, base.OutputSchema);
			return base.OutputSchema;
		}
	}
}
