using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    /// <summary>
    /// A block that runs a macro of the loading tool: the macro file is MacroPath joined to
    /// MacroName, and MacroParams are passed to it as named parameters. Each macro sets its name
    /// and path and says what its output schema is.
    /// </summary>
    public abstract class MacroBase : DataManagementBlockBase
    {
        public MacroBase()
        {
            this.MacroParams = new ObservableCollection<DataManagementParameter>();
        }

        private string _MacroName;
        [SerializorProperty("mn")]
        public string MacroName
        {
            get
            {
                return this._MacroName;
            }

            set
            {
                if (this._MacroName == value)
                {
                    return;
                }

                this._MacroName = value;
                this.RaisePropertyChanged("MacroName");
            }
        }

        private string _MacroPath;
        [SerializorProperty("mp")]
        public string MacroPath
        {
            get
            {
                return this._MacroPath;
            }

            set
            {
                if (this._MacroPath == value)
                {
                    return;
                }

                this._MacroPath = value;
                this.RaisePropertyChanged("MacroPath");
            }
        }

        private string _FileName;
        /// <summary>
        /// The data file the macro works on (MacroBrand passes it on as its "brandfile" parameter).
        /// </summary>
        [SerializorProperty("fn")]
        public string FileName
        {
            get
            {
                return this._FileName;
            }

            set
            {
                if (this._FileName == value)
                {
                    return;
                }

                this._FileName = value;
                this.RaisePropertyChanged("FileName");
            }
        }

        private ObservableCollection<DataManagementParameter> _MacroParams;
        [SerializorProperty("mps")]
        public ObservableCollection<DataManagementParameter> MacroParams
        {
            get
            {
                return this._MacroParams;
            }

            set
            {
                if (this._MacroParams == value)
                {
                    return;
                }

                this._MacroParams = value;
                this.RaisePropertyChanged("MacroParams");
            }
        }

        public override XElement GetDataManagementXML()
        {
            XElement root = new XElement("m");
            root.Add(new XAttribute("process_node_id", BlockID));
            root.Add(new XAttribute("type", "Macro"));
            XElement config = DataManagementJob.CreateNode("m", "config", root);
            // The path is joined straight to the name, so the configured path must already end
            // with its separator.
            config.Add(new XAttribute("macro_name", $"{MacroPath}{MacroName}"));
            config.Add(new XAttribute("macro_path", $"{MacroPath}{MacroName}"));
            config.Add(new XAttribute("name", MacroName ?? ""));
            config.Add(new XAttribute("version", "4.4.8.1"));
            XElement parameters = DataManagementJob.CreateNode("m", "parameters", config);
            // Each parameter becomes an attribute named by its key; a parameter without a value
            // is written as an empty string.
            foreach (DataManagementParameter parameter in this.MacroParams)
            {
                parameters.Add(new XAttribute(parameter.Key, parameter.Value ?? ""));
            }
            XElement report_options = DataManagementJob.CreateNode("m", "report_options", config);
            report_options.Add(new XAttribute("errors_as_warnings", "1"));
            report_options.Add(new XAttribute("priority_type", "NORMAL"));
            report_options.Add(new XAttribute("priority_value", "0"));
            report_options.Add(new XAttribute("realtime_init", "0"));
            report_options.Add(new XAttribute("summary", "1"));
            report_options.Add(new XAttribute("warnings", "1"));
            AddLayout(root);
            return root;
        }
    }
}
