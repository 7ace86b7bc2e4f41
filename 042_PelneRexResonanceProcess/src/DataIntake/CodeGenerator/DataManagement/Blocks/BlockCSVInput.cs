/*
 * Describes a CSV input block of a data management job and writes it as the job's XML. The parsing
 * options are serializable properties whose setters return early on an equal value, so change
 * notifications fire only on real changes. GetDataManagementXML combines them with the file,
 * record limit and schema settings shared by input blocks into attributes of a config node, then
 * appends the field list, report options and layout.
 */
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    /// <summary>
    /// Reads a delimited (CSV) text file. BlockCSVDirect derives from it to carry the data in the
    /// job itself.
    /// </summary>
    public class BlockCSVInput : BlockInput
    {
        public BlockCSVInput()
        {
        }

        private bool _AllowMissingFields;
        [SerializorProperty("amf")]
        public bool AllowMissingFields
        {
            get
            {
                return this._AllowMissingFields;
            }

            set
            {
                if (this._AllowMissingFields == value)
                {
                    return;
                }

                this._AllowMissingFields = value;
                this.RaisePropertyChanged("AllowMissingFields");
            }
        }

        private bool _AllowNewLinesInFields;
        [SerializorProperty("anlif")]
        public bool AllowNewLinesInFields
        {
            get
            {
                return this._AllowNewLinesInFields;
            }

            set
            {
                if (this._AllowNewLinesInFields == value)
                {
                    return;
                }

                this._AllowNewLinesInFields = value;
                this.RaisePropertyChanged("AllowNewLinesInFields");
            }
        }

        /// <summary>
        /// Defaults to a double quote; a null value is written as an empty quote_char attribute.
        /// </summary>
        private string _QuoteCharacter = "\"";
        [SerializorProperty("qc")]
        public string QuoteCharacter
        {
            get
            {
                return this._QuoteCharacter;
            }

            set
            {
                if (this._QuoteCharacter == value)
                {
                    return;
                }

                this._QuoteCharacter = value;
                this.RaisePropertyChanged("QuoteCharacter");
            }
        }

        /// <summary>
        /// The number is written unchanged as separator_code, not as a character.
        /// </summary>
        private int _SeparatorCode = 44;
        [SerializorProperty("sc")]
        public int SeparatorCode
        {
            get
            {
                return this._SeparatorCode;
            }

            set
            {
                if (this._SeparatorCode == value)
                {
                    return;
                }

                this._SeparatorCode = value;
                this.RaisePropertyChanged("SeparatorCode");
            }
        }

        /// <summary>
        /// SkipLines is written as skip_lines as it stands; no range check is made on it here.
        /// </summary>
        private int _SkipLines;
        [SerializorProperty("sl")]
        public int SkipLines
        {
            get
            {
                return this._SkipLines;
            }

            set
            {
                if (this._SkipLines == value)
                {
                    return;
                }

                this._SkipLines = value;
                this.RaisePropertyChanged("SkipLines");
            }
        }

        private bool _Trim;
        [SerializorProperty("tr")]
        public bool Trim
        {
            get
            {
                return this._Trim;
            }

            set
            {
                if (this._Trim == value)
                {
                    return;
                }

                this._Trim = value;
                this.RaisePropertyChanged("Trim");
            }
        }

        /// <summary>
        /// Null by default, which leaves code_page out of the XML.
        /// </summary>
        private string _CodePage;
        [SerializorProperty("cp")]
        public string CodePage
        {
            get
            {
                return this._CodePage;
            }

            set
            {
                if (this._CodePage == value)
                {
                    return;
                }

                this._CodePage = value;
                this.RaisePropertyChanged("CodePage");
            }
        }

        /// <summary>
        /// Builds an m element carrying the block ID and the CsvInput type, with a config child
        /// holding every setting as an attribute; flags are written as 1 or 0 and null or empty
        /// strings as empty text, so code_page is the only attribute that can be absent.
        /// </summary>
        public override XElement GetDataManagementXML()
        {
            // Schema is computed first so that the field list written below matches the output
            // columns.
            OutputSchema = GetOutputSchema();
            XElement root = new XElement("m");
            root.Add(new XAttribute("process_node_id", BlockID));
            root.Add(new XAttribute("type", "CsvInput"));
            // CreateNode receives root as the parent, and config is not added to root anywhere
            // else, so its attributes are filled in after it is placed.
            XElement config = DataManagementJob.CreateNode("m", "config", root);
            // Attributes are added in alphabetical order of their names, from allow_missing_fields
            // to version.
            config.Add(new XAttribute("allow_missing_fields", AllowMissingFields ? 1 : 0));
            config.Add(new XAttribute("allow_newlines_in_fields", AllowNewLinesInFields ? 1 : 0));
            // The code page is written only when one was chosen; otherwise the default handling
            // applies.
            if (!String.IsNullOrEmpty(CodePage))
            {
                config.Add(new XAttribute("code_page", CodePage));
            }
            config.Add(new XAttribute("data_file", String.IsNullOrEmpty(DataFile) ? "" : DataFile));
            // The name is built from the block ID, so block 7 is named CsvInput7.
            config.Add(new XAttribute("name", $"CsvInput{this.BlockID}"));
            config.Add(new XAttribute("notes", String.IsNullOrEmpty(Notes) ? "" : Notes));
            config.Add(new XAttribute("quote_char", QuoteCharacter ?? ""));
            config.Add(new XAttribute("record_limit", RecordLimit));
            config.Add(new XAttribute("schema_name", SchemaName ?? ""));
            config.Add(new XAttribute("separator_code", SeparatorCode));
            config.Add(new XAttribute("skip_lines", SkipLines));
            config.Add(new XAttribute("trim", Trim ? 1 : 0));
            config.Add(new XAttribute("use_record_limit", UseRecordLimit ? 1 : 0));
            config.Add(new XAttribute("use_schema", UseSchema ? 1 : 0));
            // The version text is fixed and is the same one the other blocks write.
            config.Add(new XAttribute("version", "4.4.8.1"));
            // Fields and report options are added to config, but AddLayout is given root instead.
            AddFields(config);
            AddReportOptions(config);
            AddLayout(root);
            return root;
        }
    }
}
