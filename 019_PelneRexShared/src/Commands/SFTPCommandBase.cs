using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace PelneRex.Shared.Commands;

/// <summary>
/// The connection settings shared by the (S)FTP workflow commands. The commands are requests:
/// the workflow command handler that receives them carries them out through Execute, which opens
/// the connection (SFTP, or FTP/FTPS) and does the command's work on the server.
/// </summary>
public abstract class SFTPCommandBase : ISFTPCommand, IWorkflowCommand
{
    public string Host { get; set; }

    public string UserName { get; set; }

    public string Password { get; set; }

    public bool UseStandardFTP { get; set; }

    public int? PortNumber { get; set; }

    public FtpProtocolType FTPProtocol { get; set; }

    public FtpEncryption EncryptionType { get; set; }

    public int WorkflowAssociationInstanceID { get; set; }

    /// <summary>
    /// Whether the requester waits for the command: when false, Execute starts the work and
    /// returns null at once, and a failure is only traced.
    /// </summary>
    public bool WaitForCompletion { get; set; } = true;

    /// <summary>
    /// Whether the command opens a connection of its own (closed when it is done) instead of
    /// taking one kept open from an earlier command to the same server.
    /// </summary>
    public bool DirectlyOpenCommand { get; set; }

    public virtual object Execute()
    {
        if (!WaitForCompletion)
        {
            Task.Run(() =>
            {
                try
                {
                    Run();
                }
                catch (Exception ex)
                {
                    Trace.TraceError(GetType().FullName + Environment.NewLine + ex);
                }
            });
            return null;
        }

        return Run();
    }

    private object Run()
    {
        var client = RemoteFileClient.Open(this, DirectlyOpenCommand);
        var succeeded = false;
        try
        {
            var result = ExecuteOnServer(client);
            succeeded = true;
            return result;
        }
        finally
        {
            client.Release(DirectlyOpenCommand || !succeeded || CloseConnectionWhenDone);
        }
    }

    /// <summary>
    /// Whether the connection is closed once this command is done (the last command of a run).
    /// </summary>
    protected virtual bool CloseConnectionWhenDone => false;

    /// <summary>
    /// The command's work on the open connection; its result is what Execute returns.
    /// </summary>
    private protected virtual object ExecuteOnServer(RemoteFileClient client)
    {
        throw new NotSupportedException($"{GetType().Name} is carried out by the workflow command handler it is sent to.");
    }
}
