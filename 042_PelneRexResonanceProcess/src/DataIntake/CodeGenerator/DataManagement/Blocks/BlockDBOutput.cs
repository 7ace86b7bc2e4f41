/*
 * Describes a data management block that writes rows to a relational table and turns it into the
 * job's XML. The target connection, table, write flags, conditions, temp-table choices, priority
 * and field types are serializable properties, each setter returning early on an equal value so
 * change notifications fire only on real changes. The constructor points a new block at the
 * client's main database source. GetDataManagementXML writes everything under a config node split
 * into CONNECT, OUTPUT, fields and report_options children.
 */
namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.Process.DataIntake.FileDefinition;
    using PelneRex.Shared.Configuration;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Collections.ObjectModel;
    using System.Xml.Linq;

    /// <summary>
    /// Describes a block that writes its rows to a database table: it clears the table first when
    /// ClearTable is set, then inserts, updates and deletes rows as the flags and conditions say.
    /// The rows are written through the named data connection when UseDBConnection is set, else
    /// through the database, server and credentials given on the block.
    /// </summary>
    public class BlockDBOutput : DataManagementBlockBase
    {
        /// <summary>
        /// Names the client's main database source as the block's data connection, the way the
        /// database input block does.
        /// </summary>
        public BlockDBOutput(DatabaseConnectionDetails connectionDetails)
        {
            // Reads the MainDatabaseSourceName setting from the operation database; the result and
            // its Value are dereferenced with no null check, so a null there throws and
            // constructing the block needs this setting.
            var sourceName = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MainDatabaseSourceName", false).Value.ToString();
            // Only the DSN of the connection built from the source name is kept, and it is stored
            // as the connection name rather than in the DSN property.
            this.DBConnection = new DataManagementDBConnection(sourceName).DSN;
            // Set together with DBConnection so a new block writes use_data_connection as 1.
            this.UseDBConnection = true;
            // NORMAL matches the value GetDataManagementXML falls back to when PriorityType is
            // null or empty.
            this.PriorityType = "NORMAL";
            // Fields starts empty rather than null because GetDataManagementXML loops over it
            // without a check, and a null collection would throw there.
            this.Fields = new ObservableCollection<DataManagementDataType>();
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

        // "udbconn"
        private bool _UseDBConnection;
        /// <summary>
        /// Written as use_data_connection, 1 or 0; the other connection attributes are written
        /// whatever its value.
        /// </summary>
        [SerializorProperty("udbconn")]
        public bool UseDBConnection
        {
            get
            {
                return _UseDBConnection;
            }
            set
            {
                if (this._UseDBConnection == value)
                    return;
                _UseDBConnection = value;
                RaisePropertyChanged("UseDBConnection");
            }
        }

        // "dbconn"
        private String _DBConnection;
        /// <summary>
        /// Holds the name written as data_connection_name; the constructor fills it from the main
        /// database source.
        /// </summary>
        [SerializorProperty("dbconn")]
        public String DBConnection
        {
            get
            {
                return _DBConnection;
            }
            set
            {
                if (this._DBConnection == value)
                    return;
                _DBConnection = value;
                RaisePropertyChanged("DBConnection");
            }
        }

        // "db"
        private String _Database;
        /// <summary>
        /// Database, Server, UID and PWD are copied as given into the CONNECT node, with null
        /// written as empty text.
        /// </summary>
        [SerializorProperty("db")]
        public String Database
        {
            get
            {
                return _Database;
            }
            set
            {
                if (this._Database == value)
                    return;
                _Database = value;
                RaisePropertyChanged("Database");
            }
        }

        // "srv"
        private String _Server;
        [SerializorProperty("srv")]
        public String Server
        {
            get
            {
                return _Server;
            }
            set
            {
                if (this._Server == value)
                    return;
                _Server = value;
                RaisePropertyChanged("Server");
            }
        }

        // "uid"
        private String _UID;
        [SerializorProperty("uid")]
        public String UID
        {
            get
            {
                return _UID;
            }
            set
            {
                if (this._UID == value)
                    return;
                _UID = value;
                RaisePropertyChanged("UID");
            }
        }

        // "pwd"
        private String _PWD;
        [SerializorProperty("pwd")]
        public String PWD
        {
            get
            {
                return _PWD;
            }
            set
            {
                if (this._PWD == value)
                    return;
                _PWD = value;
                RaisePropertyChanged("PWD");
            }
        }

        // "dsn"
        private String _DSN;
        /// <summary>
        /// DSN is separate from DBConnection: the constructor puts the source's DSN into
        /// DBConnection and leaves this property null.
        /// </summary>
        [SerializorProperty("dsn")]
        public String DSN
        {
            get
            {
                return _DSN;
            }
            set
            {
                if (this._DSN == value)
                    return;
                _DSN = value;
                RaisePropertyChanged("DSN");
            }
        }

        // "schema"
        private String _Schema;
        /// <summary>
        /// Schema and TableName name the target table in the OUTPUT node; null becomes an empty
        /// attribute.
        /// </summary>
        [SerializorProperty("schema")]
        public String Schema
        {
            get
            {
                return _Schema;
            }
            set
            {
                if (this._Schema == value)
                    return;
                _Schema = value;
                RaisePropertyChanged("Schema");
            }
        }

        // "tn"
        private String _TableName;
        [SerializorProperty("tn")]
        public String TableName
        {
            get
            {
                return _TableName;
            }
            set
            {
                if (this._TableName == value)
                    return;
                _TableName = value;
                RaisePropertyChanged("TableName");
            }
        }

        // "ct"
        private bool _ClearTable;
        /// <summary>
        /// ClearTable, Insert, Update and Delete are each written as 1 or 0 in the OUTPUT node, in
        /// the order clear, insert, update, delete.
        /// </summary>
        [SerializorProperty("ct")]
        public bool ClearTable
        {
            get
            {
                return _ClearTable;
            }
            set
            {
                if (this._ClearTable == value)
                    return;
                _ClearTable = value;
                RaisePropertyChanged("ClearTable");
            }
        }

        // "ins"
        private bool _Insert;
        [SerializorProperty("ins")]
        public bool Insert
        {
            get
            {
                return _Insert;
            }
            set
            {
                if (this._Insert == value)
                    return;
                _Insert = value;
                RaisePropertyChanged("Insert");
            }
        }

        // "upd"
        private bool _Update;
        [SerializorProperty("upd")]
        public bool Update
        {
            get
            {
                return _Update;
            }
            set
            {
                if (this._Update == value)
                    return;
                _Update = value;
                RaisePropertyChanged("Update");
            }
        }

        // "del"
        private bool _Delete;
        [SerializorProperty("del")]
        public bool Delete
        {
            get
            {
                return _Delete;
            }
            set
            {
                if (this._Delete == value)
                    return;
                _Delete = value;
                RaisePropertyChanged("Delete");
            }
        }

        // "ic"
        private String _InsertCondition;
        /// <summary>
        /// InsertCondition is written right after the insert flag and UpdateCondition after the
        /// update flag; neither is checked or parsed here.
        /// </summary>
        [SerializorProperty("ic")]
        public String InsertCondition
        {
            get
            {
                return _InsertCondition;
            }
            set
            {
                if (this._InsertCondition == value)
                    return;
                _InsertCondition = value;
                RaisePropertyChanged("InsertCondition");
            }
        }

        // "uc"
        private String _UpdateCondition;
        [SerializorProperty("uc")]
        public String UpdateCondition
        {
            get
            {
                return _UpdateCondition;
            }
            set
            {
                if (this._UpdateCondition == value)
                    return;
                _UpdateCondition = value;
                RaisePropertyChanged("UpdateCondition");
            }
        }

        // "uutt"
        private UseTempTable _UseUpdateTempTable;
        /// <summary>
        /// Written as the ToString text of the value, after the update condition;
        /// UseDeleteTempTable is written the same way after the delete flag.
        /// </summary>
        [SerializorProperty("uutt")]
        public UseTempTable UseUpdateTempTable
        {
            get
            {
                return _UseUpdateTempTable;
            }
            set
            {
                if (this._UseUpdateTempTable == value)
                    return;
                _UseUpdateTempTable = value;
                RaisePropertyChanged("UseUpdateTempTable");
            }
        }

        // "udtt"
        private UseTempTable _UseDeleteTempTable;
        [SerializorProperty("udtt")]
        public UseTempTable UseDeleteTempTable
        {
            get
            {
                return _UseDeleteTempTable;
            }
            set
            {
                if (this._UseDeleteTempTable == value)
                    return;
                _UseDeleteTempTable = value;
                RaisePropertyChanged("UseDeleteTempTable");
            }
        }

        // "pt"
        private String _PriorityType;
        /// <summary>
        /// PriorityType and PriorityValue go to report_options; PriorityValue keeps the int default
        /// 0 unless set.
        /// </summary>
        [SerializorProperty("pt")]
        public String PriorityType
        {
            get
            {
                return _PriorityType;
            }
            set
            {
                if (this._PriorityType == value)
                    return;
                _PriorityType = value;
                RaisePropertyChanged("PriorityType");
            }
        }

        // "pv"
        private int _PriorityValue;
        [SerializorProperty("pv")]
        public int PriorityValue
        {
            get
            {
                return _PriorityValue;
            }
            set
            {
                if (this._PriorityValue == value)
                    return;
                _PriorityValue = value;
                RaisePropertyChanged("PriorityValue");
            }
        }

        // "flds"
        private ObservableCollection<DataManagementDataType> _Fields;
        /// <summary>
        /// Each entry becomes an m element named after the entry, holding that entry's own XML.
        /// </summary>
        [SerializorProperty("flds")]
        public ObservableCollection<DataManagementDataType> Fields
        {
            get
            {
                return _Fields;
            }
            set
            {
                if (this._Fields == value)
                    return;
                _Fields = value;
                RaisePropertyChanged("Fields");
            }
        }

        /// <summary>
        /// Builds an m element with the block ID and the RdbmsOutput type, then a config node with
        /// name, notes and version attributes and four children: CONNECT for where to write, OUTPUT
        /// for what to do with the table, fields for the column types, and report_options. Every
        /// attribute is present, since nulls are written as empty text and flags as 1 or 0.
        /// </summary>
        public override XElement GetDataManagementXML()
        {
            // process_node_id carries the block's ID; the same ID also forms the name attribute in
            // config.
            XElement xmlprocessNode = new XElement("m");
            xmlprocessNode.Add(new XAttribute("process_node_id", this.BlockID));
            xmlprocessNode.Add(new XAttribute("type", "RdbmsOutput"));

            // CreateNode receives the parent each time and none of these nodes is added elsewhere,
            // so each is placed under its parent before its attributes are set.
            XElement xmlConfig = DataManagementJob.CreateNode("m", "config", xmlprocessNode);
            // The name joins the type and block ID, so block 12 gives RdbmsOutput12.
            xmlConfig.Add(new XAttribute("name", string.Format("RdbmsOutput{0}", this.BlockID)));
            xmlConfig.Add(new XAttribute("notes", (string.IsNullOrEmpty(this.Notes) ? "" : this.Notes)));
            xmlConfig.Add(new XAttribute("version", "4.4.8.1"));

            XElement xmlDataConnection = DataManagementJob.CreateNode("m", "CONNECT", xmlConfig);
            xmlDataConnection.Add(new XAttribute("use_data_connection", (this.UseDBConnection ? 1 : 0)));
            // The data connection name and the explicit database settings are both written,
            // whichever one UseDBConnection selects.
            xmlDataConnection.Add(new XAttribute("data_connection_name", this.DBConnection ?? ""));
            xmlDataConnection.Add(new XAttribute("database", this.Database ?? ""));
            xmlDataConnection.Add(new XAttribute("server", this.Server ?? ""));
            xmlDataConnection.Add(new XAttribute("uid", this.UID ?? ""));
            xmlDataConnection.Add(new XAttribute("pwd", this.PWD ?? ""));
            xmlDataConnection.Add(new XAttribute("dsn", this.DSN ?? ""));

            XElement xmlOutput = DataManagementJob.CreateNode("m", "OUTPUT", xmlConfig);
            xmlOutput.Add(new XAttribute("schema", this.Schema ?? ""));
            xmlOutput.Add(new XAttribute("table", this.TableName ?? ""));
            xmlOutput.Add(new XAttribute("clear_table", this.ClearTable ? 1 : 0));
            xmlOutput.Add(new XAttribute("insert", this.Insert ? 1 : 0));
            xmlOutput.Add(new XAttribute("insert_condition", this.InsertCondition ?? ""));
            xmlOutput.Add(new XAttribute("update", this.Update ? 1 : 0));
            xmlOutput.Add(new XAttribute("update_condition", this.UpdateCondition ?? ""));
            xmlOutput.Add(new XAttribute("use_update_temp_table", this.UseUpdateTempTable.ToString()));
            xmlOutput.Add(new XAttribute("delete", this.Delete ? 1 : 0));
            xmlOutput.Add(new XAttribute("use_delete_temp_table", this.UseDeleteTempTable.ToString()));

            // The fields node is created with "l" rather than "m", unlike the other children of
            // config.
            XElement xmlFields = DataManagementJob.CreateNode("l", "fields", xmlConfig);
            foreach (var datatype in this.Fields)
            {
                // The field element is attached to fields before its content is added; the later
                // additions still appear because the same element object is changed.
                XElement xmlField = new XElement("m");
                xmlFields.Add(xmlField);
                xmlField.Add(new XAttribute("name", datatype.Name));
                // Each field element gets its name attribute first and then the child element that
                // the data type returns.
                xmlField.Add(datatype.GetDataManagementXML());
            }

            XElement xmlReportOptions = DataManagementJob.CreateNode("m", "report_options", xmlConfig);
            // errors_as_warnings, realtime_init, summary and warnings are fixed values that no
            // property of the block changes.
            xmlReportOptions.Add(new XAttribute("errors_as_warnings", "1"));
            // A null or empty PriorityType is written as NORMAL, so clearing it gives the same XML
            // as the constructor's value.
            xmlReportOptions.Add(new XAttribute("priority_type", string.IsNullOrEmpty(this.PriorityType) ? "NORMAL" : this.PriorityType));
            xmlReportOptions.Add(new XAttribute("priority_value", this.PriorityValue));
            xmlReportOptions.Add(new XAttribute("realtime_init", "0"));
            xmlReportOptions.Add(new XAttribute("summary", "1"));
            xmlReportOptions.Add(new XAttribute("warnings", "1"));

            // AddLayout is given the process node itself rather than config.
            this.AddLayout(xmlprocessNode);
            return xmlprocessNode;
        }

        /// <summary>
        /// An output is an end block; its rows keep the input layout.
        /// </summary>
        public override FileSchema GetOutputSchema()
        {
            return this.InputSchema;
        }
    }
}
