using System.ComponentModel;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    /// <summary>
    /// AccuWeather includes 44 unique icons to represent weather conditions including: precipitation, cloud cover, sun and rain, sun and snow, obstructions to visibility, elevated airborne dust, smoke and sand, severe weather (thunderstorms, tornadoes and hurricanes), heavy rain, snow and ice, intermittent shower or snow, wind, combinations of sun and cloud, cloudy, sunny and clear.
    /// </summary>
    [LocalizableAttribute(false)]
    public enum AccuWeatherIcon
    {
        /// <summary>
        /// SUNNY
        /// </summary>
        Sunny = 1,
        /// <summary>
        /// MOSTLY SUNNY
        /// </summary>
        MostlySunny = 2,
        /// <summary>
        /// PARTLY SUNNY
        /// </summary>
        PartlySunny = 3,
        /// <summary>
        /// INTERMITTENT CLOUDS
        /// </summary>
        IntermittentClouds = 4,
        /// <summary>
        /// HAZY SUNSHINE
        /// </summary>
        HazySunshine = 5,
        /// <summary>
        /// MOSTLY CLOUDY
        /// </summary>
        MostlyCloudy = 6,
        /// <summary>
        /// CLOUDY
        /// </summary>
        Cloudy = 7,
        /// <summary>
        /// DREARY (OVERCAST)
        /// </summary>
        DrearyOvercast = 8,
        /// <summary>
        /// FOG
        /// </summary>
        Fog = 11,
        /// <summary>
        /// SHOWERS
        /// </summary>
        Showers = 12,
        /// <summary>
        /// MOSTLY CLOUDY W/ SHOWERS
        /// </summary>
        MostlyCloudyWithShowers = 13,
        /// <summary>
        /// PARTLY SUNNY W/ SHOWERS
        /// </summary>
        PartlySunnyWithShowers = 14,
        /// <summary>
        /// T-STORMS
        /// </summary>
        TStorms = 15,
        /// <summary>
        /// MOSTLY CLOUDY W/ T-STORMS
        /// </summary>
        MostlyCloudyWithTStorms = 16,
        /// <summary>
        /// PARTLY SUNNY W/ T-STORMS
        /// </summary>
        PartlySunnyWithTStorms = 17,
        /// <summary>
        /// RAIN
        /// </summary>
        Rain = 18,
        /// <summary>
        /// FLURRIES
        /// </summary>
        Flurries = 19,
        /// <summary>
        /// MOSTLY CLOUDY W/ FLURRIES
        /// </summary>
        MostlyCloudyWithFlurries = 20,
        /// <summary>
        /// PARTLY SUNNY W/ FLURRIES
        /// </summary>
        PartlySunnyWithFlurries = 21,
        /// <summary>
        /// SNOW
        /// </summary>
        Snow = 22,
        /// <summary>
        /// MOSTLY CLOUDY W/ SNOW
        /// </summary>
        MostlyCloudyWithSnow = 23,
        /// <summary>
        /// ICE
        /// </summary>
        Ice = 24,
        /// <summary>
        /// SLEET
        /// </summary>
        Sleet = 25,
        /// <summary>
        /// FREEZING RAIN
        /// </summary>
        FreezingRain = 26,
        /// <summary>
        /// RAIN AND SNOW
        /// </summary>
        RainandSnow = 29,
        /// <summary>
        /// HOT
        /// </summary>
        Hot = 30,
        /// <summary>
        /// COLD
        /// </summary>
        Cold = 31,
        /// <summary>
        /// WINDY
        /// </summary>
        Windy = 32,
        /// <summary>
        /// CLEAR
        /// </summary>
        Clear = 33,
        /// <summary>
        /// MOSTLY CLEAR
        /// </summary>
        MostlyClear = 34,
        /// <summary>
        /// PARTLY CLOUDY
        /// </summary>
        PartlyCloudy = 35,
        /// <summary>
        /// INTERMITTENT CLOUDS
        /// </summary>
        IntermittentClouds2 = 36,
        /// <summary>
        /// HAZY MOONLIGHT
        /// </summary>
        HazyMoonlight = 37,
        /// <summary>
        /// MOSTLY CLOUDY
        /// </summary>
        MostlyCloudy2 = 38,
        /// <summary>
        /// PARTLY CLOUDY W/ SHOWERS
        /// </summary>
        PartlyCloudyWithShowers = 39,
        /// <summary>
        /// MOSTLY CLOUDY W/ SHOWERS
        /// </summary>
        MostlyCloudyWithShowers2 = 40,
        /// <summary>
        /// PARTLY CLOUDY W/ T-STORMS
        /// </summary>
        PartlyCloudyWithTStorms = 41,
        /// <summary>
        /// MOSTLY CLOUDY W/ T-STORMS
        /// </summary>
        MostlyCloudyWithTStorms2 = 42,
        /// <summary>
        /// MOSTLY CLOUDY W/ FLURRIES
        /// </summary>
        MostlyCloudyWithFlurries2 = 43,
        /// <summary>
        /// MOSTLY CLOUDY W/ SNOW
        /// </summary>
        MostlyCloudyWithSnow2 = 44,
    }
}
