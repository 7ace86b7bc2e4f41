/*
 * Text alignment, left or right; Left (0) is the default value.
 */
namespace PelneRex.Resonance.Shared
{
    public enum TextAllignment
    {
        Left,
        Right
    }
}
