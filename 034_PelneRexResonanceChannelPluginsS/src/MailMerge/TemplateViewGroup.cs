/*
 * Immutable record linking a row's Guid identifier to a hash of that row's generated output.
 */
using System;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;

internal sealed record TemplateViewGroup
{
    public TemplateViewGroup(Guid rowID, string outputHash)
    {
        OutputHash = outputHash;
        RowID = rowID;
    }

    public string OutputHash { get; }

    public Guid RowID { get; }
}
