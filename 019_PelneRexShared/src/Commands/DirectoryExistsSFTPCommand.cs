/*
 * A command that, when run on the server, asks the remote file client whether the directory at
 * DirectoryPath exists and returns that answer as its result.
 */
using PelneRex.Shared.Globalization;

namespace PelneRex.Shared.Commands
{
    public class DirectoryExistsSFTPCommand : SFTPCommandBase
    {
        public string DirectoryPath { get; set; }

        private protected override object ExecuteOnServer(RemoteFileClient client)
        {
            return client.DirectoryExists(DirectoryPath);
        }
    }
}
