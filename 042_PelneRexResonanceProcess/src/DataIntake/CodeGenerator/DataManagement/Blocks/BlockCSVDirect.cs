/*
 * Builds the XML node for a CSV input block whose CSV text is held inline in Data, and works out
 * the schema that block passes downstream. GetDataManagementXML first fills OutputSchema through
 * GetOutputSchema. It then writes an "m" element holding the block id and type, a config child
 * with the CSV options as attributes (flags as 1 or 0), a "fields" list, report options and a
 * layout. GetOutputSchema builds its result only once: after OutputSchema is set, it returns that
 * same object.
 */
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;
using System;
using System.Xml.Linq;
using System.Xml;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    public class BlockCSVDirect : BlockCSVInput
    {
        /// <summary>
        /// Backing field for the inline CSV text; GetDataManagementXML writes it as the config
        /// "data" attribute.
        /// </summary>
        private string _Data;
        [SerializorProperty("data")]
        public string Data
        {
            get { return _Data; }
            set
            {
                // Returning early on an equal value means PropertyChanged is raised only for a
                // real change.
                if (_Data == value)
                    return;
                _Data = value;
                RaisePropertyChanged("Data");
            }
        }

        public override System.Xml.Linq.XElement GetDataManagementXML()
        {
            // GetOutputSchema returns OutputSchema unchanged once it is non-null, so this builds
            // the schema only the first time; later changes to InputSchema are not picked up after
            // that.
            OutputSchema = GetOutputSchema();
            XElement root = new XElement("m");
            root.Add(new XAttribute("process_node_id", BlockID));
            root.Add(new XAttribute("type", "CsvDirect"));
            XElement config = DataManagementJob.CreateNode("m", "config", root);
            config.Add(new XAttribute("allow_missing_fields", AllowMissingFields ? 1 : 0));
            config.Add(new XAttribute("allow_newlines_in_fields", AllowNewLinesInFields ? 1 : 0));
            // XAttribute throws on a null value, so a null Data is written as an empty attribute
            // instead.
            config.Add(new XAttribute("data", this.Data ?? ""));
            config.Add(new XAttribute("name", $"CsvInput{this.BlockID}"));
            config.Add(new XAttribute("notes", String.IsNullOrEmpty(Notes) ? "" : Notes));
            config.Add(new XAttribute("quote_char", QuoteCharacter));
            config.Add(new XAttribute("record_limit", RecordLimit));
            config.Add(new XAttribute("schema_name", SchemaName));
            config.Add(new XAttribute("separator_code", SeparatorCode));
            config.Add(new XAttribute("skip_lines", SkipLines));
            config.Add(new XAttribute("trim", Trim ? 1 : 0));
            config.Add(new XAttribute("use_record_limit", UseRecordLimit ? 1 : 0));
            config.Add(new XAttribute("use_schema", UseSchema ? 1 : 0));
            config.Add(new XAttribute("version", "4.4.8.1"));
            var fieldsNode = DataManagementJob.CreateNode("l", "fields", config);

            // Each entry in Fields becomes an "m" element that carries the field name and nests
            // that field's own XML.
            foreach (var datatype in Fields)
            {
                var field = new XElement("m");
                fieldsNode.Add(field);
                field.Add(new XAttribute("name", datatype.Name));
                field.Add(datatype.GetDataManagementXML());
            }
            XElement report_options = DataManagementJob.CreateNode("m", "report_options", config);
            report_options.Add(new XAttribute("errors_as_warnings", "1"));
            report_options.Add(new XAttribute("realtime_init", "0"));
            report_options.Add(new XAttribute("summary", "1"));
            report_options.Add(new XAttribute("warnings", "1"));
            XElement layout = AddLayout(root);
            return root;
        }

        public override FileSchema GetOutputSchema()
        {
            var schema = InputSchema;
            if (OutputSchema != null)
                return OutputSchema;
            // Throws NullReferenceException if InputSchema is null when no OutputSchema is cached
            // yet.
            this.OutputSchema = (FileSchema)this.InputSchema.CopySerializorObject();//this is a deep copy

            // Only OutputSchema's field list is pruned here, so the cached schema keeps one field
            // per name.
            this.OutputSchema.Fields.RemoveDuplicateFieldNames();

            return this.OutputSchema;
        }
    }
}
