/*
 * Holds the settings for a Facebook Send button, checks them, and renders them into an fb-send
 * div. The constructor fills the color scheme option list from the ColorScheme enum and writes the
 * default scheme straight into the field, so no change notification is raised for it.
 * ValidationIssues flags a missing URL or color scheme and non-digit width or height. GenerateHtml
 * reads the same fields to build the markup. CreateContentResource returns the same embedded png
 * descriptor whatever the settings are.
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
    /// Container for the Send Button social plugin.
    /// </summary>
    public class SendButton : SocialPluginBase
    {
        #region Constructor

        public SendButton()
        {
            PluginName = "Send Button";

            //Initializes the list of ColorSchemes available.
            _colorSchemeList = new List<string>();
            // One description per enum value, in the order Enum.GetValues returns them (sorted by
            // underlying value). The default assigned just below uses the field rather than
            // ColorScheme, so it does not go through the change check.
            foreach (ColorScheme c in Enum.GetValues(typeof(ColorScheme)))
                _colorSchemeList.Add(GetEnumDescription(c));

            //Sets the default scheme.
            _colorScheme = GetEnumDescription(SocialPlugins.ColorScheme.Light);
        }

        #endregion //Constructor

        #region Public Properties

        /// <summary>Gets or sets the URL of the link that is to be sent on click.</summary>
        [SerializorProperty("uRL")]
        public string URLToSend
        {
            get
            {
                return _urlToSend;
            }
            set
            {
                // Notification fires only when the new text differs by ordinal comparison, so
                // reassigning the same URL raises nothing.
                if (_urlToSend != value)
                {
                    _urlToSend = value;
                    this.RaisePropertyChanged("URLToSend");
                }
            }
        }

        /// <summary>Gets or sets whether or not to show that this plugin is for a kid directed site.</summary>
        [SerializorProperty("kID")]
        public bool IsKidDirectedSite
        {
            get
            {
                return _isKidDirectedSite;
            }
            set
            {
                if (_isKidDirectedSite != value)
                {
                    _isKidDirectedSite = value;
                    this.RaisePropertyChanged("IsKidDirectedSite");
                }
            }
        }

        /// <summary>Gets or sets the ColorScheme of the SendButton.</summary>
        [SerializorProperty("cS")]
        public string ColorScheme
        {
            get
            {
                return _colorScheme;
            }
            set
            {
                if (_colorScheme != value)
                {
                    _colorScheme = value;
                    this.RaisePropertyChanged("ColorScheme");
                }
            }
        }

        /// <summary>Gets the color schemes available.</summary>
        [SerializorProperty("cSL")]
        public List<string> ColorSchemeList
        {
            get
            {
                return _colorSchemeList;
            }
            set
            {
                // This compares list references. A new list with the same items raises
                // ColorSchemeList, while in-place edits to the current list raise nothing.
                if (_colorSchemeList != value)
                {
                    _colorSchemeList = value;
                    this.RaisePropertyChanged("ColorSchemeList");
                }
            }
        }

        /// <summary>Gets or sets the referral label on posts.</summary>
        [SerializorProperty("rL")]
        public string ReferralLabel
        {
            get
            {
                return _referralLabel;
            }
            set
            {
                if (_referralLabel != value)
                {
                    _referralLabel = value;
                    this.RaisePropertyChanged("ReferralLabel");
                }
            }
        }

        /// <summary>Gets or sets the width of the send button plugin.</summary>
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

        /// <summary>Gets or sets the height of the send button plugin.</summary>
        [SerializorProperty("h")]
        public string Height
        {
            get
            {
                return _height;
            }
            set
            {
                if (_height != value)
                {
                    _height = value;
                    this.RaisePropertyChanged("Height");
                }
            }
        }

        #endregion //Public Properties

        #region Validation

        /// <summary>
        /// Builds a fresh list on each read, in the order URL, color scheme, width, then height.
        /// Width and height are optional: null skips the check and an empty string passes. Only
        /// ASCII digits are allowed, and neither has a numeric range here. Each adds at most one
        /// issue because of the break, so a width "abc" and a height "1x" together add exactly two.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = new List<string>();

                // A URL of only whitespace is reported as missing just like null or "".
                if (string.IsNullOrWhiteSpace(_urlToSend))
                    issues.Add(PluginValidationIssue.UrlToSendIsMissing());

                if (string.IsNullOrWhiteSpace(_colorScheme))
                    issues.Add(PluginValidationIssue.ColorSchemeIsMissing());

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

                if (_height != null)
                {
                    foreach (char c in _height)
                    {
                        if (c < '0' || c > '9')
                        {
                            issues.Add(PluginValidationIssue.HeightOnlyAllowsNumbers());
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
        /// ColorScheme must be non-null, because it is lowercased before encoding. The constructor
        /// default covers this unless a caller later sets it to null. Of the optional values, only
        /// the kid-directed flag is always written. Referral label, width and height are emitted
        /// only when non-null, and an empty string still yields an empty attribute such as
        /// data-height=''.
        /// </summary>
        public override HTMLContent GenerateHtml()
        {
            StringBuilder sb = new StringBuilder(128);

            //Create the send button html
            sb.Append("<div class='fb-send' ");
            sb.Append("data-href='" + WebUtility.HtmlEncode(_urlToSend) + "' ");
            // Lowercased before encoding; for example, a stored "Light" becomes
            // data-colorscheme='light'.
            sb.Append("data-colorscheme='" + WebUtility.HtmlEncode(_colorScheme.ToLower()) + "' ");

            //Check if the referral label has been set
            if (_referralLabel != null)
                sb.Append("data-ref='" + WebUtility.HtmlEncode(_referralLabel) + "' ");

            //Sets whether or not is a kid directed site
            sb.Append(_isKidDirectedSite == true ? "data-kid-directed-site='true' " : "data-kid-directed-site='false' ");

            //Check if the width has been set
            if (_width != null)
                sb.Append("data-width='" + WebUtility.HtmlEncode(_width) + "' ");

            //Check if the height has been set
            if (_height != null)
                sb.Append("data-height='" + WebUtility.HtmlEncode(_height) + "' ");

            //End the social plugin tag
            sb.Append("></div>");

            return new HTMLContent()
            {
                Content = sb.ToString(),
                IsRawHTML = true,
            };
        }

        /// <summary>
        /// A new descriptor is created on every call, but its Guid and file name are fixed, so
        /// every call describes the same image. The assembly name is read from the runtime type
        /// rather than from this class.
        /// </summary>
        public override ImageContentResource CreateContentResource()
        {
            return new ImageContentResource { ID = new Guid(@"694548b5-8c90-4656-a206-64d1aeb439ce"), ResourcePath = @"PelneRex.Resonance.Interactions.Channels.Facebook.images", ResourceName = @"social_facebook_send_button.png", ResourceAssembly = this.GetType().Assembly.GetName().Name, ImageFormat = ImageAssetFormat.png, };
        }

        #endregion //Methods

        #region Private Members

        /// <summary>
        /// Except the color scheme filled in the constructor, the strings start null, so a fresh
        /// instance renders no data-ref, data-width or data-height.
        /// </summary>
        private string _urlToSend;
        private bool _isKidDirectedSite;
        private string _colorScheme;
        private List<string> _colorSchemeList;
        private string _referralLabel;
        private string _width;
        private string _height;

        #endregion
    }
}
