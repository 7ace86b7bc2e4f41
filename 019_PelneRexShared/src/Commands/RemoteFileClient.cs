using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FluentFTP;
using Renci.SshNet;

namespace PelneRex.Shared.Commands;

/// <summary>
/// One connection to a remote file server as an (S)FTP command describes it: SFTP (SSH.NET) unless
/// the command asks for standard FTP or its protocol is FTP/FTPS (FluentFTP, with the command's
/// encryption). Connections are kept open between commands for the same server and log-on; a
/// command that opens its connection directly gets one of its own, closed when it is done.
/// </summary>
internal sealed class RemoteFileClient : IDisposable
{
    private static readonly ConcurrentDictionary<string, RemoteFileClient> IdleClients = new ConcurrentDictionary<string, RemoteFileClient>();

    private readonly string _key;
    private readonly SftpClient? _sftp;
    private readonly FtpClient? _ftp;

    private RemoteFileClient(string key, SftpClient? sftp, FtpClient? ftp)
    {
        _key = key;
        _sftp = sftp;
        _ftp = ftp;
    }

    /// <summary>
    /// Whether the settings ask for standard FTP (or FTPS) rather than SFTP.
    /// </summary>
    public static bool IsStandardFTP(ISFTPCommand settings)
    {
        return settings.UseStandardFTP || settings.FTPProtocol != FtpProtocolType.SFTP;
    }

    /// <summary>
    /// A connected client for the settings: a kept-open one when there is one and the command does
    /// not open its own, else a new connection.
    /// </summary>
    public static RemoteFileClient Open(ISFTPCommand settings, bool openDirectly = false)
    {
        if (string.IsNullOrWhiteSpace(settings.Host))
        {
            throw new InvalidOperationException("No (S)FTP host has been given.");
        }

        var standard = IsStandardFTP(settings);
        var key = string.Join("|", standard ? "ftp" : "sftp", settings.EncryptionType, settings.Host, settings.PortNumber, settings.UserName);

        if (!openDirectly && IdleClients.TryRemove(key, out var idle))
        {
            if (idle.IsConnected)
            {
                return idle;
            }
            idle.Dispose();
        }

        if (standard)
        {
            var ftp = new FtpClient(settings.Host, settings.UserName, settings.Password, settings.PortNumber ?? 0);
            ftp.Config.EncryptionMode = settings.EncryptionType switch
            {
                FtpEncryption.Implicit => FtpEncryptionMode.Implicit,
                FtpEncryption.Explicit => FtpEncryptionMode.Explicit,
                _ => settings.FTPProtocol == FtpProtocolType.FTPS ? FtpEncryptionMode.Explicit : FtpEncryptionMode.None
            };
            ftp.Connect();
            return new RemoteFileClient(key, null, ftp);
        }

        var sftp = new SftpClient(settings.Host, settings.PortNumber ?? 22, settings.UserName, settings.Password ?? string.Empty);
        sftp.Connect();
        return new RemoteFileClient(key, sftp, null);
    }

    public bool IsConnected => _sftp?.IsConnected ?? _ftp?.IsConnected ?? false;

    /// <summary>
    /// Gives the connection back: kept open for the next command to the same server, or closed.
    /// </summary>
    public void Release(bool close)
    {
        if (close || !IsConnected || !IdleClients.TryAdd(_key, this))
        {
            Dispose();
        }
    }

    /// <summary>
    /// Creates the directory and every missing directory above it.
    /// </summary>
    public void CreateDirectory(string path)
    {
        path = Normalize(path);
        if (_ftp != null)
        {
            _ftp.CreateDirectory(path, true);
            return;
        }

        var current = path.StartsWith('/') ? string.Empty : ".";
        foreach (var part in path.Split('/', StringSplitOptions.RemoveEmptyEntries))
        {
            current = current + "/" + part;
            if (!_sftp!.Exists(current))
            {
                _sftp.CreateDirectory(current);
            }
        }
    }

    public bool FileExists(string path)
    {
        path = Normalize(path);
        return _ftp != null ? _ftp.FileExists(path) : _sftp!.Exists(path);
    }

