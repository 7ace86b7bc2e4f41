using PelneRex.Resonance.Shared;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Downloads a file from an FTP location to a local path (the client's downloader is set on ClientSession.FTPDownloader).
    /// </summary>
    public interface IFTPDownloader
    {
        void Download(string remotePath, string localPath, FTPLocation ftpLocation);
    }
}
