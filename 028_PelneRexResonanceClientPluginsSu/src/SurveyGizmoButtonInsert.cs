/*
 * Content insert that renders a linked survey image button for emails and web pages, and registers
 * a matching web adapter for outbound links. Channel, SelectedSurveyId, SurveyLink and Tooltip are
 * serialized under short keys and raise a property change only when their value differs.
 * GenerateHTML and AddOutboundWebAdapter build the link URL from SurveyLink in the same way, and
 * neither produces a link when SurveyLink is null. ValidationIssues reports a missing channel,
 * survey id or link.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Logging;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo
{
    public class SurveyGizmoButtonInsert : ContentInsertBase
    {
        /// <summary>
        /// Passed to every RaisePropertyChanged call in the setters below; defaults to true.
        /// </summary>
        public bool EnablePersistenceStateChange { get; set; } = true;
        private ChannelSurveyGizmo _channel;
        private string _selectedSurveyId;
        /// <summary>
        /// Starts from a localized default, so GenerateHTML has a title even if Tooltip is never
        /// set.
        /// </summary>
        private string _tooltip = Plugins.Globalization.Shared.TakeOurSurveyOnAlchemer;
        private SurveyCampaignLinks _surveyLink;

        public override string TypeName
        {
            get { return "AlchemerButton"; }
        }

        public override bool IsShareContentButton
        {
            get { return false; }
        }

        public override bool IsHTMLGenerationSupported
        {
            get { return true; }
        }

        public override bool IsValidInEmail
        {
            get { return true; }
        }

        public override bool IsValidInWebPage
        {
            get { return true; }
        }

        public override bool IsOutboundWebAdapterSupported
        {
            get { return true; }
        }

        public override void AddOutboundWebAdapter(OfferContext context)
        {
            try
            {
                // Without a link there is no URL to register, so no adapter is added.
                if (SurveyLink == null)
                {
                    return;
                }

                var sgAdapters = context.WebAdapters.OfType<SurveyGizmoWebAdapter>();

                var url = new UriBuilder(SurveyLink.Url)
                {
                    Port = -1,
                    Scheme = SurveyLink.IsSSL ? "https" : "http"
                };

                // Matching is an exact, case-sensitive string comparison, so a second button with
                // the same link adds no duplicate adapter.
                var matchingAdapter = sgAdapters.Where(a => a.WebSiteURL.Equals(url.ToString())).FirstOrDefault();

                if (matchingAdapter == null)
                {
                    context.WebAdapters.Add(new SurveyGizmoWebAdapter
                    {
                        WebSiteURL = url.ToString()
                    });
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // After logging, the exception is rethrown with its original stack, so callers
                // still see the failure.
                throw;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Issues are appended to the base list when it is not null, otherwise to a new
                // list; all three checks run, so several issues can be returned together.
                var issues = base.ValidationIssues ?? new List<string>();

                if (_channel == null)
                {
                    issues.Add(PluginValidationIssue.NoChannelHasBeenProvided(Name));
                }

                if (string.IsNullOrWhiteSpace(_selectedSurveyId))
                {
                    issues.Add(PluginValidationIssue.NoSurveyHasBeenProvided());
                }

                if (SurveyLink == null)
                {
                    issues.Add(PluginValidationIssue.NoSurveyLinkHasBeenProvided());
                }

                return issues;
            }
        }

        public override HTMLContent GenerateHTML()
        {
            var htmlContent = new HTMLContent { IsRawHTML = true };

            // With no link set, an empty raw HTML content object is returned rather than null.
            if (SurveyLink == null)
            {
                return htmlContent;
            }

            var url = new UriBuilder(SurveyLink.Url)
            {
                Port = -1,
                Scheme = SurveyLink.IsSSL ? "https" : "http"
            };

            var xHref = new XElement("a");
            xHref.SetAttributeValue("href", url.ToString());
            xHref.SetAttributeValue("title", Tooltip);
            // The anchor's content is the string EmbedObject returns for ImageResource, set as the
            // element's text value.
            xHref.Value = htmlContent.EmbedObject(ImageResource, false);

            htmlContent.Content = xHref.ToString();

            return htmlContent;
        }

        public override IDigitalContent ImageResource
        {
            get
            {
                // The resource and the config share the same fixed Guid; the image is read from an
                // embedded resource in the assembly of this object's runtime type.
                var resource = new ImageContentResource
                {
                    ID = new Guid("FA2BD22A-1F59-47C9-B140-F19F675C9DD6"),
                    ResourcePath = "PelneRex.Resonance.ClientPlugins.SurveyGizmo.images",
                    ResourceName = "social_alchemer_square_logo.jpg",
                    ResourceAssembly = GetType().Assembly.GetName().Name
                };

                // A new config object is built on every get, naming its config setting and
                // carrying the embedded image as DefaultResource.
                return new ImageContentConfig
                {
                    ID = new Guid("FA2BD22A-1F59-47C9-B140-F19F675C9DD6"),
                    Name = Plugins.Globalization.Shared.TakeOurSurveyOnAlchemer,
                    ConfigSetting = "ButtonImageAlchemer",
                    DefaultResource = resource
                };
            }
        }

        [SerializorProperty("ch")]
        public ChannelSurveyGizmo Channel
        {
            get { return _channel; }
            set
            {
                // Each setter compares before assigning so the change is raised only on a real
                // change; for the class-typed Channel and SurveyLink this is a reference
                // comparison unless an equality operator is defined for them.
                if (_channel != value)
                {
                    _channel = value;
                    RaisePropertyChanged(this, nameof(Channel), EnablePersistenceStateChange);
                }
            }
        }

        [SerializorProperty("ssId")]
        public string SelectedSurveyId
        {
            get { return _selectedSurveyId; }
            set
            {
                if (_selectedSurveyId != value)
                {
                    _selectedSurveyId = value;
                    RaisePropertyChanged(this, nameof(SelectedSurveyId), EnablePersistenceStateChange);
                }
            }
        }

        [SerializorProperty("lNk")]
        public SurveyCampaignLinks SurveyLink
        {
            get { return _surveyLink; }
            set
            {
                if (_surveyLink != value)
                {
                    _surveyLink = value;
                    RaisePropertyChanged(this, nameof(SurveyLink), EnablePersistenceStateChange);
                }
            }
        }

        [SerializorProperty("tLp")]
        public string Tooltip
        {
            get { return _tooltip; }
            set
            {
                if (_tooltip != value)
                {
                    _tooltip = value;
                    RaisePropertyChanged(this, nameof(Tooltip), EnablePersistenceStateChange);
                }
            }
        }

        /// <summary>
        /// Unlike the properties above, these lists are plain auto-properties and raise no property
        /// change when replaced.
        /// </summary>
        [SerializorProperty("sS")]
        public List<SurveyCampaigns> SurveySubscriptions { get; set; }

        [SerializorProperty("cL")]
        public List<SurveyCampaignLinks> CampaignLinks { get; set; }
    }
}
