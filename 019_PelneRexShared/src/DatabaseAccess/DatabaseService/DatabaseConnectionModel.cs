/*
 * Plain data model for one tracked database connection and the command run on it. The command
 * fields are nullable, so a connection with no command recorded leaves them null.
 */
using System;
using System.Data;
using System.Text.Json.Serialization;

namespace PelneRex.Shared.DatabaseAccess.DatabaseService
{
    public class DatabaseConnectionModel
    {
        public Guid ConnnectionId { get; set; }
        public DateTime ConnectionCreatedUTC { get; set; }
        public DateTime ConnectionLastActivityUTC { get; set; }
        public ConnectionState ConnectionState { get; set; }
        public Guid? ConnectionCommandId { get; set; }
        public DateTime? CommandCreatedUTC { get; set; }
        public CommandState? CommandState { get; set; }
        public DateTime? CommandStartedUTC { get; set; }
        public DateTime? CommandEndedUTC { get; set; }
        public string CommandFailureMessage { get; set; }
        public string CommandText { get; set; }
        /// <summary>
        /// Left out of System.Text.Json serialization, so this text is not written when the model
        /// is serialized.
        /// </summary>
        [JsonIgnore]
        public string JsonObjectText { get; set; }
        public DatabaseConnectionContext Context { get; set; }
    }
}
