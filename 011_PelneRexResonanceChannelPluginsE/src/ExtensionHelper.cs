using System;
using System.Globalization;
using System.Text;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget;

/// <summary>
/// Builds the channel synchronisation log that the sync task traces when it ends
/// (PluginLoggerHelper.TraceVerboseInformation).
/// </summary>
public static class ExtensionHelper
{
    /// <summary>
    /// Appends one line: the UTC time of the step and its text, for instance
    /// "2024-05-01 10:15:02.125 Fetch send IDs".
    /// </summary>
    public static StringBuilder AddSyncLog(this StringBuilder syncLogBuilder, string message)
    {
        if (syncLogBuilder == null)
        {
            return null;
        }

        return syncLogBuilder
            .Append(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture))
            .Append(' ')
            .AppendLine(message);
    }
}
