namespace PelneRex.Shared.Commands
{
    /// <summary>
    /// Creates DirectoryPath on the remote server, with every missing directory above it. Execute
    /// returns true.
    /// </summary>
    public class CreatSFTPDirectoryCommand : SFTPCommandBase
    {
        public string DirectoryPath { get; set; }

        private protected override object ExecuteOnServer(RemoteFileClient client)
        {
            if (!client.DirectoryExists(DirectoryPath))
            {
                client.CreateDirectory(DirectoryPath);
            }
            return true;
        }
    }
}
