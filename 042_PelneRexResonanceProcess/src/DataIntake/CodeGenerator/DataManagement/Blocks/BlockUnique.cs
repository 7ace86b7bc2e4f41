/*
 * Builds the Unique step of a data management job, whose output port is named "Unique" and whose
 * UNIQUE_FIELDS list holds the field names in UniqueFields, each with ASCENDING order. The step
 * leaves the columns as they are, so GetOutputSchema passes the input schema through.
 */
namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    using PelneRex.Shared.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;

    public class BlockUnique : DataManagementBlockBase
    {
        /// <summary>
        /// UniqueFields starts empty so the XML loop has a list to walk even when no field has been
        /// chosen.
        /// </summary>
        public BlockUnique()
        {
            UniqueFields = new List<String>();
        }

        // "notes"
        private String _Notes;
        [SerializorProperty("notes")]
        public String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                if (this._Notes == value)
                    return;
                _Notes = value;
                RaisePropertyChanged("Notes");
            }
        }

        /// <summary>
        /// Reports "Unique" as this block's output port name in place of the base value.
        /// </summary>
        public override String OutputPortName { get {return "Unique"; } }

        // "uf"
        private List<String> _UniqueFields;
        [SerializorProperty("uf")]
        public List<String> UniqueFields
        {
            get
            {
                return _UniqueFields;
            }
            set
            {
                if (this._UniqueFields == value)
                    return;
                _UniqueFields = value;
                RaisePropertyChanged("UniqueFields");
            }
        }

        public override XElement GetDataManagementXML()
        {
            var uniqueNode = new XElement("m");
            uniqueNode.Add(new XAttribute("process_node_id", this.BlockID));
            uniqueNode.Add(new XAttribute("type", "Unique"));

            var config = DataManagementJob.CreateNode("m", "config", uniqueNode);
            // label2 is always empty, and a null or empty Notes becomes an empty notes attribute.
            config.Add(new XAttribute("name", String.Format("Unique{0}", this.BlockID)));
            config.Add(new XAttribute("label2", ""));
            config.Add(new XAttribute("notes", String.IsNullOrEmpty(Notes) ? "" : Notes));
            config.Add(new XAttribute("version", "4.4.8.1"));

            var report = DataManagementJob.CreateNode("m", "report_options", config);
            report.Add(new XAttribute("errors_as_warnings", "1"));
            report.Add(new XAttribute("priority_type", "NORMAL"));
            report.Add(new XAttribute("priority_value", "0"));
            report.Add(new XAttribute("realtime_init", "0"));
            report.Add(new XAttribute("summary", "1"));
            report.Add(new XAttribute("warnings", "1"));

            var fields = DataManagementJob.CreateNode("l", "UNIQUE_FIELDS", config);
            // UniqueFields holds plain names, which are written as they are, with no lookup
            // against the schema.
            foreach (var field in UniqueFields)
            {
                var uniqueField = new XElement("m");
                uniqueField.Add(new XAttribute("field", field));
                uniqueField.Add(new XAttribute("order", "ASCENDING"));
                fields.Add(uniqueField);
            }
            
            var layout = this.AddLayout(uniqueNode);
            return uniqueNode;
        }

        /// <summary>
        /// Returns the InputSchema object itself, with no copy and without setting OutputSchema,
        /// unlike the numbering block, which clones the schema before adding columns.
        /// </summary>
        public override Resonance.Process.DataIntake.FileDefinition.FileSchema GetOutputSchema()
        {
            return this.InputSchema;
        }
    }
}
