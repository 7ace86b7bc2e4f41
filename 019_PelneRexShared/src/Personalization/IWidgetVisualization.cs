/*
 * Gives an object a settable page-part container that serves as its visualization widget.
 */
namespace PelneRex.Shared.Personalization;

public interface IWidgetVisualization
{
    PagePartContainer VisualizationWidget { get; set; }
}
