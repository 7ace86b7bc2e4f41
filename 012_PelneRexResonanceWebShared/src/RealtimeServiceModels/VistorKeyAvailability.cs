/*
 * Reports, for each key name, whether that key is known for the visitor.
 */
using System.ComponentModel;

namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public class VistorKeyAvailability
{
    [Description("Key name")]
    public string KeyName { get; set; }

    [Description("Indicates if this key is known for this visitor")]
    public bool IsKnown { get; set; }
}
