/*
 * Holds the settings for a Facebook Like button, checks them, and renders them as markup. The
 * constructor fills three option lists from enum descriptions, then sets the default action, color
 * scheme and layout through the property setters. Each setter stores its value and raises a change
 * notification only when the value differs. ValidationIssues reports missing or malformed
 * settings, and GenerateHtml turns the same fields into an fb-like div whose data attributes carry
 * them. CreateContentResource picks an embedded png descriptor by the current layout string.
 * GenerateHtml lowercases or rewrites three of the fields, so those must be non-null before
 * rendering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using PelneRex.Resonance.Process.Interactions.Offers;
using System.Text;
using System.Net;
using PelneRex.Shared.Serialization;
using PelneRex.Plugins.Validation;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.SocialPlugins
{
    /// <summary>
    /// Container for the Like Button social plugins.
    /// </summary>
    public class LikeButton : SocialPluginBase
    {
        #region Constructor

        /// <summary>
        /// The option lists are filled before the defaults are assigned. Each list holds one
        /// description string per enum value, in the order Enum.GetValues returns them, which is
        /// sorted by underlying value.
        /// </summary>
        public LikeButton()
        {
            PluginName = "Like Button";

            //Intializes the list of ActionTypes available.
            _actionTypeList = new List<string>();
            foreach (ActionType t in Enum.GetValues(typeof(ActionType)))
                _actionTypeList.Add(GetEnumDescription(t));

            //Initializes the list of ColorSchemes available.
            _colorSchemeList = new List<string>();
            foreach (ColorScheme c in Enum.GetValues(typeof(ColorScheme)))
                _colorSchemeList.Add(GetEnumDescription(c));

            //Intializes the list of Layouts available.
            _layoutList = new List<string>();
            foreach (LikeButtonLayout l in Enum.GetValues(typeof(LikeButtonLayout)))
                _layoutList.Add(GetEnumDescription(l));

            //Sets the defaults values for the object.
            ActionType = GetEnumDescription(SocialPlugins.ActionType.Like);
            // Like the ActionType default above, these defaults go through the public setters
            // rather than the fields, so each raises its change notification during construction.
            // A fresh instance therefore never reaches GenerateHtml with a null action type, color
            // scheme or layout.
            ColorScheme = GetEnumDescription(SocialPlugins.ColorScheme.Light);
            Layout = GetEnumDescription(LikeButtonLayout.Standard);
        }
        #endregion //Constructor

        #region Public Properties

        /// <summary>
        /// Gets or sets the action type of the like button.
        /// </summary>
        [SerializorProperty("aT")]
        public string ActionType
        {
            get 
            { 
                return _actionType; 
            }
            set
            {
                // String != is an ordinal comparison. Setting the same text again raises nothing,
                // while a change in letter case alone counts as a change and notifies.
                if(_actionType != value)
                {
                    _actionType = value;
                    this.RaisePropertyChanged("ActionType");
                }
            }
        }

        /// <summary>
        /// Gets the collection of action types available.
        /// </summary>
        [SerializorProperty("aTL")]
        public List<string> ActionTypeList
        {
            get 
            { 
                return _actionTypeList; 
            }
            set
            {
                // List setters compare references, not contents. Assigning a new list with
                // identical items still raises ActionTypeList, while adding to or removing from
                // the current list in place raises no notification at all.
                if(_actionTypeList != value)
                {
                    _actionTypeList = value;
                    this.RaisePropertyChanged("ActionTypeList");
                }
            }
        }

        /// <summary>Gets or sets the ColorScheme of the LikeButton.</summary>
        [SerializorProperty("cS")]
        public string ColorScheme
        {
            get 
            { 
                return _colorScheme;
            }
            set
            {
                if(_colorScheme != value)
                {
                    _colorScheme = value;
                    this.RaisePropertyChanged("ColorScheme");
                }
            }
        }

        /// <summary>Gets the ColorScheme items available to the Like Button.</summary>
        [SerializorProperty("cSL")]
        public List<string> ColorSchemeList
        {
            get 
            {
                return _colorSchemeList;
            }
            set
            {
                if (_colorSchemeList != value)
                {
                    _colorSchemeList = value;
                    this.RaisePropertyChanged("ColorSchemeList");
                }
            }
        }

        /// <summary>Gets or sets the url that is to be used when a User clicks the 'like' button.</summary>
        [SerializorProperty("uRL")]
        public string URLToLike
        {
            get
            {
                return _urlToLike;
            }
            set
            {
                if (_urlToLike != value)
                {
                    _urlToLike = value;
                    this.RaisePropertyChanged("URLToLike");
                }
            }
        }

        /// <summary>Gets or sets whether this like button should be marked as Kid Directered.</summary>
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

        /// <summary>
        /// Gets or sets the layout option to be used by the like button.
        /// </summary>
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

        /// <summary>
        /// Gets the collection of layouts available.
        /// </summary>
        [SerializorProperty("lL")]
        public List<string> LayoutList
        {
            get 
            { 
                return _layoutList;
            }
            set
            {
                if(_layoutList != value)
                {
                    _layoutList = value;
                    this.RaisePropertyChanged("LayoutList");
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

        /// <summary>Gets or sets whether to show the share button.</summary>
        [SerializorProperty("sB")]
        public bool ShareButton
        {
            get
            {
                return _shareButton;
            }
            set
            {
                if (_shareButton != value)
                {
                    _shareButton = value;
                    this.RaisePropertyChanged("ShareButton");
                }
            }
        }

        /// <summary>Gets or sets whether to show the faces that like it below a button .</summary>
        [SerializorProperty("sF")]
        public bool ShareFaces
        {
            get 
            {
                return _shareFaces; 
            }
            set 
            { 
                if(_shareFaces != value)
                {
                    _shareFaces = value;
                    this.RaisePropertyChanged("ShareFaces");
                }
            }
        }

        /// <summary>
        /// Gets or sets the width of the like button in pixels.
        /// </summary>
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
        /// A new list is built on every read, so each caller gets its own snapshot. Issues appear
        /// in a fixed order: action type, color scheme, URL, layout, then width. An empty list
        /// means every check passed.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = new List<string>();

                // IsNullOrWhiteSpace treats null, "" and "   " alike, so a value made only of
                // spaces is reported as missing even though it is not null.
                if (string.IsNullOrWhiteSpace(_actionType))
                    issues.Add(PluginValidationIssue.ActionTypeIsMissing());

                if (string.IsNullOrWhiteSpace(_colorScheme))
                    issues.Add(PluginValidationIssue.ColorSchemeIsMissing());

                if (string.IsNullOrWhiteSpace(_urlToLike))
                    issues.Add(PluginValidationIssue.URLToLikeIsMissing());

                if (string.IsNullOrWhiteSpace(_layout))
                    issues.Add(PluginValidationIssue.LayoutIsMissing());

                // Width is optional: null skips the check, and an empty string passes because the
                // loop has no characters to test. Only ASCII '0' through '9' are accepted, so
                // "300" passes while "300px", "-5" or " 300" each add the issue once. The break
                // stops a second report for the same string. No numeric range is enforced for this
                // plugin.
                if(_width != null)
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
        /// Builds a single empty div with class fb-like whose data attributes carry the settings.
        /// Each stored string is passed through WebUtility.HtmlEncode before it goes inside the
        /// single-quoted attribute. ActionType, ColorScheme and Layout must be non-null here,
        /// because each is lowercased or rewritten before encoding. The constructor defaults
        /// satisfy this unless a caller later sets one of them to null.
        /// </summary>
        public override HTMLContent GenerateHtml()
        {
            // 128 is only the starting capacity; the builder grows as needed for long URLs or
            // labels.
            StringBuilder bl = new StringBuilder(128);

            //Create the like button html
            bl.Append("<div class='fb-like' ");
            // Action type and color scheme are lowercased before encoding; for example, a stored
            // value "Light" is written as data-colorscheme='light'.
            bl.Append("data-action='" + WebUtility.HtmlEncode(_actionType.ToLower()) + "' ");
            bl.Append("data-colorscheme='" + WebUtility.HtmlEncode(_colorScheme.ToLower()) + "' ");
            // The URL keeps its case as entered; only HTML encoding is applied, so characters such
            // as & in a query string become entities inside the attribute.
            bl.Append("data-href='" + WebUtility.HtmlEncode(_urlToLike) + "' ");
            // The layout description is turned into an attribute value by replacing spaces with
            // underscores and then lowercasing. For example, "Box Count" becomes "box_count",
            // "Button Count" becomes "button_count", and "Standard" becomes "standard".
            bl.Append("data-layout='" + WebUtility.HtmlEncode(_layout.Replace(' ', '_').ToLower()) + "' ");
            
            //Check if the referral label has been set
            if (_referralLabel != null)
                bl.Append("data-ref='" + WebUtility.HtmlEncode(_referralLabel) + "' ");
            
            //Sets whether or not show the share button
            bl.Append(_shareButton == true ? "data-share='true' " : "data-share='false' "); 
            
            //Sets whether or not to show the faces
            bl.Append(_shareFaces == true ? "data-show-faces='true' " : "data-show-faces='false' "); 
            
            //Sets whether or not is a kid directed site
            bl.Append(_isKidDirectedSite == true ? "data-kid-directed-site='true' " : "data-kid-directed-site='false' ");
            
            //Check if the width has been set
            if (_width != null)
                bl.Append("data-width='" + WebUtility.HtmlEncode(_width) + "' ");

            //End the social plugin tag
            bl.Append("></div>");

            // The optional attributes above are skipped only for null. An empty referral label or
            // width still produces data-ref='' or data-width=''. The three booleans are always
            // written, as lowercase 'true' or 'false'.
            return new HTMLContent()
            {
                Content = bl.ToString(),
                IsRawHTML = true,
            };
        }

        /// <summary>
        /// Selects the image by an exact, case-sensitive match on the current Layout string. Any
        /// other text, including null or a lowercase "standard", falls to default and the caller
        /// receives null. Each call builds a new descriptor, but the Guid for a given layout is
        /// fixed, so the same layout always yields the same ID. ResourceAssembly comes from the
        /// runtime type, so a subclass in another assembly would name that assembly instead.
        /// </summary>
        public override ImageContentResource CreateContentResource()
        {
            switch (_layout)
            {
                case "Standard":
                    return new ImageContentResource { ID = new Guid(@"8c7e8185-c1d3-4c78-88b0-65f33bf3eabb"), ResourcePath = @"PelneRex.Resonance.Interactions.Channels.Facebook.images", ResourceName = @"social_facebook_like_button.png", ResourceAssembly = this.GetType().Assembly.GetName().Name, ImageFormat = ImageAssetFormat.png, };
                case "Box Count":
                    return new ImageContentResource { ID = new Guid(@"f2a2ca8c-905d-47f4-979e-b3b044802d07"), ResourcePath = @"PelneRex.Resonance.Interactions.Channels.Facebook.images", ResourceName = @"social_facebook_like_button_box_count.png", ResourceAssembly = this.GetType().Assembly.GetName().Name, ImageFormat = ImageAssetFormat.png, };
                case "Button Count":
                    return new ImageContentResource { ID = new Guid(@"e001559d-be2f-432e-a39e-963948afdf8f"), ResourcePath = @"PelneRex.Resonance.Interactions.Channels.Facebook.images", ResourceName = @"social_facebook_like_button_button_count.png", ResourceAssembly = this.GetType().Assembly.GetName().Name, ImageFormat = ImageAssetFormat.png, };
                case "Button":
                    return new ImageContentResource { ID = new Guid(@"43d6360a-cd8a-4d01-bed3-3c3c513ebfcf"), ResourcePath = @"PelneRex.Resonance.Interactions.Channels.Facebook.images", ResourceName = @"social_facebook_like_button_button.png", ResourceAssembly = this.GetType().Assembly.GetName().Name, ImageFormat = ImageAssetFormat.png, };
                default:
                    return null;
            }
        }

        #endregion //Methods

        #region Private

        /// <summary>
        /// String fields stay null until set, except the three the constructor fills. The bools
        /// start false, so a new instance renders share button, faces and kid-directed flags as
        /// 'false'.
        /// </summary>
        private string _actionType;
        private List<string> _actionTypeList;
        private string _colorScheme;
        private List<string> _colorSchemeList;
        private string _urlToLike;
        private bool _isKidDirectedSite;
        private string _layout;
        private List<string> _layoutList;
        private string _referralLabel;
        private bool _shareButton;
        private bool _shareFaces;
        /// <summary>
        /// Width is stored as text, so the setter accepts any input. Non-digit content surfaces
        /// only through ValidationIssues, and GenerateHtml emits whatever is stored.
        /// </summary>
        private string _width;

        #endregion //Private
    }
}
