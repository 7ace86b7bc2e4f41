namespace PelneRex.Resonance.ClientFramework.Widgets;

/// <summary>
/// One location found by the AccuWeather location search (the JSON items of the search and
/// autocomplete answers); its Key is what the weather widget stores and asks forecasts for.
/// </summary>
public record AccuWeatherLocation
{
    public string? Key { get; set; }

    public string? Type { get; set; }

    public int Rank { get; set; }

    public string? LocalizedName { get; set; }

    public string? EnglishName { get; set; }

    public AccuWeatherArea? Country { get; set; }

    public AccuWeatherArea? AdministrativeArea { get; set; }
}
