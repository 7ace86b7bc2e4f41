/*
 * Holds one decision outcome for a smart asset as a settable property bag: asset and page
 * identifiers, the chosen result and its content, where it renders, visitor and tracking
 * identifiers, and the rule that produced it. The class has no behavior beyond its property
 * defaults.
 */
namespace PelneRex.Resonance.Web.Shared;

using Newtonsoft.Json.Converters;
using RealtimeServiceModels;
using System.ComponentModel;
using System.Text.Json.Serialization;
using System.Xml.Linq;

public class DecisionResult : IVisitorIDContainer
{
    [Description("Name of the smart asset")]
    public string ContentName { get; set; }

    [Description("Smart Asset Publish ID")]
    public string ContentID { get; set; }

    [Description("Publish History ID of the page where the smart asset is used")]
    public int PublishHistoryID { get; set; }

    /// <summary>
    /// Stored as text, so a first result is held as "1", not as a number.
    /// </summary>
    [Description("Index of the decision result in the decision, e.g. 1 for the first result")]
    public string Result { get; set; }

    /// <summary>
    /// Typed as object, so any value can be assigned; how it serializes depends on its runtime
    /// type.
    /// </summary>
    [Description("Content of the decision result for Text, JSON or HTML formats")]
    public object ResultContent { get; set; }

    [Description("Description of the decision result content")]
    public string ResultDescription { get; set; }

    /// <summary>
    /// Only Newtonsoft.Json.Converters is imported from Newtonsoft, so this JsonIgnore is the
    /// System.Text.Json attribute, and only that serializer leaves the XElement out.
    /// </summary>
    [Description("If the content format is XML, the content is provided here")]
    [JsonIgnore]
    public XElement ResultContentXML { get; set; }

    /// <summary>
    /// StringEnumConverter makes Newtonsoft.Json write the enum name, e.g. HTML, instead of its
    /// number.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
    [Description("Format of the result content")]
    public DecisionContentFormat ContentFormat { get; set; } = DecisionContentFormat.HTML;

    [Description("Indicates if the content is in the realtime cache")]
    public bool IsCachedContent { get; set; } = false;

    [Description("Default result index")]
    public string DefaultKey { get; set; }

    [Description("Name of the div where the content rendered, if supplied")]
    public string DivName { get; set; }

    [Description("Context Path, if applicable")]
    public string ContentPath { get; set; }

    [Description("Indicates if the result is empty if no rule criteria met")]
    public bool IsEmptyResult { get; set; }

    [Description("Plugin tag, if applicable")]
    public string PluginTag { get; set; }

    [Description("Default plugin tag, if applicable")]
    public string PluginTagDefault { get; set; }

    [Description("Context Name")]
    public string ContextName { get; set; }

    [Description("Slot Name")]
    public string SlotName { get; set; }

    [Description("Context Tag, if applicable")]
    public string ContextTag { get; set; }

    [Description("Visitor Profile ID")]
    public string VisitorID { get; set; }

    /// <summary>
    /// Set per instance, so each new result gets its own ID unless a deserialized payload or caller
    /// overwrites it.
    /// </summary>
    [Description("Unique identifier for the decision result")]
    public Guid ResultID { get; set; } = Guid.NewGuid();

    [Description("Type of decision, e.g. Rule or Goal")]
    public string DecisionType { get; set; }

    [Description("Impression ID")]
    public string ImpressionID { get; set; }

    /// <summary>
    /// Nullable, so "no channel execution" is distinct from an ID of 0.
    /// </summary>
    [Description("Interaction Channel Execution ID, if applicable")]
    public int? ChannelExecutionID { get; set; }

    [Description("Interaction Contact ID, if applicable")]
    public string RPContactID { get; set; }

    [Description("Trigger key for the queue listener, if applicable")]
    public string TriggerKey { get; set; }

    [Description("Error message, if applicable")]
    public string ErrorMessage { get; set; }

    [Description("Name of the rule that generated this decision result, if applicable")]
    public string RuleName { get; set; }

    [Description("Unique identifier of the rule that generated this decision result, if applicable")]
    public string RuleID { get; set; }
}
