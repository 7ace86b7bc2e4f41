using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using System.IO;
using Microsoft.VisualBasic.FileIO;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using System.Diagnostics;

namespace PelneRex.Resonance.Process.DataIntake.Analysis
{
    public class FileAnalyzerFixedWidth : FileAnalyzerBase
    {
        
        #region Fields

        private FileOptionsFixedWidth _Options;

        //counts the number of spaces in each character position in the line.  Used to determine the division points
        //between fields.
        private Dictionary<int, int> _LineLengthCounts;
        private int[] _SpaceCounts;
        private int _MaximumLines;
        private int _Threshold;
        private bool _IsRightJustified;
        private bool _SkipJustificationCheck;
        private int _StartCount;
        private bool _FreshAnalysis;
        
        #endregion

        #region Abstract Class Implementation Overrides

        public override string AnalyzerType
        {
            get { return "Fixed Width"; }
        }

        public int RecordsParsed { get; set; }

        public void Initialize()
        {
            try
            {

                this._LineLengthCounts = new Dictionary<int, int>();
            
                this.File = new FileInstance();
                this._Options = new FileOptionsFixedWidth();
                this._Options.TrimFields = true;
                // SkipLines = 1 skips nothing, because line numbers are compared with >=.
                this._Options.SkipLines = 1;
                this.File.Options = this._Options;
                this.Confidence = AnalyzerConfidence.Definite;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public void Initialize(FileOptionsFixedWidth fixedWidthOptions)
        {
            try
            {

                this._LineLengthCounts = new Dictionary<int, int>();

                this.File = new FileInstance();
                this._Options = fixedWidthOptions;
                this.File.Options = this._Options;
                this.Confidence = AnalyzerConfidence.Definite;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public void IntializeServer()
        {
            // Without an operations connection string, these fall back to a 50 percent threshold
            // and 100 lines. A configured value that cannot be read is logged and rethrown.
            this._Threshold = this.GetThreshold();
            this._MaximumLines = this.GetMaximumNumberOfRows();
        }

        public string[] SplitLine(string line)
        {
            try
            {
                // With AllowShortLines set, the last width becomes 0. TextFieldParser treats a
                // final width of 0 as variable, so a short final field still parses.
                var widthArray = File.Schema.Fields.GetWidthArray();
                if(_Options.AllowShortLines)
                {
                    widthArray[widthArray.Count() - 1] = 0;
                }

                //set up a TextReader using UnicodeEncoding.  This will allow us to read unicode lines that were all copied/pasted.
                UnicodeEncoding encoder = new UnicodeEncoding();

                // The line is encoded as UTF-16 and read back with the same encoding, so the
                // parser gets the characters unchanged.
                using (MemoryStream memoryStream = new MemoryStream(encoder.GetBytes(line)))
                using (TextFieldParser parser = new TextFieldParser(memoryStream, encoder, detectEncoding: true))
                {
                    //Create a TextFieldParser based on our encoded text
                    parser.TextFieldType = FieldType.FixedWidth;
                    parser.SetFieldWidths(widthArray.ToArray());

                    //split the line into its fields and return them
                    return parser.ReadFields();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public FileSchema AnalyzeRecord(String[] values)
        {
            try
            {
                FileSchema schema = new FileSchema();

                //build a field collection consisting of a single schema 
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
                // One record is counted per line, whatever its number of fields.
                this.RecordsParsed++;

                return schema;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public void AnalyzeRecord(String[] values, FileSchema currentSchema)
        {
            try
            {
                //analyze each value and include it in the per-schema FileFieldCollection analysis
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
                this.RecordsParsed++;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public override void AnalyzeFileSchema(string fullPath, FileInstance fileInstance, DatabaseConnectionDetails connectionDetails)
        {
            TextReader textReader = null;
            TextFieldParser parser = null;
            try
            {
                File = fileInstance;

                // The working schema's fields are carried into MinimalSchema, and the analysis
                // then runs on that object. After the loop, the result becomes MinimalSchema
                // again, and Schema is derived from it as a less restrictive copy.
                File.MinimalSchema.Fields = File.Schema.Fields;
                File.Schema = File.MinimalSchema;

                FileOptionsFixedWidth fileOptionsFixedWidth = (FileOptionsFixedWidth)fileInstance.Options;
                _Options = fileOptionsFixedWidth;

                int nFailuresAllowed = FileAnalyzerHelper.MinimumNumberOfFailures(connectionDetails);
                double dPercentageElements = Convert.ToDouble(FileAnalyzerHelper.MaximumFailurePercentage(connectionDetails))/100;


                var lineCount = 0;
                textReader = new StreamReader(fullPath);
                parser = new TextFieldParser(textReader);
                parser.TextFieldType = FieldType.FixedWidth;
                parser.TrimWhiteSpace = true;

                var initialLines = FileAnalyzerHelper.NumFirstLinesToRead(connectionDetails);
                var nth = FileAnalyzerHelper.ReadEveryNthLine(connectionDetails);

                while (!parser.EndOfData)
                {
                    var line = parser.ReadLine();

                    try
                    {
                        lineCount++;
                        // Lines are counted from 1. With SkipLines = 1 no line is skipped, because
                        // the test is >=.
                        if (lineCount >= _Options.SkipLines)
                        {
                            // The sample is every line up to initialLines, plus every nth line
                            // after that. If nth is 0, the modulo throws for any line past the
                            // initial block.
                            if (lineCount <= initialLines || lineCount % nth == 0)
                            {
                                // A schema that is not yet fixed width is replaced by one field as
                                // wide as the current line. That field is widened later through
                                // _FreshAnalysis.
                                if (!File.Schema.Fields.IsFixedWidth)
                                {
                                    _Options.LongestLineLength = fileInstance.MaxLineLength;
                                    File.Schema.Fields = new FileFieldCollection();
                                    File.Schema.Fields.InitializeAsFixedWidth(line.Length);
                                    _FreshAnalysis = true;
                                }

                                int recordsParsed = 0;
                                bool parsed = false;
                                try
                                {
                                    parsed = AnalyzeLineRecords(line, out recordsParsed);
                                }
                                catch
                                {
                                    parsed = false;
                                }

                                if (!parsed)
                                {
                                    Failures++;
                                    // A failure on the very first line stops the import at once,
                                    // whatever the tolerance settings.
                                    if (lineCount == 1)
                                    {
                                        throw DataIntakeUserException.FirstLineOfThisFileIsNotParseableWithOptionsSelected();
                                    }
                                    // Both limits must be exceeded before the import aborts. The
                                    // failures must pass the configured minimum count and also the
                                    // configured percentage of records parsed so far. For example,
                                    // with 10 allowed, 5%, and 400 records, the 21st failure
                                    // aborts the import.
                                    if (Failures > nFailuresAllowed && Failures > recordsParsed * dPercentageElements)
                                    {
                                        throw DataIntakeUserException.ErrorsWereFoundAfterAnalyzingRecords(Failures, lineCount);
                                    }
                                }
                            }
                        }
                    }
                    catch (MalformedLineException)
                    {
                        // continue
                    }
                }

                parser.Close();
                textReader.Close();

                if (File.Schema == null)
                {
                    throw DataIntakeUserException.FileIsNotParseableWithOptionsSelected();
                }

                File = FinalizeSchemaAnalysis();
                File.MinimalSchema = File.Schema;
                File.Schema = File.MinimalSchema.GetLessRestrictiveSchema();
                File.Schema.IsAnalysisRequired = false;
                File.MinimalSchema.IsAnalysisRequired = false;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
            finally
            {
                if (parser != null)
                    parser.Close();
                if (textReader != null)
                    textReader.Close();
            }
        }

        public override bool AnalyzeLine(string line, out int recordsParsed)
        {
            int x = 0;
            // recordsParsed receives the count from before this line is added. Completion is
            // therefore set only once that earlier count reaches _MaximumLines.
            recordsParsed = RecordsParsed;
            if (this.AnalysisComplete)
            {
                return true;
            }
            // LongestLineLength only grows, so later padding in AnalyzeLineRecords always pads to
            // the widest line seen.
            _Options.LongestLineLength = Math.Max(line.Length, _Options.LongestLineLength);
            try
            {
                //count the occurrences of each line length.  If our longest length exceeds the shortest by 10%, we may
                //be in a multi-line fixed width file
                if (_LineLengthCounts.ContainsKey(line.Length))
                {
                    _LineLengthCounts[line.Length]++;
                }
                else
                {
                    _LineLengthCounts[line.Length] = 1;
                }

                //line split by division.  Increments space counts.
                if (this._SpaceCounts == null)
                {
                    // The buffer is sized to twice the first line's length. Later lines can then
                    // run up to that length without a resize. It grows again only when a line is
                    // longer than the whole buffer, and the existing counts are kept at their
                    // positions.
                    this._SpaceCounts = new int[line.Length * 2];
                }
                else if (line.Length > this._SpaceCounts.Length)
                {
                    int[] tempCounts = new int[line.Length * 2];
                    this._SpaceCounts.CopyTo(tempCounts, 0);
                    this._SpaceCounts = tempCounts;
                }
                char[] characters = line.ToCharArray();

                //in the case of records start that are 'right justified' - as may occur when dealing with a fixed-width file that
                //precedes each record with a code and some spaces - there should be no shifts in the record start position of one unless
                //there was a failure to align correctly - meaning ALL lines prior to that point will always have a space as a first space.
                //the moment we detect something other than a space as our very first space, we can automatically disregard it and downstream this 
                //process will evaluate the rest of the file using a normal fixed width parse.  If, however, we do not encounter such an event, the value of 
                //_IsRightJustified will remain true and the backtracking using _StartCount performed in AnalyzeLineSpacing will occur.  This backtracking
                //will move us forward to the position of the first record start we found in the sample set and will force any future detected division points
                //to be evaluated to ensure a split doesn't occur too early in the presence of multiple space guesses.
                if (!this._SkipJustificationCheck)
                {
                    // This throws when the line is empty. The catch below then returns false, but
                    // the finally block still counts the line in RecordsParsed.
                    if (characters[0] == ' ')
                    {
                        this._IsRightJustified = true;
                        for (int i = 0; i < characters.Length; i++)
                        {
                            if (characters[i] != ' ')
                            {
                                x = i;
                                break;
                            }
                        }
                        // Zero means no offset has been recorded yet. A line made only of spaces
                        // leaves x at 0, and it then resets _StartCount through the zero check on
                        // the next line.
                        if (this._StartCount == 0)
                        {
                            this._StartCount = x;
                        }
                        else
                        {
                            this._StartCount = Math.Min(this._StartCount, x);
                        }
                    }
                    else
                    {
                        // The first line that does not start with a space turns the justification
                        // check off for good. That clears right-justified mode for the rest of the
                        // analysis.
                        this._IsRightJustified = false;
                        this._StartCount = 0;
                        this._SkipJustificationCheck = true;
                    }
                }

                //increment our space counts as each character for this line is evaluated
                for (int i = 0; i < characters.Length; i++)
                {
                    if (characters[i] == ' ')
                    {
                        this._SpaceCounts[i]++;
                    }
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                this.RecordsParsed++;
            }
            try
            {
                if (recordsParsed >= this._MaximumLines)
                {
                    this.AnalysisComplete = true;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Not supported in the fixed-width parser.  This is a line based analyzer.  It splits it's fields based on
        /// the positions of white space in the source data.
        /// </summary>
        /// <param name="line"></param>
        /// <param name="recordsParsed"></param>
        /// <returns></returns>
        public override bool AnalyzeLine(DataRow line, out int recordsParsed)
        {
            throw PelneRexException.NotSupportedException("AnalyzeLine");
        }
        #endregion
        #region Helpers

        /// <summary>
        /// Performs floating division on a given line's character position counts relative to the total record count.  Any space that occurs in most or all of
        /// the records is interpreted as a field division.  Assigns relative confidence to each analyzer depending on
        /// the results of the analysis
        /// </summary>
        /// <param name="commonLength">The most common, or majority, line length for the analyzed lines</param>
        private void AnalyzeLineSpacing(int commonLength)
        {
            // max is the most frequent line length, not the longest. When two lengths tie, the
            // order of the dictionary decides between them. When the dictionary is empty, max is
            // 0, which blocks every division.
            int max = _LineLengthCounts.OrderByDescending(counts => counts.Value).Select(counts => counts.Key).FirstOrDefault();
            //drive the generation of a blank schema from our schema analysis
            File.Schema = new FileSchema();
            File.Schema.Fields.InitializeAsFixedWidth(commonLength);

            //line based analysis
            int n = RecordsParsed * _Threshold / 100;
            //default to performing an analysis of the file ignoring spaces at position zero; if the records are right-justified we
            //will analyze the file from the earliest 'jusified' position regardless of if this analysis was already performed.
            var startPosition = _IsRightJustified ? _StartCount : 1;
            for (int i = startPosition; i < _SpaceCounts.Length - 1; i++)
            {
                // Because this check does not depend on i, the result is the same on every pass.
                // It can only fire on the first pass, and only when no position of any analysed
                // line held a space. In that case no division is ever added and confidence drops
                // to Unlikely.
                if (_SpaceCounts.All(x => x.ToString() == "0"))
                {
                    Confidence = AnalyzerConfidence.Unlikely;
                    break;
                }
                // A division goes where a run of mostly-space columns ends. The column at i
                // reaches the threshold n and the next column falls below it. The division is
                // placed at i + 2, so the field boundary sits just past that last space column. A
                // division is only added while i + 1 is less than the most frequent line length.
                if (_SpaceCounts[i] >= n && _SpaceCounts[i + 1] < n && i + 1 < max)
                {
                    File.Schema.Fields.AddDivision(i + 2);
                }
                // This runs only while confidence is Unlikely. Two adjacent columns both at or
                // above the threshold raise confidence to Likely and turn on AllowShortLines. The
                // bound on i keeps the read of i + 1 inside the array.
                if (Confidence == AnalyzerConfidence.Unlikely && i < _SpaceCounts.Length - 2)
                {
                    if (_SpaceCounts[i] >= n && _SpaceCounts[i + 1] >= n)
                    {
                        Confidence = AnalyzerConfidence.Likely;
                        //If we hit here, we haven't gotten to the end of the line yet and have just found what I believe is a line fragment defining the space between 
                        //two fields.  To be safe add this as a short field and move on to a final attempt to analyze the region.  It's common to encounter issues where 
                        //a given last byte in a set of fixed width lines consistently doesn't exist plenty of scenarios say it SHOULD exist; if that isn't the case
                        //we shouldn't just throw away the analysis but should continue trying to look for the analysis.
                        _Options.AllowShortLines = true;
                    }
                }
            }

            File.Schema.Fields.SetDefaultFieldNames();
        }

        private bool AnalyzeLineRecords(string line, out int recordsParsed)
        {
            try
            {
                    string[] values;

                    //normalize length
                    if (line.Length < _Options.LongestLineLength)
                    {
                        var padding = _Options.LongestLineLength - line.Length;
                        line = String.Format("{0}{1}", line, new string(' ', padding));
                    }
                    else if(line.Length > _Options.LongestLineLength && _FreshAnalysis)
                    {
                        File.Schema.Fields[0].Width = line.Length;
                        _Options.LongestLineLength = line.Length;
                    }


                    //split the line into constituent fields
                    values = SplitLine(line);
                    if(values == null)
                    {
                        recordsParsed = RecordsParsed;
                        return false;
                    }
                    if ((File.Schema == null))
                    {
                        //begin schema analysis if we haven't started it yet
                        File.Schema = AnalyzeRecord(values);
                    }
                    else
                    {
                        // A line whose field count differs from the current schema counts as a
                        // failure, not a schema change.
                        if (File.Schema.Fields.Count != values.Length)
                        {
                            recordsParsed = RecordsParsed;
                            return false;
                        }
                        //else expand schema analysis as we progress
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
        /// Performs final clean-up before concluding the analysis
        /// </summary>
        private FileInstance FinalizeSchemaAnalysis()
        {
            try
            {
                this.File.Schema.Fields.SetDefaultFieldNames();

                return this.File;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Determine our ultimate output based on the results of our analysis.  This method will compare the character length of our non-blank
        /// rows to the highest repeated of the non-blank rows, and if a 1:1 relationship exists, will further analyze the records in the
        /// method AnalyzeLineSpacing.
        /// </summary>
        /// <returns></returns>
        public override FileInstance FinalizeTypeAnalysis()
        {
            try
            {
                //no lines read
                if (_LineLengthCounts == null || _LineLengthCounts.Count() == 0)
                {
                    Confidence = AnalyzerConfidence.Unlikely;
                    File.Schema.IsAnalysisRequired = true;
                    return File;
                }
                else
                {
                    //retrieve the longest line length that has a count greater than zero
                    int commonLength = _LineLengthCounts.Where(counts => counts.Value > 0).OrderByDescending(counts => counts.Key).Select(counts => counts.Key).FirstOrDefault();
                    // Confidence is Definite only when every parsed line has the longest length.
                    // This also turns off AllowShortLines, so the last field keeps its full width
                    // when split.
                    if (_LineLengthCounts[commonLength] == RecordsParsed)
                    {
                        Confidence = AnalyzerConfidence.Definite;
                        this._Options.AllowShortLines = false;
                    }
                    else
                    {
                        Confidence = AnalyzerConfidence.Unlikely;
                    }
                    LoggerHelper.Log(String.Format("Completed file analysis using fixed width."));

                    //begin line-based analysis
                    AnalyzeLineSpacing(commonLength);
                    File.Schema.IsAnalysisRequired = true;
                    _Options.Name = AnalyzerType;

                    return File;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public override DataTable GetPreview(string filePreview, FileInstance fileInstance)
        {
            try
            {
                FileOptionsFixedWidth options = (FileOptionsFixedWidth)fileInstance.Options;
                var schema = fileInstance.Schema;
                if (!schema.Fields.IsFixedWidth)
                {
                    schema.Fields = new FileFieldCollection();
                    schema.Fields.InitializeAsFixedWidth(fileInstance.MaxLineLength);
                }
                TextReader textReader = new StringReader(filePreview);
                TextFieldParser parser = new TextFieldParser(textReader);
                var widthArray = schema.Fields.GetWidthArray();
                parser.TextFieldType = FieldType.FixedWidth;
                parser.SetFieldWidths(widthArray.ToArray());
                parser.HasFieldsEnclosedInQuotes = true;
                parser.TrimWhiteSpace = _Options.TrimFields;

                var previewTable = new DataTable("Preview");
                //generate columns for all of our fields in the schema
                foreach (var field in schema.Fields)
                {
                    previewTable.Columns.Add(field.DisplayName, typeof(System.String));
                }
                //iterate through a sample and go row by row to ensure parsing will succeed.
                long count = 0;
                while (!parser.EndOfData)
                {

                    DataRow row = null;
                    try
                    {

                        string[] fields = parser.ReadFields();

                        // count is zero-based, so count + 1 is the line number. SkipLines = 1
                        // therefore keeps every line.
                        if (count + 1 >= options.SkipLines)
                        {

                            if (fields.Length > 0)
                            {
                                row = previewTable.NewRow();
                                // A row with the wrong number of fields is shown with every cell
                                // marked, not only some of them.
                                if (fields.Length != schema.Fields.Count)
                                {
                                    foreach (var field in schema.Fields)
                                    {
                                        row[field.DisplayName] = "<<Error>>";
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i <= fields.Count() - 1; i++)
                                    {
                                        var field = schema.Fields[i];
                                        var value = fields[i];
                                        string exceptionReason;
                                        // A value that fails the field's validation is replaced by
                                        // the marker, so the preview shows which cells would be
                                        // rejected on import.
                                        if (!field.Validate(fields[i], out exceptionReason))
                                        {
                                            value = "<<Error>>";
                                        }
                                        row[field.DisplayName] = value;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        if (row != null)
                        {
                            foreach (var field in schema.Fields)
                            {
                                row[field.DisplayName] = "<<Error>>";
                            }
                        }
                    }
                    if (row != null)
                    {
                        previewTable.Rows.Add(row);
                    }
                    count++;
                }
                return previewTable;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }


        private int GetMaximumNumberOfRows()
        {
            if (this.OpsConnectionString == null)
            {
                return 100;
            }

            try
            {
                string strValue = ConfigurationHelper.GetValue(OpsConnectionString, "MaximumLinesToReadForFixedWidth", false).Value.ToString();
                return Convert.ToInt32(strValue);
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(String.Format("Unable to load configuration parameter: MaximumLinesToReadForFixedWidth.  Exception Message: {0}", ex.Message), TraceEventType.Error);
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        private int GetThreshold()
        {
            if (this.OpsConnectionString == null)
            {
                return 50;
            }
            try
            {
                string strValue = ConfigurationHelper.GetValue(OpsConnectionString, "FixedWidthSpaceThreshold", false).Value.ToString();
                return Convert.ToInt32(strValue);
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(String.Format("Unable to load configuration parameter: FixedWidthSpaceThreshold.  Exception Message: {0}", ex.Message), TraceEventType.Error);
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public override DataTable GetNonLineBasedSource(string fullPath, DatabaseConnectionDetails connectionDetails)
        {
            throw PelneRexException.NotSupportedException("GetNonLineBasedSource");
        }

        #endregion  
    }
}
