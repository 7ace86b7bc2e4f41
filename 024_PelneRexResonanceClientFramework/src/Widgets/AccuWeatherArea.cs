namespace PelneRex.Resonance.ClientFramework.Widgets;

/// <summary>
/// A country or administrative area of a location returned by the AccuWeather locations API.
/// </summary>
public record AccuWeatherArea
{
    public string? ID { get; set; }

    public string? LocalizedName { get; set; }

    public string? EnglishName { get; set; }
}
