/*
 * Describes a relational-database input block that holds a connection name, table name and SQL
 * query and emits them as a RdbmsInput process-node XML element. The constructor resolves the
 * connection from configuration, so a block can only be built when connection details are
 * available. GetDataManagementXML writes mostly fixed option values, fills the source settings
 * from the properties, and writes the input schema's fields twice as fallback schemas.
 * GetOutputSchema returns the input schema object itself, so the block passes its input schema on
 * unchanged as its output.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    public class BlockRDBMSInput : DataManagementBlockBase
    {
        private bool _UseDBConnection = default(bool);
        private string _DBConnection = default(string);
        private string _Notes = default(string);
        private string _Schema = default(string);
        private string _TableName = default(string);
        private string _SQLQuery = default(string);

        public BlockRDBMSInput(DatabaseConnectionDetails connectionDetails)
        {
            // Looks up MainDatabaseSourceName under the operation database's connection string
            // through ConfigurationHelper; the result's Value is turned into a string and used as
            // the source name.
            var operationsDBSourceName = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MainDatabaseSourceName", false).Value;

            string sourceName = operationsDBSourceName.ToString();

            // Only the DSN of the built DataManagementDBConnection is kept, so the block stores
            // and serializes a connection name rather than a connection object.
            DataManagementDBConnection connection = new DataManagementDBConnection(sourceName);

            this.DBConnection = connection.DSN;
            // Every block built this way starts with its data connection enabled; Notes, Schema,
            // TableName and SQLQuery stay null until set.
            this.UseDBConnection = true;
        }

        [SerializorProperty("udbconn")]
        public bool UseDBConnection
        {
            get
            {
                return this._UseDBConnection;
            }

            set
            {
                if (this._UseDBConnection == value)
                {
                    return;
                }

                this._UseDBConnection = value;
                this.RaisePropertyChanged("UseDBConnection");
            }
        }

        [SerializorProperty("dbconn")]
        public string DBConnection
        {
            get
            {
                return this._DBConnection;
            }

            set
            {
                // Strings compare by value here, so assigning an equal string raises no
                // notification.
                if (this._DBConnection == value)
                {
                    return;
                }

                this._DBConnection = value;
                this.RaisePropertyChanged("DBConnection");
            }
        }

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

        [SerializorProperty("schema")]
        public string Schema
        {
            get
            {
                return this._Schema;
            }

            set
            {
                if (this._Schema == value)
                {
                    return;
                }

                this._Schema = value;
                this.RaisePropertyChanged("Schema");
            }
        }

        [SerializorProperty("tn")]
        public string TableName
        {
            get
            {
                return this._TableName;
            }

            set
            {
                if (this._TableName == value)
                {
                    return;
                }

                this._TableName = value;
                this.RaisePropertyChanged("TableName");
            }
        }

        [SerializorProperty("sql")]
        public string SQLQuery
        {
            get
            {
                return this._SQLQuery;
            }

            set
            {
                if (this._SQLQuery == value)
                {
                    return;
                }

                this._SQLQuery = value;
                this.RaisePropertyChanged("SQLQuery");
            }
        }

        public override XElement GetDataManagementXML()
        {
            XElement xmlprocessNode = new XElement("m");
            xmlprocessNode.Add(new XAttribute("process_node_id", this.BlockID));
            xmlprocessNode.Add(new XAttribute("type", "RdbmsInput"));

            XElement xmlConfig = DataManagementJob.CreateNode("m", "config", xmlprocessNode);
            xmlConfig.Add(new XAttribute("name", string.Format("RdbmsInput{0}", this.BlockID)));
            // Null or empty Notes become an empty attribute, since XAttribute throws on a null
            // value.
            xmlConfig.Add(new XAttribute("notes", (string.IsNullOrEmpty(this.Notes) ? "" : this.Notes)));
            xmlConfig.Add(new XAttribute("version", "4.4.8.1"));

            XElement xmlDataConnection = DataManagementJob.CreateNode("m", "CONNECT", xmlConfig);
            // The flag is passed as the integer 1 or 0, which XAttribute writes as the text "1" or
            // "0".
            xmlDataConnection.Add(new XAttribute("use_data_connection", (this.UseDBConnection ? 1 : 0)));
            // DBConnection is passed without a null check, so a null DSN makes this XAttribute
            // constructor throw.
            xmlDataConnection.Add(new XAttribute("data_connection_name", this.DBConnection));

            XElement xmlDynamic = DataManagementJob.CreateNode("m", "DYNAMIC", xmlConfig);
            // The DYNAMIC settings are constant, and the dynkeys list under them is always empty.
            xmlDynamic.Add(new XAttribute("DROP_TEMP_TABLE", "0"));
            xmlDynamic.Add(new XAttribute("USE_TEMP_TABLE", "BATCH_ONLY"));
            XElement xmlDynKeys = DataManagementJob.CreateNode("l", "dynkeys", xmlDynamic);

            XElement xmlInput = DataManagementJob.CreateNode("m", "INPUT", xmlConfig);
            xmlInput.Add(new XAttribute("record_limit", "0"));
            // Schema is stored and serialized but not read by this method; the INPUT element's
            // schema attribute is always empty.
            xmlInput.Add(new XAttribute("schema", ""));
            // The source is always QUERY; sql_query and table are both written anyway, each as an
            // empty string when its property is null or empty.
            xmlInput.Add(new XAttribute("source", "QUERY"));
            xmlInput.Add(new XAttribute("sql_query", (string.IsNullOrEmpty(this.SQLQuery) ? "" : this.SQLQuery)));
            xmlInput.Add(new XAttribute("table", (string.IsNullOrEmpty(this.TableName) ? "" : this.TableName)));
            xmlInput.Add(new XAttribute("use_record_limit", "0"));

            // InputSchema must be set here, or iterating its Fields throws; each entry is an m
            // element holding the field name plus the element produced by DataManagementDataType.
            XElement xmlFallbackSchema = DataManagementJob.CreateNode("l", "FALLBACK_SCHEMA", xmlConfig);

            foreach (var field in this.InputSchema.Fields)
            {
                DataManagementDataType type = new DataManagementDataType(field, false);
                XElement xmlField = new XElement("m");
                xmlFallbackSchema.Add(xmlField);
                xmlField.Add(new XAttribute("name", type.Name));
                xmlField.Add(type.GetDataManagementXML());
            }

            // Built from the same InputSchema fields in the same order as FALLBACK_SCHEMA under
            // config, so the two lists match one to one; a change to one loop has to be made in
            // the other.
            XElement xmlRdbmsInputFallback = DataManagementJob.CreateNode("l", "fallback_schema", xmlInput);

            foreach (var field in this.InputSchema.Fields)
            {
                DataManagementDataType type = new DataManagementDataType(field, false);
                XElement xmlField = new XElement("m");
                xmlRdbmsInputFallback.Add(xmlField);
                xmlField.Add(new XAttribute("name", type.Name));
                xmlField.Add(type.GetDataManagementXML());
            }

            // The options tree holds only constant settings; none depend on the block's
            // properties.
            XElement xmlOptions = DataManagementJob.CreateNode("m", "options", xmlConfig);
            XElement xmlOptionsBehavior = DataManagementJob.CreateNode("m", "behavior", xmlOptions);
            xmlOptionsBehavior.Add(new XAttribute("convert_multibyte", "1"));
            xmlOptionsBehavior.Add(new XAttribute("empty_text_is_null", "0"));
            xmlOptionsBehavior.Add(new XAttribute("override", "0"));
            xmlOptionsBehavior.Add(new XAttribute("stream_size", "4000"));
            xmlOptionsBehavior.Add(new XAttribute("use_streams", "0"));
            XElement xmlOptionsLogging = DataManagementJob.CreateNode("m", "logging", xmlOptions);
            xmlOptionsLogging.Add(new XAttribute("override", "0"));
            xmlOptionsLogging.Add(new XAttribute("log_connect_string", "0"));

            XElement xmlOptionsPerformance = DataManagementJob.CreateNode("m", "performance", xmlOptions);
            xmlOptionsPerformance.Add(new XAttribute("bulk_size", "4000"));
            xmlOptionsPerformance.Add(new XAttribute("insert_type", "irowsetfastoad"));
            xmlOptionsPerformance.Add(new XAttribute("override", "0"));
            XElement xmlOptionsScripting = DataManagementJob.CreateNode("m", "scripting", xmlOptions);
            xmlOptionsScripting.Add(new XAttribute("quote_char", "\""));
            xmlOptionsScripting.Add(new XAttribute("quote_in_api", "1"));
            xmlOptionsScripting.Add(new XAttribute("quote_mixed_case", "0"));
            xmlOptionsScripting.Add(new XAttribute("separator", "."));
            xmlOptionsScripting.Add(new XAttribute("use_table_scripting", "0"));
            xmlOptionsScripting.Add(new XAttribute("use_truncate_table", "1"));
            xmlOptionsScripting.Add(new XAttribute("override", "0"));

            XElement xmlReportOptions = DataManagementJob.CreateNode("m", "report_options", xmlConfig);
            xmlReportOptions.Add(new XAttribute("errors_as_warnings", "1"));
            xmlReportOptions.Add(new XAttribute("priority_type", "NORMAL"));
            xmlReportOptions.Add(new XAttribute("priority_value", "0"));
            xmlReportOptions.Add(new XAttribute("realtime_init", "0"));
            xmlReportOptions.Add(new XAttribute("summary", "1"));
            xmlReportOptions.Add(new XAttribute("warnings", "1"));

            // Appended after report_options so the layout node comes last in the process node; the
            // returned element is already attached.
            var xmlLayout = this.AddLayout(xmlprocessNode);

            return xmlprocessNode;
        }

        public override FileSchema GetOutputSchema()
        {
            // Returns the same InputSchema object, not a copy, so a downstream block that edits
            // the schema it receives also edits this block's input schema; OutputSchema is not
            // assigned here.
            return this.InputSchema;
        }
    }
}
