/*
 * Sends GET requests to the survey service's REST endpoints and turns the JSON answers into data
 * contracts. Connect reads the account. GetSurveys and GetSurveyCampaigns go through GetAllPages,
 * which asks page by page until it reaches the page count the service reports. Every request
 * passes through Get, which picks the path for the endpoint, appends the token and decrypted
 * secret as query parameters, and blocks on one HttpClient shared by all instances.
 */
using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientPlugins.SurveyGizmo.DataContracts;
using PelneRex.Resonance.Process.Interactions.Channels;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo
{
    /// <summary>
    /// Calls the Alchemer REST API (v5) for one channel: the account (the connection test), the
    /// surveys and their campaigns. Each call is signed with the channel's API token and secret.
    /// </summary>
    public class ChannelSurveyGizmoInstance : ChannelSubscriptionInstanceBase
    {
        /// <summary>
        /// Sent as resultsperpage on paged requests only; the account request carries no paging.
        /// </summary>
        private const int ResultsPerPage = 500;
        private static readonly HttpClient _httpClient = new HttpClient();

        public ChannelSurveyGizmoInstance(ChannelSurveyGizmo channel)
            : base(channel)
        {
        }

        /// <summary>
        /// Throws the channel-not-found exception when Channel is not a ChannelSurveyGizmo, so a
        /// request fails before any URL is built.
        /// </summary>
        private ChannelSurveyGizmo SurveyGizmoChannel =>
            Channel as ChannelSurveyGizmo ?? throw SurveyGizmoPelneRexException.SurveyGizmoChannelNotFound();

        /// <summary>
        /// Reads the account; throws when the service does not answer with result_ok.
        /// </summary>
        public Account Connect()
        {
            var result = Get<AccountResult>(SurveyGizmoServiceEndPoint.Account, null, null);
            if (!result.Success || result.Data == null)
            {
                // With no ErrorMessage a generic account exception is thrown; otherwise the
                // reply's own "code: message" text is used.
                throw result.ErrorMessage == null
                    ? SurveyGizmoPelneRexException.AccountWasNotAbleToRetrieve()
                    : SurveyGizmoPelneRexException.WithMessage($"{result.ErrorCode}: {result.ErrorMessage}");
            }
            return result.Data;
        }

        public List<Survey> GetSurveys()
        {
            return GetAllPages<Survey>(SurveyGizmoServiceEndPoint.AllSurveys, null);
        }

        public List<SurveyCampaign> GetSurveyCampaigns(string surveyId)
        {
            return GetAllPages<SurveyCampaign>(SurveyGizmoServiceEndPoint.SurveyCampaigns, surveyId);
        }

        private List<T> GetAllPages<T>(SurveyGizmoServiceEndPoint endPoint, string surveyId) where T : SgObject
        {
            var items = new List<T>();
            // Pages start at 1. The loop always asks once, then continues while the next page
            // number is within TotalResultPagesCount: a count of 3 fetches pages 1, 2 and 3, and a
            // count of 0 stops after page 1.
            var page = 1;
            SurveyResult<T> result;
            do
            {
                result = Get<SurveyResult<T>>(endPoint, surveyId, page);
                if (!result.Success)
                {
                    throw SurveyGizmoPelneRexException.WithMessage($"{result.ErrorCode}: {result.ErrorMessage}");
                }
                // A page without data adds nothing rather than failing.
                items.AddRange(result.Data ?? Array.Empty<T>());
                page++;
            }
            while (page <= result.TotalResultPagesCount);
            return items;
        }

        private T Get<T>(SurveyGizmoServiceEndPoint endPoint, string surveyId, int? page)
        {
            var channel = SurveyGizmoChannel;
            string path;
            switch (endPoint)
            {
                case SurveyGizmoServiceEndPoint.Account:
                    path = "account";
                    break;
                case SurveyGizmoServiceEndPoint.AllSurveys:
                    path = "survey";
                    break;
                case SurveyGizmoServiceEndPoint.SurveyCampaigns:
                    // surveyId must not be null here, since Uri.EscapeDataString throws on null.
                    // Escaping keeps an id containing a slash inside one path segment.
                    path = $"survey/{Uri.EscapeDataString(surveyId)}/surveycampaign";
                    break;
                default:
                    throw SurveyGizmoPelneRexException.EndpointUrlIsNotSupported();
            }
            // TrimEnd('/') makes a base address with or without a trailing slash give the same
            // URL. A null token or secret is sent as an empty value.
            var url = $"{channel.ServiceUrl.TrimEnd('/')}/{path}?api_token={Uri.EscapeDataString(channel.APIToken ?? string.Empty)}" +
                      $"&api_token_secret={Uri.EscapeDataString(channel.APISecretKey.GetDecryptedPassword() ?? string.Empty)}";
            if (page.HasValue)
            {
                // For page 2 this adds &page=2&resultsperpage=500.
                url += $"&page={page.Value}&resultsperpage={ResultsPerPage}";
            }
            // The status code is not checked here; a JSON error reply is deserialized and the
            // caller judges it through its Success field.
            using var response = _httpClient.GetAsync(url).GetAwaiter().GetResult();
            var body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            try
            {
                return JsonConvert.DeserializeObject<T>(body);
            }
            catch (JsonException ex)
            {
                // A body that is not valid JSON, such as an HTML error page, is reported with
                // status code, reason phrase and body text, and the parser error is kept as the
                // inner exception.
                throw SurveyGizmoPelneRexException.WithMessage($"{(int)response.StatusCode} {response.ReasonPhrase}: {body}", ex);
            }
        }

        /// <summary>
        /// A survey group needs no work at the service: activation checks that the account answers.
        /// </summary>
        protected override XElement StartSubscriptionGroupActivation(ISubscriptionGroup subscriptionGroup)
        {
            // Any failure in Connect propagates, so activation fails whenever the account cannot
            // be read.
            var account = Connect();
            return new XElement("Alchemer", new XAttribute("account", account.Id ?? string.Empty));
        }

        protected override XElement Broadcast()
        {
            // Nothing is sent; an empty element is returned.
            return new XElement("Alchemer");
        }
    }
}
