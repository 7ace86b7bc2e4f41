using System.Collections.Generic;

namespace PelneRex.Shared.Commands
{
    /// <summary>
    /// Deletes FilesToDelete from the remote server; a file that is not there is passed over.
    /// Execute returns the number of files deleted.
    /// </summary>
    public class DeleteFromSFTPCommand : SFTPCommandBase
    {
        public DeleteFromSFTPCommand()
        {
        }

        public DeleteFromSFTPCommand(bool waitForCompletion)
        {
            WaitForCompletion = waitForCompletion;
        }

        public List<string> FilesToDelete { get; set; } = new List<string>();

        private protected override object ExecuteOnServer(RemoteFileClient client)
        {
            var deleted = 0;
            foreach (var file in FilesToDelete ?? new List<string>())
            {
                if (!string.IsNullOrWhiteSpace(file) && client.FileExists(file))
                {
                    client.DeleteFile(file);
                    deleted++;
                }
            }
            return deleted;
        }
    }
}
