/*
 * Models a sort block whose ordered list of field-and-direction pairs becomes the SORT_SPEC list
 * of a Sort process-node XML element. Sorting keeps the same set of fields, so GetOutputSchema
 * passes the input schema through. The emitted XML also carries empty notes, fixed report options
 * and the grid layout supplied by the base class.
 */
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Serialization;
using System.Collections.ObjectModel;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    public class BlockSort : DataManagementBlockBase
    {
        private System.Collections.ObjectModel.ObservableCollection<BlockSort.SortSpecification> _SortSpecifications = default(ObservableCollection<SortSpecification>);

        public BlockSort()
        {
            // A new block starts with no sort specifications, and GetDataManagementXML then writes
            // an empty SORT_SPEC list.
            this.SortSpecifications = new ObservableCollection<SortSpecification>();
        }

        [SerializorProperty("so")]
        public ObservableCollection<SortSpecification> SortSpecifications
        {
            get
            {
                return this._SortSpecifications;
            }

            set
            {
                if (this._SortSpecifications == value)
                {
                    return;
                }

                this._SortSpecifications = value;
                this.RaisePropertyChanged("SortSpecifications");
            }
        }

        public override FileSchema GetOutputSchema()
        {
            // Returns the input schema object itself, so the result is null when InputSchema was
            // never set.
            return this.InputSchema;
        }

        public override XElement GetDataManagementXML()
        {
            XElement xmlprocessNode = new XElement("m");
            xmlprocessNode.Add(new XAttribute("process_node_id", this.BlockID));
            xmlprocessNode.Add(new XAttribute("type", "Sort"));

            XElement xmlConfig = DataManagementJob.CreateNode("m", "config", xmlprocessNode);
            xmlConfig.Add(new XAttribute("name", string.Format("Calculate{0}", this.BlockID)));
            xmlConfig.Add(new XAttribute("version", "4.4.8.1"));
            xmlConfig.Add(new XAttribute("notes", string.Empty));
            
            XElement xmlSortSpecs = DataManagementJob.CreateNode("l", "SORT_SPEC", xmlConfig);

            // Entries are written in collection order, so reordering the collection reorders
            // SORT_SPEC.
            foreach (var assignment in this.SortSpecifications)
            {
                XElement xmlSortSpec = new XElement("m");
                // FieldName starts as null, and XAttribute throws on a null value, so every
                // specification needs a field name before this runs.
                xmlSortSpec.Add(new XAttribute("field", assignment.FieldName));
                // The enum member name is written as is, giving ASCENDING or DESCENDING; renaming
                // the enum members changes the XML.
                xmlSortSpec.Add(new XAttribute("order", assignment.SortOrder.ToString()));
                xmlSortSpecs.Add(xmlSortSpec);
            }

            XElement xmlSortReportOptions = DataManagementJob.CreateNode("m", "report_options", xmlConfig);
            xmlSortReportOptions.Add(new XAttribute("errors_as_warnings", "1"));
            xmlSortReportOptions.Add(new XAttribute("realtime_init", "0"));
            xmlSortReportOptions.Add(new XAttribute("summary", "1"));
            xmlSortReportOptions.Add(new XAttribute("warnings", "1"));

            // Appended last; the returned element is already attached to the process node.
            XElement xmlSortLayout = this.AddLayout(xmlprocessNode);

            return xmlprocessNode;
        }

        public class SortSpecification : SerializorBase
        {
            private BlockSort.SortSpecification.SortSpecOrder _SortOrder;
            private string _FieldName;

            public SortSpecification()
            {
                // ASCENDING is also the enum's zero value, so this keeps the same default and
                // raises no notification, because the setter sees an equal value.
                this.SortOrder = SortSpecOrder.ASCENDING;
            }

            [SerializorProperty("so")]
            public BlockSort.SortSpecification.SortSpecOrder SortOrder
            {
                get
                {
                    return this._SortOrder;
                }

                set
                {
                    if (this._SortOrder == value)
                    {
                        return;
                    }

                    this._SortOrder = value;
                    this.RaisePropertyChanged("SortOrder");
                }
            }

            [SerializorProperty("fn")]
            public string FieldName
            {
                get
                {
                    return this._FieldName;
                }

                set
                {
                    if (this._FieldName == value)
                    {
                        return;
                    }

                    this._FieldName = value;
                    this.RaisePropertyChanged("FieldName");
                }
            }

            public enum SortSpecOrder
            {
                ASCENDING,
                DESCENDING
            }
        }
    }
}
