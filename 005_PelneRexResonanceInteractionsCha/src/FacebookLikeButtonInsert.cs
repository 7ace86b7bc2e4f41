/*
 * Renders a Facebook Like link for email content. The link is an anchor whose title is the tooltip
 * and whose text is the location of an embedded image described by ImageResource. Each property
 * setter stores a serialized setting and raises a change notification only when the value actually
 * differs. ValidationIssues adds checks on title, description, tooltip and picture URL to the base
 * list. Cell and CellID are kept in step, and SetCell resolves a stored CellID against a layout to
 * restore the cell reference.
 */
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using static PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// In email content this produces the Facebook Like link button.
    /// http://developers.facebook.com/plugins/like-button
    /// </summary>
    public class FacebookLikeButtonInsert : ContentInsertBase
    {
        /// <summary>
        /// Assigning through the property rather than the field means the default text also raises
        /// a ToolTip change notification.
        /// </summary>
        public FacebookLikeButtonInsert()
        {
            this.ToolTip = "Like this";
        }

        public override string TypeName
        {
            get
            {
                return "FacebookLikeButton";
            }
        }

        /// <summary>
        /// A new configuration is built on each read. The configuration and its default resource
        /// share one fixed ID, and Name follows the current ToolTip. ResourceAssembly is the
        /// assembly of the runtime type, so the image is looked up in whichever assembly defines
        /// the concrete class.
        /// </summary>
        public override IDigitalContent ImageResource
        {
            get
            {
                return new ImageContentConfig
                {
                    ID = new Guid("b98ae7ad-36ed-4c7b-bd9f-3bc25daec384"),
                    Name = this.ToolTip,
                    ConfigSetting = "ButtonImageFacebookLike",
                    DefaultResource = new ImageContentResource
                    {
                        ID = new Guid("b98ae7ad-36ed-4c7b-bd9f-3bc25daec384"),
                        ResourcePath = "PelneRex.Resonance.Interactions.Channels.Facebook.images",
                        ResourceName = "social_facebook_like.jpg",
                        ResourceAssembly = this.GetType().Assembly.GetName().Name,
                    }
                };
            }
        }

        public override bool IsHTMLGenerationSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsShareContentButton
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Builds the anchor element, embeds the image into the same HTMLContent, uses the returned
        /// location as the anchor text, then serializes the anchor on one line. For example,
        /// ToolTip "Like this" gives an anchor with title="Like this" and the image location as its
        /// body.
        /// </summary>
        public override HTMLContent GenerateHTML()
        {
            XElement root = new XElement("a");
            // XElement.SetAttributeValue removes the attribute when the value is null, so a null
            // ToolTip yields an anchor with no title.
            root.SetAttributeValue("title", ToolTip);
            root.SetAttributeValue("href", "xxx");

            HTMLContent hTMLContent = new HTMLContent
            {
                IsRawHTML = true
            };
            // EmbedObject must run on this HTMLContent before Content is set, because the anchor
            // text is the location string this call returns.
            string embeddedLocation = hTMLContent.EmbedObject(ImageResource, false);
            // Setting XElement.Value escapes XML special characters in the location string, and
            // ToString below keeps that escaping.
            root.Value = embeddedLocation;
            hTMLContent.Content = root.ToString(SaveOptions.DisableFormatting);

            return hTMLContent;
        }

        public override bool IsValidInEmail
        {
            get
            {
                return true;
            }
        }

        public override bool IsValidInWebPage
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Only acts when a CellID is stored. It writes _cell directly, bypassing the Cell setter,
        /// so no change notification is raised and _cellID keeps its value. If no cell in the
        /// layout matches, _cell becomes null.
        /// </summary>
        public override void SetCell(ContentLayout layout)
        {
            if (this._cellID != null)
            {
                this._cell = layout.Cells.Where(cl => cl.ID == this._cellID).FirstOrDefault();
            }
        }

        /// <summary>
        /// Starts from the base issues and appends to them. Title is checked first for being blank,
        /// and only otherwise for exceeding 1000 characters. The picture URL checks apply only when
        /// PictureSource is URL. They run as a chain: missing, then too long, then not a
        /// well-formed absolute URI. Only the first failure is reported, so a 1200-character URL
        /// gets the length issue only.
        /// </summary>
        public override List<String> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                if (string.IsNullOrWhiteSpace(_title))
                {
                    issues.Add(PluginValidationIssue.NoTitleHasBeenConfigured());
                }
                else if (_title.Length > 1000)
                {
                    issues.Add(PluginValidationIssue.LengthOfTheTitleExceeds1000Characters());
                }
                if (_Description.Length > 1000)
                {
                    issues.Add(PluginValidationIssue.LengthOfTheDescriptionExceeds1000Characters());
                }
                if (_toolTip.Length > 1000)
                {
                    issues.Add(PluginValidationIssue.LengthOfTheTooltipExceeds1000Characters());
                }
                if (_pictureSource == PictureSource.URL && string.IsNullOrWhiteSpace(_imageURL))
                {
                    issues.Add(PluginValidationIssue.NoPictureUrlHasBeenConfigured());
                }
                else if (_pictureSource == PictureSource.URL && _imageURL.Length > 1000)
                {
                    issues.Add(PluginValidationIssue.LengthOfThePictureURLExceeds1000Characters());
                }
                else if (_pictureSource == PictureSource.URL && !Uri.IsWellFormedUriString(_imageURL, UriKind.Absolute))
                {
                    issues.Add(PluginValidationIssue.PictureUrlIsNotWellFormed());
                }
                return issues;
            }
        }

        private string _toolTip;
        [SerializorProperty("tT")]
        public string ToolTip
        {
            get
            {
                return this._toolTip;
            }
            set
            {
                if (this._toolTip != value)
                {
                    this._toolTip = value;
                    this.RaisePropertyChanged("ToolTip");
                }
            }
        }
        private string _title;
        [SerializorProperty("tTl")]
        public string Title
        {
            get
            {
                return this._title;
            }
            set
            {
                if (this._title != value)
                {
                    this._title = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }
        private string _imageURL;
        [SerializorProperty("iU")]
        public string ImageURL
        {
            get
            {
                return this._imageURL;
            }
            set
            {
                if (this._imageURL != value)
                {
                    this._imageURL = value;
                    this.RaisePropertyChanged("ImageURL");
                }
            }
        }
        private string _appID;
        [SerializorProperty("aI")]
        public string AppID
        {
            get
            {
                return this._appID;
            }
            set
            {
                if (this._appID != value)
                {
                    this._appID = value;
                    this.RaisePropertyChanged("AppID");
                }
            }
        }
        /// <summary>
        /// Unlike the other setters, this one also signals a validation change, because the picture
        /// URL checks depend on this value.
        /// </summary>
        private PictureSource _pictureSource;
        [SerializorProperty("pS")]
        public PictureSource PictureSource
        {
            get
            {
                return this._pictureSource;
            }
            set
            {
                if (this._pictureSource != value)
                {
                    this._pictureSource = value;
                    this.RaisePropertyChanged("PictureSource");
                    this.ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// Changing CellID does not update _cell. SetCell must be called with a layout to resolve
        /// the new ID.
        /// </summary>
        private Guid? _cellID;
        [SerializorProperty("cID")]
        public Guid? CellID
        {
            get
            {
                return this._cellID;
            }
            set
            {
                if (this._cellID != value)
                {
                    this._cellID = value;
                    this.RaisePropertyChanged("CellID");
                }
            }
        }
        /// <summary>
        /// Cell has no serialization attribute, so it is restored only through CellID and SetCell.
        /// Assigning it writes _cellID directly without a CellID notification. Assigning null
        /// clears both values.
        /// </summary>
        private ContentCell _cell;
        public ContentCell Cell
        {
            get { return this._cell; }
            set
            {
                if (this._cell != value)
                {
                    this._cell = value;
                    this.RaisePropertyChanged("Cell");
                    if (this._cell == null)
                    {
                        this._cellID = null;
                    }
                    else
                    {
                        this._cellID = this.Cell.ID;
                    }
                }
            }
        }


    }
}
