using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DatabaseAccess;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// Reads the rows a data sampler selects from a relational database, in batches, in the same
    /// form as a document database reader: each row a list of attribute values. The sampler's
    /// queries are built and run by a DataSamplerContext; FinalizeRead closes the reader and drops
    /// the temporary tables. With CachedAttributeLookups set, each row holds one value per lookup
    /// (the column at the lookup's index, given as the attribute the export asked for); without,
    /// one value per sampler attribute, in the sampler's order.
    /// </summary>
    public class RelationalDatabaseReader : IDocumentDatabaseReader
    {
        private DataSamplerContext _context;
        private ISQLDataReader _reader;
        private List<IAttribute> _attributes = new List<IAttribute>();

        /// <summary>
        /// Rows returned by one ReadNext.
        /// </summary>
        public int BatchSize { get; set; } = 1000;

        public List<CachedAttributeLookup> CachedAttributeLookups { get; set; }

        /// <summary>
        /// True: the sampler keeps the temporary table its rows are built in (its name is then in
        /// the sampler's PersistedTempTableName), so that later reads can use the same columns.
        /// </summary>
        public bool PersistAttributeOverrideColumns { get; set; }

        /// <summary>
        /// Columns of an earlier read that attributes are read from, by attribute ID.
        /// </summary>
        public Dictionary<Guid, DatabaseColumn> PersistedAttributeOverrideColumns { get; set; }

        /// <summary>
        /// The number of rows before de-duplication, when the sampler reports it; null otherwise.
        /// </summary>
        public long? PreDedupeCount { get; private set; }

        public bool SupportsReadAsJson => false;

        public string OperationalConnectionString { get; set; }

        /// <summary>
        /// Builds and runs the sampler's queries and opens the read of its rows. Returns true
        /// when the reader is open. <paramref name="documentDatabaseReader"/> only matters to
        /// document readers: a relational read always goes through the sampler's own query.
        /// </summary>
        public bool OpenReader(DatabaseAdapterObjects databaseObjects, ConnectionStrings connectionStrings, IDataSampler sampler,
            bool documentDatabaseReader, IDocumentDefinitionLoader definitionLoader, CommandInvokerContext commandInvoker)
        {
            FinalizeRead();
            OperationalConnectionString = connectionStrings?.OperationDatabase;
            _attributes = sampler?.Attributes?.Cast<IAttribute>().ToList() ?? new List<IAttribute>();
            _context = new DataSamplerContext(connectionStrings, databaseObjects, sampler, definitionLoader, commandInvoker);
            _reader = _context.OpenDataReader(PersistAttributeOverrideColumns);
            return _reader != null;
        }

        /// <summary>
        /// The next rows (at most BatchSize); false, with an empty batch, once every row is read.
        /// </summary>
        public bool ReadNext(out List<List<DataReaderAttribute>> nextBatch)
        {
            nextBatch = new List<List<DataReaderAttribute>>();
            if (_reader == null)
            {
                return false;
            }

            while (nextBatch.Count < BatchSize && _reader.Read())
            {
                var values = _reader.GetValues();
                nextBatch.Add(ToRow(values));
            }

            return nextBatch.Count > 0;
        }

        /// <summary>
        /// Relational rows are not read as JSON (SupportsReadAsJson is false).
        /// </summary>
        public bool ReadNextAsJson(out List<string> nextBatch)
        {
            throw new NotSupportedException("A relational database reader reads rows, not JSON documents.");
        }

        /// <summary>
        /// Closes the read and runs the sampler's tidy-up (dropping its temporary tables).
        /// </summary>
        public void FinalizeRead()
        {
            if (_context != null)
            {
                _context.CloseDataReader();
                _context = null;
            }
            _reader = null;
        }

        private List<DataReaderAttribute> ToRow(object[] values)
        {
            var row = new List<DataReaderAttribute>();
            if (CachedAttributeLookups != null && CachedAttributeLookups.Count > 0)
            {
                foreach (var lookup in CachedAttributeLookups)
                {
                    row.Add(new DataReaderAttribute(lookup.OriginalAttribute ?? lookup.SamplerAttribute, ValueAt(values, lookup.Index)));
                }
                return row;
            }

            for (int i = 0; i < _attributes.Count; i++)
            {
                row.Add(new DataReaderAttribute(_attributes[i], ValueAt(values, i)));
            }
            return row;
        }

        private static object ValueAt(object[] values, int index)
        {
            if (values == null || index < 0 || index >= values.Length)
            {
                return null;
            }
            return values[index] == DBNull.Value ? null : values[index];
        }
    }
}
