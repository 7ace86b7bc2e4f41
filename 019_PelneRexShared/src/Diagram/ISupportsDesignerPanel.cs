/*
 * Optional panel height and width for a designer; either may be null.
 */
namespace PelneRex.Shared.Diagram
{
    public interface ISupportsDesignerPanel
    {
        double? PanelHeight { get; set; }

        double? PanelWidth { get; set; }
    }
}
