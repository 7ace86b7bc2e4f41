/*
 * Authenticate must run before any other call, because it stores the access token and the instance
 * URL that every later request depends on. Each call builds its request through CreateRequest,
 * which refuses to run without an instance URL and adds the token as a bearer header. It then
 * sends the request through Send, which blocks on a retrying HTTP client, disposes the request and
 * turns error answers into SalesforcePelneRexException. Metadata calls reuse the same token as the
 * SOAP session id, and their answers are mapped result by result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI.Models;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI
{
    /// <summary>
    /// The channel's REST client: signs in with the OAuth password grant at the channel's
    /// <see cref="ChannelSalesforce.ServiceAddress"/> (its client id and secret, the user's password and security
    /// token), then calls the REST API (query, describe, composite create and upsert) and the Metadata API on the
    /// instance the sign-in answers.
    /// </summary>
    public class SalesforceHttpClient
    {
        /// <summary>
        /// Used when the channel gives no API version, for both the REST paths and the Metadata
        /// SOAP path.
        /// </summary>
        private const string DefaultApiVersion = "52.0";
        private static readonly XNamespace SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace MetadataNs = "http://soap.sforce.com/2006/04/metadata";
        private static readonly XNamespace XsiNs = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// Null properties are left out, so unset model fields are not sent as explicit nulls.
        /// Dates are written as year, month and day, without a time.
        /// </summary>
        private static readonly JsonSerializerSettings WriteSettings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            DateFormatString = "yyyy-MM-dd"
        };

        private readonly ChannelSalesforce _channel;
        private readonly RetryableHttpClient _httpClient;
        /// <summary>
        /// Only Authenticate sets these two fields, and every later request reads them. A failed or
        /// skipped sign-in leaves the instance URL null.
        /// </summary>
        private string _accessToken;
        private string _instanceUrl;

        private SalesforceHttpClient(ChannelSalesforce channel)
        {
            _channel = channel;
            // Allows up to three retries per request; the name labels this client.
            _httpClient = RetryableHttpClient.Create(channel.TraceEnabled, maximumRetryCount: 3, "Salesforce CRM REST");
        }

        public static SalesforceHttpClient Create(ChannelSalesforce channel) => new SalesforceHttpClient(channel);

        private string ApiVersion =>
            string.IsNullOrEmpty(_channel.SalesforceApiVersion) ? DefaultApiVersion : _channel.SalesforceApiVersion;

        public void Authenticate()
        {
            // Only the scheme, host and port of the service address are kept, so whatever path it
            // has, the token is requested at services/oauth2/token on that host's root.
            var tokenUri = new Uri(new Uri(new Uri(_channel.ServiceAddress).GetLeftPart(UriPartial.Authority) + "/"),
                "services/oauth2/token");
            // Null client id, secret or user name are sent as empty values. The security token is
            // appended directly to the decrypted password, and string concatenation treats a null
            // part as empty.
            using var request = new HttpRequestMessage(HttpMethod.Post, tokenUri)
            {
                Content = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    { "grant_type", "password" },
                    { "client_id", _channel.ClientId ?? string.Empty },
                    { "client_secret", _channel.ClientSecret.GetDecryptedPassword() ?? string.Empty },
                    { "username", _channel.LoginName ?? string.Empty },
                    { "password", _channel.LoginPassword.GetDecryptedPassword() + _channel.SecurityToken }
                })
            };
            // Send throws on an error answer, so the token fields are read only from a successful
            // one; a field the answer lacks ends up null.
            var token = JObject.Parse(Send(request));
            _accessToken = (string)token["access_token"];
            // The trailing slash is trimmed because CreateRequest adds exactly one before joining
            // a path.
            _instanceUrl = ((string)token["instance_url"])?.TrimEnd('/');
        }

        /// <summary>
        /// Runs a SOQL query, following the answer's next-records links until it is done.
        /// </summary>
        public QueryResult Query(string soql)
        {
            var result = new QueryResult();
            // The query text is escaped into the q parameter, and the path is relative to the
            // instance URL.
            var path = $"services/data/v{ApiVersion}/query?q={Uri.EscapeDataString(soql)}";
            while (path != null)
            {
                var page = JObject.Parse(Send(CreateRequest(HttpMethod.Get, path)));
                // Each page overwrites TotalSize, so the last page's value stands; it is 0 when
                // the answer has none.
                result.TotalSize = (int?)page["totalSize"] ?? 0;
                // A page without a records array adds nothing.
                foreach (var record in page["records"] as JArray ?? new JArray())
                {
                    result.Records.Add(ToSObject((JObject)record));
                }

                var next = (string)page["nextRecordsUrl"];
                // Paging continues only when done is explicitly false and a next link exists, so a
                // missing done stops it. The link's leading slash is trimmed so it joins the
                // instance URL the same way as the first path.
                path = (bool?)page["done"] == false && !string.IsNullOrEmpty(next) ? next.TrimStart('/') : null;
            }

            return result;
        }

        public SObjectDescribe DescribeObject(string objectName)
        {
            var body = Send(CreateRequest(HttpMethod.Get, $"services/data/v{ApiVersion}/sobjects/{objectName}/describe"));
            // The describe answer is deserialized directly, with no paging.
            return JsonConvert.DeserializeObject<SObjectDescribe>(body);
        }

        public List<RecordItemResult> CreateRecords(SObject[] records)
        {
            var request = CreateRequest(HttpMethod.Post, $"services/data/v{ApiVersion}/composite/sobjects");
            // All records go out in one composite request. With allOrNone false, the answer holds
            // one result per record, failed ones included.
            request.Content = ToJsonContent(records);
            return JsonConvert.DeserializeObject<List<RecordItemResult>>(Send(request));
        }

        /// <summary>
        /// Creates or updates the records of one object, matched on the external id field.
        /// </summary>
        public List<RecordItemResult> UpsertRecords(SalesforceObjectEnum sObject, string externalIdField, SObject[] records)
        {
            // The enum value's name and the external id field name form the path, so each call
            // covers one object type.
            var request = CreateRequest(HttpMethod.Patch,
                $"services/data/v{ApiVersion}/composite/sobjects/{sObject}/{externalIdField}");
            request.Content = ToJsonContent(records);
            return JsonConvert.DeserializeObject<List<RecordItemResult>>(Send(request));
        }

        public List<SfSoapMetaDataResponseResult> CreateMetaData(SfSoapCustomField[] fields) =>
            CallMetadata("createMetadata", fields.Cast<SfSoapMetaData>(), "CustomField");

        public List<SfSoapMetaDataResponseResult> UpdateMetaData(SfSoapProfile[] profiles) =>
            CallMetadata("updateMetadata", profiles.Cast<SfSoapMetaData>(), "Profile");

        /// <summary>
        /// Builds a SOAP envelope whose header carries the access token as the session id and whose
        /// body holds one metadata element per component. Each element is typed by xsi:type as met
        /// plus the type name, with fullName first and then the component's own elements. The
        /// envelope is posted to the Metadata endpoint with the operation as SOAPAction, and every
        /// result element of the answer is mapped.
        /// </summary>
        private List<SfSoapMetaDataResponseResult> CallMetadata(string operation, IEnumerable<SfSoapMetaData> components, string typeName)
        {
            var envelope = new XElement(SoapNs + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soapenv", SoapNs),
                new XAttribute(XNamespace.Xmlns + "met", MetadataNs),
                new XAttribute(XNamespace.Xmlns + "xsi", XsiNs),
                new XElement(SoapNs + "Header",
                    new XElement(MetadataNs + "SessionHeader", new XElement(MetadataNs + "sessionId", _accessToken))),
                new XElement(SoapNs + "Body",
                    new XElement(MetadataNs + operation,
                        components.Select(c => new XElement(MetadataNs + "metadata",
                            new XAttribute(XsiNs + "type", "met:" + typeName),
                            new XElement(MetadataNs + "fullName", c.FullName),
                            c.GetElements(MetadataNs))))));
            var request = CreateRequest(HttpMethod.Post, $"services/Soap/m/{ApiVersion}");
            request.Content = new StringContent(envelope.ToString(SaveOptions.DisableFormatting), Encoding.UTF8, "text/xml");
            request.Headers.TryAddWithoutValidation("SOAPAction", operation);

            // Result elements are found at any depth in the answer, in document order.
            return XDocument.Parse(Send(request)).Descendants(MetadataNs + "result").Select(r =>
            {
                // Only the first errors element of a result is read, and Errors is always created,
                // holding nulls when the result has none. Success is compared case-insensitively,
                // and a missing success element counts as failure.
                var error = r.Element(MetadataNs + "errors");
                return new SfSoapMetaDataResponseResult
                {
                    FullName = r.Element(MetadataNs + "fullName")?.Value,
                    Success = "true".Equals(r.Element(MetadataNs + "success")?.Value, StringComparison.OrdinalIgnoreCase),
                    Errors = new SfSoapMetaDataError
                    {
                        StatusCode = error?.Element(MetadataNs + "statusCode")?.Value,
                        Message = error?.Element(MetadataNs + "message")?.Value
                    }
                };
            }).ToList();
        }

        private static StringContent ToJsonContent(SObject[] records)
        {
            // Serializes as an object with allOrNone set to false plus the records array, using
            // the write settings above.
            var body = new { allOrNone = false, records };
            return new StringContent(JsonConvert.SerializeObject(body, WriteSettings), Encoding.UTF8, "application/json");
        }

        /// <summary>
        /// A record as the model class its attributes' type names (Salesforce + type), else as a plain <see cref="SObject"/>.
        /// </summary>
        private static SObject ToSObject(JObject record)
        {
            // The attributes.type name selects the model class. For Contact, the lookup is for a
            // type named SObject's namespace plus .SalesforceContact, ignoring case and without
            // throwing when none exists. A missing name, no such type, or a type not derived from
            // SObject falls back to SObject itself.
            var type = (string)record["attributes"]?["type"];
            var modelType = type == null
                ? null
                : typeof(SObject).Assembly.GetType(typeof(SObject).Namespace + ".Salesforce" + type, false, true);
            return (SObject)record.ToObject(modelType != null && typeof(SObject).IsAssignableFrom(modelType) ? modelType : typeof(SObject));
        }

        private HttpRequestMessage CreateRequest(HttpMethod method, string path)
        {
            // Guards every REST and Metadata call: Authenticate must have set the instance URL
            // first.
            if (_instanceUrl == null)
            {
                throw SalesforcePelneRexException.WithMessage("Salesforce CRM REST client is not authenticated");
            }

            // The added slash makes the path append to the instance URL rather than replace its
            // last segment.
            var request = new HttpRequestMessage(method, new Uri(new Uri(_instanceUrl + "/"), path));
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _accessToken);
            return request;
        }

        /// <summary>
        /// Sends the request and returns the answer's text; an error answer is thrown as the service's error
        /// (its errorCode, or the OAuth error, as <see cref="SalesforcePelneRexException.SalesforceErrorCode"/>).
        /// </summary>
        private string Send(HttpRequestMessage request)
        {
            try
            {
                // Blocks on the async call, and the answer is read whole as text.
                using var stream = _httpClient.ProcessRequestAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();
                using var reader = new StreamReader(stream);
                return reader.ReadToEnd();
            }
            catch (RetryableHttpClientPelneRexException exception)
            {
                // The error answer's body, which is empty when there is none.
                var body = exception.Content == null ? string.Empty : new StreamReader(exception.Content).ReadToEnd();
                string code = null;
                string message = null;
                try
                {
                    var json = JToken.Parse(body);
                    // REST errors arrive as an array, of which only the first entry is used. OAuth
                    // errors arrive as one object with error and error_description, which the
                    // fallbacks pick up.
                    var error = json is JArray array ? array.FirstOrDefault() : json;
                    code = (string)error?["errorCode"] ?? (string)error?["error"];
                    message = (string)error?["message"] ?? (string)error?["error_description"];
                }
                catch (JsonException)
                {
                    try
                    {
                        message = XDocument.Parse(body).Descendants().FirstOrDefault(e => e.Name.LocalName == "faultstring")?.Value;
                    }
                    catch (System.Xml.XmlException)
                    {
                        // Neither JSON nor XML: the transport message stands.
                    }
                }

                var salesforceException = SalesforcePelneRexException.WithMessage(message ?? exception.Message, exception);
                // Without a service error code, the text of the HTTP status code is used.
                salesforceException.SalesforceErrorCode = code ?? exception.StatusCode.ToString();
                throw salesforceException;
            }
            finally
            {
                // The request is disposed whether it succeeds or fails, so callers must not reuse
                // it.
                request.Dispose();
            }
        }
    }
}
