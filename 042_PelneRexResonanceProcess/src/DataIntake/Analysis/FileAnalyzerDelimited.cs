using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic.FileIO;

namespace PelneRex.Resonance.Process.DataIntake.Analysis
{
	/// <summary>
	/// This class analyzes delimited files.
	/// </summary>
    public class FileAnalyzerDelimited : FileAnalyzerBase
	{
        #region variables

		private FileOptionsDelimited _Options;
        private FileSchema schema = null;
        private FileSchema headerSchema = null;
		private int _lineCount = 0;
		/// <summary>
		/// This counter belongs to the analyzer instance and is reset when AnalyzeFileSchema
		/// starts.
		/// </summary>
		private int _RecordsParsed = 0;

        #endregion

		#region properties

		/// <summary>
        /// Defines the type of analyser.
        /// </summary>
        public override string AnalyzerType
        {
            get { return ("Delimited"); }
        }

		/// <summary>
		/// Number of records parsed.
		/// </summary>
		public int RecordsParsed
		{
			get { return _RecordsParsed; }
		}
		#endregion

		#region methods

		/// <summary>
		/// Initializes the delimited analyzer.
		/// </summary>
		/// <param name="delimiter"></param>
		public void Initialize(string delimiter)
		{
			try
			{
				File = new FileInstance();
				_Options = new FileOptionsDelimited();
				_Options.Delimiter = delimiter;
				_Options.AllowMissingFields = false;
				_Options.AllowNewLinesInFields = false;
				// Defaults assume a header row that is skipped once; FinalizeTypeAnalysis may
				// later switch these to no header and zero skipped lines.
				_Options.HeaderRow = true;
				_Options.TrimFields = true;
				_Options.QuoteCharacters = "\"";
				_Options.SkipLines = 1;
				File.Options = _Options;
			}
			catch (Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Exception Policy");
				throw;
			}
		}

		/// <summary>
		/// Initializes the delimited analyzer.
		/// </summary>
		/// <param name="delimitedOptions"></param>
		public void Initialize(FileOptionsDelimited delimitedOptions)
		{
			try
			{
				File = new FileInstance();
				_Options = delimitedOptions;
				File.Options = _Options;
			}
			catch (Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Exception Policy");
				throw;
			}
		}

