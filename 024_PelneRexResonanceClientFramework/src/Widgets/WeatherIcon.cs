/*
 * Holds a weather condition and a day/night flag as WPF dependency properties and narrows every
 * incoming condition to a smaller set of displayed icons. Any value assigned to AccuWeatherIcon
 * goes through CoerceAccuWeatherIcon first, so the stored effective value is always one of ten
 * results: Sunny, MostlyCloudy, HazySunshine, Cloudy, Fog, Showers, Rain, Flurries, Snow or Windy.
 * The static constructor points the control at a default style keyed by its own type, and that
 * style supplies its look.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    /// <summary>
    /// Lookless control: it carries no drawing code, only the two properties that a style or
    /// template binds to.
    /// </summary>
    public class WeatherIcon : Control
    {
        /// <summary>
        /// Defaults to Sunny and has no change callback, only a coerce callback, so WPF runs the
        /// mapping on every set and on re-coercion before the value becomes effective.
        /// </summary>
        public static readonly DependencyProperty AccuWeatherIconProperty = DependencyProperty.Register("AccuWeatherIcon",
                                                                typeof(AccuWeatherIcon),
                                                                typeof(WeatherIcon),
                                                                new FrameworkPropertyMetadata(AccuWeatherIcon.Sunny,
                                                                                              null,
                                                                                              new CoerceValueCallback(CoerceAccuWeatherIcon)));
        /// <summary>
        /// Plain property with no coercion or callback; any WeatherDayNight value is stored as
        /// given, defaulting to Day.
        /// </summary>
        public static readonly DependencyProperty WeatherIconDayNightProperty = DependencyProperty.Register("WeatherIconDayNight",
                                                                typeof(WeatherDayNight),
                                                                typeof(WeatherIcon),
                                                                new PropertyMetadata(WeatherDayNight.Day));


        /// <summary>
        /// Reading returns the coerced value rather than the assigned one: setting Sleet, for
        /// example, reads back as Rain.
        /// </summary>
        public AccuWeatherIcon AccuWeatherIcon
        {
            get
            {
                return (AccuWeatherIcon)this.GetValue(WeatherIcon.AccuWeatherIconProperty);
            }
            set
            {
                this.SetValue(WeatherIcon.AccuWeatherIconProperty, value);
            }
        }

        public WeatherDayNight WeatherIconDayNight
        {
            get
            {
                return (WeatherDayNight) this.GetValue(WeatherIconDayNightProperty);
            }
            set
            {
                this.SetValue(WeatherIconDayNightProperty, value);
            }
        }

        /// <summary>
        /// Overriding DefaultStyleKey makes WPF look up an implicit style keyed by
        /// typeof(WeatherIcon) in theme resources; without it the control would fall back to the
        /// Control base style and render nothing specific.
        /// </summary>
        static WeatherIcon()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(WeatherIcon),
                                                                      new FrameworkPropertyMetadata(typeof(WeatherIcon)));
        }

        /// <summary>
        /// Groups related conditions into one representative: for example MostlyCloudyWithShowers2
        /// maps to MostlyCloudy, while MostlyCloudyWithShowers maps to Showers.
        /// </summary>
        private static object CoerceAccuWeatherIcon(DependencyObject sender, Object baseValue)
        {
            if (baseValue != null && (baseValue is AccuWeatherIcon))
            {
                switch((AccuWeatherIcon)baseValue)
                {
                    case AccuWeatherIcon.Sunny:
                    case AccuWeatherIcon.MostlySunny:
                    case AccuWeatherIcon.PartlySunny:
                    case AccuWeatherIcon.Hot:
                    case AccuWeatherIcon.Clear:
                    case AccuWeatherIcon.MostlyClear:
                    return AccuWeatherIcon.Sunny;

                    case AccuWeatherIcon.IntermittentClouds:
                    case AccuWeatherIcon.MostlyCloudy:
                    case AccuWeatherIcon.PartlyCloudy:
                    case AccuWeatherIcon.IntermittentClouds2:
                    case AccuWeatherIcon.MostlyCloudy2:
                    case AccuWeatherIcon.MostlyCloudyWithShowers2:
                    return AccuWeatherIcon.MostlyCloudy;

                    case AccuWeatherIcon.HazySunshine:
                    return AccuWeatherIcon.HazySunshine;

                    case AccuWeatherIcon.Cloudy:
                    case AccuWeatherIcon.DrearyOvercast:
                    return AccuWeatherIcon.Cloudy;

                    case AccuWeatherIcon.Fog:
                    return AccuWeatherIcon.Fog;

                    case AccuWeatherIcon.Showers:
                    case AccuWeatherIcon.MostlyCloudyWithShowers:
                    case AccuWeatherIcon.PartlySunnyWithShowers:
                    case AccuWeatherIcon.PartlyCloudyWithShowers:
                    return AccuWeatherIcon.Showers;

                    case AccuWeatherIcon.TStorms:
                    case AccuWeatherIcon.MostlyCloudyWithTStorms:
                    case AccuWeatherIcon.PartlySunnyWithTStorms:
                    // Rain here also absorbs thunderstorm, sleet and freezing-rain codes, and
                    // MostlyCloudyWithFlurries2 further down, so they all share one icon.
                    case AccuWeatherIcon.Rain:
                    case AccuWeatherIcon.Sleet:
                    case AccuWeatherIcon.FreezingRain:
                    case AccuWeatherIcon.PartlyCloudyWithTStorms:
                    case AccuWeatherIcon.MostlyCloudyWithTStorms2:
                    case AccuWeatherIcon.MostlyCloudyWithFlurries2:
                    return AccuWeatherIcon.Rain;

                    case AccuWeatherIcon.Flurries:
                    case AccuWeatherIcon.MostlyCloudyWithFlurries:
                    case AccuWeatherIcon.PartlySunnyWithFlurries:
                    return AccuWeatherIcon.Flurries;

                    case AccuWeatherIcon.Snow:
                    case AccuWeatherIcon.MostlyCloudyWithSnow:
                    case AccuWeatherIcon.Ice:
                    case AccuWeatherIcon.RainandSnow:
                    case AccuWeatherIcon.Cold:
                    case AccuWeatherIcon.MostlyCloudyWithSnow2:
                    return AccuWeatherIcon.Snow;

                    case AccuWeatherIcon.Windy:
                    return AccuWeatherIcon.Windy;

                    // HazyMoonlight is mapped to Sunny, not to HazySunshine.
                    case AccuWeatherIcon.HazyMoonlight:
                    return AccuWeatherIcon.Sunny;

                    // Any enum member not listed above, including an integer cast to
                    // AccuWeatherIcon that names no member, ends up as Sunny.
                    default:
                    return AccuWeatherIcon.Sunny;
                }
            }
            // Reached only when the base value is null or not an AccuWeatherIcon, and it yields
            // the same Sunny fallback.
            return AccuWeatherIcon.Sunny;
        }
    }
}
