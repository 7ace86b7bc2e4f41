/*
 * Turns any address on a host into that host's SOAP enterprise or partner endpoint. It also
 * declares two private holders: one pairs two channel execution ids with a last task sync time,
 * and the other pairs a job id with the creation time of its last job.
 */
using System;
using System.Collections.Concurrent;
using System.IO.Compression;
using System.Runtime.ConstrainedExecution;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared;
using HttpWebRequest = System.Net.HttpWebRequest;
using XmlTextReader = System.Xml.XmlTextReader;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    using Client = API.Client;
    internal sealed partial class SalesforceHelper
    {
        private static readonly object Locker = new object();

        /// <summary>
        /// Keeps only the scheme, host and port, then appends the enterprise SOAP path with a fixed
        /// API version. A relative or malformed address makes the Uri constructor throw.
        /// </summary>
        public static string ToEnterpriseEndPoint(string url)
        {
            var uri = new Uri(url);
            return uri.GetLeftPart(UriPartial.Authority) + "/services/Soap/c/52.0/";
        }

        /// <summary>
        /// Same authority rule as the enterprise address, but the path ends in "u" rather than "c",
        /// so the two must not be swapped.
        /// </summary>
        public static string ToPartnerEndPoint(string url)
        {
            var uri = new Uri(url);
            return uri.GetLeftPart(UriPartial.Authority) + "/services/Soap/u/52.0/";
        }

        private class LeadActivitySynch
        {
            public int SalesForceChannelExecutionID { get; set; }
            public int EmailSMSDEChannelExecutionID { get; set; }
            public DateTime LastTaskSynch { get; set; }
        }

        private class SalesforceRetrieveJob
        {
            public string JobID { get; set; }
            public DateTime LastJobDateCreated { get; set; }
        }
    }
}
