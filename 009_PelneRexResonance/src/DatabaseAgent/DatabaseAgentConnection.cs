using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Resonance.DatabaseAgent
{
    /// <summary>
    /// A connection held by the database agent: opening it asks the agent (addressed by the
    /// connection string's Server, see DatabaseAgentClient) to open a connection under a new
    /// ConnectionID; commands and readers then run on that connection, and closing it asks the
    /// agent to close it. The agent takes no transactions (DatabaseAccessAgent runs outside
    /// batch transactions).
    /// </summary>
    public class DatabaseAgentConnection : DbConnection
    {
        private ConnectionState _state = ConnectionState.Closed;

        [AllowNull]
        public override string ConnectionString { get; set; } = string.Empty;

        /// <summary>The agent's ID of this connection; a new one each time it is opened.</summary>
        public Guid ConnectionID { get; private set; }

        internal DatabaseAgentClient Client => DatabaseAgentClientHelper.GetClient(ConnectionString);

        public override string Database => Client.Database ?? string.Empty;

        public override string DataSource => Client.Server ?? string.Empty;

        public override string ServerVersion => string.Empty;

        public override ConnectionState State => _state;

        public override void Open()
        {
            if (_state == ConnectionState.Open)
            {
                return;
            }
            var connectionID = Guid.NewGuid();
            Client.Connection_Open(connectionID);
            ConnectionID = connectionID;
            _state = ConnectionState.Open;
        }

        public override void Close()
        {
            if (_state != ConnectionState.Open)
            {
                return;
            }
            _state = ConnectionState.Closed;
            Client.Connection_Close(ConnectionID);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("The database agent connects to the database named in its connection string only.");
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException("The database agent does not take transactions.");
        }

        protected override DbCommand CreateDbCommand()
        {
            return new DatabaseAgentCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }
    }
}
