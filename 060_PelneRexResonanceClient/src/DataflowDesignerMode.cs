/*
 * Whether the dataflow designer works on an audience or an audience instance.
 */
namespace PelneRex.Resonance.Client;

public enum DataflowDesignerMode
{
    Audience,
    AudienceInstance
}
