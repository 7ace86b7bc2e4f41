using System;
using System.IO;

namespace PelneRex.Shared.Commands
{
    /// <summary>
    /// Sends a file to DestinationFolder/DestinationFileName on the remote server, creating the
    /// folder when missing. The content is read from InputStream when one is given, else from
    /// LocalFilePath (through OutputWriter when one is given, so files in the cloud output store
    /// are read too). With UseTemporaryFileName the file is written under a ".part" name and
    /// renamed once complete, so a reader on the server never takes a half-written file.
    /// Execute returns the server path of the file.
    /// </summary>
    public class SendToSFTPCommand : SFTPCommandBase
    {
        public SendToSFTPCommand()
        {
        }

        public SendToSFTPCommand(bool directlyOpenCommand, Stream inputStream)
        {
            DirectlyOpenCommand = directlyOpenCommand;
            InputStream = inputStream;
        }

        public SendToSFTPCommand(bool directlyOpenCommand, FileOutputWriter outputWriter, string localFilePath)
        {
            DirectlyOpenCommand = directlyOpenCommand;
            OutputWriter = outputWriter;
            LocalFilePath = localFilePath;
        }

        public Stream InputStream { get; set; }

        public FileOutputWriter OutputWriter { get; set; }

        public string LocalFilePath { get; set; }

        public string DestinationFolder { get; set; }

        public string DestinationFileName { get; set; }

        public bool UseTemporaryFileName { get; set; }

        /// <summary>
        /// The server path the file is sent to.
        /// </summary>
        public string DestinationFilePath
        {
            get
            {
                var fileName = string.IsNullOrEmpty(DestinationFileName) ? Path.GetFileName(LocalFilePath) : DestinationFileName;
                return RemoteFileClient.Combine(DestinationFolder, fileName);
            }
        }

        private protected override object ExecuteOnServer(RemoteFileClient client)
        {
            var destination = DestinationFilePath;
            if (!string.IsNullOrWhiteSpace(DestinationFolder) && DestinationFolder.Trim('/', '\\').Length > 0
                && !client.DirectoryExists(DestinationFolder))
            {
                client.CreateDirectory(DestinationFolder);
            }

            var uploadPath = UseTemporaryFileName ? destination + ".part" : destination;
            if (InputStream != null)
            {
                client.Upload(InputStream, uploadPath);
            }
            else
            {
                if (string.IsNullOrEmpty(LocalFilePath))
                {
                    throw new InvalidOperationException("No file or stream has been given to send.");
                }
                using (var stream = OutputWriter != null ? OutputWriter.OpenReadStream(LocalFilePath) : File.OpenRead(LocalFilePath))
                {
                    client.Upload(stream, uploadPath);
                }
            }

            if (UseTemporaryFileName)
            {
                client.Rename(uploadPath, destination);
            }
            return destination;
        }
    }
}
