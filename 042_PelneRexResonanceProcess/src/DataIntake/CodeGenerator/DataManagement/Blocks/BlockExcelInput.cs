/*
 * Describes an Excel input block of a data management job and writes it as the job's XML. Apart
 * from the sheet name in DefaultTable, it uses only the file, record limit and schema settings
 * shared by input blocks.
 */
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    /// <summary>
    /// Reads a sheet of an Excel workbook; DefaultTable names the sheet (empty for the first).
    /// </summary>
    public class BlockExcelInput : BlockInput
    {
        public BlockExcelInput()
        {
        }

        private string _DefaultTable;
        [SerializorProperty("dt")]
        public string DefaultTable
        {
            get
            {
                return this._DefaultTable;
            }

            set
            {
                if (this._DefaultTable == value)
                {
                    return;
                }

                this._DefaultTable = value;
                this.RaisePropertyChanged("DefaultTable");
            }
        }

        /// <summary>
        /// Builds the same shape as the CSV input block, an m element with a config child of type
        /// ExcelInput, but with no parsing options; attributes go in alphabetical order of their
        /// names and nulls become empty text.
        /// </summary>
        public override XElement GetDataManagementXML()
        {
            // Set before the field list is written, as in the CSV input block.
            OutputSchema = GetOutputSchema();
            XElement root = new XElement("m");
            root.Add(new XAttribute("process_node_id", BlockID));
            root.Add(new XAttribute("type", "ExcelInput"));
            XElement config = DataManagementJob.CreateNode("m", "config", root);
            config.Add(new XAttribute("data_file", String.IsNullOrEmpty(DataFile) ? "" : DataFile));
            // A null DefaultTable is written as an empty default_table attribute.
            config.Add(new XAttribute("default_table", DefaultTable ?? ""));
            config.Add(new XAttribute("name", $"ExcelInput{this.BlockID}"));
            config.Add(new XAttribute("notes", String.IsNullOrEmpty(Notes) ? "" : Notes));
            config.Add(new XAttribute("record_limit", RecordLimit));
            config.Add(new XAttribute("schema_name", SchemaName ?? ""));
            config.Add(new XAttribute("use_record_limit", UseRecordLimit ? 1 : 0));
            config.Add(new XAttribute("use_schema", UseSchema ? 1 : 0));
            config.Add(new XAttribute("version", "4.4.8.1"));
            AddFields(config);
            AddReportOptions(config);
            AddLayout(root);
            return root;
        }
    }
}