    public bool DirectoryExists(string path)
    {
        path = Normalize(path);
        if (_ftp != null)
        {
            return _ftp.DirectoryExists(path);
        }
        return _sftp!.Exists(path) && _sftp.GetAttributes(path).IsDirectory;
    }

    /// <summary>
    /// Writes the stream to the path, replacing a file already there.
    /// </summary>
    public void Upload(Stream source, string path)
    {
        path = Normalize(path);
        if (_ftp != null)
        {
            _ftp.UploadStream(source, path, FtpRemoteExists.Overwrite, true);
        }
        else
        {
            _sftp!.UploadFile(source, path, true);
        }
    }

    /// <summary>
    /// Writes the remote file into the stream.
    /// </summary>
    public void Download(string path, Stream destination)
    {
        path = Normalize(path);
        if (_ftp != null)
        {
            if (!_ftp.DownloadStream(destination, path))
            {
                throw new FileNotFoundException("The file could not be downloaded from the FTP server.", path);
            }
        }
        else
        {
            _sftp!.DownloadFile(path, destination);
        }
    }

    public void Rename(string fromPath, string toPath)
    {
        fromPath = Normalize(fromPath);
        toPath = Normalize(toPath);
        if (_ftp != null)
        {
            _ftp.MoveFile(fromPath, toPath, FtpRemoteExists.Overwrite);
            return;
        }
        if (_sftp!.Exists(toPath))
        {
            _sftp.DeleteFile(toPath);
        }
        _sftp.RenameFile(fromPath, toPath);
    }

    public void DeleteFile(string path)
    {
        path = Normalize(path);
        if (_ftp != null)
        {
            _ftp.DeleteFile(path);
        }
        else
        {
            _sftp!.DeleteFile(path);
        }
    }

    /// <summary>
    /// Deletes the directory with its files; its sub-directories too when asked, else a
    /// sub-directory left in it makes the delete fail.
    /// </summary>
    public void DeleteDirectory(string path, bool deleteSubDirectories)
    {
        path = Normalize(path);
        foreach (var entry in List(path))
        {
            if (entry.IsDirectory)
            {
                if (deleteSubDirectories)
                {
                    DeleteDirectory(entry.FullName, true);
                }
            }
            else
            {
                DeleteFile(entry.FullName);
            }
        }

        if (_ftp != null)
        {
            _ftp.DeleteDirectory(path);
        }
        else
        {
            _sftp!.DeleteDirectory(path);
        }
    }

    /// <summary>
    /// The files and directories in a directory (without "." and "..").
    /// </summary>
    public List<(string FullName, bool IsDirectory)> List(string path)
    {
        path = Normalize(path);
        if (_ftp != null)
        {
            return _ftp.GetListing(path)
                .Select(i => (i.FullName, i.Type == FtpObjectType.Directory))
                .ToList();
        }
        return _sftp!.ListDirectory(path)
            .Where(f => f.Name != "." && f.Name != "..")
            .Select(f => (f.FullName, f.IsDirectory))
            .ToList();
    }

    /// <summary>
    /// Server paths use forward slashes; an empty path is the log-on folder.
    /// </summary>
    public static string Normalize(string path)
    {
        path = (path ?? string.Empty).Replace('\\', '/');
        while (path.Contains("//"))
        {
            path = path.Replace("//", "/");
        }
        return path.Length == 0 ? "." : path;
    }

    /// <summary>
    /// Joins a folder and a file name with one '/'.
    /// </summary>
    public static string Combine(string folder, string fileName)
    {
        folder = (folder ?? string.Empty).Replace('\\', '/').TrimEnd('/');
        return folder.Length == 0 ? fileName : folder + "/" + fileName;
    }

    public void Dispose()
    {
        try
        {
            if (_sftp != null)
            {
                if (_sftp.IsConnected)
                {
                    _sftp.Disconnect();
                }
                _sftp.Dispose();
            }
            _ftp?.Dispose();
        }
        catch (Exception)
        {
            // the connection is gone either way
        }
    }
}
