/*
 * Downloads one remote file to a local path, using FluentFTP for FTP and FTPS locations and
 * SSH.NET for SFTP. A location with a password is first replaced by the result of
 * ClientJobService.GetClientFTPLocation. GetDecryptedPassword supplies the password when the
 * client is built. SSH errors become a user-facing SFTP download error; every other exception goes
 * through HandleException and is rethrown unchanged.
 */
using FluentFTP;
using Renci.SshNet;
using Renci.SshNet.Common;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using System;
using System.Net;
using System.Security.Authentication;

namespace PelneRex.Client
{
    public class FTPDownloader : IFTPDownloader
    {
        public void Download(string remotePath, string localPath, FTPLocation ftpLocation)
        {
            try
            {
                // Decrypt password for client use.
                if (ftpLocation.Password != null)
                {
                    ftpLocation = ClientJobService.GetClientFTPLocation(ftpLocation);
                }

                if (ftpLocation.FTPProtocol != FtpProtocolType.SFTP)
                {
                    // Built with port 0; the port is replaced below only when the location
                    // configures one.
                    using (var ftpClient = new FtpClient(ftpLocation.Host, 0, null))
                    {
                        if (ftpLocation.PortNumber.HasValue)
                        {
                            ftpClient.Port = Convert.ToInt32(ftpLocation.PortNumber.Value);
                        }

                        // Without a user name no credentials are set on the client.
                        if (!string.IsNullOrEmpty(ftpLocation.UserName))
                        {
                            ftpClient.Credentials = new NetworkCredential
                            {
                                UserName = ftpLocation.UserName,
                                Password = ftpLocation.Password.GetDecryptedPassword(),
                            };
                        }

                        if (ftpLocation.FTPProtocol == FtpProtocolType.FTPS)
                        {
                            // Any encryption type other than Implicit or Explicit maps to None.
                            // TLS is limited to versions 1.2 and 1.3.
                            ftpClient.Config = new FtpConfig()
                            {
                                EncryptionMode = ftpLocation.EncryptionType switch
                                {
                                    FtpEncryption.Implicit => FtpEncryptionMode.Implicit,
                                    FtpEncryption.Explicit => FtpEncryptionMode.Explicit,
                                    _ => FtpEncryptionMode.None,
                                },
                                SslProtocols = SslProtocols.Tls12 | SslProtocols.Tls13,
                                SocketKeepAlive = false,
                                ValidateAnyCertificate = false,
                            };
                        }

                        // FTPS connects with the settings above as given; other locations let
                        // AutoConnect try connection settings until one succeeds.
                        if (ftpLocation.FTPProtocol == FtpProtocolType.FTPS)
                        {
                            ftpClient.Connect();
                        }
                        else
                        {
                            ftpClient.AutoConnect();
                        }
                        // FluentFTP takes the local path first here, the reverse of the SFTP call
                        // below.
                        ftpClient.DownloadFile(localPath, remotePath);
                    }
                }
                else
                {
                    // SFTP through SSH.NET: port 22 unless
                    // one is configured; log-on with the location's user name and decrypted password.
                    var port = ftpLocation.PortNumber.HasValue ? Convert.ToInt32(ftpLocation.PortNumber.Value) : 22;
                    using (var sftpClient = new SftpClient(ftpLocation.Host, port, ftpLocation.UserName, ftpLocation.Password.GetDecryptedPassword()))
                    {
                        sftpClient.Connect();

                        // File.Create creates the local file or overwrites an existing one; the
                        // stream is disposed before the SFTP client.
                        using (var localFile = System.IO.File.Create(localPath))
                        {
                            sftpClient.DownloadFile(remotePath, localFile);
                        }
                    }
                }
            }
            catch (SshException ex)
            {
                // Only the SSH message is carried into the new exception.
                throw HelperUserException.SftpDownloadError(ex.Message);
            }
            catch (Exception ex)
            {
                ex.HandleException();
                // A bare throw keeps the original exception and its stack trace.
                throw;
            }
        }
    }
}
