/*
 * Holds one piece of merged output: its content and its content type, both nullable and settable
 * after creation. TagName reads OutputContentType, so the two always match.
 */
using System.Text;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;

public sealed record MailMergeOutput
{
    public string? Content { get; set; }

    public string? OutputContentType { get; set; }

    /// <summary>
    /// The output's tag: its content type (see MailMergeOutputTags).
    /// </summary>
    public string? TagName => OutputContentType;

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(MailMergeOutput));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Lists Content and OutputContentType only; TagName is left out because it repeats
    /// OutputContentType.
    /// </summary>
    private bool PrintMembers(StringBuilder builder)
    {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Content = ");
        builder.Append(Content);
        builder.Append(", OutputContentType = ");
        builder.Append(OutputContentType);
        return true;
    }
}
