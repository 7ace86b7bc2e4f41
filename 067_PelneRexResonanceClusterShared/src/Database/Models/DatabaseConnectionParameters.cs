namespace PelneRex.Resonance.ClusterShared.Database.Models
{
    /// <summary>
    /// How to reach a database server. Without credentials the installers use integrated (Windows)
    /// security; SQLServerSettings holds the SQL Server and Azure SQL options.
    /// </summary>
    public class DatabaseConnectionParameters
    {
        public string Server { get; set; }

        public int Port { get; set; }

        public bool IsUsingCredentials { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public SQLServerSettings SQLServerSettings { get; set; } = new SQLServerSettings();
    }
}
