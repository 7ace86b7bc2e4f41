/*
 * Each provider wraps one ChannelAcoustic and holds one access token, shared by every call made
 * through it. Every public operation goes through Call, which signs in on first use, wraps the
 * operation in an envelope and posts it through Send, then either deserializes the RESULT or turns
 * the Fault into an exception. Send attaches the token as a Bearer header whenever one is held,
 * and Logout clears it, so the next Call signs in again. Callers may call Login first, as the
 * connectivity test does, or leave it to the first operation; Logout belongs last.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.Acoustic.Transport;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic
{
    /// <summary>
    /// The channel's calls to Acoustic's XML API (the channel's WebServiceAddress): an OAuth access token is taken
    /// from the service's token address (/oauth/token on the same host) with the channel's client id, secret and
    /// refresh token, then each operation is posted as an Envelope/Body request and its RESULT read back. A fault
    /// throws with the service's error id; an expired session is signed in again and the call made once more.
    /// </summary>
    public sealed class AcousticWebAccessProvider
    {
        /// <summary>
        /// One HttpClient is shared by every provider. Its own timeout is switched off, so the only
        /// limit on a request is the cancellation token that Send builds from the channel's
        /// RequestTimeout.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

        private readonly ChannelAcoustic _channel;
        /// <summary>
        /// Null before Login succeeds and again after Logout. Call checks it to decide whether to
        /// sign in first, and Send checks it to decide whether to add the Authorization header.
        /// </summary>
        private string? _accessToken;

        private AcousticWebAccessProvider(ChannelAcoustic channel)
        {
            _channel = channel;
        }

        public static AcousticWebAccessProvider Create(ChannelAcoustic channel)
        {
            return new AcousticWebAccessProvider(channel);
        }

        public void Login()
        {
            // A missing client id, secret or refresh token is sent as an empty string instead of
            // failing here, so the service's response decides the outcome.
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["grant_type"] = "refresh_token",
                ["client_id"] = _channel.ClientID ?? string.Empty,
                ["client_secret"] = _channel.ClientSecret.GetDecryptedPassword() ?? string.Empty,
                ["refresh_token"] = _channel.RefreshToken.GetDecryptedPassword() ?? string.Empty,
            });
            // The leading slash of "/oauth/token" replaces the whole path of WebServiceAddress, so
            // only its scheme, host and port are kept.
            var (status, body) = Send(new Uri(new Uri(_channel.WebServiceAddress!), "/oauth/token"), form);
            // Any status outside 200 to 299 is reported with both the status and the raw body.
            if (status < 200 || status > 299)
            {
                throw AcousticPelneRexException.ErrorCodeAndHTTPRequestReturnsInvalidResponse(status, body);
            }
            try
            {
                // A body that is not JSON, or that has no access_token property, is reported as an
                // unexpected body. A JSON null token leaves _accessToken null, so the next Call
                // signs in again.
                using var json = JsonDocument.Parse(body);
                _accessToken = json.RootElement.GetProperty("access_token").GetString();
            }
            catch (Exception)
            {
                throw AcousticPelneRexException.NotExpectedHTTPResponseBody();
            }
        }

        /// <summary>
        /// Ends the session; nothing is sent when no session was opened.
        /// </summary>
        public void Logout()
        {
            if (_accessToken == null)
            {
                return;
            }
            try
            {
                // Passing false means an expired session is not renewed only to be ended.
                Call(new XElement("Logout"), false);
            }
            finally
            {
                // The token is dropped even when the Logout request fails, so a later Call always
                // starts with a fresh sign-in.
                _accessToken = null;
            }
        }

        public AcousticResult GetMessageGroupDetails(string groupId)
        {
            // Each operation is one element whose child elements carry its parameters; the reply
            // is the deserialized RESULT element.
            return Call(new XElement("GetMessageGroupDetails", new XElement("MESSAGE_GROUP_ID", groupId)));
        }

        public AcousticResult GetListMetadata(string listId)
        {
            return Call(new XElement("GetListMetaData", new XElement("LIST_ID", listId)));
        }

        public AcousticResult AddListColumn(string listId, string columnName, string columnType)
        {
            return Call(new XElement("AddListColumn", new XElement("LIST_ID", listId), new XElement("COLUMN_NAME", columnName), new XElement("COLUMN_TYPE", columnType)));
        }

        public AcousticResult ExportRawRecipientData(RawRecipientDataExport request)
        {
            // The request object is turned into its XML element by ToElement, so its element names
            // come from its serialization attributes.
            return Call(ToElement(request));
        }

        public AcousticResult ExportList(ExportList request)
        {
            return Call(ToElement(request));
        }

        public AcousticResult GetJobStatus(string jobId)
        {
            return Call(new XElement("GetJobStatus", new XElement("JOB_ID", jobId)));
        }

        private AcousticResult Call(XElement operation, bool retryExpiredSession = true)
        {
            if (_accessToken == null)
            {
                Login();
            }
            // The operation is sent as Envelope/Body/operation without formatting whitespace,
            // posted as UTF-8 text/xml to WebServiceAddress itself rather than to the token
            // address.
            var (status, body) = Send(new Uri(_channel.WebServiceAddress!), new StringContent(new XElement("Envelope", new XElement("Body", operation)).ToString(SaveOptions.DisableFormatting), Encoding.UTF8, "text/xml"));
            XElement? answer = null;
            // A body that is not XML is not an error at this point; answer stays null and is
            // handled by the status check below.
            try
            {
                answer = XElement.Parse(body).Element("Body");
            }
            catch (System.Xml.XmlException)
            {
            }
            if (answer == null)
            {
                // With no Body element, a successful status means the body had an unexpected
                // shape, while any other status is reported with its code and body.
                throw status is >= 200 and <= 299
                    ? AcousticPelneRexException.NotExpectedHTTPResponseBody()
                    : AcousticPelneRexException.ErrorCodeAndHTTPRequestReturnsInvalidResponse(status, body);
            }
            var result = answer.Element("RESULT");
            // SUCCESS is compared with "true" ignoring case. Only the RESULT element is read by
            // the serializer, so AcousticResult must map that element as its root.
            if (result != null && string.Equals((string?)result.Element("SUCCESS"), "true", StringComparison.InvariantCultureIgnoreCase))
            {
                return (AcousticResult)new XmlSerializer(typeof(AcousticResult)).Deserialize(result.CreateReader())!;
            }

            var fault = answer.Element("Fault");
            // The errorid is looked for anywhere under Fault. When it is missing or not a number,
            // the id is null and the expired-session check below cannot match.
            var errorId = long.TryParse((string?)fault?.Descendants("errorid").FirstOrDefault(), out var id) ? id : (long?)null;
            // The retry happens once only: the repeated Call passes false, so a second
            // expired-session fault is thrown instead of signing in again.
            if (errorId == (long)AcousticError.InvalidOrExpiredSession && retryExpiredSession)
            {
                Login();
                return Call(operation, false);
            }
            // The message is the FaultString when there is one, otherwise the whole response body.
            // The numeric error id, or null, travels on the exception.
            var error = AcousticPelneRexException.HTTPRequestReturnsInvalidResponse((string?)fault?.Element("FaultString") ?? body);
            error.AcousticErrorId = errorId;
            throw error;
        }

        private (int Status, string Body) Send(Uri address, HttpContent content)
        {
            using var request = new HttpRequestMessage(HttpMethod.Post, address) { Content = content };
            if (_accessToken != null)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _accessToken);
            }
            // RequestTimeout counts seconds; zero or a negative value falls back to 60. For
            // example, 0 gives 60 seconds and 120 gives 120 seconds. When the limit passes, the
            // send is cancelled and throws.
            using var timeout = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(_channel.RequestTimeout > 0 ? _channel.RequestTimeout : 60));
            // The status code is not checked here; Login and Call each decide what a non-success
            // status means.
            using var response = Http.Send(request, timeout.Token);
            using var reader = new StreamReader(response.Content.ReadAsStream());
            return ((int)response.StatusCode, reader.ReadToEnd());
        }

        private static XElement ToElement<T>(T request)
        {
            var document = new XDocument();
            using (var writer = document.CreateWriter())
            {
                // An empty namespace list stops the serializer from adding xsi and xsd namespace
                // declarations to the root element.
                new XmlSerializer(typeof(T)).Serialize(writer, request, new XmlSerializerNamespaces(new[] { System.Xml.XmlQualifiedName.Empty }));
            }
            // The root element is the serialized request itself, ready to be placed inside Body.
            return document.Root!;
        }
    }
}
