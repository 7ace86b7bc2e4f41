namespace PelneRex.Shared.Commands
{
    /// <summary>
    /// Asks whether FilePath exists on the remote server; Execute returns the answer as a bool.
    /// </summary>
    public class FileExistsSFTPCommand : SFTPCommandBase
    {
        public string FilePath { get; set; }

        private protected override object ExecuteOnServer(RemoteFileClient client)
        {
            return client.FileExists(FilePath);
        }
    }
}
