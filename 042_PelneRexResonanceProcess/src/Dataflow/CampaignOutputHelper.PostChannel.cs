/*
 * Reports a finished channel execution to the channel's external service by building a
 * ChannelExecution XML record. The record is sent as plain XML or inside a SOAP envelope, along
 * with the service's own headers. When OAuth2 is enabled, GetExternalServiceAccessToken first
 * fetches a bearer token for the request. Both the token request and the post go through one
 * shared HttpClient and block until done. Every failure, including the token request's, ends up in
 * the returned ExternalServiceCallResult instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Web.Shared.Queues;

namespace PelneRex.Resonance.Process.Dataflow
{
    /// <summary>
    /// The post-execution service call of a channel: once a channel execution has run, the
    /// channel's external service (CallExternalService, ExternalService) is told which execution
    /// ran, so it can take up the delivery.
    /// </summary>
    public static partial class CampaignOutputHelper
    {
        /// <summary>
        /// One client serves all calls; per-service headers go on each request, never on the
        /// client.
        /// </summary>
        private static readonly HttpClient PostChannelHttpClient = new HttpClient();

        /// <summary>
        /// Posts the details of a finished channel execution to the channel's external service and
        /// reports the outcome: the message body sent, the service's response, and on failure the
        /// error and its messages. It never throws; the callers decide whether a failure stops the
        /// workflow (FailOnExternalServiceFailure). A listener run passes the queue message it
        /// processed, whose body is sent along.
        /// </summary>
        public static ExternalServiceCallResult ExecutePostChannelServiceCall(
            string clientID,
            IChannel channel,
            ActionChannelExecution action,
            string interactionID,
            string workflowAssociationID,
            int workflowAssociationInstanceID,
            int processInstanceID,
            int channelExecutionID,
            bool isTest,
            Guid executionID,
            QueueMessage queueMessage = null)
        {
            // ErrorMessages exists from the start so the early returns can add to it; Success is
            // set only once a response arrives.
            var result = new ExternalServiceCallResult { ErrorMessages = new List<string>() };
            try
            {
                WebService service = channel?.ExternalService;
                // A null channel or service, or a blank URL, ends the call with one message and no
                // request; channel?.Name keeps the message buildable when the channel is null.
                if (service == null || string.IsNullOrWhiteSpace(service.ExternalServiceURL))
                {
                    result.ErrorMessages.Add($"The channel '{channel?.Name}' has no external service address");
                    return result;
                }

                var details = new XElement("ChannelExecution",
                    new XElement("ClientID", clientID),
                    new XElement("InteractionID", interactionID),
                    new XElement("WorkflowAssociationID", workflowAssociationID),
                    new XElement("WorkflowAssociationInstanceID", workflowAssociationInstanceID),
                    new XElement("ProcessInstanceID", processInstanceID),
                    new XElement("ChannelExecutionID", channelExecutionID),
                    new XElement("ExecutionID", executionID),
                    new XElement("Channel", channel.Name),
                    new XElement("DeliveryMethod", channel.DeliveryMethod),
                    new XElement("Activity", action?.ActivityName),
                    new XElement("Offer", action?.OfferName),
                    new XElement("IsTest", isTest));
                if (queueMessage != null)
                {
                    // The object cast lets ?? pick the XML body when present, nested as an
                    // element, and otherwise the string body as text; with both null the element
                    // is empty.
                    details.Add(new XElement("Message", (object)queueMessage.MessageBodyXML ?? queueMessage.MessageBodyString));
                }

                string body;
                string mediaType;
                // The service type fixes the body and media type; any type besides HttpPost and
                // SoapWebService returns with an error before a request is made.
                switch (service.ExternalServiceType)
                {
                    case ServiceType.HttpPost:
                        body = details.ToString(SaveOptions.DisableFormatting);
                        mediaType = "application/xml";
                        break;
                    case ServiceType.SoapWebService:
                        // The details become the only child of Body, with the soap prefix declared
                        // on Envelope.
                        XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
                        body = new XElement(soap + "Envelope",
                            new XAttribute(XNamespace.Xmlns + "soap", soap.NamespaceName),
                            new XElement(soap + "Body", details)).ToString(SaveOptions.DisableFormatting);
                        mediaType = "text/xml";
                        break;
                    default:
                        // A remote procedure (EVBEBEX) service is reached through its own server
                        // connection, which the process has no client for.
                        result.ErrorMessages.Add($"The external service type {service.ExternalServiceType} of channel '{channel.Name}' cannot be called after the channel execution");
                        return result;
                }
                // MessageBody is stored before sending, so the result shows what was to be sent
                // even when the token request or the post fails.
                result.MessageBody = body;

                using var request = new HttpRequestMessage(HttpMethod.Post, service.ExternalServiceURL)
                {
                    Content = new StringContent(body, Encoding.UTF8, mediaType)
                };
                // SOAP services get a SOAPAction header from ExternalServiceEVBEBEXMethodName only
                // when that name is not blank.
                if (service.ExternalServiceType == ServiceType.SoapWebService && !string.IsNullOrWhiteSpace(service.ExternalServiceEVBEBEXMethodName))
                {
                    request.Headers.TryAddWithoutValidation("SOAPAction", service.ExternalServiceEVBEBEXMethodName);
                }
                // A null header list counts as empty, and headers without a name are skipped.
                foreach (ServiceHeaders header in service.Headers ?? Enumerable.Empty<ServiceHeaders>())
                {
                    if (!string.IsNullOrWhiteSpace(header.Name))
                    {
                        request.Headers.TryAddWithoutValidation(header.Name, header.Value);
                    }
                }
                if (service.EnableOAuth2)
                {
                    // A token is fetched on every call; if that fetch throws, the post is never
                    // sent and the catch below records the error.
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", GetExternalServiceAccessToken(service));
                }

                using HttpResponseMessage response = PostChannelHttpClient.Send(request);
                // The response body is kept whatever the status; Success is true only for a 2xx
                // status.
                result.ServiceResponse = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                result.Success = response.IsSuccessStatusCode;
                if (!result.Success)
                {
                    // For example: answered 404 Not Found.
                    result.ErrorMessages.Add($"The external service {service.ExternalServiceURL} answered {(int)response.StatusCode} {response.ReasonPhrase}");
                }
            }
            catch (Exception ex)
            {
                // Network errors, timeouts, a malformed URL and token failures all land here.
                result.Success = false;
                result.Error = ex;
                result.ErrorMessages.Add(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Gets an OAuth2 access token from the service's authentication server with the service's
        /// grant type (password: user name and password; credentials: client ID and secret only),
        /// sending the scope and the additional authentication fields.
        /// </summary>
        private static string GetExternalServiceAccessToken(WebService service)
        {
            // Credentials maps to client_credentials and any other grant type to password; a null
            // secret is sent as an empty string.
            var fields = new List<KeyValuePair<string, string>>
            {
                new("grant_type", service.GrantType == OAuthGrantType.Credentials ? "client_credentials" : "password"),
                new("client_id", service.ClientID ?? string.Empty),
                new("client_secret", service.ClientSecret?.GetDecryptedPassword() ?? string.Empty),
            };
            // User name and password are sent only for the Password grant type.
            if (service.GrantType == OAuthGrantType.Password)
            {
                fields.Add(new("username", service.UserName ?? string.Empty));
                fields.Add(new("password", service.Password?.GetDecryptedPassword() ?? string.Empty));
            }
            if (!string.IsNullOrWhiteSpace(service.AuthenticationScope))
            {
                fields.Add(new("scope", service.AuthenticationScope));
            }
            // Extra fields are appended last; nameless ones are skipped and null values are sent
            // as empty strings.
            foreach (ServiceHeaders field in service.AdditionalAuthFields ?? Enumerable.Empty<ServiceHeaders>())
            {
                if (!string.IsNullOrWhiteSpace(field.Name))
                {
                    fields.Add(new(field.Name, field.Value ?? string.Empty));
                }
            }

            using var request = new HttpRequestMessage(HttpMethod.Post, service.AuthenticationServerURI)
            {
                Content = new FormUrlEncodedContent(fields)
            };
            using HttpResponseMessage response = PostChannelHttpClient.Send(request);
            // A non-success status throws here and reaches the caller's catch, so the post is not
            // attempted.
            response.EnsureSuccessStatusCode();
            using JsonDocument token = JsonDocument.Parse(response.Content.ReadAsStringAsync().GetAwaiter().GetResult());
            // The response must be a JSON object with an access_token property; GetProperty throws
            // if it is absent.
            return token.RootElement.GetProperty("access_token").GetString();
        }
    }
}
