using Newtonsoft.Json;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DatabaseAccess;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// Writes the rows an export template selects to a file: reads them (through a data sampler
    /// on a relational database, or a document reader on a NoSQL one), formats each row as the
    /// template's settings say (delimited, fixed width or JSON), adds the seed records, and writes
    /// the sample file and the summary file beside the data file. Progress is raised through
    /// ExportUpdate every batch; a handler that sets Cancel stops the export, and Play returns -1.
    /// </summary>
    public class DataExport : PelneRex.Shared.Serialization.SerializorBase
    {
        private FileOutputWriter _outputWriter;

        /// <summary>
        /// For exports that set their template and paths themselves, and for the serializer, which reads back the
        /// export an action instance keeps (its DataExport property) when its process instance is loaded.
        /// </summary>
        public DataExport()
        {
            Filters = new List<IDatabaseRule>();
            SamplingRule = eSamplingRule.NoSampling;
            SampleDefinitions = new ObservableCollection<SampleDefinition>();
            SampleLabelField = string.Empty;
            JoinOverrides = new List<SamplerJoinOverride>();
            PersistedAttributeOverrideColumns = new Dictionary<Guid, DatabaseColumn>();
        }

        public DataExport(ExportTemplate template, string fileName, string relativeFilePath)
            : this(template, fileName, relativeFilePath, null)
        {
        }

        public DataExport(ExportTemplate template, string fileName, string relativeFilePath, CommandInvokerContext invoker)
            : this()
        {
            Template = template;
            FileName = fileName;
            RelativeFilePath = relativeFilePath;
            Invoker = invoker;
        }

        /// <summary>
        /// Raised every batch of rows with the rows written so far; setting Cancel stops the export.
        /// </summary>
        public event ExportEventHandler ExportUpdate;

        public ExportTemplate Template { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// The folder of the file, relative to the output writer's base folder.
        /// </summary>
        public string RelativeFilePath { get; set; }

        /// <summary>
        /// The full path of the data file (set from the output writer).
        /// </summary>
        public string OutputFilePath { get; set; }

        /// <summary>
        /// The full path of the sample file, beside the data file; set when a sample file is written.
        /// </summary>
        public string SampleFileOutputPath { get; set; }

        /// <summary>
        /// The summary file's name and full path, beside the data file; set when a summary is written.
        /// </summary>
        public string SummaryFileName { get; set; }

        public string ExportSummaryFilePath { get; set; }

        public CommandInvokerContext Invoker { get; set; }

        /// <summary>
        /// Rules that restrict the rows, added to the template's sampler.
        /// </summary>
        public List<IDatabaseRule> Filters { get; set; }

        public eSamplingRule SamplingRule { get; set; }

        public ObservableCollection<SampleDefinition> SampleDefinitions { get; set; }

        /// <summary>
        /// The column that names the sample a row falls in, when the samples are labelled.
        /// </summary>
        public string SampleLabelField { get; set; }

        /// <summary>
        /// The attribute a priority sample is taken by (highest first, or lowest first for
        /// PriorityFieldAscending).
        /// </summary>
        public IAttribute SamplingPriorityAttribute { get; set; }

        public List<SamplerJoinOverride> JoinOverrides { get; set; }

        /// <summary>
        /// Whether the selected rows are kept in a table after the export (named by
        /// PersistedTempTableName), for auditing or for a later step.
        /// </summary>
        public bool IsPersistTempTableEnabled { get; set; }

        public string PersistedTempTableName { get; set; }

        /// <summary>
        /// Columns of an earlier persisted table, by attribute ID, that the caller shares between
        /// its reads; the export itself reads every attribute through the template's sampler.
        /// </summary>
        public Dictionary<Guid, DatabaseColumn> PersistedAttributeOverrideColumns { get; set; }

        /// <summary>
        /// When set, the rows are selected (and persisted when asked) but no file is written.
        /// </summary>
        public bool DisableFileGeneration { get; set; }

        /// <summary>
        /// Names of extra columns written after the template's own; their values come from
        /// AddExternalData and AddExternalSeedData.
        /// </summary>
        public string[] AppendHeaders { get; set; }

        #region Hooks

        /// <summary>
        /// The attributes of the columns that carry data, in column order.
        /// </summary>
        public List<IAttribute> GetAttributes()
        {
            return Columns.Where(c => c.Attribute != null && !c.IsFiller).Select(c => c.Attribute).ToList();
        }

        /// <summary>
        /// Gives a JSON row (one object) the extra columns; the base adds none.
        /// </summary>
        public virtual string AddExternalJsonData(string preformattedLine)
        {
            return preformattedLine;
        }

        /// <summary>
        /// Gives a row's values (one for each data column) the values of the extra columns; the
        /// base adds none.
        /// </summary>
        public virtual object[] AddExternalData(object[] values)
        {
            return values;
        }

        /// <summary>
        /// The values of the extra columns for a seed; the base has none.
        /// </summary>
        public virtual object[] AddExternalSeedData(Seed seed, out Dictionary<string, string> contentInserts)
        {
            contentInserts = new Dictionary<string, string>();
            return Array.Empty<object>();
        }

        #endregion

        #region Static helpers

        /// <summary>
        /// The encoding the template's file is written in; UTF-8 without a template.
        /// </summary>
        public static Encoding GetEndcoding(ExportTemplate template)
        {
            if (template == null)
            {
                return Encoding.UTF8;
            }
            switch (template.Encoding)
            {
                case TextEncoding.Unicode:
                    return Encoding.Unicode;
                case TextEncoding.UTF32:
                    return Encoding.UTF32;
                case TextEncoding.ASCII:
                    return Encoding.ASCII;
                case TextEncoding.BigEndianUnicode:
                    return Encoding.BigEndianUnicode;
                case TextEncoding.UTF7:
#pragma warning disable SYSLIB0001
                    return Encoding.UTF7;
#pragma warning restore SYSLIB0001
                case TextEncoding.CustomEncoding:
                    return string.IsNullOrWhiteSpace(template.CustomEncoding)
                        ? Encoding.UTF8
                        : Encoding.GetEncoding(template.CustomEncoding);
                default:
                    return Encoding.UTF8;
            }
        }

        /// <summary>
        /// The text a line delimiter stands for: "\r\n", "\r" or "\n".
        /// </summary>
        public static string GetEndOfLine(LineDelimiter lineDelimiter)
        {
            switch (lineDelimiter)
            {
                case LineDelimiter.CR:
                    return "\r";
                case LineDelimiter.LF:
                    return "\n";
                default:
                    return "\r\n";
            }
        }

        #endregion

        /// <summary>
        /// Sets the writer the files are written through and the full paths of the data, sample
        /// and summary files (the sample and summary beside the data file, named after it).
        /// </summary>
        public void SetOutputWriter(FileOutputWriter outputWriter)
        {
            _outputWriter = outputWriter;
            OutputFilePath = outputWriter.CombineWithBase(RelativeFilePath ?? string.Empty, FileName ?? string.Empty);

            var settings = Settings;
            var baseName = Path.GetFileNameWithoutExtension(FileName ?? string.Empty);
            var extension = Path.GetExtension(FileName ?? string.Empty);
            SampleFileOutputPath = settings.SampleFileOptions != null && settings.SampleFileOptions.CreateSampleFile && !settings.SuppressSampleFile
                ? outputWriter.CombineWithBase(RelativeFilePath ?? string.Empty, baseName + "_Sample" + extension)
                : null;
            if (settings.SuppressSummaryFile)
            {
                SummaryFileName = null;
                ExportSummaryFilePath = null;
            }
            else
            {
                SummaryFileName = baseName + "_Summary.txt";
                ExportSummaryFilePath = outputWriter.CombineWithBase(RelativeFilePath ?? string.Empty, SummaryFileName);
            }
        }

        #region Play

        /// <summary>
        /// Exports the rows of a relational database and the seeds of the groups; returns the
        /// number of rows (seeds not counted), or -1 when a progress handler stopped the export.
        /// </summary>
        public long Play(FileOutputWriter outputWriter, DatabaseConnectionDetails connectionDetails, IDocumentDefinitionLoader documentDefinitionLoader,
            out int seedCount, long batchSize = -1, List<SeedGroup> seedGroups = null)
        {
            SetOutputWriter(outputWriter);
            var databaseObjects = GetDatabaseObjects(connectionDetails);
            var sampler = BuildSampler();
            var context = new DataSamplerContext(connectionDetails.ConnectionStrings, databaseObjects, sampler, documentDefinitionLoader, Invoker);
            try
            {
                var reader = context.OpenDataReader(IsPersistTempTableEnabled);
                var attributes = GetAttributes();
                var rows = ReadRelationalRows(reader, attributes);
                var seeds = SeedsHelper.GetLatestSeeds(connectionDetails.ConnectionStrings?.OperationDatabase, seedGroups);
                var written = Write(rows, seeds, batchSize, out seedCount);
                if (IsPersistTempTableEnabled && !string.IsNullOrEmpty(sampler.PersistedTempTableName))
                {
                    PersistedTempTableName = sampler.PersistedTempTableName;
                }
                return written;
            }
            finally
            {
                context.CloseDataReader();
            }
        }

        /// <summary>
        /// As the other relational Play, without reporting the seed count.
        /// </summary>
        public long Play(FileOutputWriter outputWriter, DatabaseConnectionDetails connectionDetails, IDocumentDefinitionLoader documentDefinitionLoader,
            long batchSize = -1, List<SeedGroup> seedGroups = null)
        {
            return Play(outputWriter, connectionDetails, documentDefinitionLoader, out _, batchSize, seedGroups);
        }

        /// <summary>
        /// Exports the documents a NoSQL execution context reads (at most maximumRows when given)
        /// and the seeds of the groups. Each column's attribute is added to the read through the
        /// attribute processor when one is given. Returns the number of rows, or -1 when stopped.
        /// </summary>
        public long Play(FileOutputWriter outputWriter, IExecutionContext executionContext, string operationalConnection, out int seedCount,
            long? maximumRows = null, long batchSize = -1, List<SeedGroup> seedGroups = null, IExportAttributeProcessor attributeProcessor = null)
        {
            SetOutputWriter(outputWriter);
            var options = new DataReaderOptions
            {
                OrderByAttributes = Template.OrderByAttributes,
                SamplingRule = maximumRows.HasValue ? eSamplingRule.Top : eSamplingRule.NoSampling,
                SamplePercentVolume = ePercentVolume.Volume,
                Volume = maximumRows ?? 0
            };
            var attributes = GetAttributes();
            foreach (var attribute in attributes)
            {
                if (attributeProcessor != null)
                {
                    attributeProcessor.AddSelectAttribute(options, attribute);
                }
                else
                {
                    options.Attributes.Add(attribute);
                }
            }
            options.Filters.AddRange(Filters.OfType<DocumentDatabaseDecision>());

            var reader = executionContext.GetReader(operationalConnection, options);
            try
            {
                var rows = ReadDocumentRows(reader, attributes);
                var seeds = SeedsHelper.GetLatestSeeds(operationalConnection, seedGroups);
                return Write(rows, seeds, batchSize, out seedCount);
            }
            finally
            {
                reader.FinalizeRead();
            }
        }

        /// <summary>
        /// Writes a file of the given seeds only (no database read); returns the number written.
        /// </summary>
        public int ExportSeedsOnly(FileOutputWriter outputWriter, List<Seed> seeds)
        {
            SetOutputWriter(outputWriter);
            Write(Enumerable.Empty<object[]>(), seeds ?? new List<Seed>(), -1, out int seedCount);
            return seedCount;
        }

        #endregion

        #region Reading

        private List<ExportAttribute> Columns => Template?.Attributes?.Where(c => c != null).ToList() ?? new List<ExportAttribute>();

        private ExportSettings Settings => Template?.ExportSettings ?? new ExportSettings();

        private DatabaseAdapterObjects GetDatabaseObjects(DatabaseConnectionDetails connectionDetails)
        {
            var databaseID = Template?.DatabaseID;
            if (databaseID.HasValue && databaseID.Value != connectionDetails.DatabaseID && databaseID.Value != DatabaseAdapterFactory.MainDatabaseID)
            {
                return DatabaseAdapterFactory.CreateDatabaseObjects(connectionDetails.ConnectionStrings, null, databaseID);
            }
            return connectionDetails.DatabaseObjects;
        }

        /// <summary>
        /// The template's sampler with this export's filters, sampling, joins and persistence.
        /// </summary>
        private DataSamplerSelect BuildSampler()
        {
            var sampler = Template.DataSampler;
            sampler.Filters.AddRange(Filters.Where(f => f != null));
            sampler.SamplingRule = SamplingRule;
            sampler.SampleDefinitions = SampleDefinitions ?? new ObservableCollection<SampleDefinition>();
            sampler.SampleLabelField = SampleLabelField ?? string.Empty;
            sampler.JoinOverrides = JoinOverrides ?? new List<SamplerJoinOverride>();
            sampler.IsCreatePersistTempTableEnabled = IsPersistTempTableEnabled;
            sampler.PersistedTempTableName = PersistedTempTableName;
            if (SamplingPriorityAttribute != null)
            {
                sampler.SamplingOrderAttributes.Add(new OrderByAttribute
                {
                    Attribute = SamplingPriorityAttribute,
                    OrderDirection = SamplingRule == eSamplingRule.PriorityFieldAscending ? eOrderBy.Ascending : eOrderBy.Descending
                });
            }
            // Columns marked for an outer join keep the rows that have no value in their table.
            foreach (var column in Columns.Where(c => c.ApplyWithOuterJoin && c.Attribute?.DatabaseTable != null))
            {
                if (!sampler.Attributes.OuterJoinTables.Contains(column.Attribute.DatabaseTable))
                {
                    sampler.Attributes.OuterJoinTables.Add(column.Attribute.DatabaseTable);
                }
            }
            return sampler;
        }

        private static IEnumerable<object[]> ReadRelationalRows(ISQLDataReader reader, List<IAttribute> attributes)
        {
            while (reader.Read())
            {
                var values = new object[attributes.Count];
                for (int i = 0; i < attributes.Count; i++)
                {
                    // Columns are read by name; a reader without the name gives the value at the
                    // attribute's position.
                    object value;
                    try
                    {
                        value = reader.GetRowValue(attributes[i].DatabaseColumnName);
                    }
                    catch (Exception ex) when (ex is IndexOutOfRangeException || ex is ArgumentException)
                    {
                        value = reader.GetRowValue(i);
                    }
                    values[i] = value == DBNull.Value ? null : value;
                }
                yield return values;
            }
        }

        private static IEnumerable<object[]> ReadDocumentRows(IDocumentDatabaseReader reader, List<IAttribute> attributes)
        {
            while (reader.ReadNext(out var batch))
            {
                if (batch == null)
                {
                    continue;
                }
                foreach (var document in batch)
                {
                    var values = new object[attributes.Count];
                    for (int i = 0; i < attributes.Count; i++)
                    {
                        var match = document.FirstOrDefault(d => d.Attribute != null && d.Attribute.ID == attributes[i].ID)
                            ?? document.FirstOrDefault(d => string.Equals(d.AttributeName, attributes[i].DatabaseColumnName, StringComparison.OrdinalIgnoreCase));
                        values[i] = match?.Value;
                    }
                    yield return values;
                }
            }
        }

        #endregion

        #region Writing

        /// <summary>
        /// Writes the file (unless file generation is off): header, rows, then seeds; then the
        /// sample and summary files. Returns the rows written, or -1 when stopped.
        /// </summary>
        private long Write(IEnumerable<object[]> rows, List<Seed> seeds, long batchSize, out int seedCount)
        {
            seedCount = 0;
            var settings = Settings;
            var columns = Columns;
            var attributes = GetAttributes();
            var culture = string.IsNullOrEmpty(settings.CultureID) ? CultureInfo.InvariantCulture : new CultureInfo(settings.CultureID);
            var endOfLine = GetEndOfLine(settings.LineDelimiter);
            var sampleSize = settings.SampleFileOptions?.SampleSize > 0 ? settings.SampleFileOptions.SampleSize : SampleFile.DefaultSampleSize;
            var sampleLines = new List<string>();
            long rowCount = 0;
            bool isJson = Template.OutputFormat == OutputFormat.JSON;
            bool isJsonArray = isJson && settings.IsJSONArrayEnabled;

            // A custom header names the row count, so the rows are written first and the header is
            // put in front of them once they are counted.
            bool hasCustomHeader = !DisableFileGeneration && Template.IsCustomHeaderRequired
                && Template.CustomHeaderTextBuilder != null && !settings.Append;
            var bodyPath = hasCustomHeader ? OutputFilePath + ".body" : OutputFilePath;

            bool cancelled = false;
            StreamWriter writer = null;
            try
            {
                if (!DisableFileGeneration)
                {
                    writer = new StreamWriter(_outputWriter.OpenWriteStream(bodyPath), GetEndcoding(Template));
                    writer.NewLine = endOfLine;
                }

                string header = isJson ? null : FormatHeader(columns, settings);
                if (header != null && settings.HeaderRow)
                {
                    writer?.WriteLine(header);
                }
                if (isJsonArray)
                {
                    writer?.Write("[");
                }

                bool first = true;
                void WriteLine(string line)
                {
                    if (writer != null)
                    {
                        if (isJsonArray)
                        {
                            writer.Write(first ? endOfLine : "," + endOfLine);
                            writer.Write(line);
                        }
                        else
                        {
                            writer.WriteLine(line);
                        }
                    }
                    first = false;
                    if (sampleLines.Count < sampleSize)
                    {
                        sampleLines.Add(line);
                    }
                }

                foreach (var values in rows)
                {
                    rowCount++;
                    var external = AppendHeaders != null && !isJson ? AddExternalData(values) : values;
                    var line = FormatRow(columns, attributes, external, rowCount, culture, settings);
                    if (isJson)
                    {
                        line = AddExternalJsonData(line);
                    }
                    WriteLine(line);

                    if (batchSize > 0 && rowCount % batchSize == 0 && ExportUpdate != null)
                    {
                        var args = new ExportEventArgs(rowCount);
                        ExportUpdate(this, args);
                        if (args.Cancel)
                        {
                            cancelled = true;
                            break;
                        }
                    }
                }

                foreach (var seed in cancelled ? new List<Seed>() : seeds ?? new List<Seed>())
                {
                    var values = attributes.Select(a => seed.GetValue(a.VersionControlID, a.Name, a.DatabaseColumnName)).ToArray();
                    if (AppendHeaders != null)
                    {
                        var extra = AddExternalSeedData(seed, out _) ?? Array.Empty<object>();
                        values = values.Concat(extra).ToArray();
                    }
                    var line = FormatRow(columns, attributes, values, rowCount + seedCount + 1, culture, settings);
                    if (isJson)
                    {
                        line = AddExternalJsonData(line);
                    }
                    WriteLine(line);
                    seedCount++;
                }

                if (isJsonArray)
                {
                    writer?.Write(endOfLine + "]");
                }
            }
            finally
            {
                writer?.Dispose();
            }

            if (cancelled)
            {
                // A stopped export leaves no part-written file behind.
                if (!DisableFileGeneration)
                {
                    _outputWriter.DeleteFile(bodyPath);
                }
                return -1;
            }
            if (hasCustomHeader)
            {
                WriteCustomHeader(bodyPath, rowCount + seedCount, endOfLine);
            }
            if (!DisableFileGeneration)
            {
                WriteSampleFile(sampleLines, header: isJson ? null : FormatHeader(columns, settings), settings, endOfLine, isJsonArray);
                WriteSummaryFile(rowCount, seedCount, endOfLine);
            }
            ExportUpdate?.Invoke(this, new ExportEventArgs(rowCount));
            return rowCount;
        }

        /// <summary>
        /// Writes the data file as the custom header text (with the file name and row count) and
        /// then the rows written to bodyPath, and deletes bodyPath.
        /// </summary>
        private void WriteCustomHeader(string bodyPath, long totalRows, string endOfLine)
        {
            var builder = Template.CustomHeaderTextBuilder;
            builder.SetContext(ExportTemplate.GetTextContext(FileName, totalRows.ToString(CultureInfo.InvariantCulture)));
            var header = builder.Text ?? string.Empty;
            var encoding = GetEndcoding(Template);
            using (var output = _outputWriter.OpenWriteStream(OutputFilePath))
            {
                using (var headerWriter = new StreamWriter(output, encoding, 1024, leaveOpen: true))
                {
                    if (header.Length > 0)
                    {
                        headerWriter.Write(header + endOfLine);
                    }
                }
                using (var body = _outputWriter.OpenReadStream(bodyPath))
                {
                    // The body was written with the same encoding; its preamble is skipped so the
                    // file has only the one written with the header.
                    var preamble = encoding.GetPreamble();
                    if (preamble.Length > 0)
                    {
                        var start = new byte[preamble.Length];
                        int read = body.Read(start, 0, start.Length);
                        if (read != preamble.Length || !start.SequenceEqual(preamble))
                        {
                            output.Write(start, 0, read);
                        }
                    }
                    body.CopyTo(output);
                }
            }
            _outputWriter.DeleteFile(bodyPath);
        }

        private void WriteSampleFile(List<string> sampleLines, string header, ExportSettings settings, string endOfLine, bool isJsonArray)
        {
            if (string.IsNullOrEmpty(SampleFileOutputPath))
            {
                return;
            }
            var lines = new List<string>();
            if (header != null && settings.HeaderRow)
            {
                lines.Add(header);
            }
            if (isJsonArray)
            {
                lines.Add("[" + string.Join("," + endOfLine, sampleLines) + "]");
            }
            else
            {
                lines.AddRange(sampleLines);
            }
            using var writer = new StreamWriter(_outputWriter.OpenWriteStream(SampleFileOutputPath), GetEndcoding(Template));
            writer.Write(string.Join(endOfLine, lines) + endOfLine);
        }

        private void WriteSummaryFile(long rowCount, int seedCount, string endOfLine)
        {
            if (string.IsNullOrEmpty(ExportSummaryFilePath))
            {
                return;
            }
            var text = new StringBuilder();
            text.Append("File: ").Append(FileName).Append(endOfLine);
            text.Append("Export template: ").Append(Template?.Name).Append(endOfLine);
            text.Append("Records: ").Append(rowCount.ToString(CultureInfo.InvariantCulture)).Append(endOfLine);
            text.Append("Seeds: ").Append(seedCount.ToString(CultureInfo.InvariantCulture)).Append(endOfLine);
            text.Append("Total: ").Append((rowCount + seedCount).ToString(CultureInfo.InvariantCulture)).Append(endOfLine);
            text.Append("Created: ").Append(DateTime.Now.ToString("s", CultureInfo.InvariantCulture)).Append(endOfLine);
            using var writer = new StreamWriter(_outputWriter.OpenWriteStream(ExportSummaryFilePath), Encoding.UTF8);
            writer.Write(text.ToString());
        }

        private string FormatHeader(List<ExportAttribute> columns, ExportSettings settings)
        {
            var names = new List<string>();
            if (settings.AddRowID)
            {
                names.Add("RowID");
            }
            names.AddRange(columns.Select(c => c.IsFiller ? string.Empty : Template.GetColumnHeader(c)));
            if (AppendHeaders != null)
            {
                names.AddRange(AppendHeaders);
            }

            if (Template.OutputFormat == OutputFormat.FixedWidth)
            {
                var line = new StringBuilder();
                int i = settings.AddRowID ? 1 : 0;
                if (settings.AddRowID)
                {
                    line.Append(names[0]).Append(' ');
                }
                foreach (var column in columns)
                {
                    line.Append(FixedWidth(names[i++], column.Length, TextAllignment.Left, ' ', column.Gap));
                }
                for (; i < names.Count; i++)
                {
                    line.Append(names[i]);
                }
                return line.ToString();
            }
            return string.Join(settings.GetDelimiter(), names.Select(n => Qualify(n, true, settings)));
        }

        /// <summary>
        /// One line of the file. values holds a value for each data column (fillers take none),
        /// then the values of the extra columns.
        /// </summary>
        private string FormatRow(List<ExportAttribute> columns, List<IAttribute> attributes, object[] values, long rowNumber, CultureInfo culture, ExportSettings settings)
        {
            var texts = new List<string>();
            var isText = new List<bool>();
            int valueIndex = 0;
            foreach (var column in columns)
            {
                if (column.IsFiller || column.Attribute == null || column.Ordinal < 0)
                {
                    if (!column.IsFiller && column.Attribute != null)
                    {
                        valueIndex++;
                    }
                    texts.Add(string.Empty);
                    isText.Add(true);
                    continue;
                }
                var value = valueIndex < values.Length ? values[valueIndex] : null;
                valueIndex++;
                texts.Add(RemoveNonPrintables(FormatValue(value, column, culture, settings)));
                isText.Add(value is string || value is char || value is Guid);
            }
            var extras = values.Skip(valueIndex).Select(v => RemoveNonPrintables(FormatValue(v, null, culture, settings))).ToList();

            if (Template.OutputFormat == OutputFormat.JSON)
            {
                var json = new Dictionary<string, object>();
                if (settings.AddRowID)
                {
                    json["RowID"] = rowNumber;
                }
                valueIndex = 0;
                foreach (var column in columns)
                {
                    if (column.IsFiller || column.Attribute == null)
                    {
                        continue;
                    }
                    var value = valueIndex < values.Length ? values[valueIndex] : null;
                    valueIndex++;
                    json[Template.GetColumnHeader(column)] = value is DateTime date
                        ? date.ToString(settings.SystemDateFormat, culture)
                        : value is string text ? RemoveNonPrintables(text) : value;
                }
                return JsonConvert.SerializeObject(json);
            }

            if (Template.OutputFormat == OutputFormat.FixedWidth)
            {
                var line = new StringBuilder();
                if (settings.AddRowID)
                {
                    line.Append(rowNumber.ToString(CultureInfo.InvariantCulture)).Append(' ');
                }
                for (int i = 0; i < columns.Count; i++)
                {
                    var column = columns[i];
                    line.Append(FixedWidth(texts[i], column.Length, column.TextAllignment, column.Padding, column.Gap));
                }
                extras.ForEach(e => line.Append(e));
                return line.ToString();
            }

            var fields = new List<string>();
            if (settings.AddRowID)
            {
                fields.Add(Qualify(rowNumber.ToString(CultureInfo.InvariantCulture), false, settings));
            }
            for (int i = 0; i < texts.Count; i++)
            {
                fields.Add(Qualify(texts[i], isText[i], settings));
            }
            fields.AddRange(extras.Select(e => Qualify(e, true, settings)));
            return string.Join(settings.GetDelimiter(), fields);
        }

        /// <summary>
        /// The text without control characters when the template asks for their removal.
        /// </summary>
        private string RemoveNonPrintables(string text)
        {
            if (!Template.IsNonPrintableRemovalEnabled || string.IsNullOrEmpty(text))
            {
                return text;
            }
            return new string(text.Where(c => !char.IsControl(c)).ToArray());
        }

        private static string FormatValue(object value, ExportAttribute column, CultureInfo culture, ExportSettings settings)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            var format = column?.FormatString;
            switch (value)
            {
                case DateTime date:
                    return date.ToString(string.IsNullOrEmpty(format) ? settings.SystemDateFormat : format, culture);
                case decimal number when string.IsNullOrEmpty(format) && settings.RemoveDecimalTrailingZeros:
                    return number.ToString("0.############################", culture);
                case double number when string.IsNullOrEmpty(format) && settings.RemoveDecimalTrailingZeros:
                    return number.ToString("0.###############", culture);
                case IFormattable formattable:
                    return formattable.ToString(string.IsNullOrEmpty(format) ? null : format, culture);
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Wraps a field in the text qualifier when it is text (or every field when all are to be
        /// wrapped), doubling any qualifier inside it.
        /// </summary>
        private static string Qualify(string text, bool isText, ExportSettings settings)
        {
            var qualifier = settings.GetTextQualifier();
            if (string.IsNullOrEmpty(qualifier) || (!isText && !settings.WrapAllFieldsInQuotes))
            {
                return text;
            }
            return qualifier + (text ?? string.Empty).Replace(qualifier, qualifier + qualifier) + qualifier;
        }

        /// <summary>
        /// A value cut or padded to the width: aligned left pads on the right, aligned right pads
        /// on the left (with spaces when no padding is set), followed by the gap in spaces.
        /// </summary>
        private static string FixedWidth(string text, int length, TextAllignment alignment, char? padding, int gap)
        {
            text ??= string.Empty;
            var pad = padding ?? ' ';
            if (length > 0)
            {
                if (text.Length > length)
                {
                    text = text.Substring(0, length);
                }
                else if (text.Length < length)
                {
                    text = alignment == TextAllignment.Left ? text.PadRight(length, pad) : text.PadLeft(length, pad);
                }
            }
            return gap > 0 ? text + new string(' ', gap) : text;
        }

        #endregion
    }
}
