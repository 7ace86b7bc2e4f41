/*
 * Plain data holder for a cluster node being added: its names, IP address, port, and which server
 * roles are installed on it.
 */
namespace PelneRex.Shared.Clustering
{
    public class NewClusterNodeModel
    {
        public string ServerName { get; set; }
        public string ExternalServerName { get; set; }
        public string IPAddress { get; set; }
        public int Port { get; set; }

        public bool IsWindowsServiceRoleInstalled { get; set; }
        public bool IsWebServicesRoleInstalled { get; set; }
        public bool IshelpServiceRoleInstalled { get; set; }
    }
}
