using System;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Google.Shared.GoogleFirebase;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Shared;

namespace PelneRex.Google.Execution.GoogleFirebase;

/// <summary>
/// The service the Firebase channels' action and broadcast instances load by name from the execution
/// assembly. Sign-in and token refresh go through the channel's
/// GoogleFirebaseServiceProvider; messages go to the FCM HTTP v1 API at GoogleFirebaseSettings' address.
/// </summary>
public class GoogleFirebaseService : IGoogleFirebaseService
{
    private GoogleFirebaseServiceProvider _provider;

    private RetryableHttpClient _client;

    public void Initialize(IChannelGoogleFirebase channel)
    {
        _provider = GoogleFirebaseServiceProvider.Create(channel);
        _client = RetryableHttpClient.Create(channel.TraceEnabled, 10, channel.Name, TimeSpan.FromSeconds(120));
    }

    public string CreateAuthorizationUrl() => _provider.CreateAuthorizationUrl();

    public void RequestAccessToken(string code, out AccessTokenInfo accessToken)
    {
        _provider.RequestAccessToken(code, out var info);
        accessToken = info!;
    }

    public string CheckRefreshTokenValidity(string refreshToken, bool throwException, out Exception error)
    {
        var accessToken = _provider.CheckRefreshTokenValidity(refreshToken, throwException, out var exception);
        error = exception!;
        return accessToken;
    }

    public void GetAccessToken(string refreshToken, out string newAccessToken) => _provider.GetAccessToken(refreshToken, out newAccessToken);

    /// <summary>
    /// Posts the message's content (a complete {"message":{...}} body) to the channel's project and returns
    /// the message name FCM gives it. A failed send returns the reply's text and hands back its error.
    /// </summary>
    [Localizable(false)]
    public string SendFcm(GoogleFirebaseMessage fcm, string accessToken, IChannelGoogleFirebase channel, bool logFcm, out Exception error)
    {
        error = null!;
        if (logFcm)
        {
            channel.TraceVerboseInformation($"FCM request: {fcm.Content}. Channel name: {channel.Name}.");
        }

        string reply;
        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Post, string.Format(GoogleFirebaseSettings.SendFcmEndpointFormat, channel.ProjectId));
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            request.Content = new StringContent(fcm.Content ?? string.Empty, Encoding.UTF8, "application/json");
            using var stream = _client.ProcessRequestAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();
            using var reader = new StreamReader(stream);
            reply = reader.ReadToEnd();
            reply = JObject.Parse(reply)["name"]?.ToString() ?? reply;
        }
        catch (Exception ex)
        {
            reply = ex.Message;
            var message = ex.Message;
            if (ex is RetryableHttpClientPelneRexException { Content: not null } httpError)
            {
                using var reader = new StreamReader(httpError.Content);
                reply = reader.ReadToEnd();
                try
                {
                    message = JsonConvert.DeserializeObject<FcmFaultContract>(reply)?.Error?.ErrorDetails ?? message;
                }
                catch (JsonException)
                {
                    // A reply that is not FCM's error object keeps the request's own message.
                }
            }

            error = GoogleFirebasePelneRexException.WithMessage(message, ex);
            LoggerHelper.HandleException(error, "Business Error");
        }

        if (logFcm)
        {
            channel.TraceVerboseInformation($"FCM reply: {reply}. Channel name: {channel.Name}.");
        }

        return reply;
    }
}
