/*
 * Serves as a base for connectors that call JSON REST services through one HttpClient per
 * instance. The client is created either by the constructor that takes a base URL or later by
 * InitialiseHttpClient. Every request helper uses it, so one of the two must run first.
 * PerformAPIWebRequestJSON picks a verb helper, which serializes any payload, sends the request
 * and hands the reply to HandleResponse, which either deserializes it or throws.
 */
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.Serialization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;

namespace PelneRex.Resonance.ContentCreation
{
    #region Utilitites

    /// <summary>
    /// Only sets the Content-Type label of a request body; Form and None both end up as an empty
    /// media type string.
    /// </summary>
    public enum MediaType
    {
        None = 0,
        Text = 1,
        JSON = 2,
        XML = 3,
        Form = 4
    }

    #endregion


    public class RestfulClientBase : SerializationCollectionItem
    {
        private HttpClient httpClient { get; set; }
        private string ApiKey { get; set; }

        /// <summary>
        /// Builds the client at once, with the base address and a default Accept header for JSON.
        /// Constructing the Uri throws for a null or relative URL.
        /// </summary>
        protected RestfulClientBase(string baseUrl)
        {
            httpClient = new HttpClient
            {
                BaseAddress = new Uri(baseUrl)
            };
            httpClient.DefaultRequestHeaders.Accept.Add(
                new MediaTypeWithQualityHeaderValue("application/json"));
        }

        /// <summary>
        /// Leaves the client null until InitialiseHttpClient is called.
        /// </summary>
        protected RestfulClientBase()
        {
        }

        /// <summary>
        /// Get and Delete ignore payload, media type and useAscii. Any verb outside the four cases
        /// returns a null task instead of sending a request.
        /// </summary>
        protected Task<T> PerformAPIWebRequestJSON<T>(string endpoint, APIRequestVerb verb = APIRequestVerb.Get, object? payload = null, MediaType requestMediaType = MediaType.JSON, bool useAscii = false)
        {
            switch (verb)
            {
                case APIRequestVerb.Get:
                    return GetAsync<T>(endpoint);
                case APIRequestVerb.Post:
                    return PostAsync<T>(endpoint, payload, requestMediaType, useAscii);
                case APIRequestVerb.Put:
                    return PutAsync<T>(endpoint, payload, requestMediaType, useAscii);
                case APIRequestVerb.Delete:
                    return DeleteAsync<T>(endpoint);
            }
            return null;
        }

        private async Task<T> GetAsync<T>(string endpoint)
        {
            HttpResponseMessage responseMessage = await httpClient.GetAsync(endpoint);
            return await HandleResponse<T>(responseMessage);
        }

        private async Task<T> PostAsync<T>(string endpoint, object? payload, MediaType requestMediaType, bool useAscii = false)
        {
            StringContent content = ConvertPayloadToStringContent(payload, requestMediaType, useAscii);
            HttpResponseMessage responseMessage = await httpClient.PostAsync(endpoint, content);
            return await HandleResponse<T>(responseMessage);
        }

        private async Task<T> PutAsync<T>(string endpoint, object? payload, MediaType requestMediaType, bool useAscii = false)
        {
            StringContent content = ConvertPayloadToStringContent(payload, requestMediaType, useAscii);
            HttpResponseMessage responseMessage = await httpClient.PutAsync(endpoint, content);
            return await HandleResponse<T>(responseMessage);
        }

        private async Task<T> DeleteAsync<T>(string endpoint)
        {
            HttpResponseMessage responseMessage = await httpClient.DeleteAsync(endpoint);
            return await HandleResponse<T>(responseMessage);
        }

        /// <summary>
        /// A success status deserializes the body into T with default options. Any other status
        /// still reads the body, then throws HttpRequestException with the status and that text,
        /// for example "Error: Unauthorized, Message: ...".
        /// </summary>
        private async Task<T> HandleResponse<T>(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                string responseBody = await response.Content.ReadAsStringAsync();
                return JsonSerializer.Deserialize<T>(responseBody);
            }
            else
            {
                var statusCode = response.StatusCode;
                string responseBody = await response.Content.ReadAsStringAsync();
                throw new HttpRequestException($"Error: {statusCode}, Message: {responseBody}");
            }
        }

        private StringContent ConvertPayloadToStringContent(object payload, MediaType requestMediaType, bool useAscii = false)
        {
            // The payload is always serialized as JSON, whatever requestMediaType says; the media
            // type only labels the content. A null payload serializes to the text null.
            string mediaType = JsonSerializer.Serialize(payload);
            string payloadType = string.Empty;
            if (requestMediaType != MediaType.None)
            {
                payloadType = GetMediaString(requestMediaType);
            }
            Encoding encoding;
            // ASCII encoding replaces any character outside seven-bit ASCII with a question mark;
            // UTF-8 is the default.
            if(useAscii)
            {
                encoding = Encoding.ASCII; 
            }
            else
            {
                encoding = Encoding.UTF8;
            }
            return new StringContent(mediaType, encoding, payloadType);
        }

        private string GetMediaString(MediaType mediaType)
        {
            switch (mediaType)
            {
                case MediaType.Text:
                    return "text/plain";
                case MediaType.JSON:
                    return "application/json";
                case MediaType.XML:
                    return "application/xml";
                default:
                    return string.Empty;
            }
        }

        protected void SetAuthorizationHeader(string token)
        {
            // Sets a Bearer header only for a non-empty token that differs from the current one.
            // Calling twice with the same token leaves the header alone, and an empty token keeps
            // whatever header is already there.
            if (!string.IsNullOrEmpty(token)
            && (httpClient?.DefaultRequestHeaders?.Authorization == null
               || httpClient.DefaultRequestHeaders.Authorization?.Parameter != token))
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }
        }

        protected void InitialiseHttpClient(string baseUrl)
        {
            // Runs only while no client exists, so a later call with another URL keeps the first
            // base address.
            if (!string.IsNullOrEmpty(baseUrl) && httpClient == null)
            {
                httpClient = new HttpClient
                {
                    BaseAddress = new Uri(baseUrl)
                };
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));
            }
        }

        private void ClearAuthorizationHeader()
        {
            httpClient.DefaultRequestHeaders.Authorization = null;
        }

        public override Type GetParentCollectionType()
        {
            return null;
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }
    }
}
