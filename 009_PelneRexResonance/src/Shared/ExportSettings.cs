using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System.Collections.Generic;
using System.Globalization;

namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// How an export template writes its file: delimiters, text qualifier, header row, line ends,
    /// appending, date format and culture, and the sample and summary files beside the data file.
    /// </summary>
    public class ExportSettings : SerializorBase
    {
        private bool _addRowID;
        private bool _append;
        private ColumnDelimiter _columnDelimiter = ColumnDelimiter.Comma;
        private string _otherDelimiter = string.Empty;
        private TextQualifier _delimiterTextQualifier = TextQualifier.DoubleQuote;
        private bool _wrapAllFieldsInQuotes;
        private bool _headerRow = true;
        private LineDelimiter _lineDelimiter = LineDelimiter.CRLF;
        private SampleFile _sampleFileOptions;
        private bool _suppressSampleFile;
        private bool _suppressSummaryFile;
        private bool _isDateFormatOverridden;
        private string _dateFormatOverride = string.Empty;
        private DateTimeFormat _exportDateFormat;
        private string _cultureID = CultureInfo.InvariantCulture.Name;
        private bool _isJSONArrayEnabled;
        private bool _removeDecimalTrailingZeros;

        public ExportSettings()
        {
            SampleFileOptions = new SampleFile();
            _exportDateFormat = ExportTemplate.DateTimeFormats[0];
        }

        /// <summary>
        /// The template these settings belong to; set by the template.
        /// </summary>
        public ExportTemplate Template { get; set; }

        /// <summary>
        /// Whether a running row number is written as the first column.
        /// </summary>
        [SerializorProperty("rwId")]
        public bool AddRowID
        {
            get { return _addRowID; }
            set { if (_addRowID != value) { _addRowID = value; RaisePropertyChanged("AddRowID"); } }
        }

        /// <summary>
        /// Whether the rows are added to an existing file instead of replacing it.
        /// </summary>
        [SerializorProperty("app")]
        public bool Append
        {
            get { return _append; }
            set { if (_append != value) { _append = value; RaisePropertyChanged("Append"); } }
        }

        [SerializorProperty("colDl")]
        public ColumnDelimiter ColumnDelimiter
        {
            get { return _columnDelimiter; }
            set
            {
                if (_columnDelimiter != value)
                {
                    _columnDelimiter = value;
                    RaisePropertyChanged("ColumnDelimiter");
                    ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// The delimiter used when ColumnDelimiter is Other: a single character.
        /// </summary>
        [SerializorProperty("othDl")]
        public string OtherDelimiter
        {
            get { return _otherDelimiter; }
            set
            {
                if (_otherDelimiter != value)
                {
                    _otherDelimiter = value;
                    RaisePropertyChanged("OtherDelimiter");
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("txtQ")]
        public TextQualifier DelimiterTextQualifier
        {
            get { return _delimiterTextQualifier; }
            set { if (_delimiterTextQualifier != value) { _delimiterTextQualifier = value; RaisePropertyChanged("DelimiterTextQualifier"); } }
        }

        /// <summary>
        /// Whether every field is wrapped in the text qualifier, not only the text fields.
        /// </summary>
        [SerializorProperty("wrpQ")]
        public bool WrapAllFieldsInQuotes
        {
            get { return _wrapAllFieldsInQuotes; }
            set { if (_wrapAllFieldsInQuotes != value) { _wrapAllFieldsInQuotes = value; RaisePropertyChanged("WrapAllFieldsInQuotes"); } }
        }

        /// <summary>
        /// Whether the first line of the file holds the column names.
        /// </summary>
        [SerializorProperty("hdr")]
        public bool HeaderRow
        {
            get { return _headerRow; }
            set { if (_headerRow != value) { _headerRow = value; RaisePropertyChanged("HeaderRow"); } }
        }

        [SerializorProperty("lnDl")]
        public LineDelimiter LineDelimiter
        {
            get { return _lineDelimiter; }
            set { if (_lineDelimiter != value) { _lineDelimiter = value; RaisePropertyChanged("LineDelimiter"); } }
        }

        [SerializorProperty("smp", PropogateSaveStatus = true)]
        public SampleFile SampleFileOptions
        {
            get { return _sampleFileOptions; }
            set
            {
                if (ReferenceEquals(_sampleFileOptions, value))
                {
                    return;
                }
                if (_sampleFileOptions != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_sampleFileOptions);
                }
                _sampleFileOptions = value;
                if (_sampleFileOptions != null)
                {
                    MonitorChildObjectEditStatusEvents(_sampleFileOptions);
                }
                RaisePropertyChanged("SampleFileOptions");
            }
        }

        [SerializorProperty("supSmp")]
        public bool SuppressSampleFile
        {
            get { return _suppressSampleFile; }
            set { if (_suppressSampleFile != value) { _suppressSampleFile = value; RaisePropertyChanged("SuppressSampleFile"); } }
        }

        [SerializorProperty("supSum")]
        public bool SuppressSummaryFile
        {
            get { return _suppressSummaryFile; }
            set { if (_suppressSummaryFile != value) { _suppressSummaryFile = value; RaisePropertyChanged("SuppressSummaryFile"); } }
        }

        /// <summary>
        /// Whether dates are written with DateFormatOverride instead of ExportDateFormat.
        /// </summary>
        [SerializorProperty("dtOv")]
        public bool IsDateFormatOverridden
        {
            get { return _isDateFormatOverridden; }
            set { if (_isDateFormatOverridden != value) { _isDateFormatOverridden = value; RaisePropertyChanged("IsDateFormatOverridden"); } }
        }

        /// <summary>
        /// A custom .NET date format string, for example "yyyy/MM/dd HH:mm:ss".
        /// </summary>
        [SerializorProperty("dtOvFmt")]
        public string DateFormatOverride
        {
            get { return _dateFormatOverride; }
            set { if (_dateFormatOverride != value) { _dateFormatOverride = value; RaisePropertyChanged("DateFormatOverride"); } }
        }

        /// <summary>
        /// The named date format dates are written with when no override is set.
        /// </summary>
        public DateTimeFormat ExportDateFormat
        {
            get { return _exportDateFormat; }
            set { if (!ReferenceEquals(_exportDateFormat, value)) { _exportDateFormat = value; RaisePropertyChanged("ExportDateFormat"); } }
        }

        /// <summary>
        /// Stored form of ExportDateFormat: its format string. Reading back picks the named format
        /// of that string, or a custom entry for a string no named format has.
        /// </summary>
        [SerializorProperty("dtFmt")]
        public string ExportDateSystemFormat
        {
            get { return _exportDateFormat?.SystemFormat; }
            set
            {
                var named = ExportTemplate.DateTimeFormats.Find(f => f.SystemFormat == value);
                ExportDateFormat = named ?? new DateTimeFormat { Name = value, SystemFormat = value };
            }
        }

        /// <summary>
        /// The format string dates are written with: the override when one is set, else the
        /// export date format's; "d" when neither is set.
        /// </summary>
        public string SystemDateFormat
        {
            get
            {
                if (_isDateFormatOverridden && !string.IsNullOrEmpty(_dateFormatOverride))
                {
                    return _dateFormatOverride;
                }
                return string.IsNullOrEmpty(_exportDateFormat?.SystemFormat) ? "d" : _exportDateFormat.SystemFormat;
            }
        }

        /// <summary>
        /// Name of the culture numbers and dates are written in; the invariant culture when empty.
        /// </summary>
        [SerializorProperty("cult")]
        public string CultureID
        {
            get { return _cultureID; }
            set { if (_cultureID != value) { _cultureID = value ?? string.Empty; RaisePropertyChanged("CultureID"); } }
        }

        /// <summary>
        /// For JSON output: whether the rows are written as one JSON array instead of one object a line.
        /// </summary>
        [SerializorProperty("jsArr")]
        public bool IsJSONArrayEnabled
        {
            get { return _isJSONArrayEnabled; }
            set { if (_isJSONArrayEnabled != value) { _isJSONArrayEnabled = value; RaisePropertyChanged("IsJSONArrayEnabled"); } }
        }

        /// <summary>
        /// Whether decimals are written without trailing zeros, for example 1.50 as 1.5.
        /// </summary>
        [SerializorProperty("rmTz")]
        public bool RemoveDecimalTrailingZeros
        {
            get { return _removeDecimalTrailingZeros; }
            set { if (_removeDecimalTrailingZeros != value) { _removeDecimalTrailingZeros = value; RaisePropertyChanged("RemoveDecimalTrailingZeros"); } }
        }

        /// <summary>
        /// The text written between two columns.
        /// </summary>
        public string GetDelimiter()
        {
            switch (_columnDelimiter)
            {
                case ColumnDelimiter.Tab:
                    return "\t";
                case ColumnDelimiter.Space:
                    return " ";
                case ColumnDelimiter.Pipe:
                    return "|";
                case ColumnDelimiter.Semicolon:
                    return ";";
                case ColumnDelimiter.Other:
                    return _otherDelimiter ?? string.Empty;
                default:
                    return ",";
            }
        }

        /// <summary>
        /// The qualifier text fields are wrapped in; empty for None.
        /// </summary>
        public string GetTextQualifier()
        {
            switch (_delimiterTextQualifier)
            {
                case TextQualifier.SingleQuote:
                    return "'";
                case TextQualifier.DoubleQuote:
                    return "\"";
                default:
                    return string.Empty;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                if (_columnDelimiter == ColumnDelimiter.Other)
                {
                    if (string.IsNullOrEmpty(_otherDelimiter))
                    {
                        issues.Add(ValidationIssue.OtherDelimiterHasNotBeenConfigured());
                    }
                    else if (_otherDelimiter.Length > 1)
                    {
                        issues.Add(ValidationIssue.OtherDelimiterMustBeAMaximumOfOneCharacter());
                    }
                }
                return issues;
            }
        }
    }
}
