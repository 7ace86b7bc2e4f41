namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    using PelneRex.Resonance.Process.DataIntake.FileDefinition;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// Describes a block that appends the rows of all its inputs into one stream; its output
    /// layout is the union of the layouts merged into it with MergeInputSchema.
    /// </summary>
    public class BlockMerge : DataManagementBlockBase
    {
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

        public override String OutputPortName { get { return "Merge"; } }

        /// <summary>
        /// Adds to the input schema each field of the given schema whose database name it does not
        /// hold yet (names compared without case); the first schema merged becomes the input schema.
        /// </summary>
        public void MergeInputSchema(FileSchema schema)
        {
            if (this.InputSchema == null)
            {
                this.InputSchema = new FileSchema();
            }

            foreach (FileField field in schema.Fields)
            {
                if (!this.InputSchema.Fields.Any(f => String.Equals(f.DatabaseName, field.DatabaseName, StringComparison.OrdinalIgnoreCase)))
                {
                    this.InputSchema.Fields.Add(field);
                }
            }
        }

        public override XElement GetDataManagementXML()
        {
            var mergeNode = new XElement("m");
            mergeNode.Add(new XAttribute("process_node_id", this.BlockID));
            mergeNode.Add(new XAttribute("type", "Merge"));

            var config = DataManagementJob.CreateNode("m", "config", mergeNode);
            config.Add(new XAttribute("name", String.Format("Merge{0}", this.BlockID)));
            config.Add(new XAttribute("notes", String.IsNullOrEmpty(Notes) ? "" : Notes));
            config.Add(new XAttribute("version", "4.4.8.1"));

            var report = DataManagementJob.CreateNode("m", "report_options", config);
            report.Add(new XAttribute("errors_as_warnings", "1"));
            report.Add(new XAttribute("priority_type", "NORMAL"));
            report.Add(new XAttribute("priority_value", "0"));
            report.Add(new XAttribute("realtime_init", "0"));
            report.Add(new XAttribute("summary", "1"));
            report.Add(new XAttribute("warnings", "1"));

            this.AddLayout(mergeNode);
            return mergeNode;
        }

        public override FileSchema GetOutputSchema()
        {
            return this.InputSchema;
        }
    }
}
