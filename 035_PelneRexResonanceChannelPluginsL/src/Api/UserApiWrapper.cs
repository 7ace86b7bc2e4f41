using Newtonsoft.Json;
using Polly;
using Polly.Retry;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Plugins.Helpers;
using ExponentialBackoffRetryHelper = PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Shared;
using PelneRex.Shared.Security;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Api;

/// <summary>
/// One instance is bound to one ChannelLuxSci; its signing key, cache key and retry delays are all
/// derived from that connector at construction, so a changed connector needs a new instance (see
/// Clone).
/// </summary>
[Localizable(false)]
public class UserApiWrapper
{
    /// <summary>
    /// HMAC key for every request signature; GetHmacSignature turns its text into UTF-8 bytes on
    /// each call.
    /// </summary>
    private readonly SensitiveText _apiSecretKey;
    /// <summary>
    /// Cache key for AuthCache. It concatenates the decrypted API token, secret key, user name and
    /// password, so two channels with the same credentials share one cached auth code, and a change
    /// to any credential selects a different cache entry.
    /// </summary>
    private readonly SensitiveText _authKey;
    /// <summary>
    /// Base of every request path; each method appends "/{_userName}/..." to it, and the same path
    /// string goes into both the signed text and the HTTP call.
    /// </summary>
    private readonly string _userRequestPath;
    private readonly string _userName;
    /// <summary>
    /// Auth code used by the next request; it is overwritten by Authenticate on every
    /// RefreshAuthentication or EnsureAuthCodeFresh pass and is the first line of every signed
    /// text.
    /// </summary>
    private string _authCode = string.Empty;
    private ChannelLuxSci _channel;
    /// <summary>
    /// Backoff schedule indexed by retryCount - 1 in DoProcessRetry, so the first retry waits
    /// _delays[0].
    /// </summary>
    private TimeSpan[] _delays;

    /// <summary>
    /// Wired by Delivery for the duration of a real send so each LuxSci
    /// transport retry can be admitted by the delivery retry controller.
    /// </summary>
    public Action<int, int, string>? OnSendRetryObserved { get; set; }

    // Every regular LuxSci wrapper for an account (Connect, Delivery,
    // Journal, Conformity) reads AND writes these two fields and the
    // cache behind them. RefreshAuthentication's check-then-
    // Authenticate-then-read sequence must be atomic across ALL of
    // them: two wrappers interleaving can leave one bound to a code
    // from the other's key (its own key's token only arrives 14
    // minutes later via the last writer's store). Static (process-
    // wide) because LuxSci is site-serialized by one MSP instance
    // while two instances might share the process.
    private static readonly object AuthLock = new();

    public UserApiWrapper(ChannelLuxSci connector)
    {
        // Every endpoint path below is built as "/perl/api/v2/user/{user}/...", e.g.
        // ".../{user}/templates".
        _userRequestPath = "/perl/api/v2/user";
        _userName = connector.UserName;
        _channel = connector;
        _apiSecretKey = connector.SecretKey.GetDecryptedPasswordAsSensitiveText();
        // The cache key joins the secrets with no separator, so only the combined text
        // distinguishes accounts.
        _authKey = new SensitiveText(_channel.ApiToken.GetDecryptedPassword() +
                                     _channel.SecretKey.GetDecryptedPassword() + _channel.UserName +
                           _channel.Password.GetDecryptedPassword());

        // The delays are generated once per instance with a 60-second start, a 3-minute cap and a
        // 1.1 scale factor; ApiCallMaxRetry is passed as the count, matching the largest
        // retryCount the loops reach.
        _delays = new ExponentialBackoffRetryHelper.DelayGenerator(
            maxDelayCount: Convert.ToInt32(_channel.ApiCallMaxRetry),
            initialDelay: TimeSpan.FromSeconds(60),
            maxDelay: TimeSpan.FromMinutes(3),
            scaleFactor: 1.1
        ).GetDelays().ToArray();
    }

