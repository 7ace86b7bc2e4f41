/*
 * Extends the Marigold channel settings with a selected FTP location, a retry count and an SFTP
 * retry manager.
 */
using PelneRex.Resonance.Shared;

namespace PelneRex.Resonance.ChannelPlugins.Marigold;

public interface IChannelMarigoldFtp : IChannelMarigold
{
    public FTPLocation SelectedFtpLocation { get; set; }

    public int FtpMaxRetries { get; set; }

    public MarigoldSftpRetryManager SftpRetryManager { get; }
}
