/*
 * Picks weather or clocks when the weather widget's width is constrained; Weather is the default.
 */
namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public enum WeatherWidgetConstrainedWidthDisplayMode
    {
        Weather,
        Clocks
    }
}
