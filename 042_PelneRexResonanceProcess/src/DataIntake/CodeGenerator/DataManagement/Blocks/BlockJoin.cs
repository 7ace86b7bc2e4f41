/*
 * Emits the XML node for a join block and builds its output schema from the blocks wired to its
 * "Left" and "Right" inputs. The constructor defaults to a Cartesian join with SelectUnspecified
 * on. The XML holds the join type by name, SELECT_UNSPECIFIED as T or F, and three field lists
 * that are left empty here. The output schema is the left producer's fields followed by the right
 * producer's fields.
 */
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Serialization;
using System;
using System.Data;
using System.Xml;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    public class BlockJoin : DataManagementBlockBase
    {
        /// <summary>
        /// Cartesian is the only member, so JOIN_TYPE is always written as "Cartesian".
        /// </summary>
        public enum JoinTypes
        {
            Cartesian
        }

        public BlockJoin()
            : base()
        {
            JoinType = JoinTypes.Cartesian;
            SelectUnspecified = true;
        }

        private JoinTypes _JoinType;
        [SerializorProperty("jt")]
        public JoinTypes JoinType
        {
            get { return _JoinType; }
            set
            {
                if (_JoinType == value)
                    return;
                _JoinType = value;
                RaisePropertyChanged("JoinType");
            }
        }

        private bool _SelectUnspecified;
        [SerializorProperty("su")]
        public bool SelectUnspecified
        {
            get { return _SelectUnspecified; }
            set
            {
                if (_SelectUnspecified == value)
                    return;
                _SelectUnspecified = value;
                RaisePropertyChanged("SelectUnspecified");
            }
        }

        public override System.Xml.Linq.XElement GetDataManagementXML()
        {
            XElement root = new XElement("m");
            root.Add(new XAttribute("process_node_id", BlockID));
            root.Add(new XAttribute("type", "Join"));
            XElement config = DataManagementJob.CreateNode("m", "config", root);
            config.Add(new XAttribute("name", $"Join{this.BlockID}"));
            config.Add(new XAttribute("version", "4.4.8.1"));
            config.Add(new XAttribute("JOIN_TYPE", this.JoinType.ToString()));
            // This flag is written as "T" or "F", unlike the 1 or 0 flags of the CSV block.
            config.Add(new XAttribute("SELECT_UNSPECIFIED", this.SelectUnspecified ? "T" : "F"));
            // These three lists are created empty; no join-field or rename entries are written
            // into them.
            XElement leftJoinFields = DataManagementJob.CreateNode("l", "LEFT_JOIN_FIELDS", config);
            XElement renameFields = DataManagementJob.CreateNode("l", "RENAME_FIELDS", config);
            XElement rightJoinFields = DataManagementJob.CreateNode("l", "RIGHT_JOIN_FIELDS", config);

            XElement report_options = DataManagementJob.CreateNode("m", "report_options", config);
            report_options.Add(new XAttribute("errors_as_warnings", "1"));
            report_options.Add(new XAttribute("realtime_init", "0"));
            report_options.Add(new XAttribute("summary", "1"));
            report_options.Add(new XAttribute("warnings", "1"));
            XElement layout = AddLayout(root);
            return root;
        }
        /// <summary>
        /// The output port is named "Join" instead of the base class value.
        /// </summary>
        public override string OutputPortName
        {
            get { return "Join"; }
        }
        public override FileSchema GetOutputSchema()
        {
            var schema = new FileSchema();
            // FirstOrDefault gives null when no producer has ConsumerKind "Left", and .Producer
            // then throws NullReferenceException, so both sides must be connected before this is
            // called.
            var leftSchema = Producers.Where(p => p.ConsumerKind.Equals("Left")).FirstOrDefault().Producer.GetOutputSchema();
            var rightSchema = Producers.Where(p => p.ConsumerKind.Equals("Right")).FirstOrDefault().Producer.GetOutputSchema();
            // The left and right fields are added as the same objects in that order, with no
            // renaming; a name found on both sides appears twice, e.g. ID from each side gives two
            // ID fields.
            foreach (var field in leftSchema.Fields)
            {
                schema.Fields.Add(field);
            }
            foreach (var field in rightSchema.Fields)
            {
                schema.Fields.Add(field);
            }
            return schema;
        }

        /// <summary>
        /// Recomputes on every read by asking the first "Left" producer for its schema, with the
        /// same need for a connected left input.
        /// </summary>
        public FileSchema GetLeftOutputSchema
        {
            get { return Producers.Where(p => p.ConsumerKind.Equals("Left")).FirstOrDefault().Producer.GetOutputSchema(); }
        }

        /// <summary>
        /// Same as the left getter, but for the first producer with ConsumerKind "Right".
        /// </summary>
        public FileSchema GetRightOutputSchema
        {
            get { return Producers.Where(p => p.ConsumerKind.Equals("Right")).FirstOrDefault().Producer.GetOutputSchema(); }
        }
    }
}
