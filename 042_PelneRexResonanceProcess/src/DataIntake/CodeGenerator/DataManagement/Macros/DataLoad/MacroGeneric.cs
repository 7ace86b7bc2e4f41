using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad
{
	/// <summary>
	/// A macro block that takes its name and parameters as plain strings and builds its own macro
	/// XML node, with the output schema equal to the input.
	/// </summary>
	public class MacroGeneric : DataManagementBlockBase
	{
		private string _MacroName;

		private Guid _ClientID;

		private Dictionary<string, string> _MacroParams;

		[SerializorProperty("mn")]
		public string MacroName
		{
			get
			{
				return _MacroName;
			}
			set
			{
				if (!(_MacroName == value))
				{
					_MacroName = value;
					RaisePropertyChanged("MacroName");
				}
			}
		}

		[SerializorProperty("cid")]
		public Guid ClientID
		{
			get
			{
				return _ClientID;
			}
			set
			{
				if (!(_ClientID == value))
				{
					_ClientID = value;
					RaisePropertyChanged("ClientID");
				}
			}
		}

		[SerializorProperty("mp")]
		public Dictionary<string, string> MacroParams
		{
			get
			{
				return _MacroParams;
			}
			set
			{
				if (!(_MacroParams == value))
				{
					_MacroParams = value;
					RaisePropertyChanged("MacroParams");
				}
			}
		}

		/// <summary>
		/// The parameterless constructor leaves MacroParams null until it is set.
		/// </summary>
		public MacroGeneric()
		{
		}

		public MacroGeneric(string macroName, Guid clientId)
		{
			MacroName = macroName;
			ClientID = clientId;
			MacroParams = new Dictionary<string, string>();
		}

		public override XElement GetDataManagementXML()
		{
			// The macro path is looked up again every time the XML is built, so a configuration
			// change takes effect without rebuilding the block.
			DatabaseConnectionDetails databaseConnectionDetails = DatabaseMapping.DatabaseAdapterFactory.CreateDatabaseConnectionDetails(ClientID);
			string path = ConfigurationHelper.GetValue(databaseConnectionDetails.ConnectionStrings.OperationDatabase, "MacroPath").Value.ToString();
			XElement xElement = new XElement("m");
			xElement.Add(new XAttribute("process_node_id", BlockID));
			xElement.Add(new XAttribute("type", "Macro"));
			XElement xElement2 = DataManagementJob.CreateNode("m", "config", xElement);
			// The macro path is joined straight to the name, so the configured path must already
			// end with its separator.
			xElement2.Add(new XAttribute("macro_name", $"{path}{MacroName}"));
			xElement2.Add(new XAttribute("macro_path", $"{path}{MacroName}"));
			xElement2.Add(new XAttribute("name", MacroName));
			xElement2.Add(new XAttribute("version", "4.4.8.1"));
			XElement xElement3 = DataManagementJob.CreateNode("m", "parameters", xElement2);
			// Each dictionary entry becomes an attribute named by its key; a key that is not a
			// valid XML name throws.
			for (int i = 0; i < MacroParams.Count; i++)
			{
				xElement3.Add(new XAttribute(MacroParams.Keys.ElementAt(i).ToString(), MacroParams.Values.ElementAt(i).ToString()));
			}
			XElement xElement4 = DataManagementJob.CreateNode("m", "report_options", xElement2);
			// Errors are reported as warnings.
			xElement4.Add(new XAttribute("errors_as_warnings", "1"));
			xElement4.Add(new XAttribute("priority_type", "NORMAL"));
			xElement4.Add(new XAttribute("priority_value", "0"));
			xElement4.Add(new XAttribute("realtime_init", "0"));
			xElement4.Add(new XAttribute("summary", "1"));
			xElement4.Add(new XAttribute("warnings", "1"));
			// The layout is added to the root node; the returned element itself is not used here.
			XElement e = AddLayout(xElement);
			return xElement;
		}

		public override FileSchema GetOutputSchema()
		{
			// The input schema object itself is returned, not a copy, so changes made through it
			// reach the input as well.
			return InputSchema;
		}
	}
}
