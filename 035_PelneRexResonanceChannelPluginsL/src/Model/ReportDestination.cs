namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

using System.ComponentModel;
using System.Web;

/// <summary>
/// The SFTP location an asynchronous SMTP report is exported to: the report request names it
/// (URL-escaped where the query needs it) and the download reads the file back from it.
/// </summary>
[Localizable(false)]
public class ReportDestination
{
    /// <summary>
    /// The kind of destination the report request names.
    /// </summary>
    public string Destination { get; set; } = "sftp";

    public string? Directory { get; set; }

    public string? HostName { get; set; }

    public string? UserName { get; set; }

    public string? Password { get; set; }

    public string EscapedDirectory => HttpUtility.UrlEncode(Directory ?? string.Empty);

    public string EscapedPassword => HttpUtility.UrlEncode(Password ?? string.Empty);
}
