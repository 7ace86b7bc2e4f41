/*
 * Declares what the WebDAV connector needs from a client: one-time setup with credentials and
 * server, listing, file and folder lookup, download, upload, delete, directory creation and
 * keyword search. The connector loads an implementation at runtime and calls Initialize before
 * anything else.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace PelneRex.Resonance.WebDAV;

public interface IWebDAVClientProvider : IDisposable
{
    void Initialize(string userName, PasswordEncryptor password, string serverUrl);
    String UserAgent { get; set; }
    String UserAgentVersion { get; set; }

    Task<IEnumerable<Item>?> List(
        string path = "/",
        int? depth = 1
    );

    Task<Item?> GetFolder(string path = "/");

    Task<Item?> GetFile(string path = "/");

    Task<Stream?> Download(string remoteFilePath);

    Task<bool> Upload(string remoteFilePath, Stream content, string name);

    Task DeleteFolder(string remoteFolderPath);

    Task DeleteFile(string remoteFilePath);

    Task<bool> CreateDir(string remotePath, string name);

    Task<IEnumerable<Item>?> SearchFile(string path, string keyword);
}
