using System;
using System.IO;

namespace PelneRex.Shared.Commands
{
    /// <summary>
    /// Downloads the remote file FTPPath to the local file LocalPath (its folder is created when
    /// missing, a file there is replaced). The constructor flag decides whether plain FTP is used
    /// instead of SFTP. Execute returns LocalPath.
    /// </summary>
    public class DownloadFromSFTPCommand : SFTPCommandBase
    {
        public DownloadFromSFTPCommand()
        {
        }

        public DownloadFromSFTPCommand(bool useStandardFTP)
        {
            UseStandardFTP = useStandardFTP;
        }

        public string FTPPath { get; set; }

        public string LocalPath { get; set; }

        private protected override object ExecuteOnServer(RemoteFileClient client)
        {
            if (string.IsNullOrEmpty(FTPPath) || string.IsNullOrEmpty(LocalPath))
            {
                throw new InvalidOperationException("The remote and local file paths must be given.");
            }

            var folder = Path.GetDirectoryName(LocalPath);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }

            using (var stream = File.Create(LocalPath))
            {
                client.Download(FTPPath, stream);
            }
            return LocalPath;
        }
    }
}
