/*
 * Lists the three transfer protocols an FTP content connection can choose between.
 */
namespace PelneRex.Shared.ContentManagement.FTP
{
    public enum FTPProtocols
    {
        SFTP,
        FTP,
        FTPS
    }
}
