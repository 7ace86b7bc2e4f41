/*
 * Describes a Facebook comments plugin and turns its settings into a raw HTML div with data
 * attributes. The constructor fills the colour-scheme and order-by option lists from enum
 * descriptions and selects defaults, so both required strings start non-empty. ValidationIssues
 * rebuilds its list on each read and checks the required text fields and the digits-only fields.
 * GenerateHtml does not consult ValidationIssues and writes whatever values are currently set.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.SocialPlugins
{
    public class Comments : SocialPluginBase
    {
        private string _urlToCommentOn;
        private string _width;
        private string _numberOfPosts;
        private string _colorScheme;
        private List<string> _colorSchemeList;
        private string _orderBy;
        private List<string> _orderByList;
        private bool _showMobile;

        public Comments()
        {
            // This default is assigned to the field directly, so no change notification fires for
            // the starting value of ten posts.
            this._numberOfPosts = "10";
            this.PluginName = "Comments";

            this._colorSchemeList = new List<string>();
            // Enum.GetValues returns members ordered by their underlying values, which fixes the
            // order of the option list.
            foreach (ColorScheme scheme in Enum.GetValues(typeof(ColorScheme)))
            {
                this._colorSchemeList.Add(GetEnumDescription(scheme));
            }

            this._orderByList = new List<string>();
            foreach (CommentsOrderBy order in Enum.GetValues(typeof(CommentsOrderBy)))
            {
                this._orderByList.Add(GetEnumDescription(order));
            }

            // Defaults go through the setters and store the description text rather than the enum
            // value; GenerateHtml later lowercases that text.
            this.ColorScheme = GetEnumDescription(Channels.Facebook.SocialPlugins.ColorScheme.Light);
            this.OrderBy = GetEnumDescription(CommentsOrderBy.Social);
        }

        [SerializorProperty("uRL")]
        public string URLToCommentOn
        {
            get { return _urlToCommentOn; }
            set
            {
                if (this._urlToCommentOn == value) return;
                this._urlToCommentOn = value;

                RaisePropertyChanged("URLToCommentOn");
            }
        }

        [SerializorProperty("w")]
        public string Width
        {
            get { return _width; }
            set
            {
                if (this._width == value) return;
                this._width = value;

                RaisePropertyChanged("Width");
            }
        }

        [SerializorProperty("nOP")]
        public string NumberOfPosts
        {
            get { return _numberOfPosts; }
            set
            {
                if (this._numberOfPosts == value) return;
                this._numberOfPosts = value;

                RaisePropertyChanged("NumberOfPosts");
            }
        }

        [SerializorProperty("cS")]
        public string ColorScheme
        {
            get { return _colorScheme; }
            set
            {
                if (this._colorScheme == value) return;
                this._colorScheme = value;

                RaisePropertyChanged("ColorScheme");
            }
        }

        [SerializorProperty("cSL")]
        public List<string> ColorSchemeList
        {
            get { return _colorSchemeList; }
            set
            {
                if (this._colorSchemeList == value) return;
                this._colorSchemeList = value;

                RaisePropertyChanged("ColorSchemeList");
            }
        }

        [SerializorProperty("oB")]
        public string OrderBy
        {
            get { return _orderBy; }
            set
            {
                if (this._orderBy == value) return;
                this._orderBy = value;

                RaisePropertyChanged("OrderBy");
            }
        }

        [SerializorProperty("oBL")]
        public List<string> OrderByList
        {
            get { return _orderByList; }
            set
            {
                if (this._orderByList == value) return;
                this._orderByList = value;

                RaisePropertyChanged("OrderByList");
            }
        }

        [SerializorProperty("sM")]
        public bool ShowMobile
        {
            get { return _showMobile; }
            set
            {
                if (this._showMobile == value) return;
                this._showMobile = value;

                RaisePropertyChanged("ShowMobile");
            }
        }

        /// <summary>
        /// Each read builds a new list, so it reflects edits made since the last read, and changing
        /// the returned list does not affect this object.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = new List<string>();
                if (string.IsNullOrWhiteSpace(this._urlToCommentOn))
                {
                    issues.Add(PluginValidationIssue.UrlToCommentOnIsMissing());
                }
                // Width is optional: null or an empty string adds nothing, while "12a" or "-5"
                // adds one issue, because the loop stops at the first non-digit. No range is
                // checked.
                if (this._width != null)
                {
                    foreach (char character in this._width)
                    {
                        if (character < '0' || character > '9')
                        {
                            issues.Add(PluginValidationIssue.WidthOnlyAllowsNumbers());
                            break;
                        }
                    }
                }
                // Number of posts is required; whitespace-only text counts as missing, and " 10"
                // fails the digit check because the space is not a digit.
                if (string.IsNullOrWhiteSpace(this._numberOfPosts))
                {
                    issues.Add(PluginValidationIssue.NumberOfPostsIsMissing());
                }
                else
                {
                    foreach (char character in this._numberOfPosts)
                    {
                        if (character < '0' || character > '9')
                        {
                            issues.Add(PluginValidationIssue.NumberOfPostsOnlyAllowsNumbers());
                            break;
                        }
                    }
                }

                if (string.IsNullOrWhiteSpace(this._colorScheme))
                {
                    issues.Add(PluginValidationIssue.ColorSchemeIsMissing());
                }

                if (string.IsNullOrWhiteSpace(this._orderBy))
                {
                    issues.Add(PluginValidationIssue.OrderByIsMissing());
                }

                return issues;
            }
        }

        public override HTMLContent GenerateHtml()
        {
            // Values are HTML-encoded before they go into single-quoted attributes. ColorScheme
            // and OrderBy must be non-null here, because ToLower and Replace are called on them;
            // the constructor sets both.
            StringBuilder sb = new StringBuilder(128);
            sb.Append("<div class='fb-comments' ");
            sb.Append("data-href='" + WebUtility.HtmlEncode(this._urlToCommentOn) + "' ");
            // Width is left out only when it is null; an empty string still writes an empty
            // data-width attribute.
            if (this._width != null) sb.Append("data-width='" + WebUtility.HtmlEncode(this._width) + "' ");
            sb.Append("data-numposts='" + WebUtility.HtmlEncode(this._numberOfPosts) + "' ");
            sb.Append("data-colorscheme='" + WebUtility.HtmlEncode(this._colorScheme.ToLower()) + "' ");
            // Spaces become underscores before lowercasing, so a description "Two Words" is
            // written as "two_words".
            sb.Append("data-order-by='" + WebUtility.HtmlEncode(this._orderBy.Replace(' ', '_').ToLower()) + "' ");
            // The mobile flag is written on every render, as the literal true or false.
            sb.Append(this._showMobile ? "data-mobile='true' " : "data-mobile='false' ");
            sb.Append("></div>");

            HTMLContent content = new HTMLContent();
            content.Content = sb.ToString();
            content.IsRawHTML = true;

            return content;
        }

        /// <summary>
        /// Each call returns a new descriptor for one fixed embedded image. The assembly name comes
        /// from the runtime type, so a subclass in another assembly would name that assembly
        /// instead.
        /// </summary>
        public override ImageContentResource CreateContentResource()
        {
            return new ImageContentResource
            {
                ID = new Guid("b301a44a-d3fd-40de-835e-99f1bf11e44d"),
                ResourcePath = "PelneRex.Resonance.Interactions.Channels.Facebook.images",
                ResourceName = "social_facebook_comments_wm.png",
                ResourceAssembly = this.GetType().Assembly.GetName().Name,
                ImageFormat = ImageAssetFormat.png
            };
        }
    }
}
