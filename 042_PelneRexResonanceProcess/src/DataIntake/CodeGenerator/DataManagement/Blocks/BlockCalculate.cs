/*
 * Turns a calculate block's list of field assignments into a process-node XML element and reports
 * the schema the block produces. Each Assignment pairs a FileField with an expression text and an
 * enabled flag. GetDataManagementXML writes every assignment, enabled or not, while
 * GetOutputSchema copies the input schema and appends only the enabled assignments' fields.
 * GetOutputSchema also stores its result in the inherited OutputSchema field, which AddField
 * reads, so GetOutputSchema has to run before AddField. Property setters skip the change
 * notification when the new value equals the old one.
 */
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    public class BlockCalculate :DataManagementBlockBase
    {
        private System.Collections.ObjectModel.ObservableCollection<BlockCalculate.Assignment> _Assignments = default(ObservableCollection<Assignment>);
        private string _Notes = default(string);

        public BlockCalculate()
        {
            // Starting with an empty collection lets GetDataManagementXML and GetOutputSchema
            // enumerate Assignments on a fresh block without a null check.
            this.Assignments = new ObservableCollection<Assignment>();
            this.Notes = string.Empty;
        }

        [SerializorProperty("as")]
        public ObservableCollection<Assignment> Assignments
        {
            get
            {
                return this._Assignments;
            }

            set
            {
                // The comparison is by reference, so setting a different collection with the same
                // items still raises Assignments, while editing items in place raises nothing
                // here.
                if (this._Assignments == value)
                {
                    return;
                }

                this._Assignments = value;
                this.RaisePropertyChanged("Assignments");
            }
        }

        [SerializorProperty("note")]
        public string Notes
        {
            get
            {
                return this._Notes;
            }

            set
            {
                if (this._Notes == value)
                {
                    return;
                }

                this._Notes = value;
                this.RaisePropertyChanged("Notes");
            }
        }

        public override XElement GetDataManagementXML()
        {
            XElement xmlprocessNode = new XElement("m");
            xmlprocessNode.Add(new XAttribute("process_node_id", this.BlockID));
            xmlprocessNode.Add(new XAttribute("type", "Calculate"));

            XElement xmlConfig = DataManagementJob.CreateNode("m", "config", xmlprocessNode);
            xmlConfig.Add(new XAttribute("name", string.Format("Calculate{0}", this.BlockID)));
            xmlConfig.Add(new XAttribute("version", "4.4.8.1"));
            // A null Notes is written as an empty string, because XAttribute throws when given a
            // null value.
            xmlConfig.Add(new XAttribute("notes", string.IsNullOrEmpty(this.Notes) ? string.Empty : this.Notes));

            XElement xmlCalcAssignments = DataManagementJob.CreateNode("l", "ASSIGNMENTS", xmlConfig);

            // Disabled assignments are still written, marked enabled="0", so the block keeps them;
            // only GetOutputSchema leaves them out.
            foreach (var assignment in this.Assignments)
            {
                XElement xmlCalcAssignment = new XElement("m");
                xmlCalcAssignment.Add(new XAttribute("enabled", assignment.Enabled ? "1" : "0"));
                // The field attribute takes the DatabaseName of the assignment's FileField, while
                // size, format, type and scale come from the DataManagementDataType built from
                // that same field.
                xmlCalcAssignment.Add(new XAttribute("field", assignment.Type.DatabaseName));
                XElement xmlDataType = DataManagementJob.CreateNode("m", "datatype", xmlCalcAssignment);
                DataManagementDataType type = new DataManagementDataType(assignment.Type, false);
                xmlDataType.Add(new XAttribute("flat_options", ""));
                xmlDataType.Add(new XAttribute("size", string.Format("{0}", type.Size)));
                xmlDataType.Add(new XAttribute("format", string.Format("{0}", type.Format)));
                xmlDataType.Add(new XAttribute("type", string.Format("{0}", type.Type.ToString())));
                xmlDataType.Add(new XAttribute("scale", string.Format("{0}", type.Scale)));
                XElement xmlExpression = DataManagementJob.CreateNode("v", "expression", xmlCalcAssignment);
                // The expression goes into element text rather than an attribute, and LINQ to XML
                // escapes characters such as < and & when the element is written out.
                xmlExpression.Value = assignment.Expression;

                xmlCalcAssignments.Add(xmlCalcAssignment);

            }

            // LOCAL_RECORD is always emitted as an empty list node.
            XElement xmlCalcDefinedRecord = DataManagementJob.CreateNode("l", "LOCAL_RECORD", xmlConfig);

            XElement xmlReportOptions = DataManagementJob.CreateNode("m", "report_options", xmlConfig);
            xmlReportOptions.Add(new XAttribute("errors_as_warnings", "1"));
            xmlReportOptions.Add(new XAttribute("realtime_init", "0"));
            xmlReportOptions.Add(new XAttribute("summary", "1"));
            xmlReportOptions.Add(new XAttribute("warnings", "1"));

            // The layout node is appended last and places the block on a grid by BlockID; the
            // returned element is already attached to xmlprocessNode.
            XElement xmlLayout = this.AddLayout(xmlprocessNode);

            return xmlprocessNode;
        }

        public override FileSchema GetOutputSchema()
        {
            // Working on a copy keeps the appended fields out of the input schema object;
            // InputSchema must be set before this call or it throws.
            this.OutputSchema = (FileSchema)this.InputSchema.CopySerializorObject();

            foreach (var assignment in this.Assignments)
            {
                // Enabled fields are appended after all input fields, in assignment order: two
                // input fields plus one enabled and one disabled assignment give an output schema
                // of three fields.
                if (assignment.Enabled)
                {
                    FileField knownField = assignment.Type.Copy();
                    OutputSchema.Fields.Add(knownField);
                }
            }

            return this.OutputSchema;
        }

        private void AddField(bool addField, string fieldName)
        {
            // Appends a 12-wide integer field with DisplayName fieldName only when addField is
            // true and OutputSchema already holds a field whose DatabaseName equals fieldName; it
            // reads OutputSchema, so GetOutputSchema must have filled that field first.
            if (addField && (from field in this.OutputSchema.Fields
                             where field.DatabaseName == fieldName
                             select field).Count() > 0)
            {
                FileField fileField = new FileField();
                fileField.Type = FileField.FieldType.Integer;
                fileField.DisplayName = fieldName;
                fileField.Size = 12;
                fileField.MaxLength = 12;
                this.OutputSchema.Fields.Add(fileField);
            }
        }

        /// <summary>
        /// One computed output column: the field it writes, the expression that produces it and
        /// whether it takes part in the output schema.
        /// </summary>
        public class Assignment : SerializorBase
        {
            private bool _Enabled = default(bool);
            [SerializorProperty("enab")]
            public bool Enabled
            {
                get
                {
                    return this._Enabled;
                }

                set
                {
                    if (this._Enabled == value)
                    {
                        return;
                    }

                    this._Enabled = value;
                    this.RaisePropertyChanged("Enabled");
                }
            }

            private FileField _Type = default(FileField);
            [SerializorProperty("type")]
            public FileField Type
            {
                get
                {
                    return this._Type;
                }

                set
                {
                    if (this._Type == value)
                    {
                        return;
                    }

                    this._Type = value;
                    this.RaisePropertyChanged("Type");
                }
            }

            private string _Expression = default(string);
            [SerializorProperty("expr")]
            public string Expression
            {
                get
                {
                    return this._Expression;
                }

                set
                {
                    if (this._Expression == value)
                    {
                        return;
                    }

                    this._Expression = value;
                    this.RaisePropertyChanged("Expression");
                }
            }

            public Assignment()
            {
                // New assignments start enabled with a blank FileField and an empty expression, so
                // each one adds a field to the output schema as soon as it is in the collection.
                this.Enabled = true;
                this.Type = new FileField();
                this.Expression = string.Empty;
            }
        }
    }
}
