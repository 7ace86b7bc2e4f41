namespace PelneRex.Resonance.ClusterShared.Database.Models
{
    /// <summary>
    /// The connection a client job builds for one of the client's databases (server, database,
    /// credentials and port); SharedConnectionStringParameters holds them in the shared form that
    /// the connection-string builders take.
    /// </summary>
    public class ClientConnectionStringParameters
    {
        public DatabaseConnectionParameters SharedConnectionStringParameters { get; } = new DatabaseConnectionParameters();

        public string Server { get => SharedConnectionStringParameters.Server; set => SharedConnectionStringParameters.Server = value; }
        public int Port { get => SharedConnectionStringParameters.Port; set => SharedConnectionStringParameters.Port = value; }
        public string DatabaseName { get => SharedConnectionStringParameters.DatabaseName; set => SharedConnectionStringParameters.DatabaseName = value; }
        public bool IsUsingCredentials { get => SharedConnectionStringParameters.IsUsingCredentials; set => SharedConnectionStringParameters.IsUsingCredentials = value; }
        public string Username { get => SharedConnectionStringParameters.Username; set => SharedConnectionStringParameters.Username = value; }
        public string Password { get => SharedConnectionStringParameters.Password; set => SharedConnectionStringParameters.Password = value; }
    }
}
