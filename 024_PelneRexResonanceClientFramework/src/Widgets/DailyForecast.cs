using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.ClientFramework.Widgets;

/// <summary>
/// Contains the daily forecast history
/// </summary>
public record DailyForecastResponse
{
    /// <summary>
    /// Gets or sets the headline structure
    /// </summary>
    /// <value>The headline.</value>
    public Headline Headline { get; set; }

    /// <summary>
    /// Gets or sets the list of daily forecasts returned by the API
    /// </summary>
    /// <value>The daily forecasts.</value>
    public ObservableCollection<DailyForecast>? DailyForecasts { get; set; }
}

/// <summary>
/// Daily Forecast
/// </summary>
public record DailyForecast
{
    /// <summary>
    /// Gets or sets the date
    /// </summary>
    /// <value>The date.</value>
    public DateTime Date { get; set; }

    /// <summary>
    /// Gets or sets the epoch date.
    /// </summary>
    /// <value>The epoch date.</value>
    public int EpochDate { get; set; }

    /// <summary>
    /// Gets or sets the temperature range.
    /// </summary>
    /// <value>The temperature range.</value>
    public TemperatureRange Temperature { get; set; }

    /// <summary>
    /// Gets or sets the day details.
    /// </summary>
    /// <value>The day details.</value>
    public IconDetails Day { get; set; }

    /// <summary>
    /// Gets or sets the night details.
    /// </summary>
    /// <value>The night details.</value>
    public IconDetails Night { get; set; }

    /// <summary>
    /// Gets or sets the sources.
    /// </summary>
    /// <value>The sources.</value>
    public List<string> Sources { get; set; }

    /// <summary>
    /// Gets or sets the mobile link to the forecast.
    /// </summary>
    /// <value>The mobile link.</value>
    public string MobileLink { get; set; }

    /// <summary>
    /// Gets or sets the link to the AccuWeatherProvider forecast.
    /// </summary>
    /// <value>The link.</value>
    public string Link { get; set; }
}

/// <summary>
/// Temperature Range
/// </summary>
public record TemperatureRange
{
    /// <summary>
    /// Gets or sets the minimum.
    /// </summary>
    /// <value>The minimum.</value>
    public Temperature Minimum { get; set; }

    /// <summary>
    /// Gets or sets the maximum.
    /// </summary>
    /// <value>The maximum.</value>
    public Temperature Maximum { get; set; }
}

/// <summary>
/// Temperature
/// </summary>
public record Temperature
{
    /// <summary>
    /// Gets or sets the value.
    /// </summary>
    /// <value>The value.</value>
    public double Value { get; set; }

    /// <summary>
    /// Gets or sets the unit.
    /// </summary>
    /// <value>The unit.</value>
    public string Unit { get; set; }

    /// <summary>
    /// Gets or sets the type of the unit.
    /// </summary>
    /// <value>The type of the unit.</value>
    public int UnitType { get; set; }
}

/// <summary>
/// Day Details and Night Details
/// </summary>
public record IconDetails
{
    /// <summary>
    /// Gets or sets the enum value for the icon.
    /// </summary>
    /// <value>
    /// The enum value for the icon.
    /// </value>
    public AccuWeatherIcon Icon { get; set; }

    /// <summary>
    /// Gets or sets the iconPhrase.
    /// </summary>
    /// <value>The icon phrase.</value>
    public string IconPhrase { get; set; }
}

/// <summary>
/// Headline Data
/// </summary>
public record Headline
{
    /// <summary>
    /// Gets or sets the effective date.
    /// </summary>
    /// <value>The effective date.</value>
    public string EffectiveDate { get; set; }

    /// <summary>
    /// Gets or sets the effective epoch date.
    /// </summary>
    /// <value>The effective epoch date.</value>
    public string EffectiveEpochDate { get; set; }

    /// <summary>
    /// Gets or sets the severity.
    /// </summary>
    /// <value>The severity.</value>
    public int Severity { get; set; }

    /// <summary>
    /// Gets or sets the text.
    /// </summary>
    /// <value>The text.</value>
    public string Text { get; set; }

    /// <summary>
    /// Gets or sets the category.
    /// </summary>
    /// <value>The category.</value>
    public string Category { get; set; }

    /// <summary>
    /// Gets or sets the end date.
    /// </summary>
    /// <value>The end date.</value>
    public string EndDate { get; set; }

    /// <summary>
    /// Gets or sets the end epoch date.
    /// </summary>
    /// <value>The end epoch date.</value>
    public string EndEpochDate { get; set; }

    /// <summary>
    /// Gets or sets the mobile link.
    /// </summary>
    /// <value>The mobile link.</value>
    public string MobileLink { get; set; }

    /// <summary>
    /// Gets or sets the link.
    /// </summary>
    /// <value>The link.</value>
    public string Link { get; set; }
}
