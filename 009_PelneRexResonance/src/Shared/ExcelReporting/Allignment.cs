/*
 * Alignment choices for report cells: left, right or centre; Left (0) is the default.
 */
namespace PelneRex.Resonance.Shared.ExcelReporting
{
    public enum Allignment
    {
        Left,
        Right,
        Centre
    }
}
