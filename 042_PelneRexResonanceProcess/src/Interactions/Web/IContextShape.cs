/*
 * Read-write geometry of a shape: X/Y location, height, width, a path string and a visibility
 * flag.
 */
namespace PelneRex.Resonance.Process.Interactions.Web
{
    public interface IContextShape
    {
        double ShapeLocationX { get; set; }
        double ShapeLocationY { get; set; }
        double ShapeHeight { get; set; }
        double ShapeWidth { get; set; }
        string ShapePath { get; set; }
        bool IsShapeVisible { get; set; }
    }
}
