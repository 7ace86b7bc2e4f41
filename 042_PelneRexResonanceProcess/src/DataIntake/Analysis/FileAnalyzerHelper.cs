using Microsoft.VisualBasic.FileIO;
using Microsoft.VisualBasic;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.DataIntake.Analysis
{
    public static class FileAnalyzerHelper
    {
        public static List<IFileAnalyzer> GetLineBasedAnalyzers(string fullpath, DatabaseConnectionDetails connectionDetails)
        {
            var opsConnectionString = connectionDetails.ConnectionStrings.OperationDatabase;
            try
            {
                List<IFileAnalyzer> analyzers = new List<IFileAnalyzer>();

                FileAnalyzerFixedWidth fwAnalyzer = new FileAnalyzerFixedWidth();
                fwAnalyzer.OpsConnectionString = opsConnectionString;
                fwAnalyzer.Initialize();
                // Only the fixed-width analyzer needs this extra server setup.
                fwAnalyzer.IntializeServer();
                analyzers.Add(fwAnalyzer);

                // char.Parse requires the configured separator to be exactly one character, or it
                // throws.
                char delimiter = char.Parse(ConfigurationHelper.GetValue(opsConnectionString, "FileAnalysisDelimitersSeparator").Value.ToString()); ;
                string[] fileAnalysisDelimiters = ConfigurationHelper.GetValue(opsConnectionString, "FileAnalysisDelimiters").Value.ToString().Split(delimiter);

                foreach (string d in fileAnalysisDelimiters)
                {
                    FileAnalyzerDelimited delimitedAnalyzer = new FileAnalyzerDelimited();
                    delimitedAnalyzer.OpsConnectionString = opsConnectionString;
                    // Configuration stores a tab as the two characters backslash and t; it is
                    // turned into a real tab here.
                    delimitedAnalyzer.Initialize(d.Replace("\\t", "\t"));
                    analyzers.Add(delimitedAnalyzer);
                }

                return analyzers;

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        public static List<IFileAnalyzer> GetNonLineBasedAnalyzers(string fullpath, DatabaseConnectionDetails connectionDetails)
        {
            var opsConnectionString = connectionDetails.ConnectionStrings.OperationDatabase;
            try
            {
                var analyzers = new List<IFileAnalyzer>();
                FileAnalyzerExcel excelAnalyzer = new FileAnalyzerExcel();
                excelAnalyzer.OpsConnectionString = opsConnectionString;
                excelAnalyzer.Initialize();
                analyzers.Add(excelAnalyzer);
                return analyzers;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        public static List<IFileAnalyzer> GetAnalyzers(string filePath, DatabaseConnectionDetails connectionDetails)
        {
            try
            {
                var analyzers = new List<IFileAnalyzer>();
                // Excel content is not supported right now
                analyzers = GetLineBasedAnalyzers(filePath, connectionDetails);

                return analyzers;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        public static List<IFileAnalyzer> GetSanityCheckAnalyzers()
        {
            try
            {
                var analyzers = new List<IFileAnalyzer>();
                FileAnalyzerExcel excelAnalyzer = new FileAnalyzerExcel();
                // The sanity-check analyzers get no connection string, unlike those built for full
                // analysis.
                excelAnalyzer.OpsConnectionString = null;
                excelAnalyzer.Initialize();
                analyzers.Add(excelAnalyzer);
                return analyzers;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        public static List<IFileAnalyzer> GetSanityCheckAnalyzers(string[] appDelimiters)
        {
            try
            {
                var analyzers = new List<IFileAnalyzer>();
                FileAnalyzerFixedWidth fwAnalyzer = new FileAnalyzerFixedWidth();
                fwAnalyzer.OpsConnectionString = null;
                fwAnalyzer.Initialize();
                // Fixed-width starts at None here; in the text check a successful line raises it
                // to Definite.
                fwAnalyzer.Confidence = AnalyzerConfidence.None;
                analyzers.Add(fwAnalyzer);

                if (appDelimiters != null)
                {
                    foreach (string d in appDelimiters)
                    {
                        FileAnalyzerDelimited delimitedAnalyzer = new FileAnalyzerDelimited();
                        // Same tab handling as the configured delimiters, but for the delimiters
                        // the application passes in.
                        delimitedAnalyzer.Initialize(d.Replace("\\t", "\t"));
                        analyzers.Add(delimitedAnalyzer);
                    }
                }
                return analyzers;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        public static bool SanityCheck(string fileName, string[] appDelimiters)
        {
            string ext = Path.GetExtension(fileName);

            // Comparisons are case-sensitive, so only lower-case extensions match these lists.
            if (ext == ".jpg" || ext == ".jpeg" || ext == ".png" || ext == ".gif" || ext == ".bmp" || ext == ".tif" || ext == ".tiff" || ext == ".jpe" || ext == ".dib")
            {
                return false;
            }

            // The reader is opened before the type is decided; it is closed here for spreadsheets
            // so the OLE DB provider can open the file, and closed by the text check otherwise.
            StreamReader fileIn = new StreamReader(fileName);

            bool fileIsText;
            if (ext == ".xls" || ext == ".xlt" || ext == ".xlsx" || ext == ".xlsb" || ext == ".xlsm" || ext == ".xltx")
            {
                fileIsText = false;
            }
            else
            {
                fileIsText = true;
            }

            if (fileIsText)
            {
                return SanityCheck(fileIn, appDelimiters);
            }

            fileIn.Close();
            return SanityCheck(fileName);
        }

        public static bool AnalyzeFile(string filePath, DatabaseConnectionDetails connectionDetails, out FileInstance fileInstance)
        {
            int maxLineLength = 0;

            try
            {   //Check to see if it is a non-line based file, like Excel.  If it's not, let's run the line-based file analyzers.
                List<IFileAnalyzer> newAnalyzers;
                // Spreadsheet analysis runs first. It returns false on any failure, including an
                // exception, and then the same file is read again as lines. Both calls overwrite
                // newAnalyzers and maxLineLength.
                if (!AnalyzeNonLineBasedFile(filePath, GetNonLineBasedAnalyzers(filePath, connectionDetails), connectionDetails, out newAnalyzers, out maxLineLength))
                {
                    if (!AnalyzeLineBasedFile(filePath, GetLineBasedAnalyzers(filePath, connectionDetails), connectionDetails, out newAnalyzers, out maxLineLength))
                    {
                        // A default instance still carries the name and longest line so the caller
                        // can record the file.
                        fileInstance = DefaultFileInstance(connectionDetails.ConnectionStrings.OperationDatabase);
                        fileInstance.Name = (new FileInfo(filePath)).Name;
                        fileInstance.MaxLineLength = maxLineLength;

                        return false;
                    }
                }

                // Line analysis can return true after removing every analyzer, so an empty list is
                // handled here as no layout found.
                if (newAnalyzers.Count == 0)
                {
                    fileInstance = DefaultFileInstance(connectionDetails.ConnectionStrings.OperationDatabase);
                    fileInstance.Name = (new FileInfo(filePath)).Name;
                    fileInstance.MaxLineLength = maxLineLength;

                    return false;
                }

                foreach (IFileAnalyzer analyzer in newAnalyzers)
                {
                    analyzer.FinalizeTypeAnalysis();
                }
                // Ties on confidence go to the fewest failures, then to the layout with the most
                // fields.
                IFileAnalyzer winningAnalyzer = newAnalyzers.OrderByDescending(analyzer => analyzer.Confidence).ThenBy(analyzer => analyzer.Failures).ThenByDescending(analyzer => analyzer.File.Schema.Fields.Count).First();

                //fixed-width analyzers have been shown to yield false positives when comparing with a delimited analyzer,
                //so we are just going to force users to explicity create a fixed-width anayzer if it is fixed-width only.
                if ((!(winningAnalyzer is FileAnalyzerFixedWidth) && winningAnalyzer.Confidence <= AnalyzerConfidence.Unlikely) ||
                    (winningAnalyzer is FileAnalyzerFixedWidth && (winningAnalyzer.Confidence < AnalyzerConfidence.Unlikely)))
                {
                    //Don't allow fixed-width generation to take place... for now, just default to no file layout chosen as we don't have a way
                    //to choose start and end indexes within source UX yet
                    fileInstance = DefaultFileInstance(connectionDetails.ConnectionStrings.OperationDatabase);
                    fileInstance.Name = (new FileInfo(filePath)).Name;
                    fileInstance.MaxLineLength = maxLineLength;

                    return false;
                }

                // Reached only when a non-fixed-width winner is above Unlikely or a fixed-width
                // winner is at least Unlikely.
                fileInstance = winningAnalyzer.File;
                fileInstance.Name = (new FileInfo(filePath)).Name;
                fileInstance.MinimalSchema = fileInstance.Schema;
                // The copy is taken before Schema is replaced, so OriginalSchema keeps the
                // detected types while MinimalSchema keeps the same instance.
                fileInstance.OriginalSchema = (FileSchema)fileInstance.Schema.CopySerializorObject(true);

                fileInstance.Schema = fileInstance.MinimalSchema.GetLessRestrictiveSchema();
                fileInstance.MaxLineLength = maxLineLength;

                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Create a FileInstance that can be saved in the DB to keep track of this file
        /// </summary>
        /// <returns></returns>
        public static FileInstance DefaultFileInstance(string connectionString)
        {
            FileInstance file = new FileInstance();
            file.Options = new FileOptionsDelimited();
            FileSchema schema = new FileSchema();
            file.Schema = schema;
            return file;
        }

        /// <summary>
        /// Test the pattern against the field.  Only verify the type to the right to speed things up.  Only return true if the field matches the type and the pattern
        /// </summary>
        public static bool TestField(string pattern, FileField.FieldType type, FileField field)
        {
            try
            {
                // Matching ignores case, and the field's type must also equal the given type.
                Regex re = new Regex(pattern, RegexOptions.IgnoreCase);
                if (re.IsMatch(field.DisplayName) && field.Type == type)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        public static int MinimumNumberOfFailures(DatabaseConnectionDetails connectionDetails)
        {
            try
            {
                // Throws after logging if the value is missing or not an integer; every analysis
                // run depends on it.
                string retValue = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MinimumNumberOfAnalyzeFailures").Value.ToString();
                return Convert.ToInt32(retValue);
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(String.Format("Unable to load configuration parameter: MinimumNumberOfAnalyzeFailures.  Exception Message: {0}", ex.Message), TraceEventType.Error);
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        public static int MaximumFailurePercentage(DatabaseConnectionDetails connectionDetails)
        {
            try
            {
                string retValue = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MaximumPercentAnalyzeFailures").Value.ToString();
                return Convert.ToInt32(retValue);
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(String.Format("Unable to load configuration parameter: MaximumPercentAnalyzeFailures.  Exception Message: {0}", ex.Message), TraceEventType.Error);
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        public static int NumFirstLinesToRead(DatabaseConnectionDetails connectionDetails)
        {
            try
            {
                // Lines up to this count are always analyzed before the every-Nth sampling starts.
                string retValue = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "NumberFirstLinesToRead").Value.ToString();
                return Convert.ToInt32(retValue);
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(String.Format("Unable to load configuration parameter: NumberFirstLinesToRead.  Exception Message: {0}", ex.Message), TraceEventType.Error);
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        public static int ReadEveryNthLine(DatabaseConnectionDetails connectionDetails)
        {
            try
            {
                // Used as a modulo divisor, so it must be at least 1.
                string retValue = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "AnalyzeEveryNLines").Value.ToString();
                return Convert.ToInt32(retValue);
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(String.Format("Unable to load configuration parameter: AnalyzeEveryNLines.  Exception Message: {0}", ex.Message), TraceEventType.Error);
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Given a variable length file, read the first {N} lines to estimate the number of lines in the file
        /// We need the number of lines for a fixed width file.
        /// I would love for this to be an exact amount but our client doesn't need to know an accurate number
        /// Because we going to process all of the lines when we do the upload, it is important that the lines count is
        /// greater than the actual
        /// </summary>
        public static long EstimateFileLineCount(string filePath)
        {
            try
            {
                //Get the file size
                FileInfo fileInfo = new FileInfo(filePath);
                long size = fileInfo.Length;

                //We need a minimum number of lines for a good average size per line
                long minimum = 10;

                //The file must contain at least this many lines or we don't trust the data
                long required = 100;

                long actualLineCount = 0;
                long estimateLineCount = 0;
                long eachLinesByteCount = 0;

                // The encoding is used only to turn sampled lines into byte counts; the reader
                // below detects its own encoding.
                System.Text.Encoding encoding = GetFileEncoding(filePath);

                TextReader reader = new StreamReader(filePath);
                try
                {
                    string line = reader.ReadLine();
                    while (line != null)
                    {
                        actualLineCount++;

                        //Sum the bytes of each line up to the minimum
                        if (actualLineCount > minimum)
                        {
                            eachLinesByteCount += encoding.GetBytes(line).Length;

                            //We have enough data to estimate the number of lines in this file
                            if (actualLineCount >= required + minimum)
                            {
                                // Only lines 11 to 110 are summed, so the first ten lines, which
                                // may be headers, do not skew the average. Example: size 1,000,000
                                // bytes and 5,000 bytes summed gives an average of 50, so the
                                // estimate is 20,000. GetBytes leaves out line terminators, so the
                                // average is smaller and the estimate larger than the true count.
                                estimateLineCount = (long)Math.Round(size / (eachLinesByteCount / (decimal)required));
                                break;
                            }
                        }

                        line = reader.ReadLine();
                    }

                    //Read the whole file and the estimate is still lower than the number of lines
                    //just use the actual line count
                    if (estimateLineCount == 0)
                    {
                        // Files with fewer than 110 lines never reach the estimate, so the exact
                        // count read is returned, which is 0 for an empty file.
                        estimateLineCount = actualLineCount;
                    }

                    reader.Close();

                    return estimateLineCount;
                }
                catch (Exception)
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }

                    throw;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        public static long EstimateFileLineCount(string filePath, IFileOptions options)
        {
            if (options is FileOptionsExcel)
            {
                FileOptionsExcel excelOptions = (FileOptionsExcel)options;

                OleDbConnection dbConnection = new OleDbConnection();
                string ext = Path.GetExtension(filePath);
                string activeSheetName = excelOptions.DefaultTable;
                try
                {
                    if (ext == ".xls" || ext == ".xlt")
                    {
                        // HDR=NO makes the first row data, so it is counted; IMEX=1 reads
                        // mixed-type columns as text.
                        dbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;HDR=NO;IMEX=1\"";
                    }
                    else if (ext == ".xlsx" || ext == ".xlsm")
                    {
                        // Only these two extensions use HDR=YES, so their first row becomes column
                        // names and is not in the row count.
                        dbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0 Xml;HDR=YES;IMEX=1\"";
                    }
                    else if (ext == ".xlsb" || ext == ".xltx")
                    {
                        dbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0 Xml;HDR=NO;IMEX=1\"";
                    }
                    else
                    {
                        throw DataIntakeException.NotSupportedExtension();
                    }

                    dbConnection.Open();

                    DataTable sheets = dbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                    string[] sheetNames = new string[sheets.Rows.Count];
                    int count = 0;
                    foreach (DataRow row in sheets.Rows)
                    {
                        sheetNames[count] = row["TABLE_NAME"].ToString();
                        count++;
                    }

                    ObservableCollection<string> validSheetNames = new ObservableCollection<string>();
                    int validSheetIndex = 0;
                    // Only an empty name triggers automatic sheet choice; a null name goes
                    // straight to validation, fails it and returns 0.
                    if (activeSheetName == "")
                    {   //We prefer the sheet with the largest number of rows, especially to bypass auto-created sheets from Excel that say stuff like "Export: Rows 1 to 1 of 1" on A1 with blank B1
                        Dictionary<string, int> validSheetCounts = new Dictionary<string, int>();

                        foreach (var sheetName in sheetNames)
                        {
                            if (FileAnalyzerHelper.IsValidWorksheetName(sheetName))
                            {   //Default the first spreadsheet 'page' for reading
                                // Sheet names are put into the SQL text, so only names that pass
                                // IsValidWorksheetName are queried.
                                OleDbDataAdapter dataAdapterT = new OleDbDataAdapter("SELECT * FROM [" + sheetName + "]", dbConnection);
                                DataSet dataSetT = new DataSet();
                                dataAdapterT.Fill(dataSetT);

                                //Kind of a hack, but if we find a tab that comes back with exactly one row!  One col value, and it's null, let's not use it, rather we are going to count tabs that have more than 0, and then choose the tab with the most results, and use that as the tab for repeat file analyzer use below.
                                if (!(dataSetT.Tables[0].Rows.Count == 1 && dataSetT.Tables[0].Columns.Count == 1 && dataSetT.Tables[0].Rows[0][0].ToString() == ""))
                                {
                                    validSheetCounts.Add(sheetName, dataSetT.Tables[0].Rows.Count);
                                    validSheetNames.Add(sheetName);
                                    validSheetIndex++;
                                    if (dataSetT != null) { dataSetT.Dispose(); }
                                }
                            }
                        }

                        if (validSheetIndex == 0)
                        {
                            throw DataIntakeException.EmptyExcelFileDetected();
                        }

                        // Sheets with zero rows are dropped here; if every kept sheet is empty the
                        // result is null, validation fails and 0 is returned.
                        activeSheetName = validSheetCounts.OrderByDescending(counts => counts.Value).Where(counts => counts.Value > 0).Select(counts => counts.Key).FirstOrDefault();
                    }

                    DataSet dataSet = new DataSet();
                    if (FileAnalyzerHelper.IsValidWorksheetName(activeSheetName))
                    {   //Default the first spreadsheet 'page' for reading
                        OleDbDataAdapter dataAdapter = new OleDbDataAdapter("SELECT * FROM [" + activeSheetName + "]", dbConnection);

                        dataAdapter.Fill(dataSet);

                        return dataSet.Tables[0].Rows.Count;                                             
                    }

                    return 0;
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Exception Policy");
                    throw;
                }
                finally
                {
                    // The connection is disposed only when it was opened; a failed Open leaves it
                    // undisposed.
                    if (dbConnection != null && dbConnection.State == ConnectionState.Open)
                    {
                        dbConnection.Close();
                        dbConnection.Dispose();
                    }
                }
            }

            return 0;
        }

        private static bool SanityCheck(Stream input, string[] appDelimiters)
        {
            StreamReader reader = new StreamReader(input);
            return SanityCheck(reader, appDelimiters);
        }

        private static bool SanityCheck(string fileName)
        {

            OleDbConnection dbConnection = new OleDbConnection();
            List<IFileAnalyzer> analyzers = FileAnalyzerHelper.GetSanityCheckAnalyzers();
            bool FirstLine;

            int LineCount = 0;
            int maxLineLength = 0;

            string ext = Path.GetExtension(fileName);

            try
            {
                // .xls and .xlt use the older Excel 8.0 driver; the others use the Excel 12.0 Xml
                // driver.
                if (ext == ".xls" || ext == ".xlt")
                {
                    FirstLine = false;
                }
                else if (ext == ".xlsx" || ext == ".xlsb" || ext == ".xlsm" || ext == ".xltx")
                {
                    FirstLine = true;
                }
                else
                {
                    throw DataIntakeException.NotSupportedExtension();
                }

                if (FirstLine)
                {
                    // .xlsb and .xltx are read without a header row, unlike .xlsx and .xlsm.
                    if (ext == ".xlsb" || ext == ".xltx")
                    {
                        dbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + ";Extended Properties=\"Excel 12.0 Xml;HDR=NO;IMEX=1\"";
                    }
                    else
                    {
                        dbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + ";Extended Properties=\"Excel 12.0 Xml;HDR=YES;IMEX=1\"";
                    }
                }
                else
                {
                    dbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + ";Extended Properties=\"Excel 8.0;HDR=NO;IMEX=1\"";
                }
                dbConnection.Open();

                DataTable sheets = dbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                string[] sheetNames = new string[sheets.Rows.Count];
                int count = 0;
                foreach (DataRow row in sheets.Rows)
                {
                    sheetNames[count] = row["TABLE_NAME"].ToString();
                    count++;
                }

                ObservableCollection<string> validSheetNames = new ObservableCollection<string>();
                int validSheetIndex = 0;
                //Default the sheet index to the sheet with the largest amount of rows

                Dictionary<string, int> validSheetCounts = new Dictionary<string, int>();
                foreach (var sheetName in sheetNames)
                {
                    if (FileAnalyzerHelper.IsValidWorksheetName(sheetName))
                    {   //Default the first spreadsheet 'page' for reading
                        OleDbDataAdapter dataAdapterT = new OleDbDataAdapter("SELECT * FROM [" + sheetName + "]", dbConnection);
                        DataSet dataSetT = new DataSet();
                        dataAdapterT.Fill(dataSetT);

                        //Kind of a hack, but if we find a tab that comes back with exactly one row!  One col value, and it's null, let's not use it, rather we are going to count tabs that have more than 0, and then choose the tab with the most results, and use that as the tab for repeat file analyzer use below.
                        if (!(dataSetT.Tables[0].Rows.Count == 1 && dataSetT.Tables[0].Columns.Count == 1 && dataSetT.Tables[0].Rows[0][0].ToString() == ""))
                        {
                            validSheetCounts.Add(sheetName, dataSetT.Tables[0].Rows.Count);
                            validSheetNames.Add(sheetName);
                            validSheetIndex++;
                            if (dataSetT != null) { dataSetT.Dispose(); }
                        }                        
                    }
                }

                if (validSheetIndex == 0)
                {
                    throw DataIntakeException.EmptyExcelFileDetected();
                }

                // Picks the sheet with the most rows; sheets with zero rows are never chosen.
                string activeSheetName = validSheetCounts.OrderByDescending(counts => counts.Value).Where(counts => counts.Value > 0).Select(counts => counts.Key).FirstOrDefault();

                DataSet dataSet = new DataSet();
                if (FileAnalyzerHelper.IsValidWorksheetName(activeSheetName))
                {   //Default the first spreadsheet 'page' for reading
                    OleDbDataAdapter dataAdapter = new OleDbDataAdapter("SELECT * FROM [" + activeSheetName + "]", dbConnection);
                    dataAdapter.Fill(dataSet);
                }
                else
                {
                    throw DataIntakeException.TableNameValidationFailed();
                }

                int numAnalyzedLines = 0;
                bool isValidLine = false;
                foreach (DataRow line in dataSet.Tables[0].Rows)
                {
                    maxLineLength = Math.Max(maxLineLength, line.ItemArray.Count());
                    // Only the last analyzer is used, which is the single spreadsheet analyzer
                    // from GetSanityCheckAnalyzers.
                    IFileAnalyzer analyzer = analyzers.ElementAt(analyzers.Count - 1);
                    LineCount++;
                    // The 100th row stops the loop before it is analyzed, so at most 99 rows are
                    // checked.
                    if (LineCount == 100)
                    {   //We have enough lines to stop checking
                        LineCount = 0;
                        break;
                    }
                    try
                    {
                        isValidLine = analyzer.AnalyzeLine(line, out numAnalyzedLines);
                    }
                    catch
                    {   //Couldn't analyze line - probably no function.
                        isValidLine = false;
                    }
                    if (!isValidLine)
                    {   //The last analyzer wasn't sufficient to analyze this file, so remove it and move on!
                        analyzer.Failures++;
                        // A failure on the first row rejects the file at once.
                        if (LineCount == 1)
                        {   //The first line wasn't analyzed successfully, fail out right away!  We dont treat the first line as characters because it provides the name of columns,
                            //  so we need to chop this right away
                            analyzer.Confidence = AnalyzerConfidence.None;
                            analyzers.Remove(analyzer);
                            return false;
                        }
                        // The tenth failure on any row rejects the file.
                        if (analyzer.Failures >= 10)
                        {   //When we get to ten failures, and it wasn't the first or second line, let's chop this analyzer
                            analyzer.Confidence = AnalyzerConfidence.None;
                            analyzers.Remove(analyzer);
                            return false;
                        }
                    }
                }
                IFileAnalyzer winningAnalyzer = analyzers.OrderByDescending(analyzer => analyzer.Confidence).ThenBy(analyzer => analyzer.Failures).First();
                // A spreadsheet is accepted only above Unlikely, and fixed-width gets no exception
                // here.
                if (winningAnalyzer.Confidence > AnalyzerConfidence.Unlikely)
                {
                    return true;
                }
                winningAnalyzer.File = null; //File settings are there if we want analyzed settings
                return false;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
            finally
            {
                if (dbConnection != null && dbConnection.State == ConnectionState.Open)
                {
                    dbConnection.Close();
                    dbConnection.Dispose();
                }
            }
        }

        private static bool SanityCheck(StreamReader reader, string[] appDelimiters)
        {
            bool isValidLine = false;

            int LineCount = 0;

            try
            {
                string line;
                List<IFileAnalyzer> analyzers = FileAnalyzerHelper.GetSanityCheckAnalyzers(appDelimiters);

                //Analyze the first line of the file.  Keep track of all analyzers as you don't know which one will fail.
                while ((line = reader.ReadLine()) != null)
                {
                    LineCount++;
                    if (LineCount == 100)
                    {   //We have enough lines to stop checking
                        LineCount = 0;
                        break;
                    }
                    // The loop walks backwards so that Remove does not shift analyzers that are
                    // still to be visited.
                    for (int i = analyzers.Count - 1; i >= 0; i--)
                    {
                        IFileAnalyzer analyzer = analyzers.ElementAt(i);
                        int dummyLineCount = 0;
                        try
                        {
                            isValidLine = analyzer.AnalyzeLine(line, out dummyLineCount);
                            if (!isValidLine)
                            {   //The last analyzer wasn't sufficient to analyze this file, so remove it and move on!
                                analyzer.Failures++;
                                if (LineCount == 1)
                                {

                                    //The first line wasn't analyzed successfully, fail out right away!  We dont treat the first line as characters because it provides the name of columns,
                                    //			so we need to chop this right away
                                    analyzer.Confidence = AnalyzerConfidence.None;
                                    analyzers.Remove(analyzer);
                                    // A first-line failure removes only this analyzer; the others
                                    // still get the line.
                                    continue;
                                }

                                if (analyzer.Failures >= 10)
                                {   //When we get to ten failures, and it wasn't the first or second line, let's chop this analyzer
                                    analyzer.Confidence = AnalyzerConfidence.None;
                                    analyzers.Remove(analyzer);
                                    continue;
                                }
                            }
                            else
                            {
                                // One valid line is enough to mark an analyzer Definite; later
                                // failures count, but they do not lower its confidence.
                                analyzer.Confidence = AnalyzerConfidence.Definite;
                            }
                        }
                        catch
                        {   //Couldn't analyze line - probably no function.
                            // An analyzer that throws is removed, and break skips the remaining
                            // analyzers for this line only.
                            analyzers.Remove(analyzer);
                            break;
                        }
                    }
                    // The reader is closed before returning false once no layout is left.
                    if (analyzers.Count == 0) { reader.Close(); return false; }
                }

                foreach (IFileAnalyzer analyzer in analyzers)
                {
                    try
                    {
                        // Errors while finalizing are ignored so one analyzer cannot stop the
                        // choice.
                        analyzer.FinalizeTypeAnalysis();
                    }
                    catch
                    {
                    }
                }
                IFileAnalyzer winningAnalyzer = analyzers.OrderByDescending(analyzer => analyzer.Confidence).ThenBy(analyzer => analyzer.Failures).First();
                reader.Close();
                // Fixed-width is accepted at Unlikely, while other layouts must be above it.
                if (winningAnalyzer.Confidence > AnalyzerConfidence.Unlikely || (winningAnalyzer.Confidence == AnalyzerConfidence.Unlikely && winningAnalyzer is FileAnalyzerFixedWidth))
                {
                    return true;
                }
                winningAnalyzer.File = null; //File settings are there if we want analyzed settings
                return false;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        private static bool AnalyzeNonLineBasedFile(string fullPath, List<IFileAnalyzer> analyzers, DatabaseConnectionDetails connectionDetails, out List<IFileAnalyzer> newAnalyzers, out int maxAnalyzedLineLength)
        {
            int LineCount = 0;
            int numAnalyzed = 0;
            int maxLineLength = 0;

            try
            {
                int minFailures = MinimumNumberOfFailures(connectionDetails);
                double failurePercentage = Convert.ToDouble(MaximumFailurePercentage(connectionDetails)) / 100.0;
                int firstNLinesToRead = NumFirstLinesToRead(connectionDetails);
                int readEveryNthLine = ReadEveryNthLine(connectionDetails);

                int numAnalyzedLines = 0;
                bool isValidLine = false;

                foreach (IFileAnalyzer analyzer in analyzers)
                {
                    var dataTable = analyzer.GetNonLineBasedSource(fullPath, connectionDetails);

                    foreach (DataRow line in dataTable.Rows)
                    {
                        maxLineLength = Math.Max(maxLineLength, line.ItemArray.Count());

                        // LineCount is not reset between analyzers, so sampling continues across
                        // their tables.
                        LineCount++;

                        // Rows are sampled as the first N plus every Nth row after that. Example:
                        // N=50 and every 10th gives rows 1 to 50, then 60, 70 and so on. The
                        // configured step must not be zero, or the modulo throws.
                        if (LineCount <= firstNLinesToRead || (LineCount % readEveryNthLine == 0))
                        {
                            numAnalyzed++;

                            try
                            {
                                isValidLine = analyzer.AnalyzeLine(line, out numAnalyzedLines);
                            }
                            catch
                            {   //Couldn't analyze line - probably no function.
                                isValidLine = false;
                            }
                            if (!isValidLine)
                            {   //The last analyzer wasn't sufficient to analyze this file, so remove it and move on!
                                analyzer.Failures++;
                                // Failing the first sampled row removes the analyzer and ends the
                                // analysis.
                                if (numAnalyzed == 1)
                                {
                                    analyzer.Confidence = AnalyzerConfidence.None;
                                    // Return right after Remove, because the foreach above is
                                    // still enumerating this list.
                                    analyzers.Remove(analyzer);
                                    maxAnalyzedLineLength = maxLineLength;
                                    newAnalyzers = analyzers;

                                    return false;
                                }

                                // Removal needs both conditions: failures above the minimum and
                                // above the percentage of lines analyzed. Example: minimum 5, 10%
                                // and 100 lines needs more than 10 failures.
                                if ((analyzer.Failures > minFailures) &&
                                    ((analyzer.Failures > (numAnalyzedLines * failurePercentage))))
                                {   //When we get to max failures, and it wasn't the first or second line, let's chop this analyzer
                                    analyzer.Confidence = AnalyzerConfidence.None;
                                    analyzers.Remove(analyzer);
                                    maxAnalyzedLineLength = maxLineLength;
                                    newAnalyzers = analyzers;
                                    return false;
                                }
                            }
                        } //end if
                    }
                }

                maxAnalyzedLineLength = maxLineLength;
                newAnalyzers = analyzers;
                return true;
            }
            catch
            {
                // Any exception removes the last analyzer at Unlikely and reports failure, so the
                // caller falls back to line analysis.
                IFileAnalyzer analyzer = analyzers.ElementAt(analyzers.Count - 1);
                analyzer.Confidence = AnalyzerConfidence.Unlikely;
                analyzers.Remove(analyzer);
                maxAnalyzedLineLength = maxLineLength;
                newAnalyzers = analyzers;
                return false;
            }
        }

        private static bool AnalyzeLineBasedFile(string filePath, List<IFileAnalyzer> analyzers, DatabaseConnectionDetails connectionDetails, out List<IFileAnalyzer> newAnalyzers, out int maxAnalyzedLineLength)
        {
            int LineCount = 0;
            int numAnalyzed = 0;
            int maxLineLength = 0;
            try
            {
                using (StreamReader reader = new StreamReader(filePath))
                {
                    int minFailures = MinimumNumberOfFailures(connectionDetails);
                    double failurePercentage = Convert.ToDouble(MaximumFailurePercentage(connectionDetails)) / 100.0;
                    int firstNLinesToRead = NumFirstLinesToRead(connectionDetails);
                    int readEveryNthLine = ReadEveryNthLine(connectionDetails);

                    while (true)
                    {
                        string line = reader.ReadLine();
                        if (line == null)
                        {
                            break;
                        }

                        maxLineLength = Math.Max(maxLineLength, line.Length);
                        LineCount++;

                        // Line-based files use the same sampling as spreadsheets; skipped lines
                        // still count toward the longest line.
                        if (LineCount > firstNLinesToRead)
                        {
                            if (LineCount % readEveryNthLine != 0)
                            {
                                continue;
                            }
                        }

                        numAnalyzed++;
                        // The loop walks backwards so analyzers removed during it do not cause
                        // others to be skipped.
                        for (int i = analyzers.Count - 1; i >= 0; i--)
                        {
                            IFileAnalyzer analyzer = analyzers.ElementAt(i);
                            int dummyLineCount = 0;
                            bool isValidLine = false;
                            try
                            {
                                isValidLine = analyzer.AnalyzeLine(line, out dummyLineCount);
                            }
                            catch (Exception)
                            {   //Couldn't analyze line - probably no function.
                                isValidLine = false;
                            }
                            if (!isValidLine)
                            {   //The last analyzer wasn't sufficient to analyze this file, so remove it and move on!
                                analyzer.Failures++;
                                // A failure on the first sampled line removes the analyzer for
                                // good, whatever the thresholds.
                                if (numAnalyzed == 1)
                                {
                                    //The last analyzer wasn't sufficient to analyze this file, so remove it and move on!
                                    analyzer.Confidence = AnalyzerConfidence.None;
                                    analyzers.Remove(analyzer);
                                    continue;
                                }
                                else if ((analyzer.Failures > minFailures) &&
                                         ((analyzer.Failures > (dummyLineCount * failurePercentage))))
                                {   //When we get to max failures, and it wasn't the first or second line, let's chop this analyzer
                                    analyzer.Confidence = AnalyzerConfidence.None;
                                    analyzers.Remove(analyzer);
                                }
                            }
                        } //foreach analyzer
                    } //while

                    reader.Close();

                    maxAnalyzedLineLength = maxLineLength;
                    newAnalyzers = analyzers;
                    // Returns true even if every analyzer was removed; the caller checks the
                    // count.
                    return true;
                }
            }
            catch
            {
                // Any exception, such as a missing configuration value or an unreadable file,
                // makes the line analysis report false.
                maxAnalyzedLineLength = maxLineLength;
                newAnalyzers = analyzers;
                return false;
            }
        }

        /// <summary>
        /// Given a fileName, try every encoding until one returns a successful read.
        /// If you don't specify an encoding on a filestream, then it uses the default system encoder.
        /// The default system encoder is not great for loading records which have foriegn characters:
        /// https://msdn.microsoft.com/en-us/library/system.text.encoding.defaultencoding.aspx
        /// </summary>
        private static System.Text.Encoding GetFileEncoding(string fileName)
        {
            //http://stackoverflow.com/questions/4520184/how-to-read-text-file-without-knowing-encoding
            System.Text.Encoding encoding = null;
            FileInfo fileInfo = new FileInfo(fileName);
            FileStream file = null;

            try
            {
                //Open a file stream with the encoding
                file = fileInfo.OpenRead();

                //Loop over each encoding and test if the preamble matches the encoding
                //return the encoding with the first success
                System.Text.Encoding[] encodings = new System.Text.Encoding[]
                {
                    System.Text.Encoding.BigEndianUnicode,
                        System.Text.Encoding.Unicode,
                        System.Text.Encoding.UTF8
                };

                // Each candidate's byte-order mark is compared with the start of the file, and the
                // first match wins. A file shorter than a mark fails that candidate, because
                // ReadByte returns -1.
                for (int i = 0; encoding == null && i < encodings.Length; i++)
                {
                    //Reset the position in the byte array
                    file.Position = 0;
                    byte[] preamble = encodings[i].GetPreamble();

                    //Is the preamble the same as the encoding
                    bool isEqencoding = true;
                    for (int j = 0; isEqencoding && j < preamble.Length; j++)
                    {
                        isEqencoding = preamble[j] == file.ReadByte();
                    }

                    //Update the encoding
                    if (isEqencoding)
                    {
                        encoding = encodings[i];
                    }
                }
            }
            catch (IOException) { }
            finally
            {
                if (file != null)
                {
                    file.Close();
                }
            }

            if (encoding == null)
            {
                // With no byte-order mark the ANSI default code page is assumed.
                encoding = System.Text.Encoding.Default;
            }

            return encoding;
        }

        // This only validates if the worksheet name is alphanumeric with the exception of spaces in order to validate user provided input.
        public static bool IsValidWorksheetName(string worksheetName)
        {
            if (string.IsNullOrWhiteSpace(worksheetName))
            {
                return false;
            }

            // Allows only letters, digits, space, hyphen and underscore, with the optional
            // leading quote and trailing dollar sign and quote that the driver reports, because
            // the name is placed inside square brackets in a SELECT statement.
            Regex invalidCharsRegex = new Regex(@"^'?[0-9a-zA-Z \-_]+\$?'?$");

            return invalidCharsRegex.Match(worksheetName).Success;
        }
    }
}
