/*
 * Holds the settings every file-input block shares. Each setter stores a value and raises a change
 * notification only when the value differs, and the SerializorProperty keys name the serialized
 * fields. AddFields and AddReportOptions are protected helpers that write the field list and the
 * report options into a config node the caller passes in. GetOutputSchema derives the output
 * schema from InputSchema on first call and caches it in OutputSchema, so later changes to
 * InputSchema do not reach the output until OutputSchema is cleared.
 */
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    /// <summary>
    /// A source block that reads records from a data file: the settings that every file input
    /// shares (file, notes, record limit, schema use and the field list written to the job XML).
    /// </summary>
    public abstract class BlockInput : DataManagementBlockBase
    {
        public BlockInput()
        {
            // Fields starts empty rather than null, so AddFields on a block with no fields writes
            // an empty "fields" list.
            this.Fields = new ObservableCollection<DataManagementDataType>();
        }

        private string _DataFile;
        [SerializorProperty("df")]
        public string DataFile
        {
            get
            {
                return this._DataFile;
            }

            set
            {
                // Strings compare by value, so assigning an equal string raises no "DataFile"
                // change.
                if (this._DataFile == value)
                {
                    return;
                }

                this._DataFile = value;
                this.RaisePropertyChanged("DataFile");
            }
        }

        private string _Notes;
        [SerializorProperty("notes")]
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

        private int _RecordLimit;
        [SerializorProperty("rl")]
        public int RecordLimit
        {
            get
            {
                return this._RecordLimit;
            }

            set
            {
                if (this._RecordLimit == value)
                {
                    return;
                }

                this._RecordLimit = value;
                this.RaisePropertyChanged("RecordLimit");
            }
        }

        /// <summary>
        /// Kept independently of RecordLimit: turning it off leaves the stored limit value
        /// unchanged.
        /// </summary>
        private bool _UseRecordLimit;
        [SerializorProperty("url")]
        public bool UseRecordLimit
        {
            get
            {
                return this._UseRecordLimit;
            }

            set
            {
                if (this._UseRecordLimit == value)
                {
                    return;
                }

                this._UseRecordLimit = value;
                this.RaisePropertyChanged("UseRecordLimit");
            }
        }

        private bool _UseSchema;
        [SerializorProperty("us")]
        public bool UseSchema
        {
            get
            {
                return this._UseSchema;
            }

            set
            {
                if (this._UseSchema == value)
                {
                    return;
                }

                this._UseSchema = value;
                this.RaisePropertyChanged("UseSchema");
            }
        }

        /// <summary>
        /// Starts as the empty string, unlike DataFile and Notes, which start null.
        /// </summary>
        private string _SchemaName = "";
        [SerializorProperty("sn")]
        public string SchemaName
        {
            get
            {
                return this._SchemaName;
            }

            set
            {
                if (this._SchemaName == value)
                {
                    return;
                }

                this._SchemaName = value;
                this.RaisePropertyChanged("SchemaName");
            }
        }

        private ObservableCollection<DataManagementDataType> _Fields;
        [SerializorProperty("flds")]
        public ObservableCollection<DataManagementDataType> Fields
        {
            get
            {
                return this._Fields;
            }

            set
            {
                // Compared by reference: a new collection holding the same items still raises
                // "Fields", while adding to or removing from the current collection raises nothing
                // here.
                if (this._Fields == value)
                {
                    return;
                }

                this._Fields = value;
                this.RaisePropertyChanged("Fields");
            }
        }

        /// <summary>
        /// Writes the fields in order under a "fields" list of the config node, each as a map
        /// element with its name followed by its type description.
        /// </summary>
        protected void AddFields(XElement config)
        {
            // The list node is added to config even when Fields is empty; fields are written in
            // collection order.
            var fieldsNode = DataManagementJob.CreateNode("l", "fields", config);
            foreach (var datatype in this.Fields)
            {
                // The element is attached to fieldsNode before it is filled, which works because
                // LINQ to XML keeps a parentless element by reference rather than copying it.
                var field = new XElement("m");
                fieldsNode.Add(field);
                field.Add(new XAttribute("name", datatype.Name));
                field.Add(datatype.GetDataManagementXML());
            }
        }

        protected static void AddReportOptions(XElement config)
        {
            // These values are fixed for every file input; unlike the Merge and Macro blocks, no
            // priority settings are written.
            XElement report_options = DataManagementJob.CreateNode("m", "report_options", config);
            report_options.Add(new XAttribute("errors_as_warnings", "1"));
            report_options.Add(new XAttribute("realtime_init", "0"));
            report_options.Add(new XAttribute("summary", "1"));
            report_options.Add(new XAttribute("warnings", "1"));
        }

        /// <summary>
        /// A file input passes its records on unchanged, so the output schema is a copy of the
        /// input schema with repeated column names removed. The copy is made once and cached.
        /// </summary>
        public override FileSchema GetOutputSchema()
        {
            // Cached result: once set, changes to InputSchema or its fields are not reflected
            // until OutputSchema is set back to null.
            if (this.OutputSchema != null)
            {
                return this.OutputSchema;
            }
            // InputSchema must be set before the first call; working on a copy keeps InputSchema's
            // own field list unchanged.
            this.OutputSchema = (FileSchema)this.InputSchema.CopySerializorObject();
            // Only the copy loses its duplicate names; InputSchema still holds them.
            this.OutputSchema.Fields.RemoveDuplicateFieldNames();
            return this.OutputSchema;
        }
    }
}
