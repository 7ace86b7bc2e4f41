/*
 * Wraps the AccuWeather web API for the weather widget: a five-day forecast, full and autocomplete
 * location searches, and location details by key. Each instance method opens its own HttpClient on
 * the configured base address, calls UIHelper.OverrideCulture, builds a query holding the stored
 * API key and the current UI culture name as language, and sends a GET. A 200 body is deserialized
 * with Newtonsoft.Json into the response types. Any other status throws a WidgetUserException
 * carrying the status code and reason phrase. The static GetExternalLink tags a forecast's
 * headline link with a partner parameter.
 */
using Newtonsoft.Json;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Helpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace PelneRex.Resonance.ClientFramework.Widgets;

internal class AccuWeatherHelper
{
    /// <summary>
    /// Turned into a Uri on every request, so it must be an absolute address. A relative or
    /// malformed value throws UriFormatException at the first call, not in the constructor.
    /// </summary>
    private readonly string _accuWeatherBaseAddress;
    private readonly string _accuWeatherAPIKey;

    public AccuWeatherHelper(string baseAddress, string apiKey)
    {
        _accuWeatherBaseAddress = baseAddress;
        _accuWeatherAPIKey = apiKey;
    }

    /// <summary>
    /// Each request gets a fresh client and handler, disposed with it by the caller's using block.
    /// Decompression lets gzip or deflate bodies be read back as plain JSON text.
    /// </summary>
    private HttpClient NewAccuWeatherHttpClient()
    {
        var handler = new HttpClientHandler
        {
            AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
        };

        return new HttpClient(handler)
        {
            BaseAddress = new Uri(_accuWeatherBaseAddress),
        };
    }

    /// <summary>
    /// Fetch the 5-day forecast from AccuWeatherProvider for the specified location key.
    /// </summary>
    /// <param name="locationKey">The AccuWeather location key.</param>
    /// <param name="useMetric">Whether use the Metric system.</param>
    /// <returns>A 5-day forecast for the specified location.</returns>
    internal async Task<DailyForecastResponse> Get5DayForecastAsync(string locationKey, bool useMetric)
    {
        using (var client = NewAccuWeatherHttpClient())
        {
            // Runs before CultureInfo.CurrentUICulture.Name is read below, so any culture change
            // it makes is the one sent as the language parameter.
            UIHelper.OverrideCulture();

            // A collection from ParseQueryString renders itself URL-encoded, so interpolating it
            // yields a string such as apikey=...&metric=true&language=en-US.
            var query = HttpUtility.ParseQueryString(string.Empty);
            query["apikey"] = _accuWeatherAPIKey;
            query["metric"] = useMetric ? "true" : "false";
            query["language"] = CultureInfo.CurrentUICulture.Name;

            // The leading slash resolves the path from the root of the base address, dropping any
            // path segment the base address carries.
            var response = await client.GetAsync($"/forecasts/v1/daily/5day/{locationKey}?{query}");
            // Only exactly 200 counts as success; any other status code, including other 2xx
            // codes, falls through to the throw.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var body = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<DailyForecastResponse>(body)!;
            }

            throw WidgetUserException.FailedToRetrieveTheWeatherWidget5DayForecast(
                response.StatusCode,
                response.ReasonPhrase);
        }
    }

    /// <summary>
    /// Perform a detailed search of cities. Returns a complete list of returned locations.
    /// </summary>
    /// <param name="searchQuery">The location string to search for.</param>
    /// <returns>A list of locations, located by the search query.</returns>
    internal async Task<List<AccuWeatherLocation>> PerformSearchAsync(string searchQuery)
    {
        using (var client = NewAccuWeatherHttpClient())
        {
            UIHelper.OverrideCulture();

            var query = HttpUtility.ParseQueryString(string.Empty);
            query["apikey"] = _accuWeatherAPIKey;
            query["q"] = searchQuery;
            query["alias"] = "always";
            query["language"] = CultureInfo.CurrentUICulture.Name;

            // Same request pattern as the forecast call, against the full search endpoint; the
            // result is the complete deserialized list.
            var response = await client.GetAsync($"/locations/v1/search?{query}");
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var body = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<List<AccuWeatherLocation>>(body)!;
            }

            throw WidgetUserException.FailedToPerformWeatherLocationSearchInWeatherWidget(
                response.StatusCode,
                response.ReasonPhrase);
        }
    }

    /// <summary>
    /// Perform an autocomplete search of cities. Recommended for location search inputs.
    /// </summary>
    /// <param name="searchQuery">The location string to search for.</param>
    /// <returns>A list of autocomplete locations, located by the search query</returns>
    internal async Task<List<AccuWeatherLocation>> PerformAutoCompleteSearchAsync(string searchQuery)
    {
        using (var client = NewAccuWeatherHttpClient())
        {
            UIHelper.OverrideCulture();

            var query = HttpUtility.ParseQueryString(string.Empty);
            query["apikey"] = _accuWeatherAPIKey;
            query["q"] = searchQuery;
            query["language"] = CultureInfo.CurrentUICulture.Name;

            // Lighter lookup than PerformSearchAsync: it sends no alias parameter and calls the
            // autocomplete endpoint.
            var response = await client.GetAsync($"/locations/v1/cities/autocomplete?{query}");
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var body = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<List<AccuWeatherLocation>>(body)!;
            }

            throw WidgetUserException.FailedToPerformAnAutoCompleteSearchInWeatherWidget(
                response.StatusCode,
                response.ReasonPhrase);
        }
    }

    /// <summary>
    /// Fetches details for one location key, such as one returned by the searches, using the same
    /// request and error pattern as the other calls.
    /// </summary>
    internal async Task<AccuWeatherLocationDetails> GetLocationByKeyAsync(string locationKey)
    {
        using (var client = NewAccuWeatherHttpClient())
        {
            UIHelper.OverrideCulture();

            var query = HttpUtility.ParseQueryString(string.Empty);
            query["apikey"] = _accuWeatherAPIKey;
            query["language"] = CultureInfo.CurrentUICulture.Name;

            var response = await client.GetAsync($"/locations/v1/{locationKey}?{query}");
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var body = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<AccuWeatherLocationDetails>(body)!;
            }

            throw WidgetUserException.FailedToRetrieveWeatherWidgetLocationDetails(
                response.StatusCode,
                response.ReasonPhrase);
        }
    }

    /// <summary>
    /// Returns null when the response, its headline or the headline link is null or empty.
    /// Otherwise the link gains a partner parameter.
    /// </summary>
    internal static string? GetExternalLink(DailyForecastResponse dailyResponse)
    {
        // Any failure while building the link surfaces as a WidgetPelneRexException wrapping the
        // original error.
        try
        {
            if (!string.IsNullOrEmpty(dailyResponse?.Headline?.Link))
            {
                // Picks the separator. A link ending in forecast?lang=en becomes
                // forecast?lang=en&partner=pelnerex, while one with no query string gets
                // ?partner=pelnerex.
                if (dailyResponse.Headline.Link.Contains('?'))
                {
                    return dailyResponse.Headline.Link + "&partner=pelnerex";
                }
                else
                {
                    return dailyResponse.Headline.Link + "?partner=pelnerex";
                }
            }

            return null;
        }
        catch (Exception e)
        {
            throw WidgetPelneRexException.FailedToRetrieveAnExternalLinkForCurrentDailyForecast(e);
        }
    }
}
