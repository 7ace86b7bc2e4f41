/*
 * Holds the settings of one data-management job and turns its block graph into a single XML
 * document. The job stores two file schemas, a project id, a flag and the source blocks, each
 * under the short key in its SerializorProperty attribute. GetDataManagementXML builds a fixed
 * skeleton under a "dataitem" root. It then walks depth-first from every source block through each
 * block's Consumers. Blocks and connections share one counter for their ids, and each block writes
 * its own XML into the "process_nodes" list. The walk keeps track of visited blocks only through
 * their BlockID values.
 */
namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement
{
    using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
    using PelneRex.Resonance.Process.DataIntake.FileDefinition;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Xml.Linq;

    /// <summary>
    /// Each property setter returns early when the new value equals the stored one under ==.
    /// Otherwise it stores the value and raises a change notification with the property name.
    /// </summary>
    public class DataManagementJob : SerializorBase
    {
        #region Fields

        /// <summary>
        /// Schema serialized under "fs"; only stored and exposed here, not read by the XML builder.
        /// </summary>
        private FileSchema _FinalSchema;

        /// <summary>
        /// Schema serialized under "os"; only stored and exposed here.
        /// </summary>
        private FileSchema _OriginalSchema;

        /// <summary>
        /// Written into the generated XML as the default value of the "jobguidid" parameter.
        /// </summary>
        private Guid _DataProjectID;

        private bool _Is32Project;

        /// <summary>
        /// Roots of the block graph, serialized under "dlb"; the XML walk starts from each entry in
        /// collection order.
        /// </summary>
        private ObservableCollection<IDataManagementBlock> _SourceBlocks;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Starts with an empty collection so that GetDataManagementXML can enumerate SourceBlocks
        /// on a new job without a null check.
        /// </summary>
        public DataManagementJob()
        {
            this.SourceBlocks = new ObservableCollection<IDataManagementBlock>();
        }

        #endregion

        #region Public Properties

        [SerializorProperty("fs")]
        public FileSchema FinalSchema
        {
            get
            {
                return this._FinalSchema;
            }

            set
            {
                if (this._FinalSchema == value)
                {
                    return;
                }

                this._FinalSchema = value;
                this.RaisePropertyChanged("FinalSchema");
            }
        }

        [SerializorProperty("os")]
        public FileSchema OriginalSchema
        {
            get
            {
                return this._OriginalSchema;
            }

            set
            {
                if (this._OriginalSchema == value)
                {
                    return;
                }

                this._OriginalSchema = value;
                this.RaisePropertyChanged("OriginalSchema");
            }
        }

        [SerializorProperty("pjid")]
        public Guid DataProjectID
        {
            get
            {
                return this._DataProjectID;
            }

            set
            {
                if (this._DataProjectID == value)
                {
                    return;
                }

                this._DataProjectID = value;
                this.RaisePropertyChanged("DataProjectID");
            }
        }

        [SerializorProperty("ip")]
        public bool Is32Project
        {
            get
            {
                return this._Is32Project;
            }

            set
            {
                if (this._Is32Project == value)
                {
                    return;
                }

                this._Is32Project = value;
                this.RaisePropertyChanged("Is32Project");
            }
        }

        [SerializorProperty("dlb")]
        public ObservableCollection<IDataManagementBlock> SourceBlocks
        {
            get
            {
                return this._SourceBlocks;
            }

            set
            {
                if (this._SourceBlocks == value)
                {
                    return;
                }

                this._SourceBlocks = value;
                this.RaisePropertyChanged("SourceBlocks");
            }
        }

        /// <summary>
        /// Creates an element named by type, tags it with a "k" attribute holding key, appends it
        /// to parent and returns it so callers can add attributes or children.
        /// </summary>
        static public XElement CreateNode (string type, string key, XElement parent)
        {
            XElement element = new XElement(type);
            element.Add(new XAttribute("k", key));
            parent.Add(element);
            return element;
        }

        /// <summary>
        /// Same as the keyed overload but adds no "k" attribute; appends the new element to parent
        /// and returns it.
        /// </summary>
        static public XElement CreateNode(string type, XElement parent)
        {
            XElement element = new XElement(type);
            parent.Add(element);
            return element;
        }

        /// <summary>
        /// Builds the XML in three passes: a fixed skeleton, then a depth-first walk that numbers
        /// and emits blocks, then a pass that numbers and emits the connections found on the way.
        /// </summary>
        public XElement GetDataManagementXML()
        {
            // The root holds a single "m" child, and every other node below is nested under that
            // child.
            XElement dataItem = new XElement("dataitem");
            dataItem.Add(new XAttribute("version", "2"));

            XElement m = new XElement("m");
            m.Add(new XAttribute("icon", "Y"));
            m.Add(new XAttribute("version", "4.4.8.1"));
            dataItem.Add(m);

            //Create Nodes
            XElement connectionsNode = CreateNode("l", "connections", m);

            // The layout node carries an orientation and names the "connections" list as its top
            // layer; its annotations list is created empty.
            XElement layoutNode = CreateNode("m", "layout", m);
            layoutNode.Add(new XAttribute("orientation", "HORZ"));
            layoutNode.Add(new XAttribute("top_layer", "connections"));
            XElement annotationsNode = CreateNode("l", "annotations", layoutNode);

            // Builds parameter_spec with empty "tabs" and "processing" lists and a properties map
            // that holds one parameter.
            XElement parameterSpecNode = CreateNode("m", "parameter_spec", m);
            XElement parameterSpecLayoutNode = CreateNode("m", "layout", parameterSpecNode);
            XElement tabsNode = CreateNode("l", "tabs", parameterSpecLayoutNode);
            XElement processingNode = CreateNode("l", "processing", parameterSpecNode);

            
                // The job parameter's default value is DataProjectID in the default Guid format of
                // 36 characters, which fits the declared size of 64.
                XElement propertiesNode = CreateNode("m", "properties", parameterSpecNode);
                XElement parametersJobIDNode = CreateNode("m", "parameters/jobguidid", propertiesNode);
                parametersJobIDNode.Add(new XAttribute("default_value", this.DataProjectID.ToString()));
                parametersJobIDNode.Add(new XAttribute("name", "jobguidid"));
                parametersJobIDNode.Add(new XAttribute("path", "parameters/jobguidid"));
                XElement parametersDataTypeNode = CreateNode("m", "datatype", parametersJobIDNode);
                parametersDataTypeNode.Add(new XAttribute("flat_options", ""));
                parametersDataTypeNode.Add(new XAttribute("Format", ""));
                parametersDataTypeNode.Add(new XAttribute("size", "64"));
                parametersDataTypeNode.Add(new XAttribute("type", "TextVar"));

            // Parameters, priority_orders and later reports and settings stay empty; only
            // process_nodes and connections are filled by the walk below.
            XElement parameterNode = CreateNode("l", "parameters", m);
            XElement priorityNode = CreateNode("l", "priority_orders", m);
            XElement processNodes = CreateNode("l", "process_nodes", m);

            //Local Variables
            int idGenerator = 1;
            // Connections are gathered during the walk and numbered only afterwards. By then every
            // block reached has its BlockID, and connection ids start after the last block id.
            List<DataManagementConnection> connectionList = new List<DataManagementConnection>();

            //Local Method
            Action<IDataManagementBlock> addBlocks = null;
            // The delegate is declared as null first so the lambda can call itself recursively.
            // The recursion depth grows with the longest consumer chain.
            addBlocks = new Action<IDataManagementBlock>(n =>
            {
                // A block whose BlockID is already positive counts as visited and is skipped.
                // Blocks shared by several producers are therefore emitted once, but blocks that
                // arrive with a positive BlockID are never emitted.
                if (n.BlockID > 0)
                    return;

                //Set block id
                n.BlockID = idGenerator++;

                //Make sure the children are added first.
                foreach (DataManagementConnection connection in n.Consumers)
                {
                    //Add the connection
                    connectionList.Add(connection);
                    // Post-order: a block's XML is appended only after all its consumers, so
                    // consumers appear before producers. Example: A feeding B and C gets ids A=1,
                    // B=2, C=3 and the order B, C, A.
                    addBlocks(connection.Consumer);
                }

                //Add itself at the bottom
                processNodes.Add(n.GetDataManagementXML());
            });

            //Process
            foreach (IDataManagementBlock block in this.SourceBlocks)
            {
                // Blocks already reached from an earlier source are skipped by the BlockID check.
                addBlocks(block);
            }

            //Create Connections
            foreach (DataManagementConnection connection in connectionList)
            {
                // Connections continue the block counter in discovery order. In the A→B, A→C
                // example they get ids 4 and 5. A connection into an already-visited block is
                // still listed and numbered.
                connection.ConnectionID = idGenerator++;
                connectionsNode.Add(connection.GetDataManagementXML());
            }

            XElement reportNode = CreateNode("l", "reports", m);

            XElement settings = CreateNode("m", "settings", m);

            // Returns the root; all nested nodes were attached to it through CreateNode or Add.
            return dataItem;
        }

        #endregion
    }
}
