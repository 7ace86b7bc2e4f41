/*
 * Builds an XML process node for a macro named at run time, with its parameters held as plain
 * string pairs. Unlike the MacroBase steps, it writes the whole node itself. GetDataManagementXML
 * reads the macro folder for ClientID, then adds a config element holding names, parameters and a
 * fixed set of report options, and finally appends the layout. The output layout is the input
 * layout unchanged.
 */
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
		/// Leaves MacroParams null. GetDataManagementXML reads MacroParams.Count, so the dictionary
		/// has to be assigned before that call.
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
			// Connection details are resolved on each call, so changing ClientID changes which
			// operation database supplies MacroPath.
			DatabaseConnectionDetails databaseConnectionDetails = DatabaseMapping.DatabaseAdapterFactory.CreateDatabaseConnectionDetails(ClientID);
			string path = ConfigurationHelper.GetValue(databaseConnectionDetails.ConnectionStrings.OperationDatabase, "MacroPath").Value.ToString();
			XElement xmlprocessNode = new XElement("m");
			xmlprocessNode.Add(new XAttribute("process_node_id", BlockID));
			xmlprocessNode.Add(new XAttribute("type", "Macro"));
			XElement xmlConfig = DataManagementJob.CreateNode("m", "config", xmlprocessNode);
			// Folder and name are joined with no separator added. For example, MacroPath macros/
			// and MacroName Dedupe give macros/Dedupe in both attributes, so the configured path
			// has to end with its own separator.
			xmlConfig.Add(new XAttribute("macro_name", $"{path}{MacroName}"));
			xmlConfig.Add(new XAttribute("macro_path", $"{path}{MacroName}"));
			xmlConfig.Add(new XAttribute("name", MacroName));
			xmlConfig.Add(new XAttribute("version", "4.4.8.1"));
			XElement xmlParameters = DataManagementJob.CreateNode("m", "parameters", xmlConfig);
			// Each key becomes an attribute name on the parameters element, so keys must be valid
			// XML names or the XAttribute constructor throws. A Dictionary enumerates Keys and
			// Values in matching order, which keeps each name with its value.
			for (int i = 0; i < MacroParams.Count; i++)
			{
				xmlParameters.Add(new XAttribute(MacroParams.Keys.ElementAt(i).ToString(), MacroParams.Values.ElementAt(i).ToString()));
			}
			XElement xmlReportOptions = DataManagementJob.CreateNode("m", "report_options", xmlConfig);
			xmlReportOptions.Add(new XAttribute("errors_as_warnings", "1"));
			xmlReportOptions.Add(new XAttribute("priority_type", "NORMAL"));
			xmlReportOptions.Add(new XAttribute("priority_value", "0"));
			xmlReportOptions.Add(new XAttribute("realtime_init", "0"));
			xmlReportOptions.Add(new XAttribute("summary", "1"));
			xmlReportOptions.Add(new XAttribute("warnings", "1"));
			XElement e = AddLayout(xmlprocessNode);
			return xmlprocessNode;
		}

		/// <summary>
		/// Returns the InputSchema object itself, not a copy, so any change made to the returned
		/// schema also shows up in InputSchema.
		/// </summary>
		public override FileSchema GetOutputSchema()
		{
			return InputSchema;
		}
	}
}
