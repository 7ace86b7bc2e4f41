/*
 * Wraps calls to the remote user API. Each public method stores the caller's request path, applies
 * the given authentication code and HMAC signature, then hands off to one of the inherited GET,
 * POST, PUT, DELETE or JSON-stream helpers and returns its LuxSciResponse. Path and credentials
 * are instance state shared by all methods, so every call overwrites them before sending. The
 * helper must run only after both are set.
 */
namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Api;

using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.IO;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

[Localizable(false)]
public class UserHttpClient : LuxApiHttpClient
{
    /// <summary>
    /// Host and request timeout come from the channel; the three flags go to the base client
    /// unchanged and default to false.
    /// </summary>
    public UserHttpClient(
        ChannelLuxSci channel,
        bool ignoreNotFoundError = false,
        bool ignoreTooManyRequest = false,
        bool nonIdempotentSend = false) 
        : base(channel.Host,
              channel.RequestTimeout,
              ignoreNotFoundError,
              ignoreTooManyRequest,
              nonIdempotentSend)
    {
        // This is only a default path; every method below replaces it with its own path argument
        // before sending.
        this.RequestPath = "/perl/api/v2/user";
        this.Channel = channel;
    }

    public async Task<LuxSciResponse> GetUserProfile(
        string path,
        string authenticationCode,
        string hmacSignature)
    {
        this.RequestPath = path;
        // Set after the path and before the GET so the request carries this call's credentials
        // rather than those left by an earlier call on the same instance.
        this.SetAuthentication(authenticationCode, hmacSignature);
        return await this.GetDataAsync();
    }

    public async Task<LuxSciResponse> SendMailNonSecure(
        string path,
        string authenticationCode,
        string hmacSignature,
        MemoryStream jsonStream)
    {
        this.RequestPath = path;
        this.SetAuthentication(authenticationCode, hmacSignature);
        // The caller owns the stream and its content; it is passed straight to the base helper
        // without being read here.
        return await this.PostJsonStreamAsync(jsonStream);
    }

    public async Task<LuxSciResponse> GetEmailSentReport(
       string path,
        string authenticationCode,
        string hmacSignature)
    {
        this.RequestPath = path;
        this.SetAuthentication(authenticationCode, hmacSignature);
        return await this.GetDataAsync();
    }

    public async Task<LuxSciResponse> CreateTemplate(
        string path,
        string authenticationCode,
        string hmacSignature,
        Template template)
    {
        this.RequestPath = path;
        this.SetAuthentication(authenticationCode, hmacSignature);
        // Creation goes through the PUT JSON helper, while UpdateTemplate uses the POST helper for
        // the same Template type.
        return await this.PutAsJsonAsync(template);
    }

    public async Task<LuxSciResponse> UpdateTemplate(
        string path,
        string authenticationCode,
        string hmacSignature,
        Template template)
    {
        this.RequestPath = path;
        this.SetAuthentication(authenticationCode, hmacSignature);
        return await this.PostAsJsonAsync(template);
    }

    public async Task<LuxSciResponse> GetTemplates(
        string path,
        string authenticationCode,
        string hmacSignature)
    {
        this.RequestPath = path;
        this.SetAuthentication(authenticationCode, hmacSignature);
        return await this.GetDataAsync();
    }

    public async Task<LuxSciResponse> DeleteTemplate(
        string path,
        string authenticationCode,
        string hmacSignature)
    {
        this.RequestPath = path;
        this.SetAuthentication(authenticationCode, hmacSignature);
        return await this.DeleteDataAsync();
    }

    public async Task<LuxSciResponse> GetTemplate(
        string path,
        string authenticationCode,
        string hmacSignature)
    {
        this.RequestPath = path;
        this.SetAuthentication(authenticationCode, hmacSignature);
        return await this.GetDataAsync();
    }

    public async Task<LuxSciResponse> JobStatus(
        string path,
        string authenticationCode,
        string hmacSignature)
    {
        this.RequestPath = path;
        this.SetAuthentication(authenticationCode, hmacSignature);
        return await this.GetDataAsync();
    }

    public async Task<LuxSciResponse> GetUserSuppression(
        string path,
        string authenticationCode,
        string hmacSignature)
    {
        this.RequestPath = path;
        this.SetAuthentication(authenticationCode, hmacSignature);
        return await this.GetDataAsync();
    }

    public async Task<LuxSciResponse> DeleteUserSupression(
        string path,
        string authenticationCode,
        string hmacSignature)
    {
        this.RequestPath = path;
        this.SetAuthentication(authenticationCode, hmacSignature);
        // Uses the DELETE helper with the path exactly as given; no body is passed from here.
        return await this.DeleteDataAsync();
    }
}
