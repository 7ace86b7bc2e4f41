using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;

internal sealed record AssetPosition
{
    public int Position { get; set; }
    public int ContentOffset { get; set; }
    public string? AssetType { get; set; }
}

/// <summary>
/// DTO class to store stringified format expression with parameters.
/// Unlike the CustomFormattingFunctionDefinition, it stores the parameters in addition to the format function
/// </summary>
public sealed record CustomFormattingFunc
{
    public const string EncodedCommaValue = "%2C";
    /// <summary>
    /// FunctionName is set only when '(' follows at least one character. Otherwise FunctionName
    /// stays null and Parameters stays empty.
    /// </summary>
    public CustomFormattingFunc(string funcDefinition, string targetContentType)
    {
        FunctionDefinition = funcDefinition;
        TargetContentType = targetContentType;
        if (string.IsNullOrEmpty(funcDefinition) || funcDefinition.Length <= 0)
        {
            return;
        }

        var indexOfOpening = funcDefinition.IndexOf('(');
        if (indexOfOpening <= 0)
        {
            return;
        }

        FunctionName = funcDefinition[..indexOfOpening];
        // Parameters are split on the separator before "%2C" is decoded, so an encoded separator
        // stays inside a single parameter. For example, "f()" gives one empty parameter at index
        // 0.
        var splitOpts = funcDefinition.Remove(0, FunctionName.Length).Trim().TrimStart('(').TrimEnd(')').Split(FormatSyntaxTerm.FormatFunctionParameterSeparator);
        for (var index = 0; index < splitOpts.Length; index++)
        {
            Parameters.Add(index, splitOpts[index] is null ? null : splitOpts[index].Replace(EncodedCommaValue, FormatSyntaxTerm.FormatFunctionParameterSeparator.ToString()));
        }
    }

    public string FunctionName { get; }
    public string FunctionDefinition { get; }

    /// <summary>
    /// Classes implementing <c>IFormatOutputPostprocessor</c> can do different things and we need to make sure we only
    /// apply the reformatting functions destined for a particular postprocessor
    /// </summary>
    public string TargetContentType { get; }

    public Dictionary<int, string> Parameters { get; } = new();
}

public sealed class DataSourceRow : PersonalizeContentCachedRecord
{
    /// <summary>
    /// Each instance gets a fresh RowId, even when it is built from the same data.
    /// </summary>
    public DataSourceRow(List<EmailData> data, bool isSeed = false) : base(data)
    {
        IsSeed = isSeed;
        RowId = Guid.NewGuid();
    }
    public bool IsSeed { get; }
    public Guid RowId { get; }
    /// <summary>
    /// The key by which the row's content assets are found (its RowId).
    /// </summary>
    public Guid ContactKey => RowId;
    public bool IsSetFormattingFunctions { get; private set; }

    /// <summary>
    /// A null or empty list changes nothing, including IsSetFormattingFunctions. Only the EmailData
    /// entries in CachedFields receive the functions.
    /// </summary>
    public void SetReformattingFunctions(List<CustomFormattingFunc> reformattingFunctions)
    {
        if (reformattingFunctions == null || !reformattingFunctions.Any())
        {
            return;
        }

        foreach (var email in CachedFields.OfType<EmailData>())
        {
            email.SetReformattingFunctions(reformattingFunctions);
        }

        IsSetFormattingFunctions = true;
    }
}

public sealed record DataSourceRowAssets
{
    public DataSourceRowAssets(Guid rowID, Dictionary<string, string> assets, List<MailMergeOutput> mailMergeOutputs)
    {
        RowID = rowID;
        Assets = assets;
        MailMergeOutputs = mailMergeOutputs;
    }

    public Dictionary<string, string> Assets { get; }
    public List<MailMergeOutput> MailMergeOutputs { get; }
    public Guid RowID { get; }
    /// <summary>
    /// The key of the row the assets belong to (its RowID), as the row's own ContactKey.
    /// </summary>
    public Guid ContactKey => RowID;
}