    /// <summary>
    /// The constructor re-derives the keys and delays from the same connector; only the current
    /// auth code is carried over, and OnSendRetryObserved is not copied to the clone.
    /// </summary>
    public UserApiWrapper Clone()
    {
        try
        {
            return new UserApiWrapper(_channel)
            {
                _authCode = _authCode,
                _channel = _channel
            };
        }
        catch (Exception ex)
        {
            // Construction can fail, for example while decrypting the connector's secrets; the
            // failure is logged and rethrown unchanged.
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Callers are expected to hold AuthLock (RefreshAuthentication and EnsureAuthCodeFresh do),
    /// because the lookup, refetch and assignment below are not atomic on their own.
    /// </summary>
    public async Task Authenticate(bool forceRefresh)
    {
        try
        {
            // Lookup is keyed by the concatenated credentials, so every wrapper for the same
            // account, in any instance, shares one entry.
            var cachedItem = AuthCache.GetCacheItem(_authKey?.ToString());
            if (cachedItem == null || forceRefresh)
            {
                // A forced refresh removes the shared entry first, so no other wrapper can read
                // the code being replaced while the new token is fetched.
                if (forceRefresh)
                {
                    AuthCache.DeleteCacheItem(_authKey?.ToString());
                }

                // A fresh AuthApiWrapper per fetch, initialised from this channel, obtains the
                // token; its result is then shared through the cache.
                var authApiWrapper = new AuthApiWrapper();
                authApiWrapper.InitializeUser(_channel);
                var authCode = await authApiWrapper.GetAuthenticationToken();
                // The 14-minute lifetime set here is the ExpiresAfter that EnsureAuthCodeFresh
                // later measures the remaining life against.
                cachedItem = AuthCache.Store(_authKey?.ToString(), authCode, TimeSpan.FromMinutes(14));
            }

            // The instance field always ends up holding the cache's value, whether it was reused
            // or just stored.
            _authCode = cachedItem.Value;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    public async Task<UserProfile> GetUserProfile()
    {
        // retryCount counts only retried failures; the loop stops when it reaches ApiCallMaxRetry
        // or when 20 minutes of wall-clock time have passed since the call began.
        var retryCount = 0;
        var endTime = DateTime.Now.AddMinutes(20);
        string signature = string.Empty;
        string textToSign = string.Empty;
        try
        {
            while (retryCount < _channel.ApiCallMaxRetry && endTime > DateTime.Now)
            {
                try
                {
                    // Re-authenticates on every pass, so a retry after a forced refresh signs with
                    // the new code.
                    RefreshAuthentication();

                    string path = $"{_userRequestPath}/{_userName}/profile";
                    LuxSciResponse? luxSciResponse;

                    using (var httpClient = new UserHttpClient(_channel))
                    {
                        // Signed text for a GET: auth code, method, path, an empty query line, an
                        // empty body-hash line and a trailing newline.
                        textToSign = _authCode + "\nGET\n" + path + "\n\n\n";
                        signature = GetHmacSignature(textToSign);
                        luxSciResponse = await httpClient.GetUserProfile(path, _authCode, signature);
                    }

                    if (luxSciResponse.Success == 1)
                    {
                        return JsonConvert.DeserializeObject<UserProfile>(luxSciResponse.Data.ToString());
                    }

                    // A response with Success other than 1 is not retried: this exception falls to
                    // the general catch below, is logged, and leaves the loop.
                    throw LuxSciPelneRexException.WithMessage(luxSciResponse.ErrorMessage);
                }
                catch (RetryableHttpClientPelneRexException rrh)
                {
                    // The counter is raised before HandleRetryableException, which compares it
                    // with ApiCallMaxRetry. For example, with ApiCallMaxRetry 3, the third
                    // consecutive 401 makes retryCount 3 and the handler throws instead of
                    // allowing a fourth attempt.
                    retryCount++;
                    HandleRetryableException(rrh, retryCount, out bool shouldRetry);

                    if (shouldRetry)
                    {
                        ProcessRetry("Retry get user profile", retryCount, rrh);
                    }
                    else
                    {
                        // Statuses other than 401 and 429 with no error message in the body end
                        // here: the original retryable exception is rethrown.
                        LoggerHelper.HandleException(rrh);
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    throw;
                }
            }
            // Reached only when the 20-minute window closes between attempts; callers then receive
            // null rather than an exception.
            return null;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    public async Task<Template[]?> GetTemplates()
    {
        var retryCount = 0;
        var endTime = DateTime.Now.AddMinutes(20);
        string signature = string.Empty;
        string textToSign = string.Empty;
        try
        {
            while (retryCount < _channel.ApiCallMaxRetry && endTime > DateTime.Now)
            {
                try
                {
                    // Same loop as GetUserProfile: authenticate under the lock, sign, send, and
                    // retry only what HandleRetryableException allows.
                    RefreshAuthentication();

                    string path = $"{_userRequestPath}/{_userName}/templates";
                    LuxSciResponse? luxSciResponse;

                    using (var httpClient = new UserHttpClient(_channel))
                    {
                        textToSign = _authCode + "\nGET\n" + path + "\n\n\n";
                        signature = GetHmacSignature(textToSign);
                        luxSciResponse = await httpClient.GetTemplates(path, _authCode, signature);
                    }

                    // Failure is tested before deserialising, so a non-success response never
                    // reaches JsonConvert.
                    if (luxSciResponse.Success != 1)
                    {
                        throw LuxSciPelneRexException.WithMessage(luxSciResponse.ErrorMessage);
                    }

                    return JsonConvert.DeserializeObject<Template[]>(luxSciResponse.Data.ToString());
                }
                catch (RetryableHttpClientPelneRexException rrh)
                {
                    retryCount++;
                    HandleRetryableException(rrh, retryCount, out bool shouldRetry);

                    if (shouldRetry)
                    {
                        ProcessRetry("Retry get templates", retryCount, rrh);
                    }
                    else
                    {
                        LoggerHelper.HandleException(rrh);
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    throw;
                }
            }
            // An exhausted window yields an empty array rather than null; CreateTemplate's timeout
            // path treats that as "no template with this title".
            return Array.Empty<Template>();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// With notFoundIsExpected set, a 404 answer means the template does not exist, and null is
    /// returned at once without spending a retry.
    /// </summary>
    public async Task<Template?> GetTemplate(int templateId, bool notFoundIsExpected = false)
    {
        var retryCount = 0;
        var endTime = DateTime.Now.AddMinutes(20);
        string signature = string.Empty;
        string textToSign = string.Empty;

        try
        {
            while (retryCount < _channel.ApiCallMaxRetry && endTime > DateTime.Now)
            {
                try
                {
                    RefreshAuthentication();

                    var path = $"{_userRequestPath}/{_userName}/template/{templateId}";
                    LuxSciResponse? luxSciResponse;

                    // This client is constructed with an extra true flag, as is the one in
                    // DeleteTemplate; the other calls use the one-argument form.
                    using (var httpClient = new UserHttpClient(_channel, true))
                    {
                        textToSign = _authCode + "\nGET\n" + path + "\n\n\n";
                        signature = GetHmacSignature(textToSign);
                        luxSciResponse = await httpClient.GetTemplate(path, _authCode, signature);
                    }

                    if (luxSciResponse.Success == 1)
                    {
                        // A successful response with no data is treated as a template that is not
                        // usable: it is deleted and null is returned.
                        if (luxSciResponse.Data != null)
                        {
                            var template = JsonConvert.DeserializeObject<Template>(luxSciResponse.Data.ToString());
                            return template;
                        }
                        // The delete runs its own full retry loop; any failure there is only
                        // logged, so GetTemplate still returns null.
                        try
                        {
                            await DeleteTemplate(templateId);
                        }
                        catch (Exception ex)
                        {
                            // Keep IT server clean
                            LoggerHelper.HandleException(ex);
                        }
                        return null;
                    }

                    throw LuxSciPelneRexException.WithMessage(luxSciResponse.ErrorMessage);
                }
                catch (RetryableHttpClientPelneRexException rrh)
                {
                    // This check runs before the counter is raised, so an expected 404 consumes no
                    // retry and triggers no forced re-authentication.
                    if (notFoundIsExpected && rrh.StatusCode == HttpStatusCode.NotFound)
                    {
                        // Logged at Verbose level, since a missing template is the normal answer
                        // to an existence check.
                        LoggerHelper.Log($"LuxSci template {templateId} not found; treating as non-existent (expected during existence check).", System.Diagnostics.TraceEventType.Verbose);
                        return null;
                    }
                    retryCount++;
                    HandleRetryableException(rrh, retryCount, out bool shouldRetry);

                    if (shouldRetry)
                    {
                        ProcessRetry("Retry get template", retryCount, rrh);
                    }
                    else
                    {
                        LoggerHelper.HandleException(rrh);
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    throw;
                }
            }
            // As with the other reads, null here means the 20-minute window closed between
            // retries.
            return null;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    public async Task<bool> DeleteTemplate(int templateId)
    {
        var retryCount = 0;
        var endTime = DateTime.Now.AddMinutes(20);
        string signature = string.Empty;
        string textToSign = string.Empty;

        try
        {
            while (retryCount < _channel.ApiCallMaxRetry && endTime > DateTime.Now)
            {
                try
                {
                    RefreshAuthentication();

                    var path = $"{_userRequestPath}/{_userName}/template/{templateId}";
                    LuxSciResponse? luxSciResponse;

                    using (var httpClient = new UserHttpClient(_channel, true))
                    {
                        // The signed method line must match the verb actually sent, here DELETE; a
                        // mismatch produces a signature the server rejects.
                        textToSign = _authCode + "\nDELETE\n" + path + "\n\n\n";
                        signature = GetHmacSignature(textToSign);
                        luxSciResponse = await httpClient.DeleteTemplate(path, _authCode, signature);
                    }

                    if (luxSciResponse.Success == 1)
                    {
                        return true;
                    }

                    throw LuxSciPelneRexException.WithMessage(luxSciResponse.ErrorMessage);
                }
                catch (RetryableHttpClientPelneRexException rrh)
                {
                    retryCount++;
                    HandleRetryableException(rrh, retryCount, out bool shouldRetry);

                    if (shouldRetry)
                    {
                        ProcessRetry("Retry delete template", retryCount, rrh);
                    }
                    else
                    {
                        LoggerHelper.HandleException(rrh);
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    throw;
                }
            }
            // false is returned only when the 20-minute window closes; a rejected delete throws
            // instead.
            return false;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Decides whether a retryable HTTP failure may be attempted again; it either sets canRetry or
    /// throws.
    /// </summary>
    private void HandleRetryableException(RetryableHttpClientPelneRexException rex, int retryCount, out bool canRetry)
    {
        // Defaults to no retry, so every branch that neither returns early nor throws leaves
        // canRetry false.
        canRetry = false;
        LuxSciResponse? luxSciResponse = null;
        try
        {
            // The error body is read only when the client captured it as a MemoryStream; otherwise
            // luxSciResponse stays null and no message is available.
            if (rex.Content is MemoryStream content)
            {
                luxSciResponse = LuxApiHttpClient.Deserialize<LuxSciResponse>(content);
            }

            // Only 401 and 429 are retryable: both force a new auth code, since a 401 after a key
            // change needs a new code and a throttled code is replaced too.
            if (rex.StatusCode == HttpStatusCode.Unauthorized ||
                rex.StatusCode == HttpStatusCode.TooManyRequests)
            {
                // This takes AuthLock and deletes the shared cache entry, so the next pass of
                // every wrapper for this account picks up the new code.
                RefreshAuthentication(forceRefresh: true);
                // Compares the already-incremented count. With ApiCallMaxRetry 3, counts 1 and 2
                // allow a retry, and count 3 throws the exhaustion exception below.
                canRetry = retryCount < _channel.ApiCallMaxRetry;

                if (!canRetry)
                {
                    var sentErrorMessage = "Retry attempts have been exhausted; sending failed{0}";

                    // Appends the server's message when one exists, e.g. "...sending failed with
                    // error: 'x'", otherwise it ends with a full stop.
                    sentErrorMessage = string.IsNullOrEmpty(luxSciResponse?.ErrorMessage)
                        ? string.Format(sentErrorMessage, ".")
                        : string.Format(sentErrorMessage, $" with error: '{luxSciResponse?.ErrorMessage}'");
                    // This exception is thrown from inside the caller's catch block, so it
                    // bypasses the caller's sibling catch and reaches its outer catch, which logs
                    // it.
                    throw new LuxsciSendRetryException($"{sentErrorMessage}", rex);
                }
                return;
            }

            // Any other status with a server message becomes a LuxSciPelneRexException carrying
            // that message and the original exception as inner.
            if (!string.IsNullOrEmpty(luxSciResponse?.ErrorMessage))
            {
                throw LuxSciPelneRexException.WithMessage($"Failed to retry on error {luxSciResponse.ErrorMessage}", rex);
            }
            // Remaining case: another status with no readable message; the caller logs and
            // rethrows the original exception.
            canRetry = false;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    private void ProcessRetry(string description, int retryCount, RetryableHttpClientPelneRexException rEx, bool resendImmediatelyOn401 = false)
    {
        // Only SendMail passes resendImmediatelyOn401. A 401 then retries with no wait, because a
        // new code was just fetched, while a 429 still uses the backoff delay.
        TimeSpan? delayOverride = resendImmediatelyOn401 && rEx.StatusCode == HttpStatusCode.Unauthorized ? TimeSpan.Zero : null;
        DoProcessRetry(description, retryCount, rEx, delayOverride);
    }

    /// <summary>
    /// Timeout retries, used only by CreateTemplate, always use the backoff schedule.
    /// </summary>
    private void ProcessRetry(string description, int retryCount, TimeoutException tEx)
    {
        DoProcessRetry(description, retryCount, tEx);
    }

    /// <summary>
    /// Sleeps, then writes a verbose trace such as "Retry get templates 2 of 5 / Error: ...".
    /// </summary>
    private void DoProcessRetry(
        string description,
        int retryCount,
        Exception ex,
        TimeSpan? delayOverride = null)
    {
        // Get the delay for this retry
        var retryDelay = delayOverride ?? _delays[retryCount - 1];
        // Wait
        if (retryDelay > TimeSpan.Zero)
        {
            // Thread.Sleep blocks the calling thread for the whole delay (up to the 3-minute cap)
            // instead of awaiting it; a zero override skips the sleep entirely.
            Thread.Sleep(Convert.ToInt32(retryDelay.TotalMilliseconds));
        }
        // The trace is written after the wait, just before the next attempt starts.
        _channel.TraceVerboseInformation(
            LuxSciHelper.CreateTraceMessage($"{description}" +
                               $" {retryCount} of {Convert.ToInt32(this._channel.ApiCallMaxRetry)}" +
                               Environment.NewLine +
                               "Error: " + ex.Message, string.Empty));
    }

    /// <summary>
    /// Creates a template with a PUT to the templates collection; the returned template comes from
    /// the server's response data.
    /// </summary>
    public async Task<Template?> CreateTemplate(Template template)
    {
        var retryCount = 0;
        var endTime = DateTime.Now.AddMinutes(20);
        string signature = string.Empty;
        string textToSign = string.Empty;

        try
        {
            while (retryCount < _channel.ApiCallMaxRetry && endTime > DateTime.Now)
            {
                try
                {
                    RefreshAuthentication();

                    var path = $"{_userRequestPath}/{_userName}/templates";
                    LuxSciResponse? luxSciResponse;

                    using (var httpClient = new UserHttpClient(_channel))
                    {
                        // The body-hash line is the lowercase hex SHA-256 of this method's own
                        // trimmed JSON serialization of the template, unlike SendMail, which
                        // hashes the exact stream it transmits.
                        textToSign = _authCode +
                                     "\nPUT\n" +
                                     path +
                                     "\n\n" +
                                     ComputeSha256Hash(JsonConvert.SerializeObject(template).Trim()) +
                                     "\n";
                        signature = GetHmacSignature(textToSign);
                        luxSciResponse = await httpClient.CreateTemplate(path, _authCode, signature, template);
                    }

                    if (luxSciResponse.Success == 1)
                    {
                        return JsonConvert.DeserializeObject<Template>(luxSciResponse.Data.ToString());
                    }

                    throw LuxSciPelneRexException.WithMessage(luxSciResponse.ErrorMessage);
                }
                catch (RetryableHttpClientPelneRexException rrh)
                {
                    retryCount++;
                    HandleRetryableException(rrh, retryCount, out bool shouldRetry);

                    if (shouldRetry)
                    {
                        ProcessRetry("Retry create template", retryCount, rrh);
                    }
                    else
                    {
                        LoggerHelper.HandleException(rrh);
                        throw;
                    }
                }
                catch (TimeoutException tEx)
                {
                    // A timeout leaves it unknown whether the create went through, so the
                    // templates are listed before trying again.
                    LoggerHelper.HandleException(tEx);
                    // This runs synchronously and its own retry loop can take up to 20 minutes; it
                    // re-authenticates under AuthLock itself.
                    var templates = GetTemplates().ConfigureAwait(false).GetAwaiter().GetResult();
                    Template? luxSciTemplate = null;
                    if (templates != null)
                        luxSciTemplate = templates.Where(tpl => tpl.Title == template.Title).FirstOrDefault();
                    if (luxSciTemplate != null)
                        return luxSciTemplate;

                    // No match: the timeout counts as a retry and waits _delays[retryCount - 1].
                    // Here the loop condition alone ends the attempts, so exhaustion returns null
                    // instead of throwing.
                    retryCount++;
                    ProcessRetry("Retry create template", retryCount, tEx);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    throw;
                }
            }
            return null;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
        
    }

    /// <summary>
    /// Fetches the report for one job id from the job/{jobId} path.
    /// </summary>
    public async Task<EmailReport?> JobStatus(int jobId)
    {
        var retryCount = 0;
        var endTime = DateTime.Now.AddMinutes(20);
        string signature = string.Empty;
        string textToSign = string.Empty;

        try
        {
            while (retryCount < _channel.ApiCallMaxRetry && endTime > DateTime.Now)
            {
                try
                {
                    RefreshAuthentication();

                    var path = $"{_userRequestPath}/{_userName}/job/{jobId}";
                    LuxSciResponse? luxSciResponse;

                    using (var httpClient = new UserHttpClient(_channel))
                    {
                        textToSign = _authCode + "\nGET\n" + path + "\n\n\n";
                        signature = GetHmacSignature(textToSign);
                        luxSciResponse = await httpClient.JobStatus(path, _authCode, signature);
                    }

                    if (luxSciResponse.Success == 1)
                    {
                        // The response data is deserialized as one EmailReport; null is returned
                        // only if the 20-minute window closes.
                        return JsonConvert.DeserializeObject<EmailReport>(luxSciResponse.Data.ToString());
                    }

                    throw LuxSciPelneRexException.WithMessage(luxSciResponse.ErrorMessage);
                }
                catch (RetryableHttpClientPelneRexException rrh)
                {
                    retryCount++;
                    HandleRetryableException(rrh, retryCount, out bool shouldRetry);

                    if (shouldRetry)
                    {
                        ProcessRetry("Retry get job status", retryCount, rrh);
                    }
                    else
                    {
                        LoggerHelper.HandleException(rrh);
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    throw;
                }
            }
            return null;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Lists jobs through the jobs path. It uses the client's JobStatus call and deserializes the
    /// data as a list of EmailReport.
    /// </summary>
    public async Task<List<EmailReport>?> Jobs()
    {
        var retryCount = 0;
        var endTime = DateTime.Now.AddMinutes(20);
        string signature = string.Empty;
        string textToSign = string.Empty;

        try
        {
            while (retryCount < _channel.ApiCallMaxRetry && endTime > DateTime.Now)
            {
                try
                {
                    RefreshAuthentication();

                    var path = $"{_userRequestPath}/{_userName}/jobs";
                    LuxSciResponse? luxSciResponse;

                    using (var httpClient = new UserHttpClient(_channel))
                    {
                        textToSign = _authCode + "\nGET\n" + path + "\n\n\n";
                        signature = GetHmacSignature(textToSign);
                        luxSciResponse = await httpClient.JobStatus(path, _authCode, signature);
                    }

                    if (luxSciResponse.Success == 1)
                    {
                        return JsonConvert.DeserializeObject<List<EmailReport>>(luxSciResponse.Data.ToString());
                    }

                    throw LuxSciPelneRexException.WithMessage(luxSciResponse.ErrorMessage);
                }
                catch (RetryableHttpClientPelneRexException rrh)
                {
                    retryCount++;
                    HandleRetryableException(rrh, retryCount, out bool shouldRetry);

                    if (shouldRetry)
                    {
                        ProcessRetry("Retry get jobs", retryCount, rrh);
                    }
                    else
                    {
                        LoggerHelper.HandleException(rrh);
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    throw;
                }
            }
            return null;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }


    /// <summary>
    /// Updates the template identified by template.TemplateId with a POST; true means the server
    /// reported success.
    /// </summary>
    public async Task<bool> UpdateTemplate(Template template)
    {
        var retryCount = 0;
        var endTime = DateTime.Now.AddMinutes(20);
        string signature = string.Empty;
        string textToSign = string.Empty;

        try
        {
            while (retryCount < _channel.ApiCallMaxRetry && endTime > DateTime.Now)
            {
                try
                {
                    RefreshAuthentication();

                    var path = $"{_userRequestPath}/{_userName}/template/{template.TemplateId}";
                    LuxSciResponse? luxSciResponse;

                    using (var httpClient = new UserHttpClient(_channel))
                    {
                        // Same body-hash scheme as CreateTemplate, but the signed method line is
                        // POST.
                        textToSign = _authCode +
                                     "\nPOST\n" +
                                     path +
                                     "\n\n" +
                                     ComputeSha256Hash(JsonConvert.SerializeObject(template).Trim()) +
                                     "\n";
                        signature = GetHmacSignature(textToSign);
                        luxSciResponse = await httpClient.UpdateTemplate(path, _authCode, signature, template);
                    }

                    if (luxSciResponse.Success == 1)
                    {
                        return true;
                    }

                    throw LuxSciPelneRexException.WithMessage(luxSciResponse.ErrorMessage);
                }
                catch (RetryableHttpClientPelneRexException rrh)
                {
                    retryCount++;
                    HandleRetryableException(rrh, retryCount, out bool shouldRetry);
                    // Retries follow the shared 401/429 rule; exhaustion surfaces as the exception
                    // thrown by HandleRetryableException.
                    if (shouldRetry)
                    {
                        ProcessRetry("Retry update template", retryCount, rrh);
                    }
                    else
                    {
                        LoggerHelper.HandleException(rrh);
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    throw;
                }
            }
            return false;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
        
    }

    /// <summary>
    /// Returns true only on success; every other end throws, either as a LuxSciPelneRexException,
    /// as outcome-unknown, or as LuxsciSendRetryException when the loop runs out.
    /// </summary>
    public async Task<bool> SendMail(NonSecureEmail emailRequest)
    {
        var retryCount = 0;
        var endTime = DateTime.Now.AddMinutes(20);
        string signature = string.Empty;
        string textToSign = string.Empty;

        // TOCTTOU: LuxSci has NO idempotency key on send, and its API is
        // a past-only log. A response/transport failure after the long
        // LuxSci processing window cannot distinguish "LuxSci never
        // finished the send" from "LuxSci processed it and its response
        // was lost", so the loop ends and the delivery layer probes the
        // sent report for this message before resending.
        DateTime started = DateTime.UtcNow;
        // Holds the most recent retried failure, so the exhaustion exception after the loop
        // carries a cause.
        Exception? lastRetryable = null;

        try
        {
            while (retryCount < _channel.ApiCallMaxRetry && endTime > DateTime.Now)
            {
                try
                {
                    // Short critical section, shared with every
                    // regular wrapper: only the cache lookup and the
                    // atomic refetch run under the lock. Crucially
                    // NOT the actual SendMail - workers need that in
                    // parallel. The signature is then computed from
                    // THIS code in THIS same pass (see below), so no
                    // key switch can bind a signature to another
                    // key's code.
                    EnsureAuthCodeFresh();

                    var path = $"{_userRequestPath}/{_userName}/email/send";
                    LuxSciResponse? luxSciResponse;

                    // The send client is built with extra flags and has the delivery layer's retry
                    // observer attached, so its own transport retries are reported through
                    // OnSendRetryObserved.
                    using (var httpClient = new UserHttpClient(_channel, false, true, true)
                           { OnRetryObserved = OnSendRetryObserved })
                    {
                        // CLOSED SERIALIZE->DIGEST->SEND CHAIN. The
                        // body stream is the single source of truth:
                        // its bytes BECOME the digest AND the wire
                        // content. The digest is taken from that
                        // stream - never from an independent
                        // computation. Once the send is started the
                        // stream is handed over; it is disposed here
                        // only if the send was never started.
                        var jsonStream = LuxApiHttpClient.SerializeToPooledJson(emailRequest);
                        // Guards the pooled stream: it is disposed in the finally only if the send
                        // never started, e.g. when hashing or signing throws.
                        var ownershipTransferred = false;
                        try
                        {
                            // ComputeSha256Hash(Stream) rewinds the stream before and after
                            // hashing, so the client then reads it from position 0 and transmits
                            // exactly the bytes that were hashed.
                            textToSign = _authCode +
                                             "\nPOST\n" +
                                             path +
                                             "\n\n" +
                                             ComputeSha256Hash(jsonStream) +
                                         "\n";
                            signature = GetHmacSignature(textToSign);

                            // Set before the await, so even when SendTransmittedRequest throws,
                            // the finally leaves the stream to whoever received it.
                            ownershipTransferred = true;
                            // Every transport failure other than 401 and 429 comes back from this
                            // call as LuxSciSendOutcomeUnknownException, which the general catch
                            // below logs and rethrows without another attempt.
                            luxSciResponse = await SendTransmittedRequest(
                                () => httpClient.SendMailNonSecure(path, _authCode, signature, jsonStream),
                                started,
                                retryCount);
                        }
                        finally
                        {
                            if (!ownershipTransferred)
                            {
                                jsonStream.Dispose();
                            }
                        }
                    }

                    if (luxSciResponse.Success != 1)
                    {
                        // The API validates two signatures per send: the
                        // HMAC over api-secret-key plus the auth code,
                        // and a second request signature. When LDAP auth
                        // blocks rapid resends it the response is NOT a
                        // 401 but a 422 whose ErrorMessage begins
                        // "Invalid request signature ...". That error is
                        // retried up to MaxRetry here and must NOT be
                        // handled as a retryable HttpClient exception
                        // below, or it escapes the retry loop and aborts
                        // the send on the first attempt.
                        if (luxSciResponse.ErrorMessage.Contains(
                                "Invalid request signature",
                                StringComparison.InvariantCultureIgnoreCase) &&
                            retryCount < _channel.ApiCallMaxRetry)
                        {
                            // The text to sign is traced with the auth code replaced by
                            // "[redacted]", leaving only the method, path and body hash readable.
                            TraceErrorMessage(
                                "Retry send email",
                                _channel.Name,
                                retryCount,
                                Convert.ToInt32(_channel.ApiCallMaxRetry),
                                luxSciResponse.ErrorMessage,
                                signature,
                                string.IsNullOrEmpty(_authCode) ? textToSign : textToSign.Replace(_authCode, "[redacted]"));

                            // Kept as the terminal failure so exhaustion
                            // after long auth throttling surfaces the API
                            // rejection instead of a message-less retry loop.
                            lastRetryable = LuxSciPelneRexException.WithMessage(luxSciResponse.ErrorMessage);

                            // Retries with no delay; the next pass runs EnsureAuthCodeFresh again
                            // and re-serializes the request into a new stream. With
                            // ApiCallMaxRetry 3, three rejections in a row end the loop with
                            // retryCount 3.
                            retryCount++;
                            continue;
                        }

                        // Any other non-success response is final and is not retried.
                        throw LuxSciPelneRexException.WithMessage(luxSciResponse.ErrorMessage);
                    }

                    return true;
                }
                catch (RetryableHttpClientPelneRexException rrh) when (
                    rrh.StatusCode == HttpStatusCode.Unauthorized ||
                    rrh.StatusCode == HttpStatusCode.TooManyRequests)
                {
                    retryCount++;
                    lastRetryable = rrh;
                    HandleRetryableException(rrh, retryCount, out bool shouldRetry);

                    if (shouldRetry)
                    {
                        // A 401 resends at once because the handler just forced a new code; a 429
                        // waits the backoff delay.
                        ProcessRetry("Retry send email", retryCount, rrh, resendImmediatelyOn401: true);
                    }
                    else
                    {
                        LoggerHelper.HandleException(rrh);
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    throw;
                }
            }

            // Reached when signature rejections used up the attempts or the 20-minute window
            // closed. The count reported is the number of failures that were retried.
            throw new LuxsciSendRetryException(
                $"Retry attempts have been exhausted after {retryCount} attempt(s); sending failed.",
                lastRetryable);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// The outcome-unknown boundary around the one send POST. Once the
    /// request was handed to the client, ANY failure - including a
    /// transport or timeout exception escaping the client, not only a
    /// classified response - means the server may have accepted. The
    /// send must never re-POST (LuxSci has no idempotency key and
    /// nothing on its side de-duplicates a replay), so such a failure
    /// is wrapped as outcome-unknown. Explicit 401/429 rejections are
    /// passed through unchanged and stay retryable.
    /// </summary>
    private static async Task<LuxSciResponse> SendTransmittedRequest(
        Func<Task<LuxSciResponse>> send,
        DateTime startedUtc,
        int attempt)
    {
        // Sole point where a transmitted send may fail; the send delegate is invoked exactly once.
        try
        {
            return await send().ConfigureAwait(false);
        }
        catch (RetryableHttpClientPelneRexException rex) when (
            rex.StatusCode == HttpStatusCode.Unauthorized ||
            rex.StatusCode == HttpStatusCode.TooManyRequests)
        {
            // An explicit 401 or 429 means the server rejected the request, so it is rethrown
            // unchanged for SendMail's retry catch.
            throw;
        }
        catch (Exception ex)
        {
            // Measured from the start of SendMail, not from this attempt; started and this value
            // are both UTC, so a local clock change does not skew the figure.
            var elapsed = DateTime.UtcNow - startedUtc;
            // Adds the HTTP status when the failure was a classified response, e.g. " (HTTP 500)";
            // transport exceptions get no status.
            var status = ex is RetryableHttpClientPelneRexException rre
                ? $" (HTTP {(int)rre.StatusCode})"
                : string.Empty;
            // attempt is the zero-based retryCount, so the message shows it plus one. For example,
            // a failure on the second pass 95 seconds in reads "Attempt 2, 95s after the first
            // attempt".
            throw new LuxSciSendOutcomeUnknownException(
                $"Send-mail request was transmitted but the outcome is unknown{status}: {ex.Message}. " +
                $"Attempt {attempt + 1}, {elapsed.TotalSeconds:F0}s after the first attempt. " +
                "Verify against the LuxSci sent report before resending.",
                ex);
        }
    }

    /// <summary>
    /// Hot path for the send loop. Any cached code still fresh by
    /// LuxSciConstants.AuthCodeMinimumRemainingLife is used as-is; only a
    /// code inside that window (or absent) is refetched, and the lookup and
    /// refetch run under the shared lock so a concurrent key's authenticate
    /// stays safe. GetUserProfile and the other non-send calls keep the
    /// unconditional RefreshAuthentication snapshot.
    /// </summary>
    private void EnsureAuthCodeFresh()
    {
        // Used by SendMail and the report probes; unlike RefreshAuthentication, it reuses a cached
        // code without refetching when enough life is left.
        try
        {
            lock (AuthLock)
            {
                // Same shared cache key as Authenticate, so a code fetched by any wrapper for this
                // account can be reused here.
                var cached = AuthCache.GetCacheItem(_authKey?.ToString());
                if (cached != null)
                {
                    // Remaining life is the lifetime minus the age. A code stored for 14 minutes
                    // and created 12 minutes ago has 2 minutes left; if the minimum were 3
                    // minutes, it would be refetched.
                    var remaining = cached.ExpiresAfter - (DateTimeOffset.Now - cached.Created);
                    if (remaining >= LuxSciConstants.AuthCodeMinimumRemainingLife)
                    {
                        _authCode = cached.Value;
                        return;
                    }
                }
                // Absent or near-expired codes are replaced with a forced refresh. The async call
                // is waited on synchronously because a lock body cannot await, so the thread
                // blocks for the duration of the token request.
                Authenticate(forceRefresh: true).ConfigureAwait(false).GetAwaiter().GetResult();
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Probes LuxSci's smtp/sent and smtp/delivery reports for a delivery
    /// recorded for this message (the `chid` custom header). Query-based
    /// read of a past-only log: success while a send's outcome is unknown
    /// resolves it without resending. The delivery endpoint can lag the
    /// sent report, so the queued state is checked separately.
    /// </summary>
    public async Task<bool> IsMessageInSentReport(string trackingId, DateTime afterUtc)
    {
        // A blank id would make the chid header filter meaningless, so it is rejected before any
        // request.
        if (string.IsNullOrWhiteSpace(trackingId))
        {
            throw new ArgumentException("A tracking id is required to query the sent report.", nameof(trackingId));
        }

        // The sent report is checked first; the delivery report's queued state is queried only
        // when the sent report shows no match.
        if (await IsMessageInReport("sent", null, trackingId, afterUtc).ConfigureAwait(false))
        {
            return true;
        }
        return await IsMessageInReport("delivery", "queued", trackingId, afterUtc).ConfigureAwait(false);
    }

    /// <summary>
    /// Queries one SMTP event report for the tracking id and returns whether it matches; failing to
    /// find out throws rather than returning false.
    /// </summary>
    private async Task<bool> IsMessageInReport(string emailEvent, string? state, string trackingId, DateTime afterUtc)
    {
        var retryCount = 0;
        var endTime = DateTime.Now.AddMinutes(20);
        string signature = string.Empty;
        string textToSign = string.Empty;

        try
        {
            while (retryCount < _channel.ApiCallMaxRetry && endTime > DateTime.Now)
            {
                try
                {
                    // Uses the send path's freshness check, so a probe right after an
                    // outcome-unknown send can reuse the code that send used.
                    EnsureAuthCodeFresh();

                    var path = $"{_userRequestPath}/{_userName}/report/email/smtp/{emailEvent}";
                    // The same query string is signed and appended to the URL, so its order and
                    // encoding must match in both places.
                    var query = BuildReportQuery(trackingId, afterUtc, state);
                    LuxSciResponse? luxSciResponse;

                    using (var httpClient = new UserHttpClient(_channel))
                    {
                        // A GET with a query: the query fills the fourth line of the signed text
                        // and the body-hash line stays empty.
                        textToSign = _authCode + "\nGET\n" + path + "\n" + query + "\n\n";
                        signature = GetHmacSignature(textToSign);
                        luxSciResponse = await httpClient.GetEmailSentReport(path + "?" + query, _authCode, signature);
                    }

                    if (luxSciResponse.Success != 1)
                    {
                        throw LuxSciPelneRexException.WithMessage(luxSciResponse.ErrorMessage);
                    }

                    var report = JsonConvert.DeserializeObject<EmailReport>(luxSciResponse.Data.ToString());
                    // A present but empty report deserializes to a non-null object with zero
                    // counts and returns false, meaning the message is not recorded.
                    return ReportHasMatch(report);
                }
                catch (RetryableHttpClientPelneRexException rrh)
                {
                    retryCount++;
                    HandleRetryableException(rrh, retryCount, out bool shouldRetry);

                    if (shouldRetry)
                    {
                        ProcessRetry("Retry sent-report lookup", retryCount, rrh);
                    }
                    else
                    {
                        LoggerHelper.HandleException(rrh);
                        throw;
                    }
                }
            }
            // Ends in an exception, never false, because false would tell the caller the message
            // was not accepted and so allow a resend.
            throw LuxSciPelneRexException.WithMessage(
                $"The LuxSci {emailEvent} report lookup did not complete within {retryCount} attempt(s); acceptance is unresolved.");
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// The report query string, in the canonical order that is also the
    /// order the API signature is computed over: one after_date filter,
    /// matches=1, and the tracking id matched exactly on the chid header,
    /// optionally narrowed to a delivery state.
    /// </summary>
    public static string BuildReportQuery(string trackingId, DateTime afterUtc, string? state)
    {
        // The time is formatted as given, with no time-zone conversion, and URL-encoded, so the
        // space becomes "+".
        var afterValue = HttpUtility.UrlEncode(afterUtc.ToString("yyyy-MM-dd HH:mm:ss"));
        // Always requests the first row with matches=1 and an exact "is" match on the chid header;
        // the tracking id is URL-encoded, e.g. "a b" becomes "a+b".
        var query = "tracked_headers=true&first_row=0&matches=1&after_date=" + afterValue +
                    "&header1=chid&header1_operator=" + "is" +
                    "&header1_value=" + HttpUtility.UrlEncode(trackingId);
        if (!string.IsNullOrEmpty(state))
        {
            // state is appended without encoding, so it must already be URL-safe, as the "queued"
            // value passed by IsMessageInSentReport is.
            query += "&state=" + state;
        }
        return query;
    }

    /// <summary>
    /// A report matches when it carries a positive total, a positive match
    /// count, or at least one row.
    /// </summary>
    public static bool ReportHasMatch(EmailReport? report)
    {
        // With no positive Total or Matches, a null Rows makes the lifted comparison false. So a
        // report with zero counts and no rows, or a null report, is no match.
        return report != null && (report.Total > 0 || report.Matches > 0 || (report.Rows?.Length > 0));
    }

    /// <summary>
    /// Fetches one page of an SMTP event report filtered to this channel's tracked messages; start
    /// and count select the rows (25000 by default).
    /// </summary>
    public async Task<EmailReport> GetSMTPReport(
        string emailEvent,
        DateTime afterDateTime,
        long start = 0,
        int count = 25000,
        ReportDestination? destination = null)
    {
        var retryCount = 0;
        var endTime = DateTime.Now.AddMinutes(20);
        string signature = string.Empty;
        string textToSign = string.Empty;

        try
        {
            while (retryCount < _channel.ApiCallMaxRetry && endTime > DateTime.Now)
            {
                try
                {
                    RefreshAuthentication();

                    var afterDate = HttpUtility.UrlEncode(afterDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    var path = $"{_userRequestPath}/{_userName}/report/email/smtp/{emailEvent}";
                    // The "fbl" event is served from report/email/fbl rather than the smtp
                    // subpath; every other event uses report/email/smtp/{event}.
                    if (emailEvent.Equals("fbl"))
                        path = $"{_userRequestPath}/{_userName}/report/email/{emailEvent}";
                    // Filters with a "like" match on "_" followed by the channel ID in "N" format
                    // (32 hex digits, no hyphens), selecting messages whose chid header carries
                    // this channel's id.
                    var query = "tracked_headers=true&first_row=" + start + "&matches=" + count + "&after_date=" + afterDate + "&header1=chid" + "&header1_operator=" + "like" + "&header1_value=_" + _channel.ID.ToString("N");
                    // Clicks, opens and delivery also ask for their event date column; other
                    // events add nothing.
                    switch (emailEvent)
                    {
                        case "clicks":
                            query += "&click_date=1";
                            break;
                        
                        case "opens":
                            query += "&open_date=1";
                            break;
                        
                        case "delivery":
                            query += "&delivery_date=1";
                            break;
                    }
                    

                    
                    if (destination != null)
                    {
                        // The directory and password go in through their Escaped properties; the
                        // other destination values are inserted as they are. The same text is
                        // signed and sent.
                        query += $"&destination={destination.Destination}&destination_directory={destination.EscapedDirectory}&destination_hostname={destination.HostName}&destination_password={destination.EscapedPassword}&destination_username={destination.UserName}";
                    }
                    
                   
                    LuxSciResponse? luxSciResponse;

                    using (var httpClient = new UserHttpClient(_channel))
                    {
                        textToSign = _authCode + "\nGET\n" + path + "\n" + query + "\n\n";
                        signature = GetHmacSignature(textToSign);
                        luxSciResponse = await httpClient.GetEmailSentReport(path + "?" + query, _authCode, signature);
                    }

                    if (luxSciResponse.Success == 1)
                    {
                        var report = JsonConvert.DeserializeObject<EmailReport>(luxSciResponse.Data.ToString());
                        // ReportName is set to the event name so that callers can tell which
                        // report a result came from.
                        if(report != null)
                            report.ReportName = emailEvent;
                        return report;
                    }
                    throw LuxSciPelneRexException.WithMessage(luxSciResponse.ErrorMessage);
                }
                catch (RetryableHttpClientPelneRexException rrh)
                {
                    retryCount++;
                    HandleRetryableException(rrh, retryCount, out bool shouldRetry);
                    if (shouldRetry)
                    {
                        ProcessRetry("Retry get email events", retryCount, rrh);
                    }
                    else
                    {
                        LoggerHelper.HandleException(rrh);
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    throw;
                }
            }
            // The window closing between retries returns null despite the non-nullable return
            // type.
            return null!;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    public async Task<List<UserSuppression>?> GetUserSuppressionList()
    {
        var retryCount = 0;
        var endTime = DateTime.Now.AddMinutes(20);
        string signature = string.Empty;
        string textToSign = string.Empty;

        try
        {
            while (retryCount < _channel.ApiCallMaxRetry && endTime > DateTime.Now)
            {
                try
                {
                    RefreshAuthentication();

                    // Built fresh on every pass, so a retried attempt does not keep rows from an
                    // earlier one.
                    List<UserSuppression> userSuppression = new List<UserSuppression>();
                    var path = $"{_userRequestPath}/{_userName}/suppression";
                    LuxSciResponse? luxSciResponse;

                    using (var httpClient = new UserHttpClient(_channel))
                    {
                        textToSign = _authCode + "\nGET\n" + path + "\n\n\n";
                        signature = GetHmacSignature(textToSign);
                        luxSciResponse = await httpClient.GetUserSuppression(path, _authCode, signature);
                    }

                    if (luxSciResponse.Success != 1)
                    {
                        throw LuxSciPelneRexException.WithMessage(luxSciResponse.ErrorMessage);
                    }

                    // The data is an array of row arrays: column 0 holds the email and column 5
                    // the creation date; a row with fewer than six entries throws
                    // IndexOutOfRangeException.
                    var userSuppressions = JsonConvert.DeserializeObject<object[][]>(luxSciResponse.Data.ToString());
                    DateTime date;
                    foreach (var userSuppres in userSuppressions)
                    {
                        // An unparseable date leaves DateTimeCreated at default(DateTime) instead
                        // of failing the list; parsing uses the current culture.
                        DateTime.TryParse(userSuppres[5].ToString(), out date);
                        userSuppression.Add(new UserSuppression
                        {
                            Email = userSuppres[0].ToString(),
                            DateTimeCreated = date
                        });
                    }
                    return userSuppression;
                }
                catch (RetryableHttpClientPelneRexException rrh)
                {
                    retryCount++;
                    HandleRetryableException(rrh, retryCount, out bool shouldRetry);
                    if (shouldRetry)
                    {
                        ProcessRetry("Retry get user suppression list", retryCount, rrh);
                    }
                    else
                    {
                        LoggerHelper.HandleException(rrh);
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    throw;
                }
            }
            return null;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    public async Task<bool> DeleteUserSuppression(string email)
    {
        var retryCount = 0;
        var endTime = DateTime.Now.AddMinutes(20);
        string signature = string.Empty;
        string textToSign = string.Empty;

        try
        {
            while (retryCount < _channel.ApiCallMaxRetry && endTime > DateTime.Now)
            {
                try
                {
                    RefreshAuthentication();
                    // The email is inserted into the path unencoded, and that same string is both
                    // signed and requested.
                    var path = $"{_userRequestPath}/{_userName}/suppression/{email}";
                    LuxSciResponse? luxSciResponse;

                    using (var httpClient = new UserHttpClient(_channel))
                    {
                        textToSign = _authCode + "\nDELETE\n" + path + "\n\n\n";
                        signature = GetHmacSignature(textToSign);
                        luxSciResponse = await httpClient.DeleteUserSupression(path, _authCode, signature);
                    }

                    if (luxSciResponse.Success == 1)
                    {
                        return true;
                    }

                    throw LuxSciPelneRexException.WithMessage(luxSciResponse.ErrorMessage);
                }
                catch (RetryableHttpClientPelneRexException rrh)
                {
                    retryCount++;
                    HandleRetryableException(rrh, retryCount, out bool shouldRetry);
                    if (shouldRetry)
                    {
                        ProcessRetry("Retry delete user suppression", retryCount, rrh);
                    }
                    else
                    {
                        LoggerHelper.HandleException(rrh);
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    throw;
                }
            }
            return false;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Used by every non-send call on each pass: it re-checks the cache and, when forceRefresh is
    /// set, always fetches a new code.
    /// </summary>
    public void RefreshAuthentication(bool forceRefresh = false)
    {
        try
        {
            // Atomic check+Authenticate+read across ALL LuxSci
            // wrappers (see the AuthLock note in the fields): an
            // unlocked window lets one wrapper's refetch leave
            // another bound to a code from a different key, so
            // signatures keyed for the other account then fail.
            // SendMail bypasses this (its short critical section in
            // EnsureAuthCodeFresh, then full concurrency).
            lock (AuthLock)
            {
                // Blocks on the async Authenticate inside the lock, since await is not allowed
                // there; other wrappers wait for the whole token fetch.
                Authenticate(forceRefresh).ConfigureAwait(false).GetAwaiter().GetResult();
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Verbose trace used for SendMail's signature rejections; it adds the signature and the text
    /// to sign to the usual retry line.
    /// </summary>
    private void TraceErrorMessage(
        string action,
        string channelName,
        int retryCount,
        int maxRetryCount,
        string errorMessage,
        string signature,
        string textToSign)
    {
        _channel.TraceVerboseInformation(
            LuxSciHelper.CreateTraceMessage(
                $"{action}" +
                $" {retryCount} of {maxRetryCount}" +
                Environment.NewLine +
                "Error: " +
                errorMessage +
                Environment.NewLine +
                "Signature: " +
                signature +
                Environment.NewLine +
                "Text to sign: " +
                textToSign,
                channelName));
    }
    /// <summary>
    /// Returns the HMAC-SHA256 of the text as 64 uppercase hex characters; BitConverter writes
    /// "AB-CD-..." and the hyphens are removed.
    /// </summary>
    private string GetHmacSignature(string textToSign)
    {
        HMACSHA256 sha256 = new HMACSHA256(Encoding.UTF8.GetBytes(_apiSecretKey?.ToString()));
        byte[] hashMessage = sha256.ComputeHash(Encoding.UTF8.GetBytes(textToSign));
        return BitConverter.ToString(hashMessage).Replace("-", string.Empty);
    }

    /// <summary>
    /// The body-hash line uses lowercase hex, unlike the uppercase signature from GetHmacSignature.
    /// </summary>
    private static string ComputeSha256Hash(string rawData)
    {
        return ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(rawData)));
    }

    private static string ComputeSha256Hash(Stream data)
    {
        try
        {
            // Rewinding first hashes the whole stream whatever its position; rewinding after lets
            // the HTTP client send it from the start. The stream must be seekable.
            data.Position = 0;
            var hash = SHA256.HashData(data);
            data.Position = 0;
            return ToHexString(hash);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    private static string ToHexString(byte[] bytes)
    {
        try
        {
            // A SHA-256 hash is 32 bytes, so the result is 64 characters; a capacity of 128 leaves
            // room.
            var sb = new StringBuilder(128);
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }
}
