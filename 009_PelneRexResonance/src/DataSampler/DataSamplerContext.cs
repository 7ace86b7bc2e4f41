using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DatabaseAccess;
using System;
using System.Collections.Generic;
using System.Data;

namespace PelneRex.Resonance.DataSampler
{
    /// <summary>
    /// Runs a data sampler against a client database: the database's query generator builds the
    /// sample's queries (GetDataSampleQueries), all but the last are run on one connection, and
    /// the last is read row by row (OpenDataReader). CloseDataReader closes the reader, runs the
    /// tidy-up queries (dropping the temporary tables) and closes the connection.
    /// </summary>
    public class DataSamplerContext
    {
        private ISQLDataReader? _reader;
        private IDbConnection? _connection;
        private List<string> _tidyUpQueries = new List<string>();

        public DataSamplerContext(ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, IDataSampler dataSampler, IDocumentDefinitionLoader documentDefinitionLoader, CommandInvokerContext invoker)
        {
            ConnectionStrings = connectionStrings;
            DatabaseObjects = databaseObjects;
            DataSampler = dataSampler;
            DocumentDefinitionLoader = documentDefinitionLoader;
            Invoker = invoker;
        }

        public ConnectionStrings ConnectionStrings { get; }

        public DatabaseAdapterObjects DatabaseObjects { get; }

        public IDataSampler DataSampler { get; }

        public IDocumentDefinitionLoader DocumentDefinitionLoader { get; }

        public CommandInvokerContext Invoker { get; }

        /// <summary>Whether recommender model attributes give every ranked offer rather than the top one.</summary>
        public bool RecommenderModelsOutputAllRanks { get; set; }

        /// <summary>
        /// Builds and runs the sample's queries and opens a reader on its final select. With
        /// persistTempTable, a select sampler keeps the temporary table it is built in (its name
        /// is then in PersistedTempTableName).
        /// </summary>
        public ISQLDataReader OpenDataReader(bool persistTempTable)
        {
            CloseDataReader();
            if (DataSampler is DataSamplerSelect select)
            {
                select.IsCreatePersistTempTableEnabled = persistTempTable;
            }
            IDatabaseAccess databaseAccess = DatabaseObjects.DatabaseAccess;
            List<string> queries = DatabaseObjects.QueryGenerator.GetDataSampleQueries(DataSampler);
            _connection = databaseAccess.GetConnection();
            var readerArgs = new DatabaseReaderArguments(queries, _connection);
            _reader = databaseAccess.GetSQLDataReader(readerArgs);
            _tidyUpQueries = readerArgs.TidyUpQueries ?? new List<string>();
            return _reader;
        }

        public void CloseDataReader()
        {
            if (_reader != null)
            {
                _reader.Close();
                _reader = null;
            }
            if (_connection != null)
            {
                try
                {
                    foreach (string query in _tidyUpQueries)
                    {
                        DatabaseObjects.DatabaseAccess.Execute(query, _connection);
                    }
                }
                finally
                {
                    _tidyUpQueries = new List<string>();
                    DatabaseObjects.DatabaseAccess.CloseDataReader(null!, _connection);
                    _connection = null;
                }
            }
        }
    }
}
