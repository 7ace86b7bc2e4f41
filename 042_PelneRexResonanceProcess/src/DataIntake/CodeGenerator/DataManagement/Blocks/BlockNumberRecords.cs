/*
 * Configures a record-numbering step of a generated data management job, and produces both the XML
 * for that step and the schema it outputs. There are three switches, NumberRecords, NumberGroups
 * and NumberGroupMembers, and each is paired with a column name and a start value. GroupingFields
 * lists the input fields handed to the step. GetDataManagementXML writes every setting into a
 * config element whether or not its switch is on. GetOutputSchema copies InputSchema and appends
 * an integer column only for each switch that is on, so InputSchema must be set before it runs.
 */
namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    using PelneRex.Shared.Serialization;
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// Each property setter returns early when the value is unchanged, so RaisePropertyChanged
    /// fires only on a real change.
    /// </summary>
    internal class BlockNumberRecords : DataManagementBlockBase
    {
        // "rid"
        private String _RecordIDField;
        /// <summary>
        /// Column for the record number; the XML uses it only while NumberRecords is true, and
        /// GetOutputSchema uses it as the name of the column it adds.
        /// </summary>
        [SerializorProperty("rid")]
        public String RecordIDField
        {
            get
            {
                return _RecordIDField;
            }
            set
            {
                if (this._RecordIDField == value)
                    return;
                _RecordIDField = value;
                RaisePropertyChanged("SequenceField");
            }
        }

        // "rids"
        private Int32 _RecordIDStart;
        /// <summary>
        /// First value of the record sequence; it is written to RECORD_ID_START even when
        /// NumberRecords is false.
        /// </summary>
        [SerializorProperty("rids")]
        public Int32 RecordIDStart
        {
            get
            {
                return _RecordIDStart;
            }
            set
            {
                if (this._RecordIDStart == value)
                    return;
                _RecordIDStart = value;
                RaisePropertyChanged("SequenceFieldStart");
            }
        }
        
        // "gid"
        private String _GroupIDField;
        [SerializorProperty("gid")]
        public String GroupIDField
        {
            get
            {
                return _GroupIDField;
            }
            set
            {
                if (this._GroupIDField == value)
                    return;
                _GroupIDField = value;
                RaisePropertyChanged("GroupIDField");
            }
        }

        // "gids"
        private Int32 _GroupIDStart;
        [SerializorProperty("gids")]
        public Int32 GroupIDStart
        {
            get
            {
                return _GroupIDStart;
            }
            set
            {
                if (this._GroupIDStart == value)
                    return;
                _GroupIDStart = value;
                RaisePropertyChanged("GroupIDStart");
            }
        }

        // "gmid"
        private String _GroupMemberIDField;
        [SerializorProperty("gmid")]
        public String GroupMemberIDField
        {
            get
            {
                return _GroupMemberIDField;
            }
            set
            {
                if (this._GroupMemberIDField == value)
                    return;
                _GroupMemberIDField = value;
                RaisePropertyChanged("GroupMemberIDField");
            }
        }

        // "gmids"
        private Int32 _GroupMemberIDStart;
        [SerializorProperty("gmids")]
        public Int32 GroupMemberIDStart
        {
            get
            {
                return _GroupMemberIDStart;
            }
            set
            {
                if (this._GroupMemberIDStart == value)
                    return;
                _GroupMemberIDStart = value;
                RaisePropertyChanged("GroupMemberIDStart");
            }
        }

        // "nr"
        private Boolean _NumberRecords;
        [SerializorProperty("nr")]
        public Boolean NumberRecords
        {
            get
            {
                return _NumberRecords;
            }
            set
            {
                if (this._NumberRecords == value)
                    return;
                _NumberRecords = value;
                RaisePropertyChanged("GenerateSequence");
            }
        }

        // "ng"
        private Boolean _NumberGroups;
        [SerializorProperty("ng")]
        public Boolean NumberGroups
        {
            get
            {
                return _NumberGroups;
            }
            set
            {
                if (this._NumberGroups == value)
                    return;
                _NumberGroups = value;
                RaisePropertyChanged("NumberGroups");
            }
        }

        // "ngm"
        private Boolean _NumberGroupMembers;
        [SerializorProperty("ngm")]
        public Boolean NumberGroupMembers
        {
            get
            {
                return _NumberGroupMembers;
            }
            set
            {
                if (this._NumberGroupMembers == value)
                    return;
                _NumberGroupMembers = value;
                RaisePropertyChanged("NumberGroupMembers");
            }
        }

        // "gf"
        private ObservableCollection<Resonance.Process.DataIntake.FileDefinition.FileField> _GroupingFields;
        [SerializorProperty("gf")]
        public ObservableCollection<Resonance.Process.DataIntake.FileDefinition.FileField> GroupingFields
        {
            get
            {
                return _GroupingFields;
            }
            set
            {
                if (this._GroupingFields == value)
                    return;
                _GroupingFields = value;
                RaisePropertyChanged("GroupingFields");
            }
        }

        /// <summary>
        /// GroupingFields starts as an empty collection so GetDataManagementXML can loop over it
        /// before anything is added; if it is later set to null, that foreach throws.
        /// </summary>
        public BlockNumberRecords()
        {
            GroupingFields = new ObservableCollection<Resonance.Process.DataIntake.FileDefinition.FileField>();
        }

        /// <summary>
        /// Builds one "m" element for this block: process_node_id and type on the root, then a
        /// config child holding the numbering settings, a FIELDS list and report_options, and
        /// finally the layout from AddLayout.
        /// </summary>
        public override XElement GetDataManagementXML()
        {
            var numberRecordsNode = new XElement("m");
            numberRecordsNode.Add(new XAttribute("process_node_id", this.BlockID));
            numberRecordsNode.Add(new XAttribute("type", "NumberRecords"));

            // The name joins "NumberRecords" and BlockID, so BlockID 7 gives "NumberRecords7".
            var config = DataManagementJob.CreateNode("m", "config", numberRecordsNode);
            config.Add(new XAttribute("name", String.Format("NumberRecords{0}", this.BlockID)));
            config.Add(new XAttribute("version", "4.4.8.1"));
            // When a switch is off, its column name falls back to a fixed default, so each name
            // property is read only while its switch is on; with NumberGroups false and
            // GroupIDField "GRP", the attribute is still "GROUP_ID".
            config.Add(new XAttribute("GROUP_ID_FIELD", this.NumberGroups ? this.GroupIDField : "GROUP_ID"));
            config.Add(new XAttribute("GROUP_MEMBER_ID_FIELD", this.NumberGroupMembers ? this.GroupMemberIDField : "MEMBER_ID"));
            config.Add(new XAttribute("RECORD_ID_FIELD", this.NumberRecords ? this.RecordIDField : "RECORD_ID"));
            // Start values are written as plain integers in every case, even when the matching
            // switch is off; for example, RecordIDStart 1 gives RECORD_ID_START="1".
            config.Add(new XAttribute("GROUP_ID_START", String.Format("{0}", GroupIDStart)));
            config.Add(new XAttribute("GROUP_MEMBER_ID_START", String.Format("{0}", GroupMemberIDStart)));
            config.Add(new XAttribute("RECORD_ID_START", String.Format("{0}", RecordIDStart)));
            // Switches are written as "1" or "0".
            config.Add(new XAttribute("NUMBER_RECORDS", this.NumberRecords ? "1" : "0"));
            config.Add(new XAttribute("NUMBER_GROUPS", this.NumberGroups ? "1" : "0"));
            config.Add(new XAttribute("NUMBER_GROUP_MEMBERS", this.NumberGroupMembers ? "1" : "0"));
            
            // Each grouping field is listed by its DatabaseName in its own "m" element inside
            // FIELDS; an empty GroupingFields gives an empty list.
            var fields = DataManagementJob.CreateNode("l", "FIELDS", config);
            foreach (var field in GroupingFields)
            {
                var groupingField = new XElement("m");
                groupingField.Add(new XAttribute("field", field.DatabaseName));
                fields.Add(groupingField);
            }

            // report_options carries fixed values that do not depend on any setting of this block.
            var numberRecordsReportOptions = DataManagementJob.CreateNode("m", "report_options", config);
            numberRecordsReportOptions.Add(new XAttribute("errors_as_warnings", "1"));
            numberRecordsReportOptions.Add(new XAttribute("realtime_init", "0"));
            numberRecordsReportOptions.Add(new XAttribute("summary", "1"));
            numberRecordsReportOptions.Add(new XAttribute("warnings", "1"));

            // AddLayout is called on the root only after config is complete, and the root, not the
            // layout, is returned.
            var layout = this.AddLayout(numberRecordsNode);
            return numberRecordsNode;
        }

        /// <summary>
        /// The output is the input schema's fields plus one integer column per enabled switch,
        /// added in the order record, group, group member.
        /// </summary>
        public override Resonance.Process.DataIntake.FileDefinition.FileSchema GetOutputSchema()
        {
            // Make a clone of the input schema since this block doesn't permute the fields at all 
            this.OutputSchema = (FileDefinition.FileSchema)this.InputSchema.CopySerializorObject();

            // Add the ids as fields 
            AddField(NumberRecords, this.RecordIDField);
            AddField(NumberGroups, this.GroupIDField);
            AddField(NumberGroupMembers, this.GroupMemberIDField);

            return this.OutputSchema;
        }

        /// <summary>
        /// Appends an integer column with Size and MaxLength of 12 only when addField is true and
        /// no output field already has a DatabaseName equal to fieldName, and it names the new
        /// column through DisplayName. For example, with NumberRecords on and RecordIDField
        /// "ROW_NO", an input that already has a ROW_NO column gets no second one.
        /// </summary>
        void AddField(bool addField, string fieldName)
        {
            if (addField && this.OutputSchema.Fields.Where(field => (field.DatabaseName == fieldName)).Count() <= 0)
            {
                // add a row number field
                var rowFieldType = new FileDefinition.FileField();
                rowFieldType.Type = FileDefinition.FileField.FieldType.Integer;
                rowFieldType.DisplayName = fieldName;
                rowFieldType.Size = 12;
                rowFieldType.MaxLength = 12;
                OutputSchema.Fields.Add(rowFieldType);
            }
        }
    }
}
