/*
 * Builds the page header script that loads the asynchronous ga.js tracker and records one page
 * view under the adaptor's web property id. The script is returned in a one-entry dictionary keyed
 * by the adaptor's ID. Any failure is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;

namespace PelneRex.Google.Shared.GoogleAnalytics
{
    public class GoogleAnalyticsCodeInsert : WebPageCodeInsertBase
    {
        public override Dictionary<Guid, String> GetHeaderScripts(IWebAdaptor webAdaptor, String? previewScriptURL)
        {
            try
            {
                var builder = new StringBuilder(128);
                builder.AppendLine(@"<script type=""text/javascript"">");
                builder.AppendLine("var _gaq = _gaq || [];");
                // The adaptor must be a GoogleAnalyticsAdaptor; any other type throws
                // InvalidCastException, which is logged below and rethrown.
                builder.AppendLine($"_gaq.push(['_setAccount', '{((GoogleAnalyticsAdaptor)webAdaptor).WebPropertyID}']);");
                builder.AppendLine("_gaq.push(['_trackPageview']);");
                builder.AppendLine("(function() {");
                builder.AppendLine("var ga = document.createElement('script'); ga.type = 'text/javascript'; ga.async = true;");
                // Pages served over https load the script from the ssl host, and all others from
                // the www host.
                builder.AppendLine("ga.src = ('https:' == document.location.protocol ? 'https://ssl' : 'http://www') + '.google-analytics.com/ga.js';");
                builder.AppendLine("var s = document.getElementsByTagName('script')[0]; s.parentNode.insertBefore(ga, s);");
                builder.AppendLine("})();");
                builder.AppendLine(@"</script>");

                // The script is keyed by the adaptor's ID so the caller can tell which adaptor
                // produced it.
                return new Dictionary<Guid, String> {
                    { webAdaptor.ID, builder.ToString() }
                };
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }
    }
}
