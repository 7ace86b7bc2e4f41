/*
 * Holds the settings for a Facebook Share button, checks them, and renders them into an
 * fb-share-button div. The constructor fills the layout option list from the ShareButtonLayout
 * enum and then sets the default layout through the Layout setter, which raises its change
 * notification. ValidationIssues checks the URL, layout and width. GenerateHtml writes the URL,
 * the layout as a data-type value, and an optional width. CreateContentResource maps the current
 * layout string to one of six embedded png descriptors and returns null for anything else.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using Newtonsoft.Json;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Serialization;
using PelneRex.Plugins.Validation;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.SocialPlugins
{
    /// <summary>
    /// Container for the Share Button plugin.
    /// </summary>
    public class ShareButton : SocialPluginBase
    {
        #region Constructor

        public ShareButton()
        {
            PluginName = "Share Button";

            //Intializes the list of Layouts availble.
            _layoutList = new List<string>();
            // The list gets one description per enum value, in Enum.GetValues order (sorted by
            // underlying value). It is filled before the default Layout is assigned just below.
            foreach (ShareButtonLayout sL in Enum.GetValues(typeof(ShareButtonLayout)))
                _layoutList.Add(GetEnumDescription(sL));

            //By default set to button count.
            Layout = GetEnumDescription(ShareButtonLayout.button_count);
        }

        #endregion //Constructor

        #region Public Properties

        /// <summary>Gets or sets the URL of the link that is to be shared.</summary>
        [SerializorProperty("uRL")]
        public string URLToShare
        {
            get
            {
                return _urlToShare;
            }
            set
            {
                // Notification fires only when the value differs by ordinal comparison. Setting
                // the same URL again is silent, while a change in case alone notifies.
                if (_urlToShare != value)
                {
                    _urlToShare = value;
                    this.RaisePropertyChanged("URLToShare");
                }
            }
        }

        /// <summary>Gets or sets the layout option to be used by the share button.</summary>
        [SerializorProperty("l")]
        public string Layout
        {
            get
            {
                return _layout;
            }
            set
            {
                if (_layout != value)
                {
                    _layout = value;
                    this.RaisePropertyChanged("Layout");
                }
            }
        }

        /// <summary>Gets the list of Layout options available.</summary>
        [SerializorProperty("l")]
        public List<string> LayoutList
        {
            get
            {
                return _layoutList;
            }
            set
            {
                // This compares references only. A new list with identical items raises
                // LayoutList, while adding to the existing list in place raises nothing.
                if (_layoutList != value)
                {
                    _layoutList = value;
                    this.RaisePropertyChanged("LayoutList");
                }
            }
        }

        /// <summary>Gets or sets the width of the share button.</summary>
        [SerializorProperty("w")]
        public string Width
        {
            get
            {
                return _width;
            }
            set
            {
                if (_width != value)
                {
                    _width = value;
                    this.RaisePropertyChanged("Width");
                }
            }
        }
        #endregion //Public Properties

        #region Validation

        /// <summary>
        /// A new list is built on each read, with issues in the order URL, layout, then width.
        /// Width is optional: null skips the check and an empty string passes. Only ASCII digits
        /// are accepted, with no numeric range. The break limits width to one issue, so "12px" adds
        /// exactly one.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = new List<string>();

                // IsNullOrWhiteSpace makes a URL of only spaces count as missing, the same as null
                // or "".
                if (string.IsNullOrWhiteSpace(_urlToShare))
                    issues.Add(PluginValidationIssue.UrlToShareIsMissing());

                if (string.IsNullOrWhiteSpace(_layout))
                    issues.Add(PluginValidationIssue.LayoutIsMissing());

                if (_width != null)
                {
                    foreach (char c in _width)
                    {
                        if (c < '0' || c > '9')
                        {
                            issues.Add(PluginValidationIssue.WidthOnlyAllowsNumbers());
                            break;
                        }
                    }
                }

                return issues;
            }
        }

        #endregion //Validation

        #region Methods

        /// <summary>
        /// Layout must be non-null, because Replace and ToLower run on it before encoding. The
        /// constructor default covers this unless a caller sets Layout to null. Width is emitted
        /// only when non-null, so an empty width still produces data-width=''.
        /// </summary>
        public override HTMLContent GenerateHtml()
        {
            StringBuilder sb = new StringBuilder(128);

            //Create the share button html
            sb.Append("<div class='fb-share-button' ");
            sb.Append("data-href='" + WebUtility.HtmlEncode(_urlToShare) + "' ");
            // Spaces become underscores and the result is lowercased. For example, "Icon Link"
            // becomes "icon_link" and "Box Count" becomes "box_count".
            sb.Append("data-type='" + WebUtility.HtmlEncode(_layout.Replace(' ', '_').ToLower()) + "' ");

            //Check if the width has been set
            if (_width != null)
                sb.Append("data-width='" + WebUtility.HtmlEncode(_width) + "' ");

            //End the social plugin tag
            sb.Append("></div>");

            return new HTMLContent()
            {
                Content = sb.ToString(),
                IsRawHTML = true,
            };
        }
        #endregion //Methods

        #region Private

        private string _urlToShare;
        private string _layout;
        private List<string> _layoutList;
        /// <summary>
        /// Width is kept as text, so the setter accepts anything. Non-digit content shows up only
        /// as a validation issue, and GenerateHtml writes whatever is stored.
        /// </summary>
        private string _width;

        /// <summary>
        /// Matches the current Layout by exact, case-sensitive string equality against six display
        /// texts. "Button" and "Button Count" are distinct cases, not prefix matches. Any other
        /// text, including null or a lowercase form such as "icon_link", returns null. Each call
        /// builds a new descriptor with a fixed Guid per layout, and the assembly name comes from
        /// the runtime type.
        /// </summary>
        public override ImageContentResource CreateContentResource()
        {
            switch (_layout)
            {
                case "Box Count":
                    return new ImageContentResource { ID = new Guid(@"b9446f8c-a14d-47d3-8e6a-8a2a08cfb81e"), ResourcePath = @"PelneRex.Resonance.Interactions.Channels.Facebook.images", ResourceName = @"social_facebook_share_button_box_count.png", ResourceAssembly = this.GetType().Assembly.GetName().Name, ImageFormat = ImageAssetFormat.png, };
                case "Button Count":
                    return new ImageContentResource { ID = new Guid(@"afc21284-9a09-4d9b-8f71-59cd60baaef2"), ResourcePath = @"PelneRex.Resonance.Interactions.Channels.Facebook.images", ResourceName = @"social_facebook_share_button_button_count.png", ResourceAssembly = this.GetType().Assembly.GetName().Name, ImageFormat = ImageAssetFormat.png, };
                case "Button":
                    return new ImageContentResource { ID = new Guid(@"53119955-1e1b-4edc-972c-e832b1fcccf3"), ResourcePath = @"PelneRex.Resonance.Interactions.Channels.Facebook.images", ResourceName = @"social_facebook_share_button_button.png", ResourceAssembly = this.GetType().Assembly.GetName().Name, ImageFormat = ImageAssetFormat.png, };
                case "Icon Link":
                    return new ImageContentResource { ID = new Guid(@"46aaf725-5898-42a9-847b-bd2e8e961156"), ResourcePath = @"PelneRex.Resonance.Interactions.Channels.Facebook.images", ResourceName = @"social_facebook_share_button_icon_link.png", ResourceAssembly = this.GetType().Assembly.GetName().Name, ImageFormat = ImageAssetFormat.png, };
                case "Icon":
                    return new ImageContentResource { ID = new Guid(@"d0cd1a50-7399-477f-b2d9-da44769f3ea3"), ResourcePath = @"PelneRex.Resonance.Interactions.Channels.Facebook.images", ResourceName = @"social_facebook_share_button_icon.png", ResourceAssembly = this.GetType().Assembly.GetName().Name, ImageFormat = ImageAssetFormat.png, };
                case "Link":
                    return new ImageContentResource { ID = new Guid(@"7d81ea03-dd81-45ea-b44a-ab32f20d1f1b"), ResourcePath = @"PelneRex.Resonance.Interactions.Channels.Facebook.images", ResourceName = @"social_facebook_share_button_link.png", ResourceAssembly = this.GetType().Assembly.GetName().Name, ImageFormat = ImageAssetFormat.png, };
                default:
                    return null;
            }
        }

        #endregion //Private
    }
}
