/*
 * Writes diagnostic log entries for calls to an NLP endpoint, masking secrets before anything is
 * logged. LogAPICall serializes the sent payload and the received response to indented JSON and
 * masks the first ConnectionString value in each. It then logs both with the caller's settings
 * JSON as one entry. ConvertNLPSettingsToJson produces that settings JSON with the API key, the
 * search key and the model's connection string masked. Masking keeps a few leading and trailing
 * characters and replaces the middle with asterisks.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Core;
using System.Diagnostics;
using System.Text.Json;

namespace PelneRex.Resonance.Process.NaturalLanguageProcessing;

public static class TraceLogHelper
{
    /// <summary>
    /// nlpSettingsJson is re-parsed with JToken.Parse, so it must be valid JSON, such as the output
    /// of ConvertNLPSettingsToJson. Invalid text throws before anything is logged.
    /// </summary>
    public static void LogAPICall(string message, string endpointName, object payloadSent, object responseReceived, string nlpSettingsJson)
    {
        var jsonSerializationSettings = new JsonSerializerOptions()
        {
            WriteIndented = true
        };

        var payloadSentJson = JsonSerializer.Serialize(payloadSent, jsonSerializationSettings);
        var responseReceivedJson = JsonSerializer.Serialize(responseReceived, jsonSerializationSettings);

        // Masking works on the serialized text, so it finds the value by property name whatever
        // the runtime type of the payload.
        var obfuscatedpayloadSentJson = ObfuscateConnectionStringInJson(payloadSentJson);
        var obfuscatedResponseReceivedJson = ObfuscateConnectionStringInJson(responseReceivedJson);

        var detail = new JObject
        {
            ["NLPSettingsJson"] = JToken.Parse(nlpSettingsJson),
            ["EndpointCalled"] = endpointName,
            ["PayloadSent"] = JToken.Parse(obfuscatedpayloadSentJson),
            ["ResponseReceived"] = JToken.Parse(obfuscatedResponseReceivedJson)
        };

        // Every entry is logged at Error level with the "Business Error" label, whatever the
        // response holds. The detail nests parsed JSON rather than escaped strings.
        LoggerHelper.Log(message, detail, TraceEventType.Error, "Business Error");
    }

    /// <summary>
    /// Builds a masked copy of the settings rather than altering the passed instance, so the
    /// caller's keys stay usable.
    /// </summary>
    public static string ConvertNLPSettingsToJson(NLPSettings settings)
    {

        var jsonSerializationSettings = new JsonSerializerOptions()
        {
            WriteIndented = true
        };

        // The with expression copies the model record with only ConnectionString replaced; a null
        // Model stays null.
        var modelSettings = settings.Model is not null
            ? settings.Model with
            {
                ConnectionString = ObfuscateConnectionString(settings.Model.ConnectionString),
            }
            : null;

        // Only ApiKey and SearchKey are masked, keeping the default 4 leading and 4 trailing
        // characters; the other listed settings are copied as they are.
        var obfuscatedSettings = new NLPSettings
        {
            ApiKey = ObfuscateValue(settings.ApiKey),
            ApiBase = settings.ApiBase,
            ApiVersion = settings.ApiVersion,
            ChatGptTemp = settings.ChatGptTemp,
            ChatGptEngine = settings.ChatGptEngine,
            SearchEndpoint = settings.SearchEndpoint,
            SearchKey = ObfuscateValue(settings.SearchKey),
            EmbeddingsModel = settings.EmbeddingsModel,
            EnableTrace = settings.EnableTrace,
            Model = modelSettings,
            UpdateModelTimeOut = settings.UpdateModelTimeOut,
            BuildCriteriaTimeOut = settings.BuildCriteriaTimeOut,
        };


        return JsonSerializer.Serialize(obfuscatedSettings, jsonSerializationSettings);
    }

    /// <summary>
    /// Masks only the first "ConnectionString" property found, matched case-insensitively. JSON
    /// without it, or without a closing quote, comes back unchanged.
    /// </summary>
    private static string ObfuscateConnectionStringInJson(string json)
    {
        int startIndex = json.IndexOf("\"ConnectionString\":", StringComparison.OrdinalIgnoreCase);
        if (startIndex == -1)
        {
            return json;
        }

        // Finds the opening quote of the value after the key. IndexOf gives -1 when no quote
        // follows, and the +1 turns that into the 0 tested below. For "ConnectionString": "a;b",
        // valueStart points at a and valueEnd at the quote after b.
        int valueStart = json.IndexOf('"', startIndex + "\"ConnectionString\":".Length) + 1;
        int valueEnd = json.IndexOf('"', valueStart);

        if (valueStart == 0 || valueEnd == -1)
        {
            return json;
        }

        var connectionString = json.Substring(valueStart, valueEnd - valueStart);
        var obfuscatedConnectionString = ObfuscateConnectionString(connectionString);

        // Rebuilds the text around the masked value, keeping both quotes, so the result still
        // parses as JSON.
        return json.Substring(0, valueStart) + obfuscatedConnectionString + json.Substring(valueEnd);
    }

    /// <summary>
    /// Splits on ';' and masks only AccountName and AccountKey segments, matched case-sensitively
    /// at the start of a segment. Other segments and the separators are kept, so
    /// "AccountName=mystorage;EndpointSuffix=x" becomes "AccountName=my*****ge;EndpointSuffix=x".
    /// </summary>
    private static string ObfuscateConnectionString(string connectionString)
    {
        if (string.IsNullOrWhiteSpace(connectionString)) return connectionString;

        var parts = connectionString.Split(';');

        for (int i = 0; i < parts.Length; i++)
        {
            if (parts[i].StartsWith("AccountName="))
            {
                var val = parts[i].Substring("AccountName=".Length);
                parts[i] = "AccountName=" + ObfuscateValue(val, 2, 2);
            }
            else if (parts[i].StartsWith("AccountKey="))
            {
                var val = parts[i].Substring("AccountKey=".Length);
                parts[i] = "AccountKey=" + ObfuscateValue(val, 4, 6);
            }
        }

        return string.Join(";", parts);
    }

    /// <summary>
    /// Keeps keepStart leading and keepEnd trailing characters and stars the rest. With the
    /// defaults, "abcdefghijkl" (12 characters) becomes "abcd****ijkl".
    /// </summary>
    private static string ObfuscateValue(string? value, int keepStart = 4, int keepEnd = 4)
    {
        // Null, empty and short values come back as given. With the defaults, any value of 8
        // characters or fewer is returned unmasked, which also stops the mask length below from
        // reaching zero or going negative.
        if (string.IsNullOrEmpty(value) || value.Length <= keepStart + keepEnd)
            return value;

        var start = value.Substring(0, keepStart);
        var end = value.Substring(value.Length - keepEnd);
        var masked = new string('*', value.Length - (keepStart + keepEnd));

        return $"{start}{masked}{end}";
    }
}
