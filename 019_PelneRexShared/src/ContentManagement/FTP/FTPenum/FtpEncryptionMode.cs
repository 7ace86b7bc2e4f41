/*
 * Encryption choices for an FTP connection: none, implicit or explicit mode.
 */
namespace PelneRex.Shared.ContentManagement.FTP.FTPenum
{
    public enum FtpEncryptionMode
    {
        None,
        Implicit,
        Explicit
    }
}
