/*
 * Two tag operations; Add is zero, so it is the default.
 */
namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public enum TagActionEnum
    {
        Add,
        Remove
    }
}
