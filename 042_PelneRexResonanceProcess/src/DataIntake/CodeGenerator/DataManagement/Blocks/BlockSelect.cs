/*
 * Builds the Select step of a data management job, which keeps, drops and renames fields, along
 * with the schema that step outputs. Each SelectField in SelectFields becomes one entry in the
 * SELECT_FIELDS list of the XML. GetOutputSchema builds a fresh schema from the selected entries
 * only, so the XML and the schema agree on which fields survive and under what name.
 */
namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    using PelneRex.Resonance.Process.DataIntake.FileDefinition;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Collections.ObjectModel;
    using System.Xml.Linq;

    public class BlockSelect : DataManagementBlockBase
    {
        public BlockSelect()
        {
            SelectFields = new ObservableCollection<SelectField>();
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

        // "sf"
        private ObservableCollection<SelectField> _SelectFields;
        [SerializorProperty("sf")]
        public ObservableCollection<SelectField> SelectFields
        {
            get
            {
                return _SelectFields;
            }
            set
            {
                if (this._SelectFields == value)
                    return;
                _SelectFields = value;
                RaisePropertyChanged("SelectFields");
            }
        }

        /// <summary>
        /// Every SelectField is written out, selected or not; its select flag tells which ones pass
        /// through.
        /// </summary>
        public override XElement GetDataManagementXML()
        {
            var selectNode = new XElement("m");
            selectNode.Add(new XAttribute("process_node_id", this.BlockID));
            selectNode.Add(new XAttribute("type", "Select"));

            var config = DataManagementJob.CreateNode("m", "config", selectNode);
            config.Add(new XAttribute("name", String.Format("Select{0}", this.BlockID)));
            // Fields not listed in SELECT_FIELDS are dropped, since
            // SELECT_UNSPECIFIED is 0 and SELECT_ALL is 0.
            config.Add(new XAttribute("SELECT_ALL", "0"));
            config.Add(new XAttribute("SELECT_UNSPECIFIED", "0"));
            // A null or empty Notes becomes an empty notes attribute.
            config.Add(new XAttribute("notes", String.IsNullOrEmpty(Notes) ? "" : Notes));
            config.Add(new XAttribute("version", "4.4.8.1"));

            var report = DataManagementJob.CreateNode("m", "report_options", config);
            report.Add(new XAttribute("errors_as_warnings", "1"));
            report.Add(new XAttribute("priority_type", "NORMAL"));
            report.Add(new XAttribute("priority_value", "0"));
            report.Add(new XAttribute("realtime_init", "0"));
            report.Add(new XAttribute("summary", "1"));
            report.Add(new XAttribute("warnings", "1"));

            var fields = DataManagementJob.CreateNode("l", "SELECT_FIELDS", config);
            foreach (var field in this.SelectFields)
            {
                var selectField = new XElement("m");
                // Empty values fall back: column_index to an empty string, input_source to "0",
                // input_field to the field's DatabaseName when SourceName is empty, and
                // output_field to DatabaseName when OutputName is empty. For a field with
                // DatabaseName "CITY", no SourceName and OutputName "TOWN", input_field is "CITY"
                // and output_field is "TOWN". Field must be non-null here, since its members are
                // read for every row.
                selectField.Add(new XAttribute("column_index", String.IsNullOrEmpty(field.ColumnIndex) ? string.Empty : field.ColumnIndex));
                selectField.Add(new XAttribute("input_field", string.IsNullOrEmpty(field.Field.SourceName) ? field.Field.DatabaseName : field.Field.SourceName));
                selectField.Add(new XAttribute("input_source", string.IsNullOrEmpty(field.InputSource) ? "0" : field.InputSource));
                selectField.Add(new XAttribute("output_field", string.IsNullOrEmpty(field.OutputName) ? field.Field.DatabaseName : field.OutputName));
                selectField.Add(new XAttribute("select", field.Selected ? "1" : "0"));
                fields.Add(selectField);
            }

            var layout = this.AddLayout(selectNode);
            return selectNode;
        }
        /// <summary>
        /// Starts from an empty schema rather than from the input, so only selected fields appear,
        /// in SelectFields order; with no selected entries, the output schema has no fields.
        /// </summary>
        public override Resonance.Process.DataIntake.FileDefinition.FileSchema GetOutputSchema()
        {
            this.OutputSchema = new FileDefinition.FileSchema();
            foreach (var field in this.SelectFields)
            {
                if (field.Selected)
                {
                    // A renamed field is added as a copy under its OutputName, as the XML renames
                    // it; the input field itself keeps its name.
                    var outputField = field.Field;
                    if (!string.IsNullOrEmpty(field.OutputName))
                    {
                        outputField = field.Field.Copy();
                        outputField.DisplayName = field.OutputName;
                    }
                    this.OutputSchema.Fields.Add(outputField);
                }
            }
            return this.OutputSchema;
        }
    }
        
    /// <summary>
    /// One row of the Select configuration, pairing an input field with whether it is kept and how
    /// it is named and placed in the output; GetDataManagementXML reads Field for every row, so
    /// Field has to be set.
    /// </summary>
    public class SelectField
    {
        public FileDefinition.FileField Field { get; set; }
        public Boolean Selected { get; set; }
        public String OutputName { get; set; }
        public String ColumnIndex { get; set; }
        public String InputSource { get; set; }
    }
}
