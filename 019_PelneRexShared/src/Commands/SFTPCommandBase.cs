using System;

namespace PelneRex.Shared.Commands;

/// <summary>
/// The connection settings shared by the (S)FTP workflow commands. The commands are requests:
/// the workflow command handler that receives them opens the connection and carries them out.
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
    /// The transfer itself is done by the handler that the command is sent to.
    /// </summary>
    public virtual object Execute()
    {
        throw new NotSupportedException($"{GetType().Name} is carried out by the workflow command handler it is sent to.");
    }
}
