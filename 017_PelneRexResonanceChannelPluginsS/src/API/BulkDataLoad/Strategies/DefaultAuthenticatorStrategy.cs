/*
 * Signs a user in by posting a SOAP login envelope, holding the user name and password, to the
 * address given at construction, then reads the session from the answer. The envelope goes out as
 * UTF-8 text/xml with a SOAPAction header. The first result element found anywhere in the answer
 * supplies the server URL, session id and user id of the returned login.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad.Strategies
{
    /// <summary>
    /// Signs in with the SOAP partner API's login call at the server address (the partner endpoint).
    /// </summary>
    internal class DefaultAuthenticatorStrategy : BulkDataLoadStrategyBase, IBulkAuthenticatorStrategy
    {
        /// <summary>
        /// The envelope and partner namespaces must match the service's, since the answer's result
        /// element is looked up in the partner namespace.
        /// </summary>
        private static readonly XNamespace SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace PartnerNs = "urn:partner.soap.sforce.com";
        private readonly string _serverAddress;

        public DefaultAuthenticatorStrategy(bool traceEnabled, string serverAddress)
            : base(traceEnabled)
        {
            _serverAddress = serverAddress;
        }

        public LoginInfo Authenticate(UserCredentials user)
        {
            var envelope = new XElement(SoapNs + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soapenv", SoapNs),
                new XAttribute(XNamespace.Xmlns + "urn", PartnerNs),
                new XElement(SoapNs + "Body",
                    new XElement(PartnerNs + "login",
                        new XElement(PartnerNs + "username", user.Username),
                        new XElement(PartnerNs + "password", user.Password))));

            using var httpRequest = new HttpRequestMessage(HttpMethod.Post, _serverAddress)
            {
                Content = new StringContent(envelope.ToString(SaveOptions.DisableFormatting), Encoding.UTF8, "text/xml")
            };
            // TryAddWithoutValidation adds the header as given, without the typed header checks.
            httpRequest.Headers.TryAddWithoutValidation("SOAPAction", "login");

            // The answer stream comes from the base class's ProcessRequest and is disposed once
            // the document is loaded.
            using var stream = this.ProcessRequest(httpRequest);
            var result = XDocument.Load(stream).Descendants(PartnerNs + "result").FirstOrDefault();
            // An answer without any result element yields null rather than a login, so callers
            // must check before using the session.
            if (result == null)
            {
                return null;
            }

            // A missing serverUrl, sessionId or userId element leaves that field null instead of
            // throwing.
            return new LoginInfo
            {
                Result = new LoginInfoResult
                {
                    ServerUrl = result.Element(PartnerNs + "serverUrl")?.Value,
                    SessionId = result.Element(PartnerNs + "sessionId")?.Value,
                    UserId = result.Element(PartnerNs + "userId")?.Value
                }
            };
        }
    }
}
