namespace PelneRex.Shared.Commands;

public enum FtpProtocolType
{
    SFTP, FTP, FTPS,
    /// <summary>A location on the file system, reached with no protocol and no logon; NONE is the same value.</summary>
    Filesystem, NONE = Filesystem
}

public enum FtpEncryption
{
    None, Implicit, Explicit
}

/// <summary>
/// Connection settings for FTP transfers.
/// </summary>
public interface ISFTPCommand
{
    string Host { get; set; }
    string UserName { get; set; }
    string Password { get; set; }
    bool UseStandardFTP { get; set; }
    /// <summary>
    /// Nullable, so a port does not have to be given.
    /// </summary>
    int? PortNumber { get; set; }
    /// <summary>
    /// Also holds the protocol, alongside UseStandardFTP. The two are kept as separate settings.
    /// </summary>
    FtpProtocolType FTPProtocol { get; set; }
    FtpEncryption EncryptionType { get; set; }
}
