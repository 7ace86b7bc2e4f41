using System.Collections.Generic;
using System.IO.Enumeration;
using System.Linq;

namespace PelneRex.Shared.Commands
{
    /// <summary>
    /// Lists the files of a remote folder. RemotePath is the folder, or the folder followed by a
    /// file name pattern with * and ? wildcards (for example "/exports/*.txt"). Execute returns
    /// the matching file names (List&lt;string&gt;, without the folder).
    /// </summary>
    public class ListContentsFromSFTPCommand : SFTPCommandBase
    {
        public ListContentsFromSFTPCommand()
        {
        }

        public ListContentsFromSFTPCommand(bool useStandardFTP)
        {
            UseStandardFTP = useStandardFTP;
        }

        public string RemotePath { get; set; }

        private protected override object ExecuteOnServer(RemoteFileClient client)
        {
            var path = (RemotePath ?? string.Empty).Replace('\\', '/');
            var pattern = "*";
            var lastPart = path.Substring(path.LastIndexOf('/') + 1);
            if (lastPart.IndexOfAny(new[] { '*', '?' }) >= 0)
            {
                pattern = lastPart;
                path = path.Substring(0, path.Length - lastPart.Length);
            }

            return client.List(path)
                .Where(entry => !entry.IsDirectory)
                .Select(entry => entry.FullName.Substring(entry.FullName.LastIndexOf('/') + 1))
                .Where(name => FileSystemName.MatchesSimpleExpression(pattern, name))
                .ToList();
        }
    }
}
