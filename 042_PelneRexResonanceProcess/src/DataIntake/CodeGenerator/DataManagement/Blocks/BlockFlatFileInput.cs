/*
 * Describes a fixed-width flat file input of a data management job and renders it as XML.
 * GetDataManagementXML first refreshes OutputSchema, then writes an "m" node of type
 * FlatFileInput. Its config carries the data file, record size and termination, schema and
 * record-limit settings, followed by fields and report options. Finally the layout is appended to
 * the node.
 */
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    /// <summary>
    /// Reads a fixed-width text file: each record is RecordSize characters long, ended as
    /// RecordTermination says ("eol" for the end of a line).
    /// </summary>
    public class BlockFlatFileInput : BlockInput
    {
        public BlockFlatFileInput()
        {
        }

        /// <summary>
        /// Records end at a line end unless another termination is set.
        /// </summary>
        private string _RecordTermination = "eol";
        [SerializorProperty("rt")]
        public string RecordTermination
        {
            get
            {
                return this._RecordTermination;
            }

            set
            {
                if (this._RecordTermination == value)
                {
                    return;
                }

                this._RecordTermination = value;
                this.RaisePropertyChanged("RecordTermination");
            }
        }

        /// <summary>
        /// Zero until set; the value is written as it stands.
        /// </summary>
        private int _RecordSize;
        [SerializorProperty("rs")]
        public int RecordSize
        {
            get
            {
                return this._RecordSize;
            }

            set
            {
                if (this._RecordSize == value)
                {
                    return;
                }

                this._RecordSize = value;
                this.RaisePropertyChanged("RecordSize");
            }
        }

        public override XElement GetDataManagementXML()
        {
            // OutputSchema is refreshed before anything is written, so the XML reflects the
            // current schema rather than one computed earlier.
            OutputSchema = GetOutputSchema();
            XElement root = new XElement("m");
            root.Add(new XAttribute("process_node_id", BlockID));
            root.Add(new XAttribute("type", "FlatFileInput"));
            XElement config = DataManagementJob.CreateNode("m", "config", root);
            config.Add(new XAttribute("data_file", String.IsNullOrEmpty(DataFile) ? "" : DataFile));
            // BlockID 12, for example, gives the name "FlatFileInput12".
            config.Add(new XAttribute("name", $"FlatFileInput{this.BlockID}"));
            config.Add(new XAttribute("notes", String.IsNullOrEmpty(Notes) ? "" : Notes));
            config.Add(new XAttribute("record_limit", RecordLimit));
            config.Add(new XAttribute("record_size", RecordSize));
            config.Add(new XAttribute("record_termination", RecordTermination ?? ""));
            config.Add(new XAttribute("schema_name", SchemaName ?? ""));
            // Flags are written as 1 or 0.
            config.Add(new XAttribute("use_record_limit", UseRecordLimit ? 1 : 0));
            config.Add(new XAttribute("use_schema", UseSchema ? 1 : 0));
            config.Add(new XAttribute("version", "4.4.8.1"));
            // Fields and report options go inside config; the layout goes on the root after it.
            AddFields(config);
            AddReportOptions(config);
            AddLayout(root);
            return root;
        }
    }
}
