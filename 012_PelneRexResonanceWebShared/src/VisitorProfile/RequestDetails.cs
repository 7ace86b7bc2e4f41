/*
 * Carries details of one incoming web request (host, URI, path, IP, languages, user agent) plus an
 * optional audit trail. When IsMetricAuditingEnabled is true, AddMetric keeps per-name counters
 * and AddAuditValue keeps per-name text values; when it is false, both do nothing.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Logging;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    public class RequestDetails
    {
        public string HostDomain { get; set; } = string.Empty;

        public string AbosuluteURI { get; set; } = string.Empty;

        public string AbsolutePath { get; set; } = string.Empty;

        public string IPAddress { get; set; }

        public List<string> UserLanguages { get; set; } = new List<string>();

        public string UserAgentString { get; set; } = string.Empty;

        /// <summary>
        /// Gates both AddMetric and AddAuditValue; Metrics and AuditValues have no initializer, so
        /// they must be assigned before this is set to true.
        /// </summary>
        public bool IsMetricAuditingEnabled { get; set; }

        public Dictionary<string, int> Metrics { get; set; }

        public Dictionary<string, string> AuditValues { get; set; }

        public void AddMetric(string metric, int count = 1)
        {
            // Any exception, including one from an unassigned dictionary, is caught and discarded,
            // so recording a metric never interrupts the caller.
            try
            {
                if (IsMetricAuditingEnabled)
                {
                    // Counts accumulate per name: with Metrics["hits"] at 2, AddMetric("hits", 3)
                    // leaves 5; a new name starts at count.
                    if (Metrics.ContainsKey(metric))
                    {
                        Metrics[metric] = Metrics[metric] + count;
                    }
                    else
                    {
                        Metrics[metric] = count;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public void AddAuditValue(string name, string value)
        {
            try
            {
                if (IsMetricAuditingEnabled)
                {
                    // Repeated names append rather than overwrite: "a" followed by AddAuditValue
                    // with "b" gives "a; b".
                    if (AuditValues.ContainsKey(name))
                    {
                        AuditValues[name] = AuditValues[name] + "; " + value;
                    }
                    else
                    {
                        AuditValues[name] = value;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
