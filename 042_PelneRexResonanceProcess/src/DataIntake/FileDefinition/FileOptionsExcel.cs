/*
 * Options for an Excel source: a worksheet list, a default table name, parsing flags like those of
 * the delimited options, and workbook details such as table count, loaded DataTables, bitness,
 * format, open mode, provider and data source. Each setter ignores an equal value and otherwise
 * raises PropertyChanged. The header, skip-line and workbook setters also call
 * ValidationStateChanged. GetAnalyzer hands these options to a FileAnalyzerExcel, and
 * GetDataSourceBlock combines them with a schema into a BlockExcelInput.
 */
using PelneRex.Resonance.Process.DataIntake.Analysis;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace PelneRex.Resonance.Process.DataIntake.FileDefinition
{
    public class FileOptionsExcel : FileOptionsBase
    {
        /// <summary>
        /// Stays null until assigned, since the constructor does not set it. Adding or removing
        /// names inside an existing collection does not pass through this setter and raises no
        /// property notification here.
        /// </summary>
        private ObservableCollection<string> _Worksheets;
        /// <summary>
        /// Starts as an empty string from the constructor and is copied unchanged into the Excel
        /// input block.
        /// </summary>
        private string _DefaultTable;
        private bool _HeaderRow;
        private bool _TrimFields;
        private string _QuoteCharacters;
        private bool _AllowMissingFields;
        private bool _AllowNewLinesInFields;
        private int _SkipLines;
        /// <summary>
        /// Starts at 1 from the constructor, and each change also triggers ValidationStateChanged.
        /// </summary>
        private int _ExcelTables;
        /// <summary>
        /// The setter compares array references, so replacing an element in place raises neither a
        /// notification nor a validation refresh.
        /// </summary>
        private DataTable[] _ExcelDataTable;
        private DataTable _SingleExcelDataTable;
        private bool _Is32Bit;
        private bool _Is2003Excel;
        private string _OpenMode;
        private string _Provider;
        private string _DataSource;

        /// <summary>
        /// Defaults for header, trimming, quoting and skip lines match the parameterless
        /// FileOptionsDelimited constructor. No Encoding is set, so it stays null until assigned.
        /// </summary>
        public FileOptionsExcel()
        {
            HeaderRow = true;
            TrimFields = true;
            QuoteCharacters = "\"";
            AllowMissingFields = false;
            AllowNewLinesInFields = false;
            // SkipLines 1 goes with HeaderRow true, matching the delimited rule that a header row
            // needs at least one skipped line.
            SkipLines = 1;
            ExcelTables = 1;
            DefaultTable = "";
        }

        public override string TypeName { get { return "Excel"; } }

        [SerializorProperty("ws")]
        public ObservableCollection<string> Worksheets
        {
            get
            {
                return _Worksheets;
            }
            set
            {
                if (_Worksheets == value)
                {
                    return;
                }
                _Worksheets = value;
                RaisePropertyChanged("Worksheets");
            }
        }

        [SerializorProperty("dT")]
        public string DefaultTable
        {
            get
            {
                return _DefaultTable;
            }
            set
            {
                if (_DefaultTable == value)
                {
                    return;
                }
                _DefaultTable = value;
                RaisePropertyChanged("DefaultTable");
            }
        }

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
                // The trimming, quoting, missing-field and newline flags raise only
                // PropertyChanged. Unlike the header, skip-line and workbook settings, they never
                // call ValidationStateChanged.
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

        [SerializorProperty("eT")]
        public int ExcelTables
        {
            get
            {
                return _ExcelTables;
            }
            set
            {
                if (_ExcelTables == value)
                {
                    return;
                }

                _ExcelTables = value;
                RaisePropertyChanged("ExcelTables");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("eDT")]
        public DataTable[] ExcelDataTable
        {
            get
            {
                return _ExcelDataTable;
            }
            set
            {
                if (_ExcelDataTable == value)
                {
                    return;
                }
                _ExcelDataTable = value;
                RaisePropertyChanged("ExcelDataTable");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("sEDT")]
        public DataTable SingleExcelDataTable
        {
            get
            {
                return _SingleExcelDataTable;
            }
            set
            {
                if (_SingleExcelDataTable == value)
                {
                    return;
                }
                _SingleExcelDataTable = value;
                RaisePropertyChanged("SingleExcelDataTable");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("i32")]
        public bool Is32Bit
        {
            get
            {
                return _Is32Bit;
            }
            set
            {
                if (_Is32Bit == value)
                {
                    return;
                }

                _Is32Bit = value;
                RaisePropertyChanged("Is32Bit");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("i2003E")]
        public bool Is2003Excel
        {
            get
            {
                return _Is2003Excel;
            }
            set
            {
                if (_Is2003Excel == value)
                {
                    return;
                }

                _Is2003Excel = value;
                RaisePropertyChanged("Is2003Excel");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// OpenMode, Provider and DataSource start null because the constructor leaves them unset,
        /// and each change triggers ValidationStateChanged.
        /// </summary>
        [SerializorProperty("oM")]
        public string OpenMode
        {
            get
            {
                return _OpenMode;
            }
            set
            {
                if (_OpenMode == value)
                {
                    return;
                }

                _OpenMode = value;
                RaisePropertyChanged("OpenMode");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("p")]
        public string Provider
        {
            get
            {
                return _Provider;
            }
            set
            {
                if (_Provider == value)
                {
                    return;
                }

                _Provider = value;
                RaisePropertyChanged("Provider");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("ds")]
        public string DataSource
        {
            get
            {
                return _DataSource;
            }
            set
            {
                if (_DataSource == value)
                {
                    return;
                }

                _DataSource = value;
                RaisePropertyChanged("DataSource");
                ValidationStateChanged();
            }
        }

        public override IFileAnalyzer GetAnalyzer()
        {
            // A new analyzer is built on each call and initialised with this instance, so it sees
            // the option values as they stand at that moment.
            FileAnalyzerExcel analyzer = new FileAnalyzerExcel();
            analyzer.Initialize(this);
            return analyzer;
        }

        public override BlockInput GetDataSourceBlock(string fileName, FileSchema schema)
        {
            BlockExcelInput block = new BlockExcelInput();
            
            block.Notes = string.Format("This Excel Data Source created automatically by Data Intake");
            // A record limit of 0 is paired with UseRecordLimit false, the same pair the delimited
            // block receives.
            block.RecordLimit = 0;
            block.UseRecordLimit = false;
            // UseSchema is false even though InputSchema is set just below; the delimited block is
            // built the same way.
            block.UseSchema = false;
            block.DataFile = fileName;
            block.InputSchema = schema;
            // The table name is the only option copied onto the block. It receives no encoding or
            // code page.
            block.DefaultTable = this.DefaultTable;
            // A fresh Fields collection gets one DataManagementDataType per schema field, in
            // schema order; a schema of three fields gives three entries. A null schema fails at
            // the loop, after DataFile and InputSchema are already set on the block.
            block.Fields = new ObservableCollection<DataManagementDataType>();

            foreach (FileField field in schema.Fields)
            {
                // False is passed where the delimited block passes its code-page flag, which is
                // true there only for a non-ANSI encoding.
                block.Fields.Add(new DataManagementDataType(field, false));
            }
            return block;
        }
    }
}
