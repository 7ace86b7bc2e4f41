namespace PelneRex.Shared.Commands
{
    /// <summary>
    /// Deletes DirectoryPath and its files from the remote server, with its sub-directories when
    /// DeleteSubDirectories is set. Execute returns false when the directory was not there.
    /// </summary>
    public class DeleteSFTPDirectoryCommand : SFTPCommandBase
    {
        public string DirectoryPath { get; set; }

        public bool DeleteSubDirectories { get; set; } = true;

        private protected override object ExecuteOnServer(RemoteFileClient client)
        {
            if (!client.DirectoryExists(DirectoryPath))
            {
                return false;
            }
            client.DeleteDirectory(DirectoryPath, DeleteSubDirectories);
            return true;
        }
    }
}