		/// <summary>
		/// Splits a line into the component fields.
		/// </summary>
		/// <param name="line"></param>
		/// <returns></returns>
		public string[] SplitLine(string line)
		{
			try
			{
                // The line is encoded as UTF-16 and read back with the same encoding, so
                // characters round-trip unchanged.
                System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();

                // A parser is built per line so quoting and trimming match the configured options;
                // the third argument makes the parser detect the encoding from a byte order mark.
                var fields = new TextFieldParser(new MemoryStream(encoding.GetBytes(line)), encoding, true);
				fields.SetDelimiters(new string[] { _Options.Delimiter });
				fields.TrimWhiteSpace = _Options.TrimFields;

				// ReadFields returns null when the line holds no data, which AnalyzeLine treats as
				// a failure.
				return (fields.ReadFields());
            }
            catch (Exception ex)
            {
				LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
		}

		/// <summary>
		/// Processes a single line.
		/// </summary>
		/// <param name="line"></param>
		/// <returns></returns>
		public override bool AnalyzeLine(string line, out int recordsParsed)
		{
			try
			{
				string[] values = SplitLine(line);

				if (values == null)
				{
					recordsParsed = RecordsParsed;
					return(false);
				}

				// The first analysed line, with no header yet, builds the schema; this covers line
				// counts 0 and 1 so a direct call without AnalyzeFileSchema still works.
				if ((headerSchema == null) && ((this._lineCount <= 1) || (File.Schema == null)))
				{
					File.Schema = AnalyzeFirstLine(values, _Options);
				}
				else if ((File.Schema.Fields.Count != values.Length) && (headerSchema.Fields.Count != values.Length))
				{
					recordsParsed = RecordsParsed;
					return (false);
				}
				else
					AnalyzeRecord(values, File.Schema);
			}
			catch
			{
				// Any exception during analysis becomes a false result, which the caller counts as
				// a failure.
				recordsParsed = RecordsParsed;
				return (false);
			}
			recordsParsed = RecordsParsed;
			return (true);
		}

		/// <summary>
		/// Finalizes the file analysis and returns the fileinstance.
		/// </summary>
		/// <returns></returns>
		public override FileInstance FinalizeTypeAnalysis()
		{
			try
			{
				// The header decision is made only after all lines are analysed, since it depends
				// on the inferred data types.
				_Options.HeaderRow = FileAnalyzerBase.IsHeaderRow(headerSchema, File.Schema);
				if (_Options.HeaderRow)
					_Options.SkipLines = 1;
				else
				{
					_Options.SkipLines = 0;
					File.Schema.Fields.SetDefaultFieldNames();
				}
				LoggerHelper.Log(string.Format("Completed file analysis using delimiter [{0}].  HeaderRow is set to: [{1}]", _Options.Delimiter, _Options.HeaderRow));
						
				// get the nullable status by checking the fieldtypes
				foreach(var field in File.Schema.Fields)
				{
					// One nullable field is enough to allow missing fields for the whole file.
					if (field.IsNullable)
					{
						_Options.AllowMissingFields = true;
						break;
					}
				}

				Confidence = AnalyzerConfidence.Definite;
				_Options.Name = this.AnalyzerType;
				File.Schema.IsAnalysisRequired = false;
				return (File);
			}
			catch (Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Exception Policy");
				throw;
			}
		}

		/// <summary>
		/// Adds a field to the current schema for each value.
		/// </summary>
		/// <param name="values"></param>
		/// <returns></returns>
		public FileSchema AnalyzeRecord(string[] values)
		{
			try
			{
				// walk the values parsed
                foreach (var fileFieldValue in values)
                {
					// Each value adds one field; RecordsParsed counts values rather than lines, so
					// a 3-field line adds 3.
					if (_Options.TrimFields)
						schema.Fields.Add(new FileField(fileFieldValue.Trim()));
					else
						schema.Fields.Add(new FileField(fileFieldValue));
                    _RecordsParsed++;
                }

				return(schema);
			}
			catch (Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
			}
		}

		/// <summary>
		/// Expands the fields of the current schema with the values of a record.
		/// </summary>
		/// <param name="values"></param>
		/// <param name="currentSchema"></param>
		public void AnalyzeRecord(string[] values, FileSchema currentSchema)
		{
			try
			{
                // An empty or missing schema is rebuilt from this record instead of being
                // expanded.
                if ((currentSchema == null) || (currentSchema.Fields.Count == 0))
                {
                    File.Schema = AnalyzeRecord(values);
                }
                else
                {
                    // Fields are matched by position, so values must not outnumber schema fields
                    // or the indexer throws.
                    for (int index = 0; index <= values.Count() - 1; index++)
                    {
                        if (_Options.TrimFields)
                            currentSchema.Fields[index].Expand(values[index].Trim());
                        else
                            currentSchema.Fields[index].Expand(values[index]);

                        // Fields without a display name borrow the header name at the same
                        // position, which requires a header schema to exist.
                        if (string.IsNullOrEmpty(currentSchema.Fields[index].DisplayName))
                        {
                            currentSchema.Fields[index].DisplayName = headerSchema.Fields[index].DisplayName;
                        }
                        _RecordsParsed++;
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
		/// Analyzes the schema of a delimited file.
		/// </summary>
		/// <param name="fullPath"></param>
		/// <param name="fileInstance"></param>
		/// <param name="connectionDetails"></param>
		public override void AnalyzeFileSchema(string fullPath, FileInstance fileInstance, DatabaseConnectionDetails connectionDetails)
		{
			StreamReader reader = null;
			TextFieldParser fields = null;
			try
			{
				File = fileInstance;
				var options = (FileOptionsDelimited)fileInstance.Options;
				// The options are taken from the file instance so the analysis uses the caller's
				// delimiter and header settings.
				_Options = options; // we are doing analysis
				_RecordsParsed = 0;

				// make sure we fail at the minimum level, not the max as a percentage
				int minNumberOfFailures = FileAnalyzerHelper.MinimumNumberOfFailures(connectionDetails);
				double maxNumberOfFailures = Convert.ToDouble(FileAnalyzerHelper.MaximumFailurePercentage(connectionDetails)) / 100.0;
				int lineCount = 0; // count the number of data lines, not header rows, we need this for the percentage calculation

				reader = new StreamReader(fullPath);
                fields = new TextFieldParser(reader);

                fields.TextFieldType = FieldType.Delimited;
                if (string.IsNullOrEmpty(options.Delimiter))
				{
					throw DataIntakeUserException.NoDelimiterHasBeenProvided();
				}
				else
				{
					fields.SetDelimiters(new string[] { options.Delimiter });
				}
				fields.HasFieldsEnclosedInQuotes = true;
				fields.TrimWhiteSpace = _Options.TrimFields;

				int numLinesToRead = FileAnalyzerHelper.NumFirstLinesToRead(connectionDetails);
				int readEveryNthLine = FileAnalyzerHelper.ReadEveryNthLine(connectionDetails);

				while(!fields.EndOfData)
				{
					string line = fields.ReadLine();
					try
					{
						_Options = options;
						lineCount++;
						_lineCount = lineCount;
						// Lines covered by SkipLines are not analysed, except that without a
						// header one more line is let in. For example, SkipLines 1 and HeaderRow
						// true start at line 1; SkipLines 1 and HeaderRow false start at line 2.
						if (lineCount >= (options.SkipLines + (options.HeaderRow ? 0 : 1)))
						{
							// Only the first numLinesToRead lines and then every
							// readEveryNthLine-th line are sampled; a zero sampling interval would
							// make the modulo throw once the first lines are past.
							if (lineCount <= numLinesToRead || (lineCount % readEveryNthLine == 0))
							{
								int recordsParsed = 0;
								bool result = false;
								try
								{
									result = AnalyzeLine(line, out recordsParsed);
								}
								catch
								{
									result = false;
								}
								if (!result)
								{
									Failures++;
									// If the first line cannot be parsed, the options are assumed
									// to be wrong and analysis stops at once.
									if (lineCount == 1)
									{
										throw DataIntakeUserException.FirstLineOfThisFileIsNotParseableWithOptionsSelected();
									}
									if (Failures > minNumberOfFailures && Failures > (lineCount * maxNumberOfFailures))
									{
										throw DataIntakeUserException.ErrorsWereFoundAfterAnalyzingRecords(Failures, recordsParsed);
									}
								}
							}
						}
					}
					catch (global::Microsoft.VisualBasic.FileIO.MalformedLineException)
					{
						// Ignore malformed lines
					}
				}

                fields.Close();
                reader.Close();
                
				// A null schema means no line ever produced one, so the options did not fit the
				// file.
				if (File.Schema == null)
				{
					throw DataIntakeUserException.FileIsNotParseableWithOptionsSelected();
				}

				if (!_Options.HeaderRow)
				{
					File.Schema.Fields.SetDefaultFieldNames();
				}

				Confidence = AnalyzerConfidence.Definite;
				File.Schema.IsAnalysisRequired = false;

				// A minimal copy of the original schema is kept, and the working schema becomes a
				// less restrictive version of it.
				File.MinimalSchema = (FileSchema)File.OriginalSchema.CopySerializorObject(true);
				File.Schema = File.MinimalSchema.GetLessRestrictiveSchema();
			}
			catch (Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Exception Policy");
				throw;
			}
			finally
			{
				if (fields != null)
					fields.Close();
				if (reader != null)
					reader.Close();
			}
        }

		/// <summary>
		/// Builds the schema from the first line, either as a header or as a record.
		/// </summary>
		/// <param name="names"></param>
		/// <param name="options"></param>
		/// <returns></returns>
		private FileSchema AnalyzeFirstLine(string[] names, FileOptionsDelimited options)
		{
			try
			{
				schema = new FileSchema();
				// A header schema is built only once; later first-line calls fall through to
				// record analysis.
				if (options.HeaderRow && (this.headerSchema == null))
				{
					// this sets a header
					headerSchema = new FileSchema();
					foreach (var name in names)
					{
						// we can check here to see if the name is already defined in the current file definition
						FileField fileField = null;

						if ((this.File != null) && (this.File.Schema != null))
						{
							// A field already defined in the file definition with the same display
							// name is reused, which keeps its settings.
							fileField = this.File.Schema.Fields.Where(f => f.DisplayName == name).FirstOrDefault();
						}
						if (fileField == null)
						{
							fileField = new FileField(name);
						}

						// always clean up the display name
						string fieldName = QueryGeneratorHelper.RemoveIllegalCharactersExSpace(name);
						// If it's a reserved word, we need to tweak the name
						if (QueryGeneratorHelper.IsReservedWord(name))
						{
							fieldName = string.Format("{0} Custom", fieldName);
						}
						int counter = 1;
						// Duplicate names get a counter suffix starting at 2, for example "Name"
						// then "Name 2"; because the suffix appends to the last name, a third
						// becomes "Name 2 3". Empty names break out so the loop cannot run
						// forever.
						while (!headerSchema.IsFieldNameUnique(fieldName))
						{
							counter++;
							if (string.IsNullOrEmpty(fieldName))
								break;
							fieldName = string.Format("{0} {1}", fieldName, counter.ToString());
						}

						fileField.DisplayName = fieldName;
						headerSchema.Fields.Add(fileField);
					}
					// Filler names are applied and duplicates removed after every column is added,
					// so these checks see the whole header.
					headerSchema.Fields.SetFillerFieldNames();
					headerSchema.Fields.RemoveDuplicateFieldNames();

					schema = headerSchema;
				}
				else
				{
					schema = AnalyzeRecord(names);

					// clean up display names, we don't have any headers
					this.schema.Fields.SetDefaultFieldNames();
					
				}
				return (schema);
			}
			catch (Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Exception Policy");
				throw;
			}
		}

		/// <summary>
		/// Reads the file preview text and converts into a datatable
		/// </summary>
		/// <param name="filePreview"></param>
		/// <returns></returns>
		public override DataTable GetPreview(string filePreview, FileInstance fileInstance)
		{
			try
			{
				var options = (FileOptionsDelimited)fileInstance.Options;
				var schema = fileInstance.Schema;

				StringReader reader = new StringReader(filePreview);

                TextFieldParser fields = new TextFieldParser(reader);

                fields.TextFieldType = FieldType.Delimited;
                fields.SetDelimiters(new string[] { options.Delimiter });
                fields.HasFieldsEnclosedInQuotes = true;
                // Trimming follows this analyzer's own options, not the options of the file
                // instance passed in.
                fields.TrimWhiteSpace = this._Options.TrimFields;

                DataTable previewTable = new DataTable("Preview");

				// get the schema in place
				foreach (FileField field in schema.Fields)
				{
					previewTable.Columns.Add(field.DisplayName, typeof(string));
				}

				// copy the records and types, contents to the table
				long currentLine = 0;

                while (!fields.EndOfData) 
                {
					DataRow newRow = null;
                    try
                    {
                        var lineValues = fields.ReadFields();

                        // skip lines - header rows handled by the subsequent pass
                        if ((currentLine + 1) > options.SkipLines)
                        {
                            // ignore blank lines
                            if (lineValues.Length != 0)
                            {
                                newRow = previewTable.NewRow();

                                // make sure, if parsing went odd...
                                if (lineValues.Length != schema.Fields.Count)
                                {
                                    foreach (var field in schema.Fields)
                                    {
                                        newRow.SetField(field.DisplayName, "<<Error>>");
                                    }
                                }
                                else
                                {
                                    // if the record contains all the right fields...
                                    for (int i = 0; i <= lineValues.Count() - 1; i++)
                                    {
                                        var validationResult = "";
                                        var field = schema.Fields[i];

                                        // assign the value
                                        var value = lineValues[i];

                                        // check it for matching the schema (just for display purposes)
                                        if (field.Validate(lineValues[i], out validationResult) == false)
                                        {
                                            value = "<<Error>>";
                                        }
                                        newRow.SetField(field.DisplayName, value);

                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
						// rip out any problem lines too.
						if (newRow != null)
						{
							foreach (var field in schema.Fields)
							{
								newRow.SetField(field.DisplayName, "<<Error>>");
							}
						}
                    }

					// add the row if we have data
					if (newRow != null)
					{
						previewTable.Rows.Add(newRow);
					}
					currentLine++;
                }

				return previewTable;
			}
			catch (Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

		/// <summary>
		/// Not supported for delimited files.
		/// </summary>
		/// <param name="fullPath"></param>
		/// <param name="connectionDetails"></param>
		/// <returns></returns>
		public override System.Data.DataTable GetNonLineBasedSource(string fullPath, DatabaseConnectionDetails connectionDetails)
		{
			throw PelneRexException.NotSupportedException("GetNonLineBasedSource");
		}

		/// <summary>
		/// Not supported for delimited files.
		/// </summary>
		/// <param name="line"></param>
		/// <param name="recordsParsed"></param>
		/// <returns></returns>
		public override bool AnalyzeLine(DataRow line, out int recordsParsed)
		{
			throw PelneRexException.NotSupportedException("AnalyzeLine");
		}
		#endregion
	}
}
