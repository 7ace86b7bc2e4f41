/*
 * How cell capping picks records: at random or by attribute order.
 */
namespace PelneRex.Resonance.Process.Dataflow;

public enum CellCappingPrioritizationRule
{
    Random,
    CapOnAttributeOrder
}
