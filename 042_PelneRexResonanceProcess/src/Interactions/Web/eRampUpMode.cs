/*
 * Ramp-up curve choice; NoRampUp is zero, so it is the default.
 */
namespace PelneRex.Resonance.Process.Interactions.Web
{
    public enum eRampUpMode
    {
        NoRampUp,
        Linear,
        Exponential
    }
}
