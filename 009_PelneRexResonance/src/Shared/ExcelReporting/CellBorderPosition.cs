/*
 * Which of the four sides of a cell a border applies to.
 */
namespace PelneRex.Resonance.Shared.ExcelReporting
{
    public enum CellBorderPosition
    {
        Top,
        Left,
        Right,
        Bottom
    }
}
