/*
 * Defines the code a web adaptor inserts into a page: text for the start and end of the body,
 * header scripts keyed by Guid, edits to the body HTML, and hidden form elements. Both body
 * inserts take the same page context, and only the end insert also receives a flag to disable web
 * tracking. It also carries the adaptor ID, a list of HTML configuration settings, and a reporting
 * page name with its own support flag.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.WebAnalytics
{
    public interface IWebPageCodeInsert : ISerializor, IValidation
    {
        string GetStartBodyCodeInsert(IWebAdaptor webAdaptor, String pageTitle, Dictionary<string, Object> configSettings,
            HTMLContent bodyContent, int? pagePublishedID, Guid clientID, string contentFolder,
            bool isDynamicContentTrackingEnabled);

        string GetEndBodyCodeInsert(IWebAdaptor webAdaptor, String pageTitle, Dictionary<string, Object> configSettings,
            HTMLContent bodyContent, int? pagePublishedID, Guid clientID, string contentFolder,
            bool isDynamicContentTrackingEnabled, bool disableWebTracking);

        Guid WebAdaptorID { get; set; }
        Dictionary<Guid, string> GetHeaderScripts(IWebAdaptor webAdaptor, string previewScriptURL);
        List<string> HTMLConfigurationSettings { get; }
        string ModifyBodyHTML(HTMLContent originalContent, string bodyText, Dictionary<string, object> configSettings, int? pagePublishedID);
        List<WebFormElementHidden> HiddenFormElements { get; }
        bool IsReportingPageNameSupported { get; }
        string ReportingPageName { get; set; }
    }
}
