using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;
using PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;
using PelneRex.Resonance.ChannelPlugins.Marigold.BackoffRetry;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using Renci.SshNet.Common;

namespace PelneRex.Resonance.ChannelPlugins.Marigold;

/// <summary>
/// Runs the channel's SFTP/FTP commands (listing the selected FTP location) with exponential
/// backoff: connection faults (SSH, socket, time-out, I/O) are retried up to MaxRetries times,
/// any other fault ends the run at once. RetryMessageDetails describes the retries of the last run.
/// </summary>
public sealed class MarigoldSftpRetryManager
{
    private readonly IChannelMarigoldFtp _channel;
    private readonly List<string> _retryMessages = new();

    public MarigoldSftpRetryManager(IChannelMarigoldFtp channel, int maxRetries)
    {
        _channel = channel;
        MaxRetries = maxRetries;
    }

    /// <summary>
    /// Retries after the first attempt; zero or less still allows one retry.
    /// </summary>
    public int MaxRetries { get; set; }

    /// <summary>
    /// One line per retry of the last run, empty when nothing was retried.
    /// </summary>
    public string RetryMessageDetails
    {
        get
        {
            lock (_retryMessages)
            {
                return string.Join(Environment.NewLine, _retryMessages);
            }
        }
    }

    /// <summary>
    /// Lists the files at remotePath (a folder, optionally ending in a pattern such as "/*.txt")
    /// of the FTP location, through the tester's command handler.
    /// </summary>
    public List<string> FtpListFiles(ConnectivityTesterMarigold tester, FTPLocation ftpLocation, string remotePath)
    {
        var listCommand = new ListContentsFromSFTPCommand(ftpLocation.UseBasicFTP)
        {
            Host = ftpLocation.Host,
            PortNumber = ftpLocation.PortNumber,
            UserName = ftpLocation.UserName,
            Password = ftpLocation.Password?.GetDecryptedPassword(),
            FTPProtocol = ftpLocation.FTPProtocol,
            EncryptionType = ftpLocation.EncryptionType,
            RemotePath = remotePath
        };

        var args = new ListCommandMethodParam { Tag = _channel?.GetChannelId(), ListCommand = listCommand };
        var result = Execute(tester.GetFTPListCommandHandler(), args) as ListCommandResult;
        return result?.List ?? new List<string>();
    }

    private IExecutionMethodResult? Execute(Func<IExecutionMethodParam, IExecutionMethodResult?> method, IExecutionMethodParam args)
    {
        lock (_retryMessages)
        {
            _retryMessages.Clear();
        }

        var manager = ExponentialBackoffRetryManager<CustomRetryResult>.Create(
            MaxRetries <= 0 ? 1 : MaxRetries,
            AppSettingsConfig.Plugins.Marigold.RetryMaxDelayInMinutes);
        manager.HandleRetryEventHandler += (_, e) => e.CanRetry = IsConnectionFault(e.Error);
        manager.RetryEventHandler += (_, e) =>
        {
            lock (_retryMessages)
            {
                _retryMessages.Add($"Attempt {e.Attempt} failed ({e.Error?.GetBaseException().Message}); retrying in {e.RetryDelay}.");
            }
        };

        var result = Task.Run(async () => await manager.ExecuteAsync(method!, args)).GetAwaiter().GetResult();
        if (result.Error != null)
        {
            throw result.Error;
        }

        return result.Result as IExecutionMethodResult;
    }

    /// <summary>
    /// A fault of the connection itself (the error or its inner exception), worth another try.
    /// </summary>
    internal static bool IsConnectionFault(Exception? error)
    {
        var fault = error?.InnerException ?? error;
        return fault is SshException or SocketException or TimeoutException or IOException;
    }
}
