/*
 * Describes one attribute to write to a visitor profile: a name with a single value, a list of
 * values or a JSON object, plus the operator applied on update.
 */
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

[Description("Describes an attribute to be added to the visitor's profile")]
public class VisitorAttribute
{
    [Description("Name of the parameter, e.g. 'parameter-name'")]
    public string? Name { get; set; }

    [Description("Value of the parameter, e.g. 'parameter-value'")]
    public string? Value { get; set; }

    [Description("Collection of values, e.g. ['value1','value2']")]
    public List<string>? ValueList { get; set; }

    /// <summary>
    /// Left out when System.Text.Json serializes this type, so JSON values do not appear in that
    /// output.
    /// </summary>
    [Description("JSON Object, e.g. {\"key1\":\"value1\",\"key2\":\"value2\"}")]
    [JsonIgnore]
    public JObject? ValueJSON { get; set; }

    /// <summary>
    /// Defaults to Set, so an attribute built without an operator still carries one, though it can
    /// be set to null.
    /// </summary>
    [Description("Update operator")]
    public ParameterOperator? UpdateOperator { get; set; } = ParameterOperator.Set;
}
