/*
 * A content insert for a "visit us on Facebook" button that links to a Facebook page. FullAddress
 * is built from PageName, and GenerateHTML wraps the embedded button image in an anchor whose
 * title is ToolTip and whose href is FullAddress. The insert is valid in both emails and web
 * pages. Validation checks that the page name is present, short enough and forms a well-formed
 * absolute address.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class FacebookVisitButtonInsert : ContentInsertBase
    {
        private String _pageName;
        private String _toolTip;

        public FacebookVisitButtonInsert()
            : base()
        {
            // The tooltip starts as a localized default but can be changed through its setter.
            this.ToolTip = Plugins.Globalization.Shared.VisitUsOnFacebook;
        }

        public override String TypeName
        {
            get
            {
                return "FacebookPageButton";
            }
        }

        public override IDigitalContent ImageResource
        {
            get
            {
                // A new config is built on each read, with a fixed GUID shared by the config and
                // its default resource. The resource's assembly name comes from GetType(), which
                // returns the runtime type, so a derived class in another assembly would look in
                // that assembly for the embedded image.
                return new ImageContentConfig()
                {
                    ID = new Guid("cfdba386-2032-4331-be0e-ce284968a699"),
                    Name = this.ToolTip,
                    ConfigSetting = "ButtonImageFacebookVisit",
                    DefaultResource = new ImageContentResource
                    {
                        ID = new Guid("cfdba386-2032-4331-be0e-ce284968a699"),
                        ResourcePath = "PelneRex.Resonance.Interactions.Channels.Facebook.images",
                        ResourceName = "social_facebook_logo.jpg",
                        ResourceAssembly = GetType().Assembly.GetName().Name
                    }
                };
            }
        }

        public override Boolean IsShareContentButton
        {
            get
            {
                // This button only takes you to the Facebook page client-side; it's not a true share button.
                return false;
            }
        }

        public override Boolean IsHTMLGenerationSupported
        {
            get
            {
                return true;
            }
        }

        [SerializorProperty("pN")]
        public String PageName
        {
            get
            {
                return _pageName;
            }
            set
            {
                if (_pageName != value)
                {
                    _pageName = value;
                    RaisePropertyChanged("PageName");
                    // FullAddress is derived from PageName, so its change is announced here as
                    // well, and validation is re-run because the page-name rules depend on it.
                    RaisePropertyChanged("FullAddress");
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("tT")]
        public String ToolTip
        {
            get
            {
                return _toolTip;
            }
            set
            {
                if (_toolTip != value)
                {
                    _toolTip = value;
                    RaisePropertyChanged("ToolTip");
                }
            }
        }

        public String FullAddress
        {
            get
            {
                // The page name is appended as-is with no encoding; a null name leaves only the
                // fixed base address.
                return "https://www.facebook.com/" + _pageName;
            }
        }

        public override HTMLContent GenerateHTML()
        {
            // The anchor's title is the tooltip, and its href is the derived page address.
            var xElement = new XElement("a");
            xElement.SetAttributeValue("title", ToolTip);
            xElement.SetAttributeValue("href", FullAddress);

            var result = new HTMLContent()
            {
                IsRawHTML = true
            };
            // The string returned for the embedded image becomes the anchor's text value.
            var imageTag = result.EmbedObject(this.ImageResource);
            xElement.Value = imageTag;
            // The markup is serialized without indentation, so the anchor comes out on a single
            // line.
            result.Content = xElement.ToString(SaveOptions.DisableFormatting);

            return result;
        }

        public override Boolean IsValidInEmail
        {
            get
            {
                return true;
            }
        }

        public override Boolean IsValidInWebPage
        {
            get
            {
                return true;
            }
        }

        public override List<String> ValidationIssues
        {
            get
            {
                List<String> issues = base.ValidationIssues;
                // The checks form an else-if chain, so at most one issue is reported: blank name,
                // then more than 100 characters, then an address that is not a well-formed
                // absolute URI (for example, a name containing an unescaped space).
                if (String.IsNullOrWhiteSpace(_pageName))
                {
                    issues.Add(PluginValidationIssue.NoFacebookPageHasBeenConfigured());
                }
                else if (_pageName.Length > 100)
                {
                    issues.Add(PluginValidationIssue.LengthOfTheFacebookPageNameExceeds100Characters());
                }
                else if (!Uri.IsWellFormedUriString(FullAddress, UriKind.Absolute))
                {
                    issues.Add(PluginValidationIssue.FacebookPageURLIsNotWellFormed());
                }
                return issues;
            }
        }
    }
}
