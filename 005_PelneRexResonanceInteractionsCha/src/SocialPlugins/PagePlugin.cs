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
    /// Container for the Page Plugins.
    /// </summary>
    public class PagePlugin : SocialPluginBase
    {
        #region Constructor

        /// <summary>
        /// No defaults are set here, so all string settings start as null and all flags start as
        /// false.
        /// </summary>
        public PagePlugin()
        {
            PluginName = "Page Plugin";
        }

        #endregion //Constructor

        #region Public Properties

        /// <summary>Gets or sets the display name of the facebook page.</summary>
        [SerializorProperty("dN")]
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                if (_displayName != value)
                {
                    _displayName = value;
                    this.RaisePropertyChanged("DisplayName");
                }
            }
        }

        /// <summary>Gets or sets the URL of the facebook page.</summary>
        [SerializorProperty("uRL")]
        public string FacebookURL
        {
            get
            {
                return _facebookURL;
            }
            set
            {
                if (_facebookURL != value)
                {
                    _facebookURL = value;
                    this.RaisePropertyChanged("FacebookURL");
                }
            }
        }

        /// <summary>Gets or sets the width of of the page plugin.</summary>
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

        /// <summary>Gets or sets the height of the page plugin.</summary>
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

        /// <summary>Gets or sets whether or not to show the faces of friends who like the page.</summary>
        [SerializorProperty("sFF")]
        public bool ShowFriendsFaces
        {
            get
            {
                return _showFriendsFaces;
            }
            set
            {
                if (_showFriendsFaces != value)
                {
                    _showFriendsFaces = value;
                    this.RaisePropertyChanged("ShowFriendsFaces");
                }
            }
        }

        /// <summary>Gets or sets whether or not to hide the cover photo.</summary>
        [SerializorProperty("hCP")]
        public bool HideCoverPhoto
        {
            get
            {
                return _hideCoverPhoto;
            }
            set
            {
                if (_hideCoverPhoto != value)
                {
                    _hideCoverPhoto = value;
                    this.RaisePropertyChanged("HideCoverPhoto");
                }
            }
        }

        /// <summary>Gets or sets whether or not to show the page posts.</summary>
        [SerializorProperty("sPP")]
        public bool ShowPagePosts
        {
            get
            {
                return _showPagePosts;
            }
            set
            {
                if (_showPagePosts != value)
                {
                    _showPagePosts = value;
                    this.RaisePropertyChanged("ShowPagePosts");
                }
            }
        }

        #endregion //Public Properties

        #region Validation

        public override List<string> ValidationIssues
        {
            get
            {
                // isW and isH mean "present and all digits". Only then is the numeric range
                // checked, so text like "12px" is reported as non-numeric rather than out of range.
                bool isW = false;
                bool isH = false;
                int w;
                int h;
                List<string> issues = new List<string>();

                if (string.IsNullOrWhiteSpace(_displayName))
                    issues.Add(PluginValidationIssue.DisplayNameIsMissing());

                if (string.IsNullOrWhiteSpace(_facebookURL))
                    issues.Add(PluginValidationIssue.FacebookPageUrlIsMissing());

                // Null width is allowed, and so is an empty one (a cleared field): it leaves isW
                // true and is not range checked.
                if(_width != null)
                {
                    isW = true;

                    foreach (char c in _width)
                    {
                        if (c < '0' || c > '9')
                        {
                            issues.Add(PluginValidationIssue.WidthOnlyAllowsNumbers());
                            isW = false;
                            break;
                        }
                    }
                }

                if (isW == true)
                {
                    // The range is inclusive: 280 and 500 pass, while 279 and 501 each add one
                    // issue. A digit string larger than int.MaxValue, e.g. "99999999999", fails
                    // to parse and is reported as out of range.
                    if (_width.Length > 0 && (!int.TryParse(_width, out w) || w < 280 || w > 500))
                        issues.Add(PluginValidationIssue.WidthMustBeBetween280To500Only());
                }

                if(_height != null)
                {
                    isH = true;

                    foreach (char c in _height)
                    {
                        if (c < '0' || c > '9')
                        {
                            issues.Add(PluginValidationIssue.HeightOnlyAllowsNumbers());
                            isH = false;
                            break;
                        }
                    }
                }

                if(isH == true)
                {
                    // Only a lower bound is enforced for height, e.g. "129" fails and "130"
                    // passes. An empty string (a cleared field) is not checked; a digit string
                    // beyond int range is above the bound and passes.
                    if(int.TryParse(_height, out h) && h < 130)
                    {
                        issues.Add(PluginValidationIssue.HeightMustBeAtLeast130());
                    }
                }

                return issues;
            }
        }
        #endregion //Validation

        #region Methods

        public override HTMLContent GenerateHtml()
        {
            StringBuilder sb = new StringBuilder(128);

            //Create the page plugin html
            sb.Append("<div class='fb-page' ");
            sb.Append("data-href='" + WebUtility.HtmlEncode(_facebookURL) + "' ");
            // The bools are written through bool.ToString, which produces "True" or "False" with a
            // capital letter. The other plugins write lower-case 'true' or 'false' literals.
            sb.Append("data-hide-cover='" + _hideCoverPhoto + "' ");
            sb.Append("data-show-facepile='" + _showFriendsFaces + "' ");
            sb.Append("data-show-posts='" + _showPagePosts + "' ");

            if (_width != null)
                sb.Append("data-width='" + WebUtility.HtmlEncode(_width) + "' ");

            if (_height != null)
                sb.Append("data-height='" + WebUtility.HtmlEncode(_height) + "' ");

            sb.Append("><div class='fb-xfbml-parse-ignore'>");
            // The fallback blockquote repeats the page URL and name inside the div. A null
            // _displayName or _facebookURL encodes to empty text.
            sb.Append("<blockquote cite='" + WebUtility.HtmlEncode(_facebookURL) + "'><a href='" + WebUtility.HtmlEncode(_facebookURL) + "'>" + WebUtility.HtmlEncode(_displayName) + "</a></blockquote></div></div>");

            return new HTMLContent()
            {
                Content = sb.ToString(),
                IsRawHTML = true,
            };
        }

        #endregion //Methods

        #region Private

        private string _displayName;
        private string _facebookURL;
        private string _width;
        private string _height;
        private bool _showFriendsFaces;
        private bool _hideCoverPhoto;
        private bool _showPagePosts;

        public override ImageContentResource CreateContentResource()
        {
            return new ImageContentResource { ID = new Guid(@"c4823108-60f6-4777-8978-368b72a775f4"), ResourcePath = @"PelneRex.Resonance.Interactions.Channels.Facebook.images", ResourceName = @"social_facebook_page_plugin_wm.png", ResourceAssembly = this.GetType().Assembly.GetName().Name, ImageFormat = ImageAssetFormat.png, };
        }

        #endregion //Private
    }
}
