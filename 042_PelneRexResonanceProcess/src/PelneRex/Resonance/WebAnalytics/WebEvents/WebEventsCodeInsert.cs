/*
 * Produces the page code for the web events tracker: the standard header scripts, plus a
 * closing-body script that registers a page visit with the API address, page title, client ID and
 * published page ID.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Text;

namespace PelneRex.Resonance.WebAnalytics.WebEvents;

public class WebEventsCodeInsert : WebPageCodeInsertBase
{
	/// <summary>
	/// The header scripts are built from previewScriptURL alone; webAdaptor is not used.
	/// </summary>
	public override Dictionary<Guid, string> GetHeaderScripts(IWebAdaptor webAdaptor, string previewScriptURL)
	{
		return WebPublishingHelper.GetStandardHeaderScript(previewScriptURL);
	}

	public override string GetEndBodyCodeInsert(IWebAdaptor webAdaptor, string pageTitle, Dictionary<string, object> configSettings, HTMLContent bodyContent, int? pagePublishedID, Guid clientID, string contentFolder, bool isDynamicContentTrackingEnabled, bool disableWebTracking)
	{
		try
		{
			// The API address stays empty unless the RealtimeAPIAddress setting is present. That
			// key is the one HTMLConfigurationSettings declares.
			string apiAddress = string.Empty;
			if (configSettings.ContainsKey("RealtimeAPIAddress"))
			{
				apiAddress = InteractionAPIService.GetAPIServiceAddress((string)configSettings["RealtimeAPIAddress"]);
			}
			StringBuilder stringBuilder = new StringBuilder(128);
			stringBuilder.AppendLine("<script type=\"text/javascript\">");
			// A page without a published ID is sent as '0'.
			string publishedIdArgument = ",'0'";
			if (pagePublishedID.HasValue)
			{
				publishedIdArgument = $",'{pagePublishedID.Value}'";
			}
			if (pageTitle == null)
			{
				pageTitle = "null";
			}
			else
			{
				// Backslashes, single quotes, line breaks and '<' are escaped because the title sits
				// in a single-quoted script string inside a script block. A null title is written as
				// the JavaScript literal null rather than a string. For example, the title Bob's
				// becomes 'Bob\'s'.
				pageTitle = "'" + pageTitle.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\u2028", "\\u2028").Replace("\u2029", "\\u2029").Replace("<", "\\u003C") + "'";
			}
			// With address x, title Home, published ID 7:
			// registerPageVisit('x','Home','<clientID>','7'); a null title is passed unquoted as
			// null.
			stringBuilder.AppendLine(string.Format("\tregisterPageVisit('{0}',{1},'{2}'{3});", apiAddress, pageTitle, clientID, publishedIdArgument));
			stringBuilder.AppendLine("</script>");
			return stringBuilder.ToString();
		}
		catch (Exception ex)
		{
			LoggerHelper.HandleException(ex, "Business Error");
			throw;
		}
	}

    /// <summary>
    /// Lists the one configuration key that GetEndBodyCodeInsert reads from configSettings.
    /// </summary>
    public override List<string> HTMLConfigurationSettings
    {
        get
        {
            return ["RealtimeAPIAddress"];
        }
    }
}
