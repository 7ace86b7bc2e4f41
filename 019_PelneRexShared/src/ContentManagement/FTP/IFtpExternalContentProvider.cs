/*
 * Contract for a content store reached over FTP, bound to a connector through Initialize and then
 * addressed by path to list, create, check, upload, read and delete files and directories.
 */
using System.Collections.Generic;
using System.IO;

namespace PelneRex.Shared.ContentManagement.FTP;

public interface IFtpExternalContentProvider
{
    void Initialize(FtpConnector connector);
    List<FtpContentInfo> GetContents(string ftpPath);
    void CreateDirectory(string ftpPath);
    void DeleteDirectory(string ftpPath);
    void UploadToFtp(string ftpPath, Stream fileStream);
    bool FileExists(string ftpPath);
    bool DirectoryExists(string ftpPath);
    void DeleteFile(string ftpPath);
    Stream GetFile(string ftpPath);
}
