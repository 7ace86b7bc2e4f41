/*
 * Calls the Amazon Pinpoint REST API over HTTP for a single application. It lists apps, reads and
 * creates campaigns, reads campaign activity, reads and creates segment import jobs, and sends
 * direct messages. The application id is read once from the channel when the client is built, and
 * each app-scoped path embeds it. Each method builds a request with CreateHttpRequestMessage and
 * then either parses a paged result through HandleHttpResult or blocks on ProcessRequestAsync and
 * deserializes the JSON body with Newtonsoft. Only RetryableHttpClientPelneRexException is caught,
 * and it is rethrown as whatever HandleError returns; other exceptions propagate unchanged.
 */
using Newtonsoft.Json;
using PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;
using PelneRex.Amazon.Shared.Pinpoint.Import;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.Process.Interactions.Channels;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace PelneRex.Amazon.Shared.Pinpoint.Api
{
    /// <summary>
    /// This class wraps a Amazon Pinpoint client and Channel to provide best practice retries.
    /// </summary>
    public class AwsPinpointClient : AwsPinpointClientBase
    {
        /// <summary>
        /// The constructor is protected, so Create is the public way in. ApplicationId is set only
        /// when the channel implements IChannelAmazonPinpoint; otherwise it stays null and the
        /// app-scoped paths get an empty segment, for example "/v1/apps//campaigns".
        /// </summary>
        protected AwsPinpointClient(ChannelBase channel) : base(channel)
        {
            if (channel is IChannelAmazonPinpoint pinpointChannel)
            {
                this.ApplicationId = pinpointChannel.PinpointApplication?.ApplicationId;
            }
        }

        /// <summary>
        /// With validateApplicationId true, a null, empty or whitespace application id throws
        /// before any request is made. Passing false skips the check, which suits GetApps because
        /// it is the only method whose path does not contain the id.
        /// </summary>
        public static AwsPinpointClient Create(IChannelAmazonPinpoint channel, bool validateApplicationId = true)
        {
            if (validateApplicationId)
            {
                if (string.IsNullOrWhiteSpace(channel.PinpointApplication?.ApplicationId))
                {
                    throw new AmazonPinpointPelneRexException("Application id is required");
                }
            }
            return new AwsPinpointClient(channel as ChannelBase);
        }

        public override string AwsSdkApiVersion { get { return "2016-12-01"; } }

        public override string ServiceName { get { return "mobiletargeting"; } }

        protected override string HostAddressTemplate { get { return @"https://pinpoint.{region}.amazonaws.com"; } }

        /// <summary>
        /// Read-only and assigned only in the constructor, so one client instance always targets
        /// the same application.
        /// </summary>
        protected string ApplicationId { get; }

        public IEnumerable<PinpointApplication> GetApps()
        {
            try
            {
                // The loop follows continuation tokens until the service stops returning one,
                // collecting every page into a single list.
                var result = new List<PinpointApplication>();
                var isComplete = false;
                // The first request is sent with an empty query, so it fetches the first page.
                string queryParameters = string.Empty;
                do
                {
                    using (var requestMessage = this.CreateHttpRequestMessage(HttpMethod.Get, "/v1/apps", queryParameters, DefaultContentType))
                    {
                        var httpResult = this.HandleHttpResult<PinpointApplication>(this.ProcessRequestAsync(requestMessage));
                        // A null or empty NextToken ends the loop. Otherwise the token becomes the
                        // query for the next request. For example, responses with tokens "abc" and
                        // then none produce two requests, the second with "token=abc".
                        if (string.IsNullOrEmpty(httpResult.NextToken))
                        {
                            isComplete = true;
                        }
                        else
                        {
                            queryParameters = $"token={httpResult.NextToken}";
                        }

                        // Items are added after the token check but in the same pass, so the last
                        // page, whose response has no token, is still included.
                        result.AddRange(httpResult.Items);
                    }
                } while (!isComplete);

                return result;
            }
            catch (RetryableHttpClientPelneRexException e)
            {
                throw HandleError(e);
            }
        }

        public PinpointCampaign GetCampaign(string campaignId)
        {
            try
            {
                // The request is run synchronously by blocking on the task. The whole body is read
                // as a string before being deserialized into the campaign.
                using (var requestMessage = this.CreateHttpRequestMessage(HttpMethod.Get, "/v1/apps/" + this.ApplicationId + "/campaigns/" + campaignId, null, DefaultContentType))
                using (var stream = this.ProcessRequestAsync(requestMessage).ConfigureAwait(false).GetAwaiter().GetResult())
                using (var sreder = new StreamReader(stream))
                {
                    var result = sreder.ReadToEnd();
                    return JsonConvert.DeserializeObject<PinpointCampaign>(result);
                }
            }
            catch (RetryableHttpClientPelneRexException e)
            {
                throw HandleError(e);
            }
        }

        /// <summary>
        /// Returns one page per call. Unlike GetApps there is no loop, so the caller must pass
        /// NextPageToken back as pageToken to get the following page.
        /// </summary>
        public SegmentImportJobDetails GetSegmentImportJob(string segmentId, int pageSize = 200, string pageToken = "")
        {
            try
            {
                var uri = $"/v1/apps/{ApplicationId}/segments/{segmentId}/jobs/import";
                var queryParameters = string.Empty;
                // A pageSize of zero or less sends no query at all, and any pageToken is then
                // ignored too. For pageSize 200 and pageToken "xyz", the query is
                // "page-size=200&token=xyz".
                if (pageSize > 0)
                {
                    queryParameters = $"page-size={pageSize}";
                    if (!string.IsNullOrEmpty(pageToken))
                    {
                        queryParameters += $"&token={pageToken}";
                    }
                }
                using (var requestMessage = this.CreateHttpRequestMessage(HttpMethod.Get, uri, queryParameters, DefaultContentType))
                {
                    // The paged envelope's Items and NextToken are copied into the returned
                    // details unchanged.
                    var httpResult = this.HandleHttpResult<ImportJobResult>(this.ProcessRequestAsync(requestMessage));
                    var result = new SegmentImportJobDetails()
                    {
                        NextPageToken = httpResult.NextToken,
                        Jobs = httpResult.Items
                    };
                    return result;
                }
            }
            catch (RetryableHttpClientPelneRexException e)
            {
                throw HandleError(e);
            }
        }

        public ImportJobResult GetImportJob(string jobId)
        {
            try
            {
                // Fetches a single import job by id under the application, rather than under a
                // segment as GetSegmentImportJob does.
                using (var requestMessage = this.CreateHttpRequestMessage(HttpMethod.Get, "/v1/apps/" + this.ApplicationId + "/jobs/import/" + jobId, null, DefaultContentType))
                using (var stream = this.ProcessRequestAsync(requestMessage).ConfigureAwait(false).GetAwaiter().GetResult())
                using (var sreder = new StreamReader(stream))
                {
                    var result = sreder.ReadToEnd();
                    return JsonConvert.DeserializeObject<ImportJobResult>(result);
                }
            }
            catch (RetryableHttpClientPelneRexException e)
            {
                throw HandleError(e);
            }
        }

        public ImportJobResult CreateSegmentImportJob(ImportJobRequest request)
        {
            try
            {
                // The request object is serialized with default Newtonsoft settings, so the JSON
                // property names come from the contract types' own attributes.
                var json = JsonConvert.SerializeObject(request);
                var uri = "/v1/apps/" + this.ApplicationId + "/jobs/import";
                // An empty query string is passed for this POST, and the JSON goes in the body as
                // StringContent.
                using (var requestMessage = this.CreateHttpRequestMessage(HttpMethod.Post, uri, string.Empty, DefaultContentType, new StringContent(json)))
                using (var stream = this.ProcessRequestAsync(requestMessage).ConfigureAwait(false).GetAwaiter().GetResult())
                using (var sreder = new StreamReader(stream))
                {
                    var result = sreder.ReadToEnd();
                    return JsonConvert.DeserializeObject<ImportJobResult>(result);
                }
            }
            catch (RetryableHttpClientPelneRexException e)
            {
                throw HandleError(e);
            }
        }

        public PinpointCampaign CreatePinpointCampaign(PinpointCampaignRequest request)
        {
            try
            {
                var json = JsonConvert.SerializeObject(request);
                var uri = "/v1/apps/" + this.ApplicationId + "/campaigns";
                using (var requestMessage = this.CreateHttpRequestMessage(HttpMethod.Post, uri, string.Empty, DefaultContentType, new StringContent(json)))
                using (var stream = this.ProcessRequestAsync(requestMessage).ConfigureAwait(false).GetAwaiter().GetResult())
                using (var sreder = new StreamReader(stream))
                {
                    var result = sreder.ReadToEnd();
                    return JsonConvert.DeserializeObject<PinpointCampaign>(result);
                }
            }
            catch (RetryableHttpClientPelneRexException e)
            {
                throw HandleError(e);
            }
        }

        /// <summary>
        /// Sends to the same campaigns endpoint as CreatePinpointCampaign with the same
        /// serialization. Anything email-specific comes only from the contents of the request.
        /// </summary>
        public PinpointCampaign CreateEmailCampaign(PinpointCampaignRequest request)
        {
            try
            {
                var json = JsonConvert.SerializeObject(request);
                var uri = "/v1/apps/" + this.ApplicationId + "/campaigns";
                using (var requestMessage = this.CreateHttpRequestMessage(HttpMethod.Post, uri, string.Empty, DefaultContentType, new StringContent(json)))
                using (var stream = this.ProcessRequestAsync(requestMessage).ConfigureAwait(false).GetAwaiter().GetResult())
                using (var sreder = new StreamReader(stream))
                {
                    var result = sreder.ReadToEnd();
                    return JsonConvert.DeserializeObject<PinpointCampaign>(result);
                }
            }
            catch (RetryableHttpClientPelneRexException e)
            {
                throw HandleError(e);
            }
        }

        public PinpointCampaignActivity GetCampaignActivity(string campaignId)
        {
            try
            {
                using (var requestMessage = this.CreateHttpRequestMessage(HttpMethod.Get, $"/v1/apps/{this.ApplicationId}/campaigns/{campaignId}/activities", null, DefaultContentType))
                {
                    // Only the first page of activities is requested, and only its first item is
                    // returned. The result is null when that page has no items.
                    return this.HandleHttpResult<PinpointCampaignActivity>(this.ProcessRequestAsync(requestMessage)).Items.FirstOrDefault();
                }
            }
            catch (RetryableHttpClientPelneRexException e)
            {
                throw HandleError(e);
            }
        }

        /// <summary>
        /// This method sends a direct message to the Audience\Endpoints in the provided request.
        /// </summary>
        public DirectMessageDeliveryResult SendDirectMessage(PinpointMessageRequest request)
        {
            try
            {
                // Apply our custom serializer so that the Audience/Endpoint properties only contain their defined values without a Url fragment
                var serializationSettings = new JsonSerializerSettings()
                {
                    ContractResolver = new PinpointMessageRequestContractResolver(request.IsEndpointUsed),
                };

                var json = JsonConvert.SerializeObject(request, serializationSettings);
                // The service response is deserialized into DirectMessageDeliveryResult; delivery
                // status comes from the response body rather than from the HTTP call itself.
                var uri = "/v1/apps/" + this.ApplicationId + "/messages";
                using (var requestMessage = this.CreateHttpRequestMessage(HttpMethod.Post, uri, string.Empty, DefaultContentType, new StringContent(json)))
                using (var stream = this.ProcessRequestAsync(requestMessage).ConfigureAwait(false).GetAwaiter().GetResult())
                using (var sreder = new StreamReader(stream))
                {
                    var result = sreder.ReadToEnd();
                    return JsonConvert.DeserializeObject<DirectMessageDeliveryResult>(result);
                }
            }
            catch (RetryableHttpClientPelneRexException e)
            {
                throw HandleError(e);
            }

        }
    }
}
