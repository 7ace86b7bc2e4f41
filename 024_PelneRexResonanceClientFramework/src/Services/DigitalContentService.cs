/*
 * Wraps the DigitalContent routes of the web API as static calls, grouped around dynamic content
 * combinations, published objects, realtime contexts, web offers, URL shortening and smart asset
 * contexts. Most methods build a route string, optionally a body object and a NameValueCollection
 * of query parameters, then pass them to the inherited PerformAPIWebRequest or
 * PerformAPIWebRequestAsync helper and return its typed result. Many operations exist as a sync
 * and async pair that share one route, so a route change must be made in both. The class holds no
 * state between calls. Methods that report several values unpack the response into out parameters,
 * falling back to zeros, false or null when the helper returns null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Specialized;

namespace PelneRex.Resonance.ClientFramework.Services
{
    /// <summary>
    /// Holds no fields and only static members, so calls are independent of one another and need no
    /// setup order beyond whatever ServiceBase requires.
    /// </summary>
    public class DigitalContentService : ServiceBase
    {
        /// <summary>
        /// Gets dynamic content combinations from the specified file ID.
        /// </summary>
        public static List<DynamicContentInstance> GetDynamicContentCombinations(
            Guid fileID,
            Guid? templateID,
            Guid contentID,
            DynamicContentInstance filterInstance,
            int pageNumber,
            out int numberOfPermutations,
            out int numberOfPages)
        {
            // Every input, including the nullable TemplateID and the page number, travels in the
            // POST body. The route carries no identifiers, unlike the _AsExecuted variant, which
            // puts the execution ID in the path.
            var args = new DynamicContentCombinationArgs
            {
                ContentID = contentID,
                FileID = fileID,
                FilterInstance = filterInstance,
                PageNumber = pageNumber,
                TemplateID = templateID
            };

            var result = PerformAPIWebRequest<DynamicContentCombinationResults>($"api/DigitalContent/DynamicCombinations",
                APIRequestVerb.Post,
                args);

            // C# requires both out parameters to be set on every path. When the result is null,
            // callers get zero permutations, zero pages and a null list rather than an empty one,
            // so they must null-check before iterating.
            if (result != null)
            {
                numberOfPermutations = result.NumberOfPermutations;
                numberOfPages = result.NumberOfPages;
                return result.Instances;
            }
            else
            {
                numberOfPermutations = 0;
                numberOfPages = 0;
                return null;
            }
        }

        /// <summary>
        /// Renders a dynamic content item, personalised to the specified dynamic content instance.
        /// </summary>
        public static string GetDynamicInstanceContent(
            Guid fileID,
            Guid? templateID,
            Guid contentID,
            DynamicContentInstance instance)
        {
            // Here the identifiers move to the query string and the instance itself becomes the
            // body, the reverse of GetDynamicContentCombinations.
            NameValueCollection queryParams = new NameValueCollection
            {
                { "fileID", fileID.ToString() },
                { "contentID", contentID.ToString() }
            };
            // A null templateID leaves the key out of the query entirely rather than sending an
            // empty value.
            if (templateID.HasValue)
            {
                queryParams.Add("templateID", templateID.Value.ToString());
            }

            // The response is taken as a bare string with no HTML flag, unlike
            // GetDynamicInstanceContent_AsExecuted, which reads a wrapper object.
            var result = PerformAPIWebRequest<string>($"api/DigitalContent/DynamicCombinations/Content",
                APIRequestVerb.Post,
                instance,
                queryParams);

            return result;
        }

        /// <summary>
        /// Gets dynamic content combinations from the latest execution for the specified channel (Web, Email or Custom), provided that channel is non-interactive
        /// </summary>
        public static List<DynamicContentInstance> GetDynamicContentCombinations_AsExecuted(int channelExecutionID,
            DynamicContentInstance filterInstance,
            int pageNumber,
            out int numberOfPermutations,
            out int numberOfPages)
        {
            // ContentID, FileID and TemplateID are left at their defaults because the execution ID
            // in the route identifies the source instead.
            var args = new DynamicContentCombinationArgs
            {
                FilterInstance = filterInstance,
                PageNumber = pageNumber
            };

            var result = PerformAPIWebRequest<DynamicContentCombinationResults>($"api/DigitalContent/DynamicCombinations/Executed/{channelExecutionID.ToString()}",
                APIRequestVerb.Post,
                args);

            // Uses the same null fallback as GetDynamicContentCombinations: zero counts and a null
            // list.
            if (result != null)
            {
                numberOfPermutations = result.NumberOfPermutations;
                numberOfPages = result.NumberOfPages;
                return result.Instances;
            }
            else
            {
                numberOfPermutations = 0;
                numberOfPages = 0;
                return null;
            }
        }

        /// <summary>
        /// For a given channel execution, determine which dynamic content search filters
        /// need apply to it.
        /// </summary>
        public static DynamicContentInstance GetDynamicContentSearchFilters_AsExecuted(int channelExecutionID)
        {
            // A GET with a null body. The returned DynamicContentInstance is the same type that
            // GetDynamicContentCombinations_AsExecuted accepts as filterInstance.
            var result = PerformAPIWebRequest<DynamicContentInstance>(
                $"api/DigitalContent/DynamicCombinations/Executed/{channelExecutionID.ToString()}/SearchFilters",
                APIRequestVerb.Get,
                null);
            return result;
        }

        /// <summary>
        /// Renders a dynamic content item, personalised to the specified dynamic content instance, from a channel executed step
        /// </summary>
        public static string GetDynamicInstanceContent_AsExecuted(int channelExecutionID,
            DynamicContentInstance instance, out bool isHTML)
        {
            // The response wraps both the rendered content and an IsHTML flag, which are split
            // here into the return value and the out parameter.
            var result = PerformAPIWebRequest<DynamicContentInstanceContent>($"api/DigitalContent/DynamicCombinations/Executed/{channelExecutionID.ToString()}/Content",
                APIRequestVerb.Post,
                instance);

            // On a null result, isHTML is set to false and null is returned, so false does not by
            // itself mean that plain text was rendered.
            if (result != null)
            {
                isHTML = result.IsHTML;
                return result.Content;
            }
            else
            {
                isHTML = false;
                return null;
            }
        }

        /// <summary>
        /// Gets the published details.
        /// </summary>
        /// <param name="publishID">Publish ID.</param>
        /// <param name="minResultRange">Min result range.</param>
        /// <param name="maxResultRange">Max result range.</param>
        /// <param name="aggregateOnVersion">If true, will aggregate results for all versions of the interactive channel</param>
        public static async Task<PublishedObject> GetFullPublishedDetailsAsync(Guid publishID, DateTime? minResultRange, DateTime? maxResultRange, bool aggregateOnVersion)
        {
            // Both range bounds are nullable and are passed through unchanged, so a null bound is
            // sent as null rather than replaced with a date here.
            var parms = new GetFullPublishedDetailsParams
            {
                MinResultRange = minResultRange,
                MaxResultRange = maxResultRange,
                AggregateOnVersion = aggregateOnVersion,
            };
            // The publish ID goes in the path and the range settings go in the body.
            var publishedObject = await PerformAPIWebRequestAsync<PublishedObject>($"api/DigitalContent/Published/{publishID.ToString()}/FullDetails",
                APIRequestVerb.Post,
                parms);

            return publishedObject;
        }

        /// <summary>
        /// Gets the published details.
        /// </summary>
        public static async Task<PublishedObject> GetFullPublishedDetailsForInteractionAsync(Guid fileID, DateTime? minResultRange, DateTime? maxResultRange)
        {
            // AggregateOnVersion is not set, so it keeps the default of its type. The route is
            // keyed by file ID rather than publish ID.
            var parms = new GetFullPublishedDetailsParams
            {
                MinResultRange = minResultRange,
                MaxResultRange = maxResultRange,
            };
            var publishedObject = await PerformAPIWebRequestAsync<PublishedObject>($"api/DigitalContent/Published/Interaction/{fileID.ToString()}",
                APIRequestVerb.Post,
                parms);

            return publishedObject;
        }

        /// <summary>
        /// Sync twin of GetLatestPublishedStatusAsync, a GET on the same route with no body.
        /// </summary>
        public static PublishedStatusInfo GetLatestPublishedStatus(Guid publishID)
        {
            var publishedStatus = PerformAPIWebRequest<PublishedStatusInfo>($"api/DigitalContent/Published/{publishID}/Status", APIRequestVerb.Get);

            return publishedStatus;
        }

        public static async Task<PublishedStatusInfo> GetLatestPublishedStatusAsync(Guid publishID)
        {
            var publishedStatus = await PerformAPIWebRequestAsync<PublishedStatusInfo>($"api/DigitalContent/Published/{publishID}/Status", APIRequestVerb.Get);

            return publishedStatus;
        }

        /// <summary>
        /// Batch form: the list of IDs is the POST body to a route without an ID, and a list of
        /// status entries comes back.
        /// </summary>
        public static List<PublishedStatusInfo> GetLatestPublishedStatus(List<Guid> publishIDs)
        {
            var publishedStatus = PerformAPIWebRequest<List<PublishedStatusInfo>>($"api/DigitalContent/Published/Status", APIRequestVerb.Post, publishIDs);

            return publishedStatus;
        }

        /// <summary>
        /// Like the Async variant, returnLatestOnly is appended to the query string. An
        /// interpolated bool formats as "True" or "False", so false produces
        /// "?returnLatestOnly=False".
        /// </summary>
        public static PublishedObject GetPublishedHistoryDetails(Guid publishID, bool returnLatestOnly = false)
        {
            var publishedObject = PerformAPIWebRequest<PublishedObject>($"api/DigitalContent/Published/{publishID}/History?returnLatestOnly={returnLatestOnly}",
                APIRequestVerb.Get);

            return publishedObject;
        }

        public static PublishedResults GetPublishedObjectResults(Guid publishID)
        {
            // string.Format here builds the same path that interpolation would. The async twin
            // uses an identical route.
            var publishedObjectResults = PerformAPIWebRequest<PublishedResults>(string.Format("api/DigitalContent/Published/{0}/Results", publishID.ToString()), APIRequestVerb.Get);
            return publishedObjectResults;
        }

        public static async Task<PublishedResults> GetPublishedObjectResultsAsync(Guid publishID)
        {
            var publishedObjectResults = await PerformAPIWebRequestAsync<PublishedResults>(string.Format("api/DigitalContent/Published/{0}/Results", publishID.ToString()), APIRequestVerb.Get);
            return publishedObjectResults;
        }

        /// <summary>
        /// Async twin of GetPublishedHistoryDetails with the same route and the same query
        /// formatting.
        /// </summary>
        public static async Task<PublishedObject> GetPublishedHistoryDetailsAsync(Guid publishID, bool returnLatestOnly = false)
        {
            var publishedObject = await PerformAPIWebRequestAsync<PublishedObject>($"api/DigitalContent/Published/{publishID}/History?returnLatestOnly={returnLatestOnly}",
                APIRequestVerb.Get);

            return publishedObject;
        }

        /// <summary>
        /// Gets the last context values for the authenticated.
        /// </summary>
        public static List<ContextDetail> GetLatestContextValues()
        {
            return new List<ContextDetail>();
        }

        /// <summary>
        /// Gets the web channel resources.
        /// </summary>
        public static WebChannelResources GetWebChannelResources(Guid offerID, Guid webTemplateID)
        {
            // The path carries the offer ID first and then the template ID, and swapping them
            // would address a different resource. The Links route below uses the same order.
            var webChannelResources = PerformAPIWebRequest<WebChannelResources>(
                string.Format("api/DigitalContent/WebOffer/{0}/{1}/Resources", offerID.ToString(), webTemplateID.ToString()), 
                APIRequestVerb.Get);
            return webChannelResources;
        }

        /// <summary>
        /// Gets the index links.
        /// </summary>
        public static string GetWebChannelIndexLinks(Guid offerID, Guid webTemplateID)
        {
            var webChannelIndexLinks = PerformAPIWebRequest<string>(
                string.Format("api/DigitalContent/WebOffer/{0}/{1}/Links", offerID.ToString(), webTemplateID.ToString()), 
                APIRequestVerb.Get);
            return webChannelIndexLinks;
        }

        /// <summary>
        /// Search for published objects that match the provided search criteria.
        /// </summary>
        public static PublishedObjectSearchResults SearchPublishedObjects(List<SearchCriteria> searchCriteria, int pageNumber)
        {
            // Only pageNumber is sent, with no pageSize, unlike SearchPublishedObjectsAsync, which
            // adds both.
            var args = new NameValueCollection();
            args["pageNumber"] = pageNumber.ToString();
            var results = PerformAPIWebRequest<PublishedObjectSearchResults>("api/DigitalContent/Published/Search",
                APIRequestVerb.Post,
                searchCriteria,
                args);
            return results;
        }

        /// <summary>
        /// Search for published objects that match the provided search criteria.
        /// </summary>
        public async static Task<PublishedObjectSearchResults> SearchPublishedObjectsAsync(List<SearchCriteria> searchCriteria, int pageNumber, int pageSize)
        {
            // Assigning through the indexer sets or replaces each key, so each parameter appears
            // once in the query.
            var args = new NameValueCollection();
            args["pageNumber"] = pageNumber.ToString();
            args["pageSize"] = pageSize.ToString();
            var results = await PerformAPIWebRequestAsync<PublishedObjectSearchResults>("api/DigitalContent/Published/Search",
                APIRequestVerb.Post,
                searchCriteria,
                args);
            return results;
        }

        /// <summary>
        /// Gets the status of each realtime context with the specified ID.
        /// </summary>
        public static List<RealtimeContextItem> GetRealtimeContextStatus(List<Guid> fileIDs)
        {
            // The file IDs travel as the POST body, and the response holds status items for the
            // requested contexts.
            var results = PerformAPIWebRequest<List<RealtimeContextItem>>("api/DigitalContent/RealtimeContexts/Status",
                APIRequestVerb.Post,
                fileIDs);
            return results;
        }

        /// <summary>
        /// Gets the status of each realtime context with the specified ID.
        /// </summary>
        public async static Task<List<RealtimeContextItem>> GetRealtimeContextStatusAsync(List<Guid> fileIDs)
        {
            var results = await PerformAPIWebRequestAsync<List<RealtimeContextItem>>("api/DigitalContent/RealtimeContexts/Status",
                APIRequestVerb.Post,
                fileIDs);
            return results;
        }

        /// <summary>
        /// Search for realtime context instances according to the specified search criteria.
        /// </summary>
        public static RealtimeContextSearchResults SearchRealtimeContexts(RealtimeContextSearchArgs searchCriteria)
        {
            // The whole search-args object is the body; paging, if any, travels inside it rather
            // than in a query string.
            var results = PerformAPIWebRequest<RealtimeContextSearchResults>("api/DigitalContent/RealtimeContexts/Search",
                APIRequestVerb.Post,
                searchCriteria);
            return results;
        }

        /// <summary>
        /// Gets the next unique name for a context to be created, based on the specified name.
        /// </summary>
        public static string GetNextUniqueContextName(string name)
        {
            // The candidate name is posted as a raw string body, and the unique name is taken from
            // the response as it is.
            var result = PerformAPIWebRequest<string>("api/DigitalContent/RealtimeContexts/NextName",
                APIRequestVerb.Post,
                name);
            return result;
        }

        /// <summary>
        /// Search for realtime context instances according to the specified search criteria.
        /// </summary>
        public async static Task<RealtimeContextSearchResults> SearchRealtimeContextsAsync(RealtimeContextSearchArgs searchCriteria)
        {
            var results = await PerformAPIWebRequestAsync<RealtimeContextSearchResults>("api/DigitalContent/RealtimeContexts/Search",
                APIRequestVerb.Post,
                searchCriteria);
            return results;
        }

        /// <summary>
        /// Search for published tracking objects that match the provided search criteria.
        /// </summary>
        public static PublishedObjectSearchResults SearchPublishTracking(PublishTrackerSearchArgs searchCriteria, int pageNumber)
        {
            // Shares its route with SearchPublishedTrackingAsync, though the two method names
            // differ ("Publish" versus "Published"). Both send only pageNumber in the query.
            var args = new NameValueCollection();
            args["pageNumber"] = pageNumber.ToString();
            var results = PerformAPIWebRequest<PublishedObjectSearchResults>("api/DigitalContent/Published/Tracking/Search", 
                APIRequestVerb.Post, 
                searchCriteria,
                args);
            return results;
        }

        /// <summary>
        /// Search for published tracking objects that match the provided search criteria.
        /// </summary>
        public async static Task<PublishedObjectSearchResults> SearchPublishedTrackingAsync(PublishTrackerSearchArgs searchCriteria, int pageNumber)
        {
            var args = new NameValueCollection();
            args["pageNumber"] = pageNumber.ToString();
            var results = await PerformAPIWebRequestAsync<PublishedObjectSearchResults>("api/DigitalContent/Published/Tracking/Search",
                APIRequestVerb.Post,
                searchCriteria,
                args);
            return results;
        }

        public static string GetLocalisedPassword(PasswordEncryptor passwordEncryptor)
        {
            // The PasswordEncryptor object is posted as the body, and the string from the response
            // is returned unchanged.
            return PerformAPIWebRequest<string>($"api/DigitalContent/ContentCreationConnectors/LocalisePassword", APIRequestVerb.Post, passwordEncryptor);
        }

        /// <summary>
        /// Giving a string content. Shorten any valid URL's inside the content.
        /// </summary>
        public static string ShortenURLS(Guid webAdaptorID, string content)
        {
            // The content to process is the raw POST body, and the web adaptor ID in the path
            // selects which adaptor handles the shortening.
            return PerformAPIWebRequest<string>(
                $"api/DigitalContent/URLS/Shorten/{webAdaptorID.ToString()}", 
                APIRequestVerb.Post, 
                content);
        }
        /// <summary>
        /// Gets the context for an analytic object.
        /// </summary>
        public static List<SmartAssetContextInfo> GetContextsForSmartAsset(Guid versionControlID)
        {
            // A GET with the version control ID interpolated into the path. The async twin below
            // uses the identical route.
            return PerformAPIWebRequest<List<SmartAssetContextInfo>>($"api/DigitalContent/SmartAssets/{versionControlID}/Contexts",
                APIRequestVerb.Get);
        }

        /// <summary>
        /// Gets the context for an analytic object.
        /// </summary>
        public static async Task<List<SmartAssetContextInfo>> GetContextsForSmartAssetAsync(Guid versionControlID)
        {
            return await PerformAPIWebRequestAsync<List<SmartAssetContextInfo>>($"api/DigitalContent/SmartAssets/{versionControlID}/Contexts",
                APIRequestVerb.Get);
        }
    }
}
