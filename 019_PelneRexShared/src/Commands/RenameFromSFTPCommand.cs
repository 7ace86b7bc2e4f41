/*
 * A command that renames a remote file from FromFilePath to ToFilePath and returns the new path as
 * its result.
 */
using PelneRex.Shared.Globalization;

namespace PelneRex.Shared.Commands
{
    public class RenameFromSFTPCommand : SFTPCommandBase
    {
        /// <summary>
        /// The caller's choice is stored in the base command's UseStandardFTP flag.
        /// </summary>
        public RenameFromSFTPCommand(bool useStandardFTP)
        {
            UseStandardFTP = useStandardFTP;
        }

        public string FromFilePath { get; set; }


        public string ToFilePath { get; set; }

        private protected override object ExecuteOnServer(RemoteFileClient client)
        {
            client.Rename(FromFilePath, ToFilePath);
            // Returning the destination tells the caller where the file now is.
            return ToFilePath;
        }

    }
}
