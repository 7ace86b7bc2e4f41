namespace PelneRex.Resonance.ClientFramework.Widgets;

/// <summary>
/// A location read by its key from the AccuWeather locations API: its names, country, area and region.
/// </summary>
public record AccuWeatherLocationDetails : AccuWeatherLocation
{
    public AccuWeatherArea? Region { get; set; }

    public string? PrimaryPostalCode { get; set; }
}
