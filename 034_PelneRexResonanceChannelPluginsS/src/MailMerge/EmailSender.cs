/*
 * Groups what is sent under one sender: from address and name, reply-to name, BCC address, and the
 * data source rows and content assets that go out under it. The constructor stores every value as
 * given, with no checks. The lists are held by reference, so the caller's later changes show
 * through Rows and ContentAssets, and record equality compares them by reference, not by their
 * items.
 */
using System.Collections.Generic;
using System.Text;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;

public sealed record EmailSender
{
    /// <summary>
    /// Parameter order differs from property order: emailAddress fills FromEmailAddress and name
    /// fills FromName, and bccEmailAddress comes before the lists.
    /// </summary>
    public EmailSender(string emailAddress, string name, string replyToName, string bccEmailAddress, List<DataSourceRow> rows, List<DataSourceRowAssets> contentAssets)
    {
        FromEmailAddress = emailAddress;
        FromName = name;
        ReplyToName = replyToName;
        Rows = rows;
        ContentAssets = contentAssets;
        BccEmailAddress = bccEmailAddress;
    }

    public string FromEmailAddress { get; }
    
    public string FromName { get; }
    
    public string ReplyToName { get; }
    
    public string BccEmailAddress { get; }

    public List<DataSourceRow> Rows { get; }

    public List<DataSourceRowAssets> ContentAssets { get; }

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(EmailSender));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("FromEmailAddress = ");
        builder.Append(FromEmailAddress);
        builder.Append(", FromName = ");
        builder.Append(FromName);
        builder.Append(", ReplyToName = ");
        builder.Append(ReplyToName);
        builder.Append(", BccEmailAddress = ");
        builder.Append(BccEmailAddress);
        builder.Append(", Rows = ");
        // The cast picks Append(object), which writes the list's type name, not its items.
        builder.Append((object?)Rows);
        builder.Append(", ContentAssets = ");
        builder.Append((object?)ContentAssets);
        return true;
    }
}
