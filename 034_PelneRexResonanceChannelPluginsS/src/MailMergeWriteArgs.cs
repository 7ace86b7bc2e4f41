/*
 * Mutable record bundling a mailing list generator, mail merge parameters, cached data source
 * rows, a captured exception and a completion flag.
 */
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailingList;
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

internal record MailMergeWriteArgs
{
    public MailingListGenerator? MailMergeFileGenerator { get; set; }

    public MailMergeParameters? MailMergeParams { get; set; }

    public List<DataSourceRow>? CachedRows { get; set; }

    public Exception? Error { get; set; }

    public bool IsCompleted { get; set; }
}
