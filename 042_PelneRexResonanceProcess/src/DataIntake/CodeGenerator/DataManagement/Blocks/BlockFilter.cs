/*
 * Describes a filter step of a data management job and renders it as XML for that job.
 * GetDataManagementXML builds an "m" node of type Filter. Its config child carries a name derived
 * from BlockID, the notes, the expression and fixed report options, and the block's layout
 * follows. The output schema is the input schema unchanged.
 */
namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    using PelneRex.Resonance.Process.DataIntake.FileDefinition;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Xml.Linq;

    /// <summary>
    /// Describes a block that splits its rows by an expression: rows for which it holds leave on
    /// the "Yes" path, the others on the "No" path. Both paths keep the input layout.
    /// </summary>
    public class BlockFilter : DataManagementBlockBase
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
                // Equal values return early, so PropertyChanged is raised only on a real change;
                // the same guard protects Expression.
                if (this._Notes == value)
                    return;
                _Notes = value;
                RaisePropertyChanged("Notes");
            }
        }

        // "expr"
        private String _Expression;
        [SerializorProperty("expr")]
        public String Expression
        {
            get
            {
                return _Expression;
            }
            set
            {
                if (this._Expression == value)
                    return;
                _Expression = value;
                RaisePropertyChanged("Expression");
            }
        }

        /// <summary>
        /// The port this block reports as its output is the Yes path.
        /// </summary>
        public override String OutputPortName { get { return "Yes"; } }

        public override XElement GetDataManagementXML()
        {
            var filterNode = new XElement("m");
            filterNode.Add(new XAttribute("process_node_id", this.BlockID));
            filterNode.Add(new XAttribute("type", "Filter"));

            var config = DataManagementJob.CreateNode("m", "config", filterNode);
            // The name is built from BlockID, so BlockID 7 gives "Filter7".
            config.Add(new XAttribute("name", String.Format("Filter{0}", this.BlockID)));
            // Null notes become an empty attribute, because an XAttribute cannot take a null
            // value.
            config.Add(new XAttribute("notes", String.IsNullOrEmpty(Notes) ? "" : Notes));
            config.Add(new XAttribute("version", "4.4.8.1"));

            XElement expression = DataManagementJob.CreateNode("v", "expression", config);
            // A null expression is written as empty text, because XElement.Value cannot be set to
            // null.
            expression.Value = this.Expression ?? String.Empty;

            var report = DataManagementJob.CreateNode("m", "report_options", config);
            report.Add(new XAttribute("errors_as_warnings", "1"));
            report.Add(new XAttribute("priority_type", "NORMAL"));
            report.Add(new XAttribute("priority_value", "0"));
            report.Add(new XAttribute("realtime_init", "0"));
            report.Add(new XAttribute("summary", "1"));
            report.Add(new XAttribute("warnings", "1"));

            // The layout comes after config inside the block node.
            this.AddLayout(filterNode);
            return filterNode;
        }

        public override FileSchema GetOutputSchema()
        {
            return this.InputSchema;
        }
    }
}
