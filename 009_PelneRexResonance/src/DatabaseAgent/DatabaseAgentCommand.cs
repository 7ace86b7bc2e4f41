using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Resonance.DatabaseAgent
{
    /// <summary>
    /// A command run by the database agent on an open DatabaseAgentConnection: the text and
    /// timeout are sent to the agent, which returns the row count, the scalar or a reader that
    /// is read in batches. The agent takes the command text only, no parameters.
    /// </summary>
    public class DatabaseAgentCommand : DbCommand
    {
        [AllowNull]
        public override string CommandText { get; set; } = string.Empty;

        public override int CommandTimeout { get; set; } = 30;

        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        /// <summary>Set from the IDbConnection that DatabaseAccessAgent hands in.</summary>
        public new IDbConnection? Connection
        {
            get => DbConnection;
            set => DbConnection = (DbConnection?)value;
        }

        protected override DbConnection? DbConnection { get; set; }

        protected override DbTransaction? DbTransaction { get; set; }

        protected override DbParameterCollection DbParameterCollection =>
            throw new NotSupportedException("The database agent takes no command parameters.");

        private DatabaseAgentConnection OpenConnection()
        {
            if (DbConnection is not DatabaseAgentConnection connection || connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("The command needs an open database agent connection.");
            }
            return connection;
        }

        public override int ExecuteNonQuery()
        {
            var connection = OpenConnection();
            return connection.Client.Command_ExecuteNonQuery(connection.ConnectionID, CommandText, CommandTimeout);
        }

        public override object? ExecuteScalar()
        {
            var connection = OpenConnection();
            return connection.Client.Command_ExecuteScalar(connection.ConnectionID, CommandText, CommandTimeout);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var connection = OpenConnection();
            connection.Client.Command_ExecuteReader(connection.ConnectionID, CommandText, CommandTimeout);
            return new DatabaseAgentDataReader(connection, (behavior & CommandBehavior.CloseConnection) != 0);
        }

        /// <summary>The agent has no call to stop a running command; nothing is cancelled.</summary>
        public override void Cancel()
        {
        }

        /// <summary>The agent prepares nothing ahead; commands are sent as text when run.</summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            throw new NotSupportedException("The database agent takes no command parameters.");
        }
    }
}
