/*
 * Infers a field schema from an Excel workbook read over OLE DB, builds a preview grid, and
 * converts a worksheet into a pipe-delimited text file. Each workbook path builds its connection
 * string by swapping a configured placeholder token for the file path. It then lists the sheets
 * and, when no default table is set, picks the non-empty sheet with the largest row-times-column
 * count. AnalyzeFileSchema passes sampled rows to AnalyzeLine, which builds the schema from the
 * first row through AnalyzeFirstLine and widens it with later rows through AnalyzeRecord.
 * FinalizeTypeAnalysis then settles the header flag and writes the sheet choices back into the
 * options. These calls share instance state (options, header schema, working schema, current line,
 * parsed count), so options must be set through Initialize or AnalyzeFileSchema before any row is
 * analyzed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Process.DataIntake.Analysis
{
    /// <summary>
    /// Holds per-analysis state in instance fields, so one instance follows one workbook through
    /// analysis, finalization and transformation.
    /// </summary>
    public class FileAnalyzerExcel : FileAnalyzerBase
    {
        /// <summary>
        /// Placeholder written into preview cells whose value fails field validation, or into every
        /// cell of a row whose field count does not match the schema.
        /// </summary>
        public const string ErrorMsg = "<<Error>>";
        /// <summary>
        /// Held per instance, so the parsed-value count belongs to this analyzer and accumulates
        /// across its own analyses.
        /// </summary>
        private int _RecordsParsed;
        /// <summary>
        /// Static, so the sheet name set through any analyzer is seen by every instance.
        /// </summary>
        private static string _WorkSheetName;
        private FileOptionsExcel _Options;
        /// <summary>
        /// Created only in GetNonLineBasedSource, so automatic sheet selection in AnalyzeFileSchema
        /// and TransformToCSV needs that call first. Holds the names of non-empty valid sheets and
        /// is copied into the options by FinalizeTypeAnalysis.
        /// </summary>
        private ObservableCollection<string> workSheets;
        /// <summary>
        /// Built once, from the first analyzed row, when the options say a header row exists. Stays
        /// null otherwise, and later rows borrow display names from it by column index.
        /// </summary>
        private FileSchema headerSchema;
        /// <summary>
        /// Working schema; AnalyzeFirstLine replaces it, and the single-argument AnalyzeRecord
        /// appends one field per value to it.
        /// </summary>
        private FileSchema schema;
        /// <summary>
        /// One-based index of the row AnalyzeFileSchema is handing to AnalyzeLine; a value of 1 or
        /// less marks the first row.
        /// </summary>
        private int _lineCount;
        /// <summary>
        /// Sheet chosen by automatic selection; FinalizeTypeAnalysis copies it into the options.
        /// </summary>
        private string _DefaultTable = "";

        public override string AnalyzerType
        {
            get { return "Excel"; }
        }

        public int RecordsParsed
        {
            get { return _RecordsParsed; }
        }

        public string WorkSheetName
        {
            get
            {
                return _WorkSheetName;
            }
            set
            {
                _WorkSheetName = value;
            }
        }

        /// <summary>
        /// Sets defaults for a fresh file: header row expected, fields trimmed, one line skipped,
        /// and an empty default table so that a later workbook read picks the largest sheet.
        /// </summary>
        public void Initialize()
        {
            try
            {
                File = new FileInstance();

                _Options = new FileOptionsExcel();
                _Options.HeaderRow = true;
                _Options.TrimFields = true;
                _Options.SkipLines = 1;
                _Options.DefaultTable = "";

                File.Options = _Options;
                // The transformed options describe the delimited text that TransformToCSV
                // produces; the confidence assignment shares this line.
                File.TransformedOptions = new FileOptionsDelimited(true);Confidence = AnalyzerConfidence.Definite;

            }
            catch (Exception ex)
            {
                // The exception is logged through the business policy and rethrown, so callers
                // still see the failure.
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Takes caller-supplied options as they are, with no defaults applied, so HeaderRow,
        /// TrimFields, SkipLines and DefaultTable must already be set.
        /// </summary>
        public void Initialize(FileOptionsExcel excelOptions)
        {
            try
            {
                File = new FileInstance();

                _Options = excelOptions;

                File.Options = _Options;

                Confidence = AnalyzerConfidence.Definite;

                File.TransformedOptions = new FileOptionsDelimited(true);

            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, out e, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Turns each cell into its text form, so a database null becomes an empty string. For
        /// example, a row of 5, null and "a" yields "5", "" and "a". Returns null for a row with no
        /// columns, which AnalyzeLine treats as a failed row.
        /// </summary>
        public string[] SplitLine(DataRow line)
        {
            try
            {
                var lineValues = new string[line.ItemArray.Count()];
                var iValue = 0;
                if (line.ItemArray.Count() != 0)
                {
                    foreach (var columnValue in line.ItemArray)
                    {
                        lineValues[iValue] = columnValue.ToString();
                        iValue++;

                    }
                    return lineValues;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Appends a new field for each value to the shared schema, so it must run on a freshly
        /// reset schema or the fields pile up. Each value adds one to the parsed count, so the
        /// count measures cells, not rows: a three-value row adds 3.
        /// </summary>
        public FileSchema AnalyzeRecord(string[] values)
        {
            try
            {
                foreach (var v in values)
                {

                    if (_Options.TrimFields)
                    {
                        schema.Fields.Add(new FileField(v.Trim()));
                    }
                    else
                    {
                        schema.Fields.Add(new FileField(v));
                    }
                    _RecordsParsed += 1;
                }
                return schema;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Adds one row to the file schema: an empty or missing schema is built from scratch,
        /// otherwise each existing field is widened by the value at its own index.
        /// </summary>
        public void AnalyzeRecord(string[] values, FileSchema currentSchema)
        {
            try
            {

                // A null or field-less schema means no row has been taken yet, so this row defines
                // the fields.
                if (currentSchema == null || currentSchema.Fields.Count == 0)
                {
                    File.Schema = AnalyzeRecord(values);
                }
                else
                {

                    // Assumes values has no more entries than the schema has fields; AnalyzeLine
                    // checks the row width against the schema or header before calling here.
                    for (int i = 0; i <= values.Count() - 1; i++)
                    {

                        if (_Options.TrimFields)
                        {
                            currentSchema.Fields[i].Expand(values[i].Trim());
                        }
                        else
                        {
                            currentSchema.Fields[i].Expand(values[i]);
                        }

                        // Fields still without a display name take the header name at the same
                        // index, so headerSchema must exist whenever this branch runs.
                        if (String.IsNullOrEmpty(currentSchema.Fields[i].DisplayName))
                        {
                            currentSchema.Fields[i].DisplayName = headerSchema.Fields[i].DisplayName;
                        }

                        _RecordsParsed += 1;

                    }

                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Widens the schema from rows held in the options' ExcelDataTable list instead of from a
        /// live connection; with an empty list it does nothing.
        /// </summary>
        public void AnalyzeRecord(FileSchema currentSchema)
        {
            if(_Options.ExcelDataTable.Any())
            {
                int rowIndex;
                int columnCount = 0;
                bool isAllNotSetRows = false;
                string[] firstLine = null;
                // Both loops break after their first pass, so only the first row of the first
                // table is handed to IsSetRows.
                for (var p = 0; _Options.ExcelDataTable.Count() > p; p++)
                {
                    rowIndex = this._Options.ExcelDataTable[p].Rows.Count;
                    for (var pCounter = 0; rowIndex > pCounter; pCounter++)
                    {
                        columnCount = this._Options.ExcelDataTable[p].Columns.Count;
                        isAllNotSetRows = IsSetRows(this._Options.ExcelDataTable[p].Rows[pCounter], columnCount, out firstLine);
                        break;
                    }
                    break;
                }
                if (!isAllNotSetRows)
                {
                    for (int a = 0; firstLine.Count() > 1; a++)
                    {
                        if (_Options.TrimFields)
                        {
                            currentSchema.Fields[a].Expand(firstLine[a].Trim());
                        }
                        else
                        {
                            currentSchema.Fields[a].Expand(firstLine[a]);
                        }
                        if (String.IsNullOrEmpty(currentSchema.Fields[a].DisplayName))
                        {
                            currentSchema.Fields[a].DisplayName = headerSchema.Fields[a].DisplayName;
                        }
                        _RecordsParsed += 1;
                    }
                }
            }
        }
        /// <summary>
        /// Opens the workbook, picks the sheet to analyze, and passes sampled rows through
        /// AnalyzeLine while counting failures. It fails fast on a bad first row or too many
        /// failures, then stores the resulting minimal schema and a less restrictive working copy
        /// on the file.
        /// </summary>
        public override void AnalyzeFileSchema(string fullPath, FileInstance fileInstance, DatabaseConnectionDetails connectionDetails)
        {
            var connect = new OleDbConnection();
            var extension = Path.GetExtension(fullPath);
            try
            {
                File = fileInstance;

                var options = (FileOptionsExcel)fileInstance.Options;

                File.Options = options;
                _Options = options;


                // Sampling and failure limits come from configuration; the maximum percentage is
                // stored as a whole number and turned into a fraction, so 10 becomes 0.1.
                var failureMinimum = FileAnalyzerHelper.MinimumNumberOfFailures(connectionDetails);
                var failurePercentage = Convert.ToDouble(FileAnalyzerHelper.MaximumFailurePercentage(connectionDetails)) / 100;
                var numLinesToCheck = FileAnalyzerHelper.NumFirstLinesToRead(connectionDetails);
                var numLinesToSkipCheck = FileAnalyzerHelper.ReadEveryNthLine(connectionDetails);
                // The configured connection strings contain this token where the file path
                // belongs; the Replace calls below put fullPath in its place.
                var ReplaceString = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "ExcelConnectionReplaceString", false).Value.ToString();
                var ExtensionConnectionString = "";

                // Is2003Excel chooses the legacy or the OpenXML connection string;
                // GetNonLineBasedSource sets it from the file extension.
                if (_Options.Is2003Excel == false)
                {
                    ExtensionConnectionString = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "OpenXMLConnectionString", false).Value.ToString();
                    connect.ConnectionString = ExtensionConnectionString.Replace(ReplaceString,fullPath);
                }
                else
                {
                    ExtensionConnectionString = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "NonOpenXMLConnectionString", false).Value.ToString();
                    connect.ConnectionString = ExtensionConnectionString.Replace(ReplaceString, fullPath);
                }
                
                connect.Open();
               
                // The OLE DB table schema lists each sheet under TABLE_NAME; these names are what
                // the SELECT statements below query.
                var excelSchemaTable = connect.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                var worksheetNames = new string[excelSchemaTable.Rows.Count];
                var collectionCounter = 0;
                int countWorksheet;
                int records;
                bool parsed;
                int linenumber;

                foreach (DataRow row in excelSchemaTable.Rows)
                {
                    worksheetNames[collectionCounter] = row["TABLE_NAME"].ToString();
                    collectionCounter++;
                }
                countWorksheet = 0;
                // An empty default table triggers automatic selection; a table already named in
                // the options is used as given.
                if (_Options.DefaultTable == "")
                {
                    var worksheetCounts = new Dictionary<string, int>();
                    foreach (string worksheetName in worksheetNames)
                    {
                        if (FileAnalyzerHelper.IsValidWorksheetName(worksheetName))
                        {
                            var worksheetToProcess = new OleDbDataAdapter("SELECT * FROM [" + worksheetName + "]", connect);
                            var ds = new DataSet();
                            worksheetToProcess.Fill(ds);
                            // A sheet that reads back as a single empty cell counts as empty and
                            // is left out of the choice.
                            if (!(ds.Tables[0].Rows.Count == 1 && ds.Tables[0].Columns.Count == 1 && ds.Tables[0].Rows[0][0].ToString() == ""))
                            {
                                // A sheet's weight is rows times columns, so a 40 × 5 sheet (200)
                                // is chosen over a 100 × 1 sheet (100).
                                worksheetCounts.Add(worksheetName, ds.Tables[0].Rows.Count * ds.Tables[0].Columns.Count);
                                workSheets.Add(worksheetName);
                                countWorksheet++;
                                if (ds != null)
                                {
                                    ds.Dispose();
                                }
                            }
                        }
                    }
                    if (countWorksheet == 0)
                    {
                        // Fails when no sheet survived the validity and emptiness checks.
                        throw DataIntakeException.EmptyExcelFileDetected();
                    }
                    // Keeps only positive weights and takes the largest; the chosen name is stored
                    // in the options so later calls reuse it.
                    _DefaultTable = (from counts in worksheetCounts where counts.Value > 0 orderby counts.Value descending select counts.Key).FirstOrDefault();
                    _Options.DefaultTable = _DefaultTable;
                }
                var firstSheetData = new DataSet();
                // The chosen or configured name is validated again before it is put into a query,
                // and an invalid name stops the analysis.
                if (FileAnalyzerHelper.IsValidWorksheetName(_Options?.DefaultTable))
                {
                    var firstworkSheet = new OleDbDataAdapter("SELECT * FROM [" + _Options.DefaultTable + "]", connect);
                    firstworkSheet.Fill(firstSheetData);
                }
                else
                {
                    throw DataIntakeException.TableNameValidationFailed();
                }
                records = 0;
                parsed = false;
                linenumber = 0;                
                try
                {
                    foreach (DataRow excelRow in firstSheetData.Tables[0].Rows)
                    {
                        linenumber++;
                       
                        // Published before AnalyzeLine runs, because AnalyzeLine uses it to tell
                        // the first row from later ones.
                        _lineCount = linenumber;
                        
                        // The start row is SkipLines plus one when no header is expected. With
                        // SkipLines 1 and a header row, analysis starts at row 1, so the header
                        // reaches AnalyzeFirstLine; without a header it starts at row 2.
                        if (linenumber >= _Options.SkipLines + (_Options.HeaderRow ? 0 : 1))
                        {
                            // Samples every row up to the configured count, then every nth row
                            // after it. With 100 and 50, rows 1–100 are checked, then 150, 200 and
                            // so on.
                            if (linenumber <= numLinesToCheck || linenumber % numLinesToSkipCheck == 0)
                            {
                                try
                                {
                                    // An exception from line analysis counts as a failed row
                                    // instead of ending the scan.
                                    parsed = AnalyzeLine(excelRow, out records);
                                }
                                catch
                                {
                                    //ignore exceptions on analyze line
                                    parsed = false;
                                }

                                if (!parsed)
                                {
                                    Failures += 1;

                                    // A first row that cannot be parsed is fatal, because the
                                    // schema is built from it.
                                    if (linenumber == 1)
                                    {
                                        throw DataIntakeUserException.FirstLineOfThisFileIsNotParseableWithOptionsSelected();
                                    }
                                    // Both limits must be passed, and records is the running count
                                    // of parsed cells. With a minimum of 10, a rate of 0.05 and
                                    // 400 cells, the check throws at 21 failures.
                                    if (Failures > failureMinimum && Failures > records * failurePercentage)
                                    {
                                        throw DataIntakeUserException.ErrorsWereFoundAfterAnalyzingRecords(Failures, records);
                                    }
                                }
                            }
                        }
                    }

                }
                catch
                {
                    throw;
                }
                if (firstSheetData != null)
                {
                    firstSheetData.Dispose();
                }
                // A missing schema means no sampled row was parsed successfully.
                if (File.Schema == null)
                {
                    throw DataIntakeUserException.FileIsNotParseableWithOptionsSelected();
                }

                // When no header is used, the fields get generated default names instead of names
                // taken from the sheet.
                if (_Options.HeaderRow == false)
                {
                    File.Schema.Fields.SetDefaultFieldNames();
                }
                Confidence = AnalyzerConfidence.Definite;
                // The strict inferred schema is kept as MinimalSchema, and the less restrictive
                // version derived from it becomes the working schema.
                File.Schema.IsAnalysisRequired = false;
                File.MinimalSchema = File.Schema;
                File.Schema = File.MinimalSchema.GetLessRestrictiveSchema();

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
            finally
            {
                // Runs on success and failure alike; the connection is closed and disposed only if
                // it reached the open state.
                if (connect != null && connect.State == ConnectionState.Open)
                {
                    connect.Close();
                    connect.Dispose();
                }
            }
        }

        /// <summary>
        /// Copies up to column cells of the row into firstLine as text; a negative count is clamped
        /// to an empty array. It returns true as soon as at least one column is visited, and false
        /// when column is zero or less.
        /// </summary>
        public bool IsSetRows(DataRow row, int column, out string[] firstLine)
        {
            var isAllNotSetRows = false;
            string[] lineValues = new string[Math.Max(column, 0)];

            for (int pRowCounter = 0; column > pRowCounter; pRowCounter++)
            {
                if (row[pRowCounter] != null || row[pRowCounter].ToString().Length > 1)
                {
                    lineValues[pRowCounter] = row[pRowCounter].ToString();
                }
                isAllNotSetRows = true;
            }
            firstLine = lineValues;
            return isAllNotSetRows;
        }

        /// <summary>
        /// Excel input arrives as DataRow objects, so the string-based overload is rejected
        /// outright.
        /// </summary>
        public override bool AnalyzeLine(string line, out int recordsParsed)
        {
            throw PelneRexException.NotSupportedException("AnalyzeLine");
        }

        /// <summary>
        /// Reports a row as parsed or not, always returning the running cell count through
        /// recordsParsed. A null split, a width matching neither the schema nor the header, or any
        /// exception gives false instead of an exception.
        /// </summary>
        public override bool AnalyzeLine(DataRow line, out int recordsParsed)
        {
            try
            {                
                var values = SplitLine(line);
                if (values == null)
                {
                    recordsParsed = RecordsParsed;
                    return false;
                }
                // The first row, while no header schema exists yet, goes to AnalyzeFirstLine,
                // which decides whether it is a header or data.
                if (headerSchema == null && _lineCount <= 1)
                {
                    File.Schema = AnalyzeFirstLine(values, _Options);
                }
                else
                {
                    // A row passes if its width matches either the data schema or the header. With
                    // both at 5 fields, a 4-value row is rejected.
                    if (File.Schema.Fields.Count != values.Length && headerSchema.Fields.Count != values.Length)
                    {
                        recordsParsed = RecordsParsed;
                        return false;
                    }
                    AnalyzeRecord(values, File.Schema);
                }
            }
            catch
            {
                recordsParsed = RecordsParsed;
                return false;
            }
            recordsParsed = RecordsParsed;
            return true;
        }

        /// <summary>
        /// Settles the header decision with the inherited IsHeaderRow, comparing the header schema
        /// against the data schema. The skip count and field names follow that decision, and the
        /// sheet choices are copied into the options before the file is returned.
        /// </summary>
        public override FileInstance FinalizeTypeAnalysis()
        {
            try
            {
                var headerRow = IsHeaderRow(headerSchema, File.Schema);
                _Options.HeaderRow = headerRow;
                if (headerRow)
                {
                    // A confirmed header means one line is skipped when reading data.
                    _Options.SkipLines = 1;
                }
                else
                {
                    // Without a header, no lines are skipped and the fields receive generated
                    // default names.
                    _Options.SkipLines = 0;
                    File.Schema.Fields.SetDefaultFieldNames();
                }

                LoggerHelper.Log(string.Format("Completed file analysis using excel.  HeaderRow is set to: [{0}]", _Options.HeaderRow));

                _Options.Worksheets = this.workSheets;
                _Options.DefaultTable = this._DefaultTable;
                _Options.Name = AnalyzerType;
                Confidence = AnalyzerConfidence.Definite;
                File.Schema.IsAnalysisRequired = false;
                return File;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Builds a preview table from text in the quoted, pipe-delimited form that TransformToCSV
        /// writes, with one string column per schema field named by its display name.
        /// </summary>
        public override DataTable GetPreview(string filePreview, FileInstance fileInstance)
        {
            try
            {
                var options = (FileOptionsExcel)fileInstance.Options;
                var schema = fileInstance.Schema;

                var stringReader = new StringReader(filePreview);
                var parser = new global::Microsoft.VisualBasic.FileIO.TextFieldParser(stringReader);
                parser.TextFieldType = global::Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                parser.SetDelimiters(new[] { "|" });
                parser.HasFieldsEnclosedInQuotes = true;
                parser.TrimWhiteSpace = true;

                var table = new DataTable("Preview");
                foreach (var field in schema.Fields)
                {
                    table.Columns.Add(field.DisplayName, typeof(string));
                }
                long curentLineNumber = 0;

                while (!parser.EndOfData)
                {
                    DataRow row = null;
                    try
                    {
                        var fields = parser.ReadFields();
                        // Lines are kept when their zero-based index plus one reaches SkipLines.
                        // SkipLines 0 or 1 keeps every line; with 2, the first line is dropped.
                        if (curentLineNumber + 1 >= options.SkipLines)
                        {
                            if (fields.Length != 0)
                            {
                                row = table.NewRow();

                                // A width mismatch makes the whole row unusable, so every cell is
                                // marked instead of values being placed in the wrong columns.
                                if (fields.Length != schema.Fields.Count)
                                {
                                    foreach (var field in schema.Fields)
                                    {
                                        row[field.DisplayName] = ErrorMsg;
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i <= fields.Count() - 1; i++)
                                    {
                                        string errorMessage;

                                        FileField field = schema.Fields[i];
                                        var value = fields[i];
                                        // Each value is checked against its field's inferred
                                        // rules, and a failing value is shown as the error marker.
                                        if (!field.Validate(fields[i], out errorMessage))
                                        {
                                            value = ErrorMsg;
                                        }
                                        row[field.DisplayName] = value;
                                    }
                                }

                            }
                        }
                    }
                    catch (Exception)
                    {
                        // If ReadFields throws, row is still null and the line is skipped. If the
                        // failure comes after the row was created, the row is kept with every cell
                        // marked as an error.
                        if (row != null)
                        {
                            foreach (var field in schema.Fields)
                            {
                                row[field.DisplayName] = ErrorMsg;
                            }
                        }
                    }
                    if (row != null)
                    {
                        table.Rows.Add(row);
                    }

                    // Counts every line read, including skipped ones, so SkipLines applies to raw
                    // line positions.
                    curentLineNumber++;
                }

                return table;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }

        }

        /// <summary>
        /// Classifies the file by extension, opens it with a matching connection string, and
        /// records the format in Is2003Excel. It rebuilds the worksheet list and returns the table
        /// of the sheet with the largest rows × columns count. Any failure, an unsupported
        /// extension included, returns null without logging, and _Options must already be set.
        /// </summary>
        public override DataTable GetNonLineBasedSource(string fullPath, DatabaseConnectionDetails connectionDetails)
        {
            var connect = new OleDbConnection();
            var isOpenXML = false;
            var extension = Path.GetExtension(fullPath);
            var connectionString = connectionDetails.ConnectionStrings.OperationDatabase;
            var ReplaceString = ConfigurationHelper.GetValue(connectionString, "ExcelConnectionReplaceString", false).Value.ToString();
            var ConnectionString = "";

            try
            {
                // The comparison is case-sensitive, so ".XLSX" reaches the unsupported branch and
                // the method returns null.
                if (extension == ".xls" || extension == ".xlt")
                {
                    isOpenXML = false;
                }
                else if (extension == ".xlsx" || extension == ".xlsb" || extension == ".xlsm" || extension == ".xltx")
                {
                    isOpenXML = true;
                }
                else
                {
                    throw DataIntakeException.NotSupportedExtension();
                }

                if (isOpenXML)
                {
                    // Template files use a fixed ACE 12.0 connection string with HDR=YES instead
                    // of the configured one.
                    if (extension == ".xltx")
                    {
                        connect.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fullPath + ";Extended Properties=\"Excel 12.0;HDR=YES\"";
                    }
                    else
                    {
                        ConnectionString = ConfigurationHelper.GetValue(connectionString, "OpenXMLConnectionString", false).Value.ToString();
                        connect.ConnectionString = ConnectionString.Replace(ReplaceString, fullPath);
                    }
                    _Options.Is2003Excel = false;
                }
                else
                {
                    ConnectionString = ConfigurationHelper.GetValue(connectionString, "NonOpenXMLConnectionString", false).Value.ToString();
                    connect.ConnectionString = ConnectionString.Replace(ReplaceString, fullPath);
                    _Options.Is2003Excel = true;
                }

                connect.Open();

                var excelSchemaTable = connect.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                var worksheetNames = new string[excelSchemaTable.Rows.Count];
                var collectionCounter = 0;
                foreach (DataRow row in excelSchemaTable.Rows)
                {
                    worksheetNames[collectionCounter] = row["TABLE_NAME"].ToString();
                    collectionCounter++;
                }

                // A new collection replaces any earlier list, so repeated calls do not accumulate
                // sheet names.
                workSheets = new ObservableCollection<string>();
                var countWorkSheet = 0;

                var worksheetCounts = new Dictionary<string, int>();
                foreach (string worksheetName in worksheetNames)
                {
                    if (FileAnalyzerHelper.IsValidWorksheetName(worksheetName))
                    {
                        var worksheetToProcess = new OleDbDataAdapter("SELECT * FROM [" + worksheetName + "]", connect);
                        var ds = new DataSet();
                        worksheetToProcess.Fill(ds);
                        if (!(ds.Tables[0].Rows.Count == 1 && ds.Tables[0].Columns.Count == 1 &&
                              ds.Tables[0].Rows[0][0].ToString() == ""))
                        {
                            worksheetCounts.Add(worksheetName, ds.Tables[0].Rows.Count * ds.Tables[0].Columns.Count);
                            workSheets.Add(worksheetName);
                            countWorkSheet++;
                            if (ds != null)
                            {
                                ds.Dispose();
                            }
                        }
                    }
                }
                if (countWorkSheet == 0)
                {
                    throw DataIntakeException.EmptyExcelFileDetected();
                }

                // Same choice as in the analysis path: the largest positive rows × columns count
                // wins. The name is kept in _DefaultTable but not written into the options here.
                _DefaultTable = (from counts in worksheetCounts where counts.Value > 0 orderby counts.Value descending select counts.Key).FirstOrDefault();
                if (FileAnalyzerHelper.IsValidWorksheetName(_DefaultTable))
                {
                    var worksheetToProcess = new OleDbDataAdapter("SELECT * FROM [" + _DefaultTable + "]", connect);
                    var ds = new DataSet();
                    worksheetToProcess.Fill(ds);

                    return ds.Tables[0];
                }
                return null;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (connect != null && connect.State == ConnectionState.Open)
                {
                    connect.Close();
                    connect.Dispose();
                }
            }

        }

        /// <summary>
        /// Resets the working schema and decides whether the first row is a header. Header names
        /// are cleaned, suffixed when they are reserved words, and made unique. If any header
        /// field's inferred type is not string, the row is treated as data instead.
        /// </summary>
        private FileSchema AnalyzeFirstLine(string[] names, FileOptionsExcel options)
        {
            try
            {
                schema = new FileSchema();

                if (options.HeaderRow && headerSchema == null)
                {
                    headerSchema = new FileSchema();
                    foreach (var name in names)
                    {
                        var field = new FileField(name);
                        // Illegal characters are stripped but spaces are kept; reserved words then
                        // get " Custom" appended.
                        var displayName = QueryGeneratorHelper.RemoveIllegalCharactersExSpace(name);

                        if (QueryGeneratorHelper.IsReservedWord(name))
                        {
                            displayName = string.Format("{0} Custom", displayName);
                        }

                        int iDisplayNameCount = 1;

                        // Uniqueness suffixes build on each other: a third "Amount" becomes
                        // "Amount 2", is still taken, and then becomes "Amount 2 3".
                        while (!headerSchema.IsFieldNameUnique(displayName))
                        {

                            iDisplayNameCount++;

                            // An empty name leaves the loop unchanged and is left to the
                            // filler-name and duplicate-removal passes below.
                            if (String.IsNullOrEmpty(displayName))
                            {
                                break;
                            }

                            displayName = $"{displayName} {iDisplayNameCount.ToString()}";
                        }

                        field.DisplayName = displayName;

                        // SourceName keeps the raw header text, so a cleaned or renamed display
                        // name can still be traced back to the sheet column.
                        if (name != displayName)
                        {
                            field.SourceName = name;
                        }
                        else
                        {
                            field.SourceName = displayName;
                        }

                        headerSchema.Fields.Add(field);
                    }

                    headerSchema.Fields.SetFillerFieldNames();
                    headerSchema.Fields.RemoveDuplicateFieldNames();

                    // A header cell whose inferred type is not string marks the row as data.
                    // HeaderRow is turned off, and the same values are parsed again as a data row
                    // with default names.
                    if (headerSchema.Fields.Any(x => x.Type != FileField.FieldType.String))
                    {
                        options.HeaderRow = false;
                        _RecordsParsed += headerSchema.Fields.Count;
                        schema = AnalyzeRecord(names);
                        schema.Fields.SetDefaultFieldNames();
                    }
                    else
                    {
                        // The header schema becomes the data schema, so later rows widen the
                        // header fields directly.
                        schema = headerSchema;
                    }
                }
                else
                {
                    // With no header expected, the first row is data and the fields are named by
                    // default.
                    schema = AnalyzeRecord(names);
                    schema.Fields.SetDefaultFieldNames();
                }

                return schema;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Writes the chosen sheet as a .csv file in destPath. Each cell is quoted and separated by
        /// pipes, and the header row is dropped when HeaderRow is set. An existing file is reused
        /// unless overwriting is requested; on failure the error is logged, transformedOptions is
        /// null and an empty string is returned.
        /// </summary>
        public string TransformToCSV(FileInstance fileInstance, string fullPath, string destPath, bool overwriteFile, out FileOptionsDelimited transformedOptions, DatabaseConnectionDetails connectionDetails)
        {
            var connect = new OleDbConnection();
            File = fileInstance;
            try
            {
                // The extension in the file name becomes .csv, so "report.xlsx" is written as
                // "report.csv" in destPath.
                var transformPath = destPath + "\\" + Path.GetFileName(fullPath).Replace(Path.GetExtension(fullPath), ".csv");
                // An existing output is deleted only when overwriting is requested; otherwise the
                // else branch returns its path without rereading the workbook.
                if (System.IO.File.Exists(transformPath) & overwriteFile)
                {
                    System.IO.File.Delete(transformPath);
                }

                if (!System.IO.File.Exists(transformPath))
                {
                    var options = (FileOptionsExcel)fileInstance.Options;
                    File.Options = options;
                    _Options = options;
                    var connectionString = connectionDetails.ConnectionStrings.OperationDatabase;
                    var ReplaceString = ConfigurationHelper.GetValue(connectionString, "ExcelConnectionReplaceString", false).Value.ToString();
                    var ConnectionString = "";

                    if (_Options.Is2003Excel == false)
                    {
                        ConnectionString = ConfigurationHelper.GetValue(connectionString, "OpenXMLConnectionString", false).Value.ToString();
                        connect.ConnectionString = ConnectionString.Replace(ReplaceString, fullPath);
                    }
                    else
                    {
                        ConnectionString = ConfigurationHelper.GetValue(connectionString, "NonOpenXMLConnectionString", false).Value.ToString();
                        connect.ConnectionString = ConnectionString.Replace(ReplaceString, fullPath);
                    }

                    connect.Open();

                    var excelSchemaTable = connect.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                    var worksheetNames = new string[excelSchemaTable.Rows.Count];
                    var collectionCounter = 0;
                    foreach (DataRow row in excelSchemaTable.Rows)
                    {
                        worksheetNames[collectionCounter] = row["TABLE_NAME"].ToString();
                        collectionCounter++;
                    }
                    var countWorkSheet = 0;
                    if (_Options.DefaultTable == "")
                    {
                        var worksheetCounts = new Dictionary<string, int>();
                        foreach (string worksheetName in worksheetNames)
                        {
                            if (FileAnalyzerHelper.IsValidWorksheetName(worksheetName))
                            {
                                var worksheetToProcess = new OleDbDataAdapter("SELECT * FROM [" + worksheetName + "]", connect);
                                var ds = new DataSet();
                                worksheetToProcess.Fill(ds);
                                if (!(ds.Tables[0].Rows.Count == 1 && ds.Tables[0].Columns.Count == 1 && ds.Tables[0].Rows[0][0].ToString() == ""))
                                {
                                    worksheetCounts.Add(worksheetName, ds.Tables[0].Rows.Count * ds.Tables[0].Columns.Count);
                                    workSheets.Add(worksheetName);
                                    countWorkSheet++;
                                    if (ds != null)
                                    {
                                        ds.Dispose();
                                    }
                                }
                            }
                        }
                        if (countWorkSheet == 0)
                        {
                            throw DataIntakeException.EmptyExcelFileDetected();
                        }
                        _DefaultTable = (from counts in worksheetCounts where counts.Value > 0 orderby counts.Value descending select counts.Key).FirstOrDefault();
                        _Options.DefaultTable = _DefaultTable;
                    }
                    var firstSheetData = new DataSet();
                    if (FileAnalyzerHelper.IsValidWorksheetName(options?.DefaultTable))
                    {
                        var firstworkSheet = new OleDbDataAdapter("SELECT * FROM [" + options.DefaultTable + "]", connect);
                        firstworkSheet.Fill(firstSheetData);
                    }
                    else
                    {
                        throw DataIntakeException.TableNameValidationFailed();
                    }

                    try
                    {
                        var fileText = new System.Text.StringBuilder();
                        int lineValue = 0;
                        
                        foreach (DataRow excelRow in firstSheetData.Tables[0].Rows)
                        {
                            var lineValues = SplitLine(excelRow);
                            if (lineValues != null)
                            {
                                // When a header is expected, the first row with cells is skipped
                                // so that only data rows are written.
                                if (_Options.HeaderRow && lineValue == 0)
                                {
                                    lineValue += 1;
                                    continue;
                                }

                                int lineValueIndex = 0;
                                foreach (var excelRecordValue in lineValues)
                                {
                                    // Inner double quotes become single quotes so each quoted
                                    // field stays well formed. He said "hi" is written as "He said
                                    // 'hi'", matching GetPreview's quoted pipe parsing.
                                    var value = "\"" + excelRecordValue.Replace("\"", "'") + "\"";
                                    if (lineValueIndex != lineValues.Length - 1)
                                    {
                                        fileText.Append(value + "|");
                                    }
                                    else
                                    {
                                        fileText.AppendLine(value);
                                    }
                                    lineValueIndex++;
                                }

                                lineValue += 1;

                            }
                        }

                        // The whole text is built in memory first and written in one pass, so a
                        // failure while reading rows leaves no partial file.
                        using (TextWriter tw = new StreamWriter(transformPath))
                        {
                            tw.Write(fileText.ToString());
                        }
                        
                        var newOptions = new FileOptionsDelimited(true);
                        transformedOptions = newOptions;
                        return transformPath;
                    }
                    catch (Exception ex)
                    {
                        transformedOptions = null;
                        LoggerHelper.HandleException(ex, "Business Exception Policy");
                        return string.Empty;
                    }
                }
                else
                {
                    // An existing file is returned as it stands, with fresh delimited options
                    // describing its format.
                    var options = (FileOptionsExcel)File.Options;

                    var newOptions = new FileOptionsDelimited(true);
                    transformedOptions = newOptions;
                    return transformPath;
                }
            }
            catch (Exception ex)
            {
                transformedOptions = null;
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                return string.Empty;
            }
            finally
            {
                if (connect != null && connect.State == ConnectionState.Open)
                {
                    connect.Close();
                    connect.Dispose();
                }
            }

        }

    }
}
