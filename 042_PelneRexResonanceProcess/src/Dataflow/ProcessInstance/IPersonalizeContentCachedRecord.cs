namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

using System.Collections.Generic;

/// <summary>
/// A contact row cached for personalized content generation. Rows marked InvalidRecord or
/// InvalidSender are counted and left out of the generation.
/// </summary>
public interface IPersonalizeContentCachedRecord
{
    /// <summary>
    /// Field/Fieldvalue cached columns.
    /// </summary>
    List<IPersonalizeContentCacheField>? CachedFields { get; }

    bool InvalidRecord { get; set; }

    bool InvalidSender { get; set; }

    /// <summary>
    /// The row as "Name=Value" pairs separated by commas.
    /// </summary>
    string GetRowAsString();

    /// <summary>
    /// Value of the named field (names compared without case), or null.
    /// </summary>
    object? GetFieldValue(string name);

    /// <summary>
    /// Value of the RPContactID field, or null.
    /// </summary>
    object? GetRPContactIDValue();
}
