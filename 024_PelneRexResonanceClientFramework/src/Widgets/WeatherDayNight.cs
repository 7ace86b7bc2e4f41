/*
 * Distinguishes day from night for weather display; Day, value zero, is the default.
 */
namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public enum WeatherDayNight
    {
        Day,
        Night
    }
}
