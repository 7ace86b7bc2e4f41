/*
 * Wraps the generated SOAP client so that create, query, describe and upsert calls can be made
 * synchronously with only a session id. Each wrapper builds a SessionHeader from that id. It fills
 * every other header slot with a new default object or an empty array, then blocks on the async
 * call and returns its response. The endpoint comes from the metadata URI through
 * SalesforceHelper.ToEnterpriseEndPoint. TraceEnabled is a settable flag for IPluginTrace.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API
{
    using PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise;
    using System;
    using System.ServiceModel;
    using PelneRex.Shared;

    public class ApexEnterpriseClientService : SoapClient, IPluginTrace
    {
        /// <summary>
        /// The binding is used as given; only the address is converted from metadataUri.
        /// </summary>
        public ApexEnterpriseClientService(System.ServiceModel.Channels.Binding binding, string metadataUri)
            : base(binding, new EndpointAddress(SalesforceHelper.ToEnterpriseEndPoint(metadataUri)))
        {
        }

        public bool TraceEnabled { get; set; }

        /// <summary>
        /// Blocks until createAsync finishes. GetResult rethrows a faulted call's original
        /// exception rather than an AggregateException.
        /// </summary>
        public createResponse Create(string session, sObject[] sourceObjects)
        {
            return this.createAsync(
                new SessionHeader() { sessionId = session },
                new AssignmentRuleHeader(),
                new MruHeader(),
                new AllowFieldTruncationHeader(),
                new DisableFeedTrackingHeader(),
                new StreamingEnabledHeader(),
                new AllOrNoneHeader(),
                new DuplicateRuleHeader(),
                new LocaleOptions(),
                new DebuggingHeader(),
                Array.Empty<PackageVersion>(),
                new EmailHeader(),
                sourceObjects).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        public queryResponse Query(string session, string query)
        {
            return this.queryAsync(
                new SessionHeader() { sessionId = session },
                new QueryOptions(),
                new MruHeader(),
                Array.Empty<PackageVersion>(),
                query).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        public describeSObjectResponse DescribeObject(string session, string sourceObject)
        {
            return this.describeSObjectAsync(
                new SessionHeader() { sessionId = session },
                Array.Empty<PackageVersion>(),
                new LocaleOptions(),
                sourceObject).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Uses the same header defaults as Create, plus an empty OwnerChangeOption array.
        /// externalRefId is sent just before the objects.
        /// </summary>
        public upsertResponse Upsert(string session, string externalRefId, sObject[] sourceObjects)
        {
            return this.upsertAsync(
                new SessionHeader() { sessionId = session },
                new AssignmentRuleHeader(),
                new MruHeader(),
                new AllowFieldTruncationHeader(),
                new DisableFeedTrackingHeader(),
                new StreamingEnabledHeader(),
                new AllOrNoneHeader(),
                new DuplicateRuleHeader(),
                new LocaleOptions(),
                new DebuggingHeader(),
                Array.Empty<PackageVersion>(),
                new EmailHeader(),
                Array.Empty<OwnerChangeOption>(),
                externalRefId,
                sourceObjects).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Every occurrence of /services/Soap/u/ becomes /services/Soap/c/, so a path ending in
        /// /services/Soap/u/1 ends in /services/Soap/c/1, and the rest of the string is unchanged.
        /// </summary>
        private static string ToEnterpriseUrl(string url)
        {
            return url.Replace("/services/Soap/u/", "/services/Soap/c/");
        }
    }
}
