using PelneRex.Resonance.Process.DataIntake.Analysis;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.Process.DataIntake.FileDefinition
{
    /// <summary>
    /// Options for text files split by a delimiter. The defaults describe a comma-separated file
    /// whose header row is skipped as one line.
    /// </summary>
    public class FileOptionsDelimited : FileOptionsBase
    {
        private string _Delimiter;
        private bool _HeaderRow;
        private bool _TrimFields;
        private string _QuoteCharacters;
        private bool _AllowMissingFields;
        private bool _AllowNewLinesInFields;
        private int _SkipLines;

        public FileOptionsDelimited()
        {
            Delimiter = ",";
            HeaderRow = true;
            TrimFields = true;
            QuoteCharacters = "\"";
            AllowMissingFields = false;
            AllowNewLinesInFields = false;
            SkipLines = 1;
            Encoding = "ANSI";
        }

        /// <summary>
        /// The argument is not read; this overload only selects pipe-separated defaults with
        /// SkipLines 0. Together with HeaderRow true, that combination is reported by
        /// ValidationIssues.
        /// </summary>
        public FileOptionsDelimited(bool forExcelTransformation)
        {
            Delimiter = "|";
            HeaderRow = true;
            TrimFields = true;
            QuoteCharacters = "\"";
            AllowMissingFields = false;
            AllowNewLinesInFields = false;
            SkipLines = 0;
            Encoding = "ANSI";
        }

        public override string TypeName { get { return "Delimited"; } }

        /// <summary>
        /// Delimiter character to use when parsing data.
        /// </summary>
        [SerializorProperty("d")]
        public string Delimiter
        {
            get
            {
                return _Delimiter;
            }
            set
            {
                if (_Delimiter == value)
                {
                    return;
                }
                _Delimiter = value;
                RaisePropertyChanged("Delimiter");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// if true then the file has the headerrow in it.
        /// </summary>
        [SerializorProperty("hR", Order = 1)]
        public bool HeaderRow
        {
            get
            {
                return _HeaderRow;
            }
            set
            {
                if (_HeaderRow == value)
                {
                    return;
                }
                _HeaderRow = value;
                RaisePropertyChanged("HeaderRow");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Removes leading and trailing whitespace from all fields during parsing. 
        /// </summary>
        [SerializorProperty("tF")]
        public bool TrimFields
        {
            get
            {
                return _TrimFields;
            }
            set
            {
                if (_TrimFields == value)
                {
                    return;
                }
                _TrimFields = value;
                RaisePropertyChanged("TrimFields");
            }
        }

        /// <summary>
        /// Quote characters used to escape a Delimited field. Quotes and Delimiter character can be used within a Quoted field, 
        /// and will preserve the original leading and trailing whitespace that exists in the file.
        /// </summary>
        [SerializorProperty("qC")]
        public string QuoteCharacters
        {
            get
            {
                return _QuoteCharacters;
            }
            set
            {
                if (_QuoteCharacters == value)
                {
                    return;
                }
                _QuoteCharacters = value;
                RaisePropertyChanged("QuoteCharacters");
            }
        }

        /// <summary>
        /// Allows parsing to continue over bad or missing data fields.This should only be set to true when you know your file
        /// has an incorrect count of Delimiters(but is otherwise properly formatted) and you wish to continue using it anyway.
        /// </summary>
        [SerializorProperty("aMF")]
        public bool AllowMissingFields
        {
            get
            {
                return _AllowMissingFields;
            }
            set
            {
                if (_AllowMissingFields == value)
                {
                    return;
                }
                _AllowMissingFields = value;
                RaisePropertyChanged("AllowMissingFields");
            }
        }

        /// <summary>
        /// Disables the normal behaviour of treating a newline sequence as a record delimiter, allowing
        /// real newlines to occur inside of fields.This should only be set to true if you know your file
        /// contains newlines within fields surrounded with quotes rather than with the space character escape sequence \0.
        /// </summary>
        [SerializorProperty("aNLIF")]
        public bool AllowNewLinesInFields
        {
            get
            {
                return _AllowNewLinesInFields;
            }
            set
            {
                if (_AllowNewLinesInFields == value)
                {
                    return;
                }
                _AllowNewLinesInFields = value;
                RaisePropertyChanged("AllowNewLinesInFields");
            }
        }

        /// <summary>
        /// If there are blank lines or comment lines before the header.
        /// </summary>
        [SerializorProperty("sL", Order = 2)]
        public int SkipLines
        {
            get
            {
                return _SkipLines;
            }
            set
            {
                if (_SkipLines == value)
                {
                    return;
                }

                _SkipLines = value;
                RaisePropertyChanged("SkipLines");
                ValidationStateChanged();
            }
        }

        public override IFileAnalyzer GetAnalyzer()
        {
            FileAnalyzerDelimited analyzer = new FileAnalyzerDelimited();
            analyzer.Initialize(this);
            return analyzer;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;
                // A header row occupies the first line, so at least one line must be skipped or
                // the header would be read as data.
                if (HeaderRow && SkipLines == 0)
                {
                    issues.Add(ValidationIssue.IfThereIsAHeaderRowThenSkipLinesMustBeSetToAtLeast1());
                }
                if (String.IsNullOrEmpty(Delimiter))
                {
                    issues.Add(ValidationIssue.NoDelimiterHasBeenProvided());
                }
                return issues;
            }
        }

        public override BlockInput GetDataSourceBlock(string fileName, FileSchema schema)
        {
            BlockCSVInput block = new BlockCSVInput();

            bool useCodePage = false;

            block.AllowMissingFields = this.AllowMissingFields;
            block.AllowNewLinesInFields = this.AllowNewLinesInFields;
            block.Notes = string.Format("This CSV Source Created Automatically by Pelnerex Interaction");
            block.QuoteCharacter = this.QuoteCharacters;
            block.RecordLimit = 0;
            // Only the first character of Delimiter is used, passed as its numeric code, so a
            // delimiter of several characters is truncated. An empty or null Delimiter throws here
            // rather than being reported.
            block.SeparatorCode = Convert.ToInt32(this.Delimiter.ToCharArray()[0]);
            block.SkipLines = this.SkipLines;
            block.Trim = this.TrimFields;
            block.UseRecordLimit = false;
            block.UseSchema = false;
            block.DataFile = fileName;
            block.InputSchema = schema;
            block.Fields = new ObservableCollection<DataManagementDataType>();
            // Any encoding name containing "ANSI" uses the default handling. Any other name has
            // its spaces removed to form a code page, and each field is told to use it. A null
            // Encoding throws.
            if (!this.Encoding.Contains("ANSI"))
            {
                block.CodePage = this.Encoding.Replace(" ", string.Empty);
                useCodePage = true;
            }
            foreach (FileField field in schema.Fields)
            {
                block.Fields.Add(new DataManagementDataType(field, useCodePage));
            }
            return block;
        }
    }
}
