/*
 * How a colour is given: not at all, by index, or as RGB.
 */
namespace PelneRex.Resonance.Shared.ExcelReporting
{
    public enum ColourMode
    {
        None,
        Indexed,
        RGB
    }
}
