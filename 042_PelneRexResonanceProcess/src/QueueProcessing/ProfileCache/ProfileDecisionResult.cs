/*
 * Holds one profile decision as a flat record of mostly nullable fields covering content, context
 * slot, contact identifiers and JSON metadata, compared by value and copyable with a with
 * expression.
 */
using System.Text.Json.Nodes;

namespace PelneRex.Resonance.Process.QueueProcessing.ProfileCache;

internal record ProfileDecisionResult
{
    public Guid DecisionID { get; set; }
    public string? DecisionValue { get; set; }
    public int? PublishedPageInstanceID { get; set; }
    public string? ImpressionID { get; set; }
    public DateTime TS { get; set; }
    public string? ContentName { get; set; }
    public Guid? ResultID { get; set; }
    public string? DecisionContent { get; set; }
    public string? ContentPath { get; set; }
    public string? ContentFormat { get; set; }
    public string? ContextName { get; set; }
    public string? ContextSlotName { get; set; }
    public string? DecisionType { get; set; }
    public int DefaultResult { get; set; }
    public string? Source { get; set; }
    public int PublishHistoryID { get; set; }
    public int? ChannelExecutionID { get; set; }
    public long? RPContactID { get; set; }
    public string? RPContactIDStr { get; set; }
    /// <summary>
    /// Equality and with copies use this JsonObject's reference, so separately built but identical
    /// metadata compares unequal, and editing a copy's Meta edits the original.
    /// </summary>
    public JsonObject? Meta { get; set; }
}
