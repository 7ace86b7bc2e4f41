/*
 * A base implementation of IWebPageCodeInsert in which every hook does nothing, for subclasses to
 * override. The code-insert methods return empty strings, and ModifyBodyHTML hands the body text
 * back unchanged. The list and dictionary members build a new empty collection on each call.
 * IsReportingPageNameSupported is false. The two serialized properties, WebAdaptorID and
 * ReportingPageName, raise a change notice only when their value actually changes.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.WebAnalytics
{
    public abstract class WebPageCodeInsertBase : SerializorBase, IWebPageCodeInsert
    {
        #region IWebPageCodeInsert Members

        private Guid _WebAdaptorID;
        /// <summary>
        /// Gets or sets the WebAdaptor ID.
        /// </summary>
        [SerializorProperty("wAI")]
        public Guid WebAdaptorID
        {
            get
            {
                return _WebAdaptorID;
            }
            set
            {
                // Assigning an equal Guid raises no notification.
                if (_WebAdaptorID == value)
                {
                    return;
                }
                _WebAdaptorID = value;
                this.RaisePropertyChanged("WebAdaptorID");
            }
        }

        public virtual string GetStartBodyCodeInsert(IWebAdaptor webAdaptor, string pageTitle, Dictionary<string, object> configSettings, HTMLContent bodyContent, int? pagePublishedID, Guid clientID, string contentFolder, bool isDynamicContentTrackingEnabled)
        {
            // By default nothing is added at the start of the body.
            return string.Empty;
        }

        public virtual string GetEndBodyCodeInsert(IWebAdaptor webAdaptor, string pageTitle, Dictionary<string, object> configSettings, HTMLContent bodyContent, int? pagePublishedID, Guid clientID, string contentFolder, bool isDynamicContentTrackingEnabled, bool disableWebTracking)
        {
            return string.Empty;
        }

        /// <summary>
        /// A new empty dictionary is returned on each call. Any exception is logged and rethrown.
        /// </summary>
        public virtual Dictionary<Guid, string> GetHeaderScripts(IWebAdaptor webAdaptor, string previewScriptURL)
        {
            try
            {
                return new Dictionary<Guid, string>();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A new list is built on every read, so changes a caller makes to it are not kept.
        /// </summary>
        public virtual List<string> HTMLConfigurationSettings
        {
            get
            {
                return new List<string>();
            }
        }

        public virtual string ModifyBodyHTML(HTMLContent originalContent, string bodyText, Dictionary<string, object> configSettings, int? pagePublishedID)
        {
            // The body text passes through untouched; the content, the settings and the page ID
            // are ignored.
            return bodyText;
        }

        public virtual List<WebFormElementHidden> HiddenFormElements
        {
            get
            {
                return new List<WebFormElementHidden>();
            }
        }

        public virtual bool IsReportingPageNameSupported
        {
            get
            {
                // ReportingPageName is still stored and serialized even when this is false.
                return false;
            }
        }

        string _PageName;
        /// <summary>
        /// Gets or sets the reporting page name.
        /// </summary>
        [SerializorProperty("pN")]
        public string ReportingPageName
        {
            get { return _PageName; }
            set
            {
                // Strings are compared by value, so setting the same text, or null over null,
                // raises no notification.
                if (_PageName == value)
                {
                    return;
                }
                _PageName = value;
                this.RaisePropertyChanged(nameof(ReportingPageName));
            }
        }

        #endregion
    }
}
