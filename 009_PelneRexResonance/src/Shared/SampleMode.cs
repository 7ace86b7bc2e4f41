/*
 * Two sampling modes; Top is value 0, so it is the default.
 */
namespace PelneRex.Resonance.Shared
{
    public enum SampleMode
    {
        Top,
        Distributed
    }
}
