/*
 * How a control group is chosen: none, by rule, or by volume.
 */
namespace PelneRex.Resonance.Process.Dataflow;

public enum eControlGroupMethod
{
    None,
    Rule,
    Volume
}
