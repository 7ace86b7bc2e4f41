/*
 * Infers a field schema from an XML file by loading it into a DataSet and treating the rows of one
 * chosen table as records. AnalyzeFileSchema picks that table, samples its rows and hands each to
 * AnalyzeLine. AnalyzeLine turns a row into strings, builds the schema from the first row through
 * AnalyzeFirstLine, and widens each field with later rows through AnalyzeRecord. Failed rows are
 * counted against configurable thresholds, and the finished schema is kept as the minimal schema
 * and replaced with a less restrictive copy. FinalizeTypeAnalysis relies on the first row saved by
 * AnalyzeLine to decide whether it was a header.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Resonance.Process.DataIntake.Analysis;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Resources;
using PelneRex.Resonance.Security;
using PelneRex.Shared;

using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Process.DataIntake.Analysis
{
    /// <summary>
    /// XML analyzer that reads whole files through DataSet.ReadXml rather than text lines, so only
    /// the DataRow overload of AnalyzeLine does work.
    /// </summary>
    internal class FileAnalyzerXML : FileAnalyzerBase
    {
        #region Variables
        public const string XMLType = "XML";
        public const string ErrorMsg = "<<Error>>";
        private FileOptionsXML _Options;
        /// <summary>
        /// Name of the table picked as the record source; FinalizeTypeAnalysis copies it back into
        /// the options when it is not empty.
        /// </summary>
        private String _DefaultTable = "";
        /// <summary>
        /// The count belongs to this instance and is reset at the start of each file analysis. It
        /// counts rows: it rises once per analysed row.
        /// </summary>
        private int _RecordsParsed;
        /// <summary>
        /// Values of the first row that built the schema; FinalizeTypeAnalysis re-reads them to
        /// decide whether they were a header.
        /// </summary>
        private string[] _FirstLine;
        private bool _IsFirstLine;
        #endregion

        #region Properties
        /// <summary>
        /// Also written into the options' Name by FinalizeTypeAnalysis, tagging the options as XML
        /// ones.
        /// </summary>
        public override string AnalyzerType
        {
            get { return XMLType; }
        }

        public int RecordsParsed
        {
            get { return _RecordsParsed; }
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Default setup assumes a header row, trims values and skips one line, leaving the table
        /// choice to AnalyzeFileSchema through the empty DefaultTable.
        /// </summary>
        public void Initialize()
        {
            try
            {
                this.File = new FileInstance();
                this._Options = new FileOptionsXML();
                this._Options.HeaderRow = true;
                this._Options.TrimFields = true;
                this._Options.SkipLines = 1;
                this._Options.DefaultTable = "";
                this.File.Options = this._Options;
                this.Confidence = AnalyzerConfidence.Definite;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }
        /// <summary>
        /// Uses the caller's options as given, so any HeaderRow, SkipLines or DefaultTable set
        /// there drives the later analysis.
        /// </summary>
        public void Initialize(FileOptionsXML xmlOptions)
        {
            try
            {
                this.File = new FileInstance();
                this._Options = xmlOptions;
                this.File.Options = this._Options;
                this.Confidence = AnalyzerConfidence.Definite;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }
        #endregion

        #region Analysis and Parsing

        /// <summary>
        /// Flattens a row to one string per column in column order; DBNull cells become empty
        /// strings through ToString.
        /// </summary>
        public string[] SplitLine(DataRow line)
        {
            try
            {
                string[] columns = new string[line.ItemArray.Count()];
                int cnt = 0;
                foreach (object value in line.ItemArray)
                {
                    columns[cnt] = value.ToString();
                    cnt++;
                }
                return columns;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// The loops look at just the first row of the first table in XMLDataTable, since both end
        /// with break after one pass; isSetRow reports whether IsSetRows found any columns in that
        /// row.
        /// </summary>
        public void AnalyzeRecord(FileSchema currentSchema)
        {
            if (this._Options.XMLDataTable.Any())
            {
                bool isSetRow = false;
                string[] firstLine = null;
                int t = 0;
                while (_Options.XMLDataTable.Count() > t)
                {
                    int r = 0;
                    while (_Options.XMLDataTable[t].Rows.Count > r)
                    {
                        int column = _Options.XMLDataTable[t].Columns.Count;
                        isSetRow = IsSetRows(_Options.XMLDataTable[t].Rows[r], column, out firstLine);
                        break;
                    }
                    break;
                }
                
                if (!isSetRow)
                {
                    int cellInTable = 0;
                    _RecordsParsed++;
                    while (firstLine.Count() > 1)
                    {
                        if (this._Options.TrimFields)
                        {
                            currentSchema.Fields[cellInTable].Expand(firstLine[cellInTable].Trim());
                        }
                        else
                        {
                            currentSchema.Fields[cellInTable].Expand(firstLine[cellInTable]);
                        }
                        cellInTable++;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the first column values of the row into a new array; the result is true whenever
        /// column is positive, and false with a null array when column is zero.
        /// </summary>
        public bool IsSetRows(DataRow row, int column, out string[] firstLine)
        {
            bool isSetRow = false;
            string[] firstLine1 = column > 0 ? new string[column] : null;

            for (int s = 0; column > s; s++)
            {
                if (row[s] != null || row[s].ToString().Length > 1)
                {
                    firstLine1[s] = row[s].ToString();
                }
                isSetRow = true;
            }

            firstLine = firstLine1;
            return isSetRow;
        }

        /// <summary>
        /// Loads the file, chooses the source table, samples its rows through AnalyzeLine and
        /// stores the resulting schema on the file instance; the row counter is reset here, so each
        /// call starts a fresh count.
        /// </summary>
        public override void AnalyzeFileSchema(string fullPath, FileInstance fileInstance, DatabaseConnectionDetails connectionDetails)
        {
            string extension = Path.GetExtension(fullPath);

            try
            {
                this.File = fileInstance;
                FileOptionsXML options = (FileOptionsXML)fileInstance.Options;
                File.Options = options;
                this._Options = options;
                _RecordsParsed = 0;

                // Sampling and tolerance limits come from the connection settings; the percentage
                // is scaled to a fraction, so 10 becomes 0.1.
                int minFailure = FileAnalyzerHelper.MinimumNumberOfFailures(connectionDetails);
                double maxFailurePercent = Convert.ToDouble(FileAnalyzerHelper.MaximumFailurePercentage(connectionDetails)) / 100;
                int numFirstLines = FileAnalyzerHelper.NumFirstLinesToRead(connectionDetails);
                int nthLine = FileAnalyzerHelper.ReadEveryNthLine(connectionDetails);

                DataSet ds = new DataSet();
                // ReadXml infers tables from the element structure, so nested repeating elements
                // can yield several tables.
                ds.ReadXml(fullPath);

                if (ds.Tables.Count == 0)
                {
                    throw PelneRex.Shared.Exceptions.DataIntakeException.EmptyXmlFileDetected();
                }
                else
                {
                    // Only an empty DefaultTable triggers automatic table choice; a preset name is
                    // kept and XMLDataTable is not filled here.
                    if (_Options.DefaultTable == "")
                    {
                        if (ds.Tables.Count > 1)
                        {
                            Dictionary<string, int> tableNames = new Dictionary<string, int>();
                            int iterator = 0;

                            foreach (DataTable t in ds.Tables)
                            {
                                iterator++;
                                if (String.IsNullOrEmpty(t.TableName))
                                {
                                    // Unnamed tables get a 1-based positional name, so the second
                                    // table becomes Table2.
                                    t.TableName = String.Format("Table{0}", iterator);
                                }
                                tableNames.Add(t.TableName, t.Rows.Count * t.Columns.Count);
                                _Options.XMLDataTable.Add(t);
                            }
                            // Picks the table with the most cells (rows times columns), ignoring
                            // empty ones; with A at 10x3=30 and B at 5x8=40, B wins, and the
                            // result is null when every table is empty.
                            this._DefaultTable = tableNames.Where(counts => counts.Value > 0).OrderByDescending(counts => counts.Value).Select(counts => counts.Key).FirstOrDefault();

                            _Options.DefaultTable = _DefaultTable;
                        }
                        else
                        {
                            if (String.IsNullOrEmpty(ds.Tables[0].TableName))
                            {
                                ds.Tables[0].TableName = "Table1";
                            }
                            _DefaultTable = ds.Tables[0].TableName;
                            _Options.DefaultTable = _DefaultTable;
                            _Options.XMLDataTable.Add(ds.Tables[0]);
                        }
                    }
                }

                int recordsParsed = 0;
                bool successfulParse = false;
                int lineNumber = 0;

                try
                {
                    // Falls back to the first table when no default is set or the name is not
                    // found, since the DataTableCollection string indexer returns null for an
                    // unknown name.
                    DataTable sourceTable = (String.IsNullOrEmpty(_Options.DefaultTable) ? null : ds.Tables[_Options.DefaultTable]) ?? ds.Tables[0];
                    foreach (DataRow line in sourceTable.Rows)
                    {
                        lineNumber++;

                        // Decides where analysis starts: with SkipLines 1 and a header row it
                        // starts at row 1, so the header builds the schema; with SkipLines 1 and
                        // no header it starts at row 2.
                        if (lineNumber >= _Options.SkipLines + (_Options.HeaderRow ? 0 : 1))
                        {
                            // Reads every row up to numFirstLines, then only every nthLine-th row;
                            // with 100 and 10 that means rows 1 to 100, then 110, 120 and so on.
                            // nthLine must be nonzero because the modulo would throw.
                            if (lineNumber <= numFirstLines || !(lineNumber % nthLine > 0))
                            {
                                try
                                {
                                    successfulParse = AnalyzeLine(line, out recordsParsed);
                                }
                                catch
                                {
                                    successfulParse = false;
                                }

                                if (!successfulParse)
                                {
                                    Failures++;

                                    // A failure on the very first row stops analysis at once,
                                    // because no schema could be built from it.
                                    if (lineNumber == 1)
                                    {
                                        throw PelneRex.Shared.Exceptions.DataIntakeUserException.FirstLineOfThisFileIsNotParseableWithOptionsSelected();
                                    }
                                    else if (Failures > minFailure && Failures > (recordsParsed * maxFailurePercent))
                                    {
                                        throw PelneRex.Shared.Exceptions.DataIntakeUserException.ErrorsWereFoundAfterAnalyzingRecords(Failures, recordsParsed);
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
                if (ds != null)
                {
                    ds.Dispose();
                }

                // No schema means no sampled row ever parsed, for example when every row has a
                // single column.
                if (File.Schema == null)
                {
                    throw PelneRex.Shared.Exceptions.DataIntakeUserException.FileIsNotParseableWithOptionsSelected();
                }

                if (!_Options.HeaderRow)
                {
                    File.Schema.Fields.SetDefaultFieldNames();
                }

                Confidence = AnalyzerConfidence.Definite;

                // We have determined the file is fully analyzed
                File.Schema.IsAnalysisRequired = false;
                // The analysed schema is kept as MinimalSchema, while Schema is replaced by the
                // result of GetLessRestrictiveSchema on it, so both versions stay on the file
                // instance.
                File.MinimalSchema = File.Schema;

                File.Schema = File.MinimalSchema.GetLessRestrictiveSchema();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// XML input is never read as text lines, so the string overload always throws.
        /// </summary>
        public override bool AnalyzeLine(string line, out int recordsParsed)
        {
            throw PelneRex.Shared.Exceptions.PelneRexException.NotSupportedException("AnalyzeLine");
        }

        /// <summary>
        /// Returns false, without throwing, for rows with one value or fewer, rows whose column
        /// count differs from the schema, and any exception; recordsParsed always reports the
        /// running count.
        /// </summary>
        public override bool AnalyzeLine(DataRow line, out int recordsParsed)
        {
            try
            {
                string[] values = SplitLine(line);
                if ((values == null || values.Length == 1))
                {
                    recordsParsed = RecordsParsed;
                    return false;
                }

                // The first accepted row builds the schema and is saved for FinalizeTypeAnalysis;
                // later rows only widen it.
                if ((File.Schema == null || _IsFirstLine))
                {
                    _FirstLine = values;
                    File.Schema = AnalyzeFirstLine(values, _Options);
                    _IsFirstLine = false;
                }
                else
                {
                    // The field count must match, since AnalyzeRecord indexes schema fields by
                    // value position.
                    if (File.Schema.Fields.Count != values.Length)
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
        /// Must follow AnalyzeLine, which sets _FirstLine and File.Schema; it builds a schema from
        /// the first row alone and lets IsHeaderRow compare it with the full schema.
        /// </summary>
        public override FileInstance FinalizeTypeAnalysis()
        {
            try
            {
                FileSchema headerSchema = AnalyzeRecord(_FirstLine);
                // The comparison settles the header option, overriding what was assumed during
                // sampling.
                _Options.HeaderRow = FileAnalyzerBase.IsHeaderRow(headerSchema, File.Schema);

                if (_Options.HeaderRow)
                {
                    _Options.SkipLines = 1;
                }
                else
                {
                    // When the first row turns out to be data, its values are folded into the
                    // schema as an extra record and generic field names replace the ones taken
                    // from it.
                    _Options.SkipLines = 0;
                    // Account for first line not being a header row, so analyze it
                    AnalyzeRecord(_FirstLine, File.Schema);
                    File.Schema.Fields.SetDefaultFieldNames();
                }

                LoggerHelper.Log(String.Format("Completed file analysis using excel.  HeaderRow is set to: [{0}]", _Options.HeaderRow));

                // Keeps a previously chosen table name; an empty one leaves the options'
                // DefaultTable untouched.
                if (!String.IsNullOrEmpty(_DefaultTable))
                {
                    _Options.DefaultTable = _DefaultTable;
                }
                _Options.Name = AnalyzerType;

                Confidence = AnalyzerConfidence.Definite;

                // We have determined the file is fully analyzed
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
        /// Analyzes the line and creates a schema.
        /// </summary>
        /// <param name="values">The values in the line.</param>
        public FileSchema AnalyzeRecord(string[] values)
        {
            try
            {
                FileSchema schema = new FileSchema();
                foreach (string value in values)
                {
                    if (this._Options.TrimFields)
                    {
                        schema.Fields.Add(new FileField(value.Trim()));
                    }
                    else
                    {
                        schema.Fields.Add(new FileField(value));
                    }
                }
                _RecordsParsed++;
                return schema;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Analyzes the line and expands the given schema.
        /// </summary>
        /// <param name="values">The values in the line.</param>
        public FileSchema AnalyzeRecord(string[] values, FileSchema currentSchema)
        {
            try
            {
                for (int i = 0; i <= values.Count() - 1; i++)
                {
                    if (this._Options.TrimFields)
                    {
                        currentSchema.Fields[i].Expand(values[i].Trim());
                    }
                    else
                    {
                        currentSchema.Fields[i].Expand(values[i]);
                    }
                }
                _RecordsParsed++;
                return currentSchema;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// With a header row each value becomes a field name; without one the row is treated as
        /// data and fields get default names.
        /// </summary>
        private FileSchema AnalyzeFirstLine(string[] names, FileOptionsXML options)
        {
            try
            {
                FileSchema schema = new FileSchema();
                if (options.HeaderRow)
                {
                    foreach (string value in names)
                    {
                        FileField field = new FileField();

                        // Illegal characters are stripped from the display name, while the
                        // reserved-word check looks at the raw header text.
                        string displayName = QueryGeneratorHelper.RemoveIllegalCharactersExSpace(value);
                        if (QueryGeneratorHelper.IsReservedWord(value))
                        {
                          displayName = String.Format("{0} Custom", displayName);
                        }

                        int iCount = 1;
                        // Suffixes accumulate on the already altered name: if Name is taken it
                        // becomes Name 2, and if Name 2 is taken as well the next try is Name 2 3.
                        while (!schema.IsFieldNameUnique(displayName))
                        {
                            iCount++;
                            displayName = String.Format("{0} {1}", displayName, iCount.ToString());
                        }

                        field.DisplayName = displayName;
                        // Either branch leaves SourceName equal to the raw header text, because
                        // displayName equals value whenever the else branch runs.
                        if (value != displayName)
                        {
                            field.SourceName = value;
                        }
                        else
                        {
                            field.SourceName = displayName;
                        }

                        schema.Fields.Add(field);
                    }

                    // Filler names are set before duplicate names are removed from the field list.
                    schema.Fields.SetFillerFieldNames();
                    schema.Fields.RemoveDuplicateFieldNames();
                }
                else
                {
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
        #endregion

        #region Support Methods

        /// <summary>
        /// Previews are not produced for XML sources, so this always throws.
        /// </summary>
        public override DataTable GetPreview(string filePreview, FileInstance fileInstance)
        {
            throw PelneRex.Shared.Exceptions.PelneRexException.NotSupportedException("GetPreview");
        }

        /// <summary>
        /// Repeats the table choice of AnalyzeFileSchema without touching the options and returns
        /// the chosen table itself; any failure, an empty file included, yields null.
        /// </summary>
        public override DataTable GetNonLineBasedSource(string fullPath, DatabaseConnectionDetails connectionDetails)
        {
            string extension = Path.GetExtension(fullPath);

            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(fullPath);

                if (ds.Tables.Count == 0)
                {
                    throw PelneRex.Shared.Exceptions.DataIntakeException.EmptyXmlFileDetected();
                }
                else 
                {
                    if (ds.Tables.Count > 1)
                    {
                        Dictionary<string, int> tableNames = new Dictionary<string, int>();

                        int iterator = 0;
                        foreach (DataTable t in ds.Tables) 
                        {
                            iterator++;
                            if (String.IsNullOrEmpty(t.TableName))
                            {
                                t.TableName = String.Format("Table{0}", iterator);
                            }
                            tableNames.Add(t.TableName, t.Rows.Count * t.Columns.Count);
                        }
                        // Same cell-count choice as during schema analysis, so both methods agree
                        // on the table when the file has more than one.
                        this._DefaultTable = tableNames.Where(counts => counts.Value > 0).OrderByDescending(counts => counts.Value).Select(counts => counts.Key).FirstOrDefault();

                        return ds.Tables[_DefaultTable];
                    }
                    else
                    {
                        // With a single table it is returned even when empty, and _DefaultTable is
                        // left as it was.
                        if (String.IsNullOrEmpty(ds.Tables[0].TableName))
                        {
                            ds.Tables[0].TableName = "Table1";
                        }
                        return ds.Tables[0];
                    }
                }
            }
            catch
            {
                return null;
            }
        }
        #endregion
    }
}
