/*
 * Writes one export file row by row in delimited, fixed-width or JSON form, and at the end writes
 * a second companion file from a content string collected separately. ExportStart runs once per
 * export: it derives the "_Source.txt" and "_Content.txt" paths, picks the encoding, separators
 * and writer, writes any custom header, column header or opening JSON bracket, and then writes the
 * first row. Each later row goes through ExportProcess, which formats fields through
 * GetValueString and the per-format line writers. ExportEnd closes the row file and writes the
 * text gathered by SetOutput to the content path. Status, the shared writer, the separators and
 * the row counter are held in fields, so calls must follow the order Start, Process repeatedly,
 * End.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.OutboundDelivery.MailMerge;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;

#pragma warning disable CA1848 // Use the LoggerMessage delegates
#pragma warning disable S2629 // Logging message templates should be constant. Can't use @

namespace PelneRex.Resonance.OutboundDelivery
{
    /// <summary>
    /// Holds the state of one export from start to finish: the row writer, the chosen column and
    /// line separators, and the running row count all persist between calls on the same instance.
    /// </summary>
    public class ExportHelper
    {
        private const string DefaultClientFolder = "Default";
        private const string ResultsFolder = "OutboundDeliveryResults";

        private readonly ExportTemplate _template;
        private readonly IQueryGenerator _queryGenerator;

        /// <summary>
        /// Content text accepted by SetOutput; ExportEnd writes it to ExportContentPath.
        /// </summary>
        private string _output;
        /// <summary>
        /// Rows written so far; it decides whether a row separator is needed, and its incremented
        /// value becomes the RowCounter column, so the first row is 1.
        /// </summary>
        private long _rowCounter;
        private Encoding _encoding;
        /// <summary>
        /// Opened once by ExportStart and reused for every row until ExportEnd disposes it; on a
        /// setup failure ExportStart clears it so that a retry opens a fresh writer.
        /// </summary>
        private IFileOutputStreamWriter _textWriter;
        /// <summary>
        /// Set by SetDelimiter before any header or row is written.
        /// </summary>
        private string _delimiter;
        private string _newLine;
        /// <summary>
        /// Kept from ExportStart because ExportEnd needs it to write the content file.
        /// </summary>
        private FileOutputWriter _outputWriter;

        public ExportHelper(IQueryGenerator queryGenerator, ExportTemplate template)
        {
            this._queryGenerator = queryGenerator;
            this._template = template;
        }

        /// <summary>
        /// Lifecycle gate: NotDone leads to setup, Processing accepts rows, and Completed (set by
        /// ExportEnd) makes later row and end calls return without writing.
        /// </summary>
        public ExportStatus Status { get; set; }

        public string ExportContentPath { get; set; }

        public string ExportSourcePath { get; set; }

        /// <summary>
        /// Written as an extra column at the end of every header and row.
        /// </summary>
        public int ChannelExecutionID { get; set; }

        /// <summary>
        /// The data list is one row's fields: on the first call it supplies both the column header
        /// names and the first row's values, and on later calls it is only forwarded to
        /// ExportProcess.
        /// </summary>
        public void ExportStart(FileOutputWriter outputWriter, string filePath, List<ContentData> data, long rowCount)
        {

            try
            {
                this._outputWriter = outputWriter;
                // Setup runs only while Status is NotDone, so the paths, encoding and writer are
                // fixed by the first call.
                if (this.Status == ExportStatus.NotDone)
                {
                    var filedirectory = outputWriter.GetDirectoryPath(filePath);
                    // Some output writers need no directories, so creation is skipped unless the
                    // writer asks for it.
                    if (outputWriter.IsDirectoryCreationRequired)
                    {
                        if (!outputWriter.DirectoryExists(filedirectory))
                        {
                            outputWriter.CreateDirectory(filedirectory);
                        }
                    }
                    var fileName = outputWriter.GetFileName(filePath);
                    // Every ".txt" occurrence is removed before the suffix is added, so "run.txt"
                    // gives "run_Source.txt" here and "run_Content.txt" below.
                    var sourceFilePath = filePath.Replace(".txt", string.Empty) + "_Source.txt";
                    this.ExportSourcePath = outputWriter.Combine(filedirectory, sourceFilePath);
                    var contentFilePath = filePath.Replace(".txt", string.Empty) + "_Content.txt";
                    this.ExportContentPath = outputWriter.Combine(filedirectory, contentFilePath);
                    // Encoding, delimiter and line ending must be known before the writer is
                    // opened and before any header text is written.
                    this._encoding = this.GetEncoding();
                    var append = this._template.ExportSettings.Append;
                    this.SetDelimiter();
                    if (this._textWriter == null)
                    {
                        this._textWriter = outputWriter.GetFileStreamWriter(new FileOutputStreamWriterArgs { Append = append, AbsolutePath= filedirectory, Encoding = this._encoding, FileName= sourceFilePath, OutputWriter= outputWriter });
                    }
                    // Headers are written only for a fresh file; in append mode the existing file
                    // already starts with them.
                    if (this._template.IsCustomHeaderRequired && this._template.CustomHeaderTextBuilder != null && !append)
                    {
                        // The custom header text builder receives the file name and the total row
                        // count as text, so the header can mention both.
                        var customHeaderContext = ExportTemplate.GetTextContext(fileName, rowCount.ToString());
                        this._template.CustomHeaderTextBuilder.SetContext(customHeaderContext);
                        var text = this._template.CustomHeaderTextBuilder.Text;
                        this._textWriter.Write(text);
                        // The newline ends the custom header unless HeaderRow is set without a
                        // column header line (JSON), where the first data row supplies its own.
                        if (this.IsHeaderRowRequired(append: false) || !this._template.ExportSettings.HeaderRow)
                        {
                            this._textWriter.Write(this._newLine);
                        }
                    }
                    // Only delimited and fixed-width files get a column header line; any other
                    // format leaves headerLine empty.
                    if (this.IsHeaderRowRequired(append))
                    {
                        var headerLine = string.Empty;
                        if (this._template.OutputFormat == OutputFormat.Delimiter)
                        {
                            headerLine = this.GetDelimiterHeaderLine(data);
                        }
                        else if (this._template.OutputFormat == OutputFormat.FixedWidth)
                        {
                            headerLine = this.GetFixedWidthHeaderLine();
                        }

                        this._textWriter.Write(headerLine);
                    }
                    // The opening bracket goes before the first row; ExportProcess places commas
                    // between objects and ExportEnd writes the closing bracket.
                    if (this._template.OutputFormat == OutputFormat.JSON && this._template.ExportSettings.IsJSONArrayEnabled) {
                        this._textWriter.Write("[");
                    }
                    // Status must be Processing before the first ExportProcess call, because that
                    // method returns without writing in any other state.
                    this.Status = ExportStatus.Processing;
                    this.ExportProcess(data);
                }
                else if (this.Status == ExportStatus.Processing)
                {
                    this.ExportProcess(data);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                // The writer is disposed and cleared before rethrowing, so Status stays NotDone
                // and a later call repeats the whole setup with a new writer.
                if (this._textWriter != null)
                {
                    try
                    {
                        this._textWriter.Dispose();
                    }
                    catch (Exception e2)
                    {
                        LoggerHelper.HandleException(e2, "Business Error");
                    }
                    this._textWriter = null;
                }
                throw;
            }
        }

        /// <summary>
        /// Writes one row, preceded by whatever separator the rows before it need; formatting
        /// errors are logged and not rethrown, so the export carries on with the next row.
        /// </summary>
        public void ExportProcess(List<ContentData> data)
        {
            try
            {
                if (this.Status != ExportStatus.Processing)
                    return;
                // The CultureInfo is built from the template's culture identifier on every row and
                // controls number and date formatting.
                var culture = new CultureInfo(this._template.ExportSettings.CultureID);
                var removeNonPrintables = this._template.IsNonPrintableRemovalEnabled;
                var addRowID = this._template.ExportSettings.AddRowID;
                // Data types are listed in template attribute order and are matched to fields by
                // position in GetDelimiterLine.
                var dataTypes = this.GetAttributeDataTypes();

                // In a JSON array every object after the first is preceded by a comma, giving
                // "[{...},{...}]".
                if(this._rowCounter > 0 && this._template.OutputFormat == OutputFormat.JSON && this._template.ExportSettings.IsJSONArrayEnabled)
                {
                    this._textWriter.Write(",");
                }
                // A line break comes before each row except the first; the first row gets one only
                // when HeaderRow is set, which ends the header line (or, for JSON, the custom
                // header). Without HeaderRow the first row starts directly at the top of the file.
                if (this._rowCounter > 0 || this._template.ExportSettings.HeaderRow)
                    this._textWriter.Write(this._newLine);
                // Incremented before formatting, so the row being written carries its own 1-based
                // number.
                this._rowCounter++;

                switch (this._template.OutputFormat)
                {
                    case OutputFormat.Delimiter:
                        this.GetDelimiterLine(this._textWriter, data, this._rowCounter, culture, removeNonPrintables, addRowID, dataTypes);
                        break;
                    case OutputFormat.FixedWidth:
                        this.GetFixedWidthLine(this._textWriter, data, this._rowCounter, culture, removeNonPrintables, addRowID);
                        break;
                    case OutputFormat.JSON:
                        this.GetJSONLine(this._textWriter, data, this._rowCounter, culture, removeNonPrintables, addRowID);
                        break;
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
            }
        }

        /// <summary>
        /// Finishes the row file and writes the content file; if Status is not Processing it
        /// returns and writes nothing.
        /// </summary>
        public void ExportEnd()
        {
            try
            {
                if (this.Status != ExportStatus.Processing)
                    return;

                // Delimited files end with a line break after the last row, JSON arrays with the
                // closing bracket, and fixed-width files with nothing extra.
                if (this._template.OutputFormat == OutputFormat.Delimiter)
                {
                    this._textWriter.Write(this._newLine);
                }
                else if(this._template.OutputFormat == OutputFormat.JSON && this._template.ExportSettings.IsJSONArrayEnabled)
                {
                    this._textWriter.Write("]");
                }

                // Flushing before Dispose makes sure buffered rows reach the file before it is
                // closed.
                this._textWriter.Flush();

                this._textWriter.Dispose();

                // The content file receives whatever SetOutput accepted, or null when it was never
                // called with non-empty text.
                this._outputWriter.WriteAllText(this.ExportContentPath, this._output);

                this.Status = ExportStatus.Completed;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // The writer is disposed but not cleared, and Status stays Processing.
                if (this._textWriter != null)
                {
                    try
                    {
                        this._textWriter.Dispose();
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.HandleException(e, "Business Error");
                    }
                }
                throw;
            }
        }

        /// <summary>
        /// Keeps the first non-empty content it receives; later calls must pass the same text. A
        /// different value raises an exception that is logged here and not passed to the caller,
        /// and null or empty input is ignored.
        /// </summary>
        public void SetOutput(string content)
        {
            try
            {
                if (!string.IsNullOrEmpty(content))
                {
                    if (string.IsNullOrEmpty(this._output))
                    {
                        this._output = content;
                    }
                    else
                    {
                        if (this._output != content)
                        {
                            throw OutboundDeliveryPelneRexException.TemplateContentDoesnTMatchWithThePreviousValue();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Maps the configured line ending to its characters; any value other than CR or LF gives
        /// CRLF.
        /// </summary>
        public static string GetEndOfLine(LineDelimiter eolDelimiter)
        {
            string str;

            switch (eolDelimiter)
            {
                case LineDelimiter.CRLF:
                    str = $"{'\r'}{'\n'}";
                    break;
                case LineDelimiter.CR:
                    str = '\r'.ToString();
                    break;
                case LineDelimiter.LF:
                    str = '\n'.ToString();
                    break;
                default:
                    str = $"{'\r'}{'\n'}";
                    break;
            }

            return str;
        }

        /// <summary>
        /// Sets both the column delimiter and the line ending used by headers and rows.
        /// </summary>
        private void SetDelimiter()
        {
            string str;

            switch (this._template.ExportSettings.ColumnDelimiter)
            {
                case ColumnDelimiter.Tab:
                    str = '\t'.ToString();
                    break;
                case ColumnDelimiter.Comma:
                    str = ",";
                    break;
                case ColumnDelimiter.Space:
                    str = " ";
                    break;
                case ColumnDelimiter.Pipe:
                    str = "|";
                    break;
                case ColumnDelimiter.Other:
                    str = this._template.ExportSettings.OtherDelimiter;
                    break;
                // An unknown delimiter setting yields an empty string, so columns would run
                // together.
                default:
                    str = string.Empty;
                    break;
            }

            this._delimiter = str;

            this._newLine = GetEndOfLine(this._template.ExportSettings.LineDelimiter);
        }

        /// <summary>
        /// Builds the delimited header from the row's field names, then adds ChannelExecutionID
        /// and, when AddRowID is set, RowCounter. For example, fields "First Name" and "Email" with
        /// comma and space replacement give "First_Name,Email,ChannelExecutionID,RowCounter".
        /// </summary>
        string GetDelimiterHeaderLine(List<ContentData> data)
        {
            try
            {

                var builder = new StringBuilder(128);

                foreach (var item in data)
                {
                    if (builder.Length > 0)
                        builder.Append(this._delimiter);

                    var name = item.FieldName;
                    if (this._template.ReplaceSpacesInHeader && (name?.Contains(' ') == true))
                    {
                        name = name.Replace(' ', '_');
                    }

                    builder.Append(name);
                }

                // A delimiter goes before ChannelExecutionID only when at least one field name was
                // written.
                if (builder.Length > 0)
                    builder.Append(this._delimiter);

                builder.Append("ChannelExecutionID");

                if (this._template.ExportSettings.AddRowID)
                {
                    if (builder.Length > 0)
                        builder.Append(this._delimiter);

                    builder.Append("RowCounter");
                }

                return builder.ToString();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// JSON never gets a column header line, and neither does an appended file.
        /// </summary>
        bool IsHeaderRowRequired(bool append)
        {
            return this._template.ExportSettings.HeaderRow && !append && this._template.OutputFormat != OutputFormat.JSON;
        }

        /// <summary>
        /// Turns the template's encoding choice into an Encoding; a custom name is resolved with
        /// Encoding.GetEncoding, and a failure is reported with that name and the original message.
        /// </summary>
        Encoding GetEncoding()
        {
            try
            {
                Encoding encodingType;

                switch (this._template.Encoding)
                {
                    case TextEncoding.Unicode:
                        encodingType = Encoding.Unicode;
                        break;
                    case TextEncoding.UTF32:
                        encodingType = Encoding.UTF32;
                        break;
                    case TextEncoding.ASCII:
                        encodingType = Encoding.ASCII;
                        break;
                    case TextEncoding.BigEndianUnicode:
                        encodingType = Encoding.BigEndianUnicode;
                        break;
                    case TextEncoding.Custom:
                        try
                        {
                            encodingType = Encoding.GetEncoding(this._template.CustomEncoding);
                        }
                        catch (Exception ex)
                        {
                            throw OutboundDeliveryPelneRexException.UnableToLoadCustomEncoding(this._template.CustomEncoding, ex.Message);
                        }
                        break;
                    default: //Encoding defaults to UTF8
                        encodingType = Encoding.UTF8;
                        break;
                }

                return encodingType;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns one data type per template attribute, with None for attributes that have no
        /// Attribute object, so list positions match the attribute positions.
        /// </summary>
        List<ColumnDataType> GetAttributeDataTypes()
        {
            try
            {
                var ret = new List<ColumnDataType>();

                foreach (var att in this._template.Attributes)
                {
                    var dataType = ColumnDataType.None;
                    if (att.Attribute != null)
                        dataType = att.Attribute.DataType;
                    ret.Add(dataType);
                }

                return ret;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Writes a delimited row using each field's text value; the field at position i takes its
        /// data type and format string from template attribute i.
        /// </summary>
        void GetDelimiterLine(IFileOutputStreamWriter tw, List<ContentData> values, long rowCounter, CultureInfo culture, bool removeNonPrintables, bool addRowID, List<ColumnDataType> dataTypes)
        {
            try
            {
                var first = true;
                var i = 0;
                foreach (var val in values)
                {
                    if (first == false)
                        tw.Write(this._delimiter);
                    else
                        first = false;

                    var dataType = ColumnDataType.None;
                    // Fields beyond the number of template attributes are formatted with type None
                    // and no format string.
                    if (dataTypes.Count > i)
                    {
                        tw.Write(GetValueString(val.FieldValueAsText, dataTypes[i], culture, removeNonPrintables, this._template.Attributes[i].FormatString));
                    }
                    else
                    {
                        tw.Write(GetValueString(val.FieldValueAsText, dataType, culture, removeNonPrintables, null));
                    }
                    i++;
                }

                // As in the header, a delimiter is written before ChannelExecutionID and
                // RowCounter only when the row had at least one field.
                if (first == false)
                    tw.Write(this._delimiter);
                tw.Write(this.ChannelExecutionID.ToString());

                if (addRowID)
                {
                    if (first == false)
                        tw.Write(this._delimiter);
                    tw.Write(rowCounter.ToString());
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        void GetJSONLine(IFileOutputStreamWriter tw, List<ContentData> values, long rowCounter, CultureInfo culture, bool removeNonPrintables, bool addRowID)
        {
            try
            {
                tw.Write("{");
                var first = true;
                foreach (var item in values)
                {
                    if (first == false)
                        tw.Write(",");
                    else
                        first = false;

                    var searchedAttribute = this._template.Attributes.Any(rec => rec.Attribute != null && ReformatAttributeName(rec.Attribute.DatabaseColumnName) == item.FieldName) ? this._template.Attributes.FirstOrDefault(rec => rec.Attribute != null && ReformatAttributeName(rec.Attribute.DatabaseColumnName) == item.FieldName) : new ExportAttribute
                    {
                        Attribute = new AttributeConstant(item.FieldName),
                        Length = item.FieldValueAsText.Length
                    };
                    var attType = ColumnDataType.None;
                    if(searchedAttribute?.Attribute != null)
                    {
                        attType = searchedAttribute.Attribute.DataType;
                    }

                    tw.Write($"\"{item.FieldName}\":");
                    // A null attribute or a negative ordinal produces an empty JSON string instead
                    // of the value.
                    if (searchedAttribute?.Ordinal >= 0)
                    {
                        // The raw FieldValue is used here rather than its text, so dates and
                        // numbers keep their types and are formatted in GetValueString.
                        var s = this.GetValueString(item.FieldValue, attType, culture, removeNonPrintables, searchedAttribute.FormatString);
                        var removeQuotes = false;
                        // Quoted values have their quotes removed so that only the inner text is
                        // escaped; the quotes are added back afterwards. Unquoted values such as
                        // numbers or null are escaped as they stand and written without quotes.
                        if (s.StartsWith("\""))
                        {
                            removeQuotes = true;
                            s = s.TrimStart('"');
                            s = s.TrimEnd('"');
                        }
                        // Backslashes are escaped first. Environment.NewLine sequences are escaped
                        // as \n, and any other control character as a \u escape.
                        s = s.Replace("\\", "\\\\");
                        s = s.Replace(Environment.NewLine, "\\n");
                        s = s.Replace("\"", "\\\"");
                        s = string.Concat(s.Select(c => char.IsControl(c) ? "\\u" + ((int)c).ToString("x4", CultureInfo.InvariantCulture) : c.ToString()));
                        if (removeQuotes)
                        {
                            s = $"\"{s}\"";
                        }
                        tw.Write(s);
                    }
                    else
                    {
                        tw.Write("\"\"");
                    }
                }
                // The separating comma is written only when the object already holds at least one
                // field.
                if (first == false)
                    tw.Write(",");
                tw.Write($"\"ChannelExecutionID\":{ChannelExecutionID}");

                if (addRowID)
                {
                    if (first == false)
                        tw.Write(",");
                    tw.Write($"\"RowCounter\":{rowCounter}");
                }
                tw.Write("}");
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Writes a fixed-width row; each field is padded or cut to its attribute's Length, using
        /// that attribute's alignment, padding character and gap.
        /// </summary>
        void GetFixedWidthLine(IFileOutputStreamWriter tw, List<ContentData> values, long rowCounter, CultureInfo culture, bool removeNonPrintables, bool addRowID)
        {
            try
            {
                foreach (var item in values)
                {
                    var searchedAttribute = this._template.Attributes.Any(rec => rec.Attribute != null && ReformatAttributeName(rec.Attribute.DatabaseColumnName) == item.FieldName) ? this._template.Attributes.FirstOrDefault(rec => rec.Attribute != null && ReformatAttributeName(rec.Attribute.DatabaseColumnName) == item.FieldName) : new ExportAttribute
                    {
                        Attribute = new AttributeConstant(item.FieldName),
                        Length = item.FieldValueAsText.Length //default length as per field name
                    };
                    if (searchedAttribute != null)
                    { 


                        var attType = ColumnDataType.None;
                        if (searchedAttribute.Attribute != null)
                            attType = searchedAttribute.Attribute.DataType;

                        var valStr = " ";
                        // With a negative ordinal the column is filled from a single space instead
                        // of the value.
                        if (searchedAttribute.Ordinal >= 0)
                        {
                            valStr = this.GetValueString(item.FieldValue, attType, culture, removeNonPrintables, searchedAttribute.FormatString);
                        }

                        tw.Write(GetFixedWidthString(valStr, searchedAttribute.Length, searchedAttribute.TextAllignment, searchedAttribute.Padding, searchedAttribute.Gap));
                    }
                }

                // ChannelExecutionID occupies a fixed 19-character column, left-aligned and padded
                // with spaces.
                tw.Write(GetFixedWidthString(this.ChannelExecutionID.ToString(), 19, TextAllignment.Left, ' ', 0));

                // The row number is zero-padded to nine digits, for example row 7 becomes
                // "000000007"; PadLeft does not truncate, so longer numbers are written in full.
                if (addRowID)
                    tw.Write(rowCounter.ToString().PadLeft(9, '0'));
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Formats one value in a fixed order of checks: null, date strings parsed into DateTime,
        /// DateTime, quoted strings, Double-typed numbers, and finally everything else, with
        /// quoting applied according to the template settings.
        /// </summary>
        [System.ComponentModel.Localizable(false)]
        string GetValueString(object? val, ColumnDataType dataType, CultureInfo culture, bool removeNonPrintables, string attributeFormatString)
        {
            try
            {
                // A null becomes the JSON literal null, or an empty quoted pair when all fields
                // are wrapped in quotes; otherwise it continues to the general branch at the end.
                if (val == null)
                {
                    if (this._template.OutputFormat == OutputFormat.JSON)
                    {
                        return "null";
                    }
                    else if (this._template.ExportSettings.WrapAllFieldsInQuotes)
                    {
                        if (this._template.ExportSettings.DelimiterTextQualifier == TextQualifier.SingleQuote)
                            return "''";
                        else if (this._template.ExportSettings.DelimiterTextQualifier == TextQualifier.DoubleQuote)
                            return "\"\"";
                    }
                }

                // Date and DateTime columns that arrive as text are parsed by the query generator;
                // if parsing returns nothing or fails, the original string is kept and formatted
                // as text.
                if (this._queryGenerator != null)
                {
                    if (dataType == ColumnDataType.DateTime || dataType == ColumnDataType.Date)
                    {
                        var stringVal = val as string;
                        if (stringVal != null)
                        {
                            try
                            {
                                var parsedDateTime = this._queryGenerator.TryParseFormattedDatetime(stringVal);
                                if (parsedDateTime != null)
                                {
                                    val = parsedDateTime.Value;
                                }
                            }
                            catch (Exception e)
                            {
                                LoggerHelper.HandleException(e, "Business Error");
                            }
                        }
                    }
                }
                if (val is DateTime)
                {
                    DateTime dateTimeVal = (DateTime)val;
                    // The attribute's format string takes precedence over the template's system
                    // date format, and both are applied with the export culture.
                    var retString = dateTimeVal.ToString(!string.IsNullOrWhiteSpace(attributeFormatString) ? attributeFormatString : this._template.ExportSettings.SystemDateFormat, culture);
                    if (this._template.OutputFormat == OutputFormat.JSON)
                    {
                        // JSON dates are always quoted, while other formats quote them only when
                        // all fields are wrapped.
                        retString = $"\"{retString}\"";
                    }
                    else if (this._template.ExportSettings.WrapAllFieldsInQuotes)
                    {
                        if (this._template.ExportSettings.DelimiterTextQualifier == TextQualifier.SingleQuote)
                            retString = $"'{retString}'";
                        else if (this._template.ExportSettings.DelimiterTextQualifier == TextQualifier.DoubleQuote)
                            retString = $"\"{retString}\"";
                    }
                    return retString;
                }

                // With a text qualifier or in JSON output, strings are always quoted, whether or
                // not WrapAllFieldsInQuotes is set; without one they fall through to the general
                // branch and are left unquoted.
                if (val is string)
                {
                    if (this._template.ExportSettings.DelimiterTextQualifier != TextQualifier.None || this._template.OutputFormat == OutputFormat.JSON)
                    {
                        var retString = (removeNonPrintables ? string.Concat(((string)val).Select(c => char.IsControl(c) ? string.Empty : c.ToString())) : (string)val);

                        if (!string.IsNullOrWhiteSpace(attributeFormatString))
                        {
                            // The format string is used as a composite alignment component, so "5"
                            // turns "abc" into "  abc" and "-5" turns it into "abc  ".
                            retString = string.Format("{0," + attributeFormatString + '}', retString);
                        }

                        if (this._template.ExportSettings.DelimiterTextQualifier == TextQualifier.DoubleQuote || this._template.OutputFormat == OutputFormat.JSON)
                        {
                            retString = $"\"{retString}\"";
                        }
                        else if (this._template.ExportSettings.DelimiterTextQualifier == TextQualifier.SingleQuote)
                            retString = $"'{retString}'";

                        return retString;
                    }
                }

                // Only columns typed Double that hold a double or decimal take this path; values
                // of other numeric types go to the general branch.
                if (dataType == ColumnDataType.Double && (val is double || val is decimal))
                {
                    string retString;

                    if (!string.IsNullOrWhiteSpace(attributeFormatString))
                    {
                        if (val is double)
                        {
                            retString = ((double)val).ToString(attributeFormatString, culture);
                        }
                        else
                        {
                            retString = ((decimal)val).ToString(attributeFormatString, culture);
                        }
                    }
                    else
                        retString = string.Format(culture, "{0:#0.00}", val);

                    if (this._template.ExportSettings.WrapAllFieldsInQuotes)
                    {
                        if (this._template.ExportSettings.DelimiterTextQualifier == TextQualifier.DoubleQuote || this._template.OutputFormat == OutputFormat.JSON)
                        {
                            retString = $"\"{retString}\"";
                        }
                        else if (this._template.ExportSettings.DelimiterTextQualifier == TextQualifier.SingleQuote)
                            retString = $"'{retString}'";
                    }

                    return retString;
                }

                // Plain strings are reached here only when no text qualifier is set and the output
                // is not JSON.
                var stringValue = val as string;
                string valueString;
                if (stringValue != null)
                {
                    valueString = (removeNonPrintables ? string.Concat(stringValue.Select(c => char.IsControl(c) ? string.Empty : c.ToString())) : stringValue);

                    if (!string.IsNullOrWhiteSpace(attributeFormatString))
                    {
                        valueString = string.Format("{0," + attributeFormatString + '}', valueString);
                    }
                }
                else
                {
                    // With a format string, decimal, double, int and byte values use their own
                    // ToString with the export culture, and any other value goes through a
                    // composite format; without one, ToString is called, giving null for a null
                    // value.
                    valueString = !string.IsNullOrWhiteSpace(attributeFormatString) ? (val is decimal ? ((decimal)val).ToString(attributeFormatString, culture) : (val is double ? ((double)val).ToString(attributeFormatString, culture) : (val is int ? ((int)val).ToString(attributeFormatString, culture) : (val is byte ? ((byte)val).ToString(attributeFormatString, culture) : string.Format(culture, "{0:" + attributeFormatString + '}', val))))) : val?.ToString();
                }

                // When the text qualifier is None, wrapping adds no quotes, apart from JSON
                // output, which always uses double quotes.
                if (this._template.ExportSettings.WrapAllFieldsInQuotes)
                {
                    if (this._template.ExportSettings.DelimiterTextQualifier == TextQualifier.DoubleQuote || this._template.OutputFormat == OutputFormat.JSON)
                    {
                        valueString = $"\"{valueString}\"";
                    }
                    else if (this._template.ExportSettings.DelimiterTextQualifier == TextQualifier.SingleQuote)
                        valueString = $"'{valueString}'";
                }
                return valueString;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the fixed-width header from the template attributes rather than from row data,
        /// left-aligning each name within its attribute's Length and gap.
        /// </summary>
        private string GetFixedWidthHeaderLine()
        {
            try
            {
                var builder = new StringBuilder(128);

                foreach (var att in this._template.Attributes)
                {
                    string name = " ";
                    // Attributes with a negative ordinal get a blank header cell of the same
                    // width, which matches the blank data columns.
                    if (att.Ordinal >= 0)
                    {
                        name = att.ExportedAttributeName;
                        if (this._template.ReplaceSpacesInHeader && (name?.Contains(' ') == true))
                        {
                            name = name.Replace(' ', '_');
                        }
                    }

                    builder.Append(GetFixedWidthString(name, att.Length, TextAllignment.Left, ' ', att.Gap));
                }

                builder.Append(GetFixedWidthString("ChannelExecutionID", 19, TextAllignment.Left, ' ', 0));

                // RowCounter is added without padding, after the 19-character ChannelExecutionID
                // column.
                if (this._template.ExportSettings.AddRowID)
                    builder.Append("RowCounter");
                return builder.ToString();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Fits a value to exactly length characters, then adds gap spaces; for example "AB" with
        /// length 5, right alignment, padding '0' and gap 2 gives "000AB  ", and "ABCDEFG" with
        /// length 4 gives "ABCD".
        /// </summary>
        private static string GetFixedWidthString(string valStr, int length, TextAllignment textAlignment, char? padding, int gap)
        {
            try
            {
                var padvar = ' ';

                // A null padding character falls back to a space.
                if (padding != null) { padvar = (char)padding; }

                if (valStr.Length < length)
                {
                    // Left alignment pads on the right; every other alignment value pads on the
                    // left.
                    valStr = (textAlignment == TextAllignment.Left) ? valStr.PadRight(length, padvar) : valStr.PadLeft(length, padvar);
                }
                else if (valStr.Length > length)
                {
                    valStr = valStr.Substring(0, length);
                }

                if (gap > 0)
                    valStr += new string(' ', gap);
                return valStr;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns an empty string for a null attribute; otherwise it returns the attribute's
        /// database column name with spaces turned into underscores.
        /// </summary>
        public static string ReformatAttributeName(IAttribute? attribute)
        {
            if (attribute != null)
            {
                return ReformatAttributeName(attribute.DatabaseColumnName);
            }
            return string.Empty;
        }

        /// <summary>
        /// Replaces every space with an underscore, so "First Name" becomes "First_Name"; a null
        /// name is returned as null.
        /// </summary>
        public static string ReformatAttributeName(string attributeName)
        {
            if (attributeName?.Contains(' ') == true)
            {
                attributeName = attributeName.Replace(' ', '_');
            }
            return attributeName;
        }

        /// <summary>
        /// Builds the definition of an event table in the query generator's write schema, with
        /// EVENTID as the primary key.
        /// </summary>
        public static DatabaseTable CreateEventDatabaseTable(IQueryGenerator queryGenerator, string tableName)
        {

            var table = new DatabaseTable { TableName = tableName, Schema = queryGenerator.WriteSchema };

            // RPCONTACTID is an integer column when the database supports incrementing integers,
            // and a 100-character string otherwise.
            if (queryGenerator.IsIncrementingIntSupported)
            {
                table.AddColumn("RPCONTACTID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0));
            }
            else
            {
                table.AddColumn("RPCONTACTID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
            }

            table.PrimaryKey = "EVENTID";
            table.AddColumn("EVENTID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, false));
            table.AddColumn("CHANNELEXECUTIONID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0));
            table.AddColumn("STATENAME", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
            table.AddColumn("STATEDETAILS", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 1000));
            table.AddColumn("EVENTDATE", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0));
            table.AddColumn("SELECTED", ColumnDataType.Bool, queryGenerator.GetDatabaseType(ColumnDataType.Bool, 0));
            table.AddColumn("CHANNELID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, false));
            table.AddColumn("ENTRYDATE", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, false));
            table.AddColumn("EMAIL", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
            table.AddColumn("EVENT", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
            table.AddColumn("CLIENTID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, false));

            return table;
        }

        /// <summary>
        /// Reads a JSON array of State objects from the given text; blank input, or input made of a
        /// single NUL character, yields null.
        /// </summary>
        [System.ComponentModel.Localizable(false)]
        public static State[] RetrieveRawEmailResults(string content)
        {
            try
            {
                if (content == "\0" || string.IsNullOrWhiteSpace(content))
                {
                    return null;
                }

                // The text is converted to UTF-8 bytes for DataContractJsonSerializer; JSON that
                // cannot be parsed causes an exception that is logged and rethrown.
                var json = new DataContractJsonSerializer(typeof(State[]));
                using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(content)))
                {
                    var result = json.ReadObject(stream);

                    if (result != null)
                    {
                        // A result that is not a State array becomes null through the as cast.
                        return result as State[];
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
#pragma warning restore CA1848 // Use the LoggerMessage delegates
#pragma warning restore S2629 // Logging message templates should be constant. Can't use @
