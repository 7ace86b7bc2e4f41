/*
 * Underline setting for link text: inherited, none, or underlined.
 */
namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public enum LinkTextDecoration
    {
        Inherit,

        NoUnderline,

        Underline
    }
}
