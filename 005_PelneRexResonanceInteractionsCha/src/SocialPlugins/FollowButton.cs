/*
 * Describes a Facebook follow-button plugin: a profile URL, an optional size, a colour scheme, a
 * layout and two flags. The constructor fills the colour-scheme and layout option lists from enum
 * descriptions and selects defaults, so both required strings start non-empty. ValidationIssues
 * rebuilds its list on each read, and GenerateHtml writes the current settings into a raw HTML div
 * without consulting it. CreateContentResource picks a preview image by matching the layout's
 * display text, so the layout string drives both the markup and the preview.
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
    public class FollowButton : SocialPluginBase
    {
        private string _profileURL;
        /// <summary>
        /// Both booleans default to false, and GenerateHtml writes each of them as true or false.
        /// </summary>
        private bool _isKidDirectedSite;
        private string _width;
        private string _height;
        private string _colorScheme;
        /// <summary>
        /// The option lists hold display text, one entry for each enum member.
        /// </summary>
        private List<string> _colorSchemeList;
        private string _layout;
        private List<string> _layoutList;
        private bool _showFaces;

        public FollowButton()
        {
            this.PluginName = "Follow Button";

            // Enum.GetValues orders members by their underlying values, which fixes the order of
            // each list.
            this._colorSchemeList = new List<string>();
            foreach (ColorScheme scheme in Enum.GetValues(typeof(ColorScheme)))
            {
                this._colorSchemeList.Add(GetEnumDescription(scheme));
            }

            this._layoutList = new List<string>();
            foreach (FollowButtonLayout order in Enum.GetValues(typeof(FollowButtonLayout)))
            {
                this._layoutList.Add(GetEnumDescription(order));
            }

            // Defaults go through the setters and store description text rather than enum values;
            // GenerateHtml and CreateContentResource both work from that text.
            this.ColorScheme = GetEnumDescription(Channels.Facebook.SocialPlugins.ColorScheme.Light);
            this.Layout = GetEnumDescription(FollowButtonLayout.Standard);
        }

        [SerializorProperty("uRL")]
        public string ProfileURL
        {
            get { return _profileURL; }
            set
            {
                if (this._profileURL == value) return;
                this._profileURL = value;
                
                RaisePropertyChanged("ProfileURL");
            }
        }

        [SerializorProperty("kID")]
        public bool IsKidDirectedSite
        {
            get { return _isKidDirectedSite; }
            set
            {
                if (this._isKidDirectedSite == value) return;
                this._isKidDirectedSite = value;

                RaisePropertyChanged("IsKidDirectedSite");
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

        [SerializorProperty("h")]
        public string Height
        {
            get { return _height; }
            set
            {
                if (this._height == value) return;
                this._height = value;

                RaisePropertyChanged("Height");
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

        [SerializorProperty("l")]
        public string Layout
        {
            get { return _layout; }
            set
            {
                if (this._layout == value) return;
                this._layout = value;

                RaisePropertyChanged("Layout");
            }
        }

        [SerializorProperty("l")]
        public List<string> LayoutList
        {
            get { return _layoutList; }
            set
            {
                if (this._layoutList == value) return;
                this._layoutList = value;

                RaisePropertyChanged("LayoutList");
            }
        }

        [SerializorProperty("sF")]
        public bool ShowFaces
        {
            get { return _showFaces; }
            set
            {
                if (this._showFaces == value) return;
                this._showFaces = value;

                RaisePropertyChanged("ShowFaces");
            }
        }

        /// <summary>
        /// Each read builds a fresh list. Width and height are optional and checked the same way:
        /// null or empty adds nothing, any non-digit adds exactly one issue for that field, and no
        /// range is enforced, so "0" passes.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = new List<string>();
                // Whitespace-only text counts as missing here, and the same holds for the colour
                // scheme and layout checks below.
                if (string.IsNullOrWhiteSpace(this._profileURL))
                {
                    issues.Add(PluginValidationIssue.ProfileURLIsMissing());
                }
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
                if (this._height != null)
                {
                    foreach (char character in this._height)
                    {
                        if (character < '0' || character > '9')
                        {
                            issues.Add(PluginValidationIssue.HeightOnlyAllowsNumbers());
                            break;
                        }
                    }
                }
                if (string.IsNullOrWhiteSpace(this._colorScheme))
                {
                    issues.Add(PluginValidationIssue.ColorSchemeIsMissing());
                }
                if (string.IsNullOrWhiteSpace(this._layout))
                {
                    issues.Add(PluginValidationIssue.LayoutIsMissing());
                }

                return issues;
            }
        }

        public override HTMLContent GenerateHtml()
        {
            // ColorScheme and Layout must be non-null, because ToLower and Replace are called on
            // them; ProfileURL may be empty and is still written.
            StringBuilder sb = new StringBuilder(128);

            sb.Append("<div class='fb-follow' ");
            sb.Append("data-href='" + WebUtility.HtmlEncode(this._profileURL) + "' ");
            // Width and height attributes are left out only when null; an empty string writes an
            // empty attribute.
            if (this._width != null) sb.Append("data-width='" + WebUtility.HtmlEncode(this._width) + "' ");
            if (this._height != null) sb.Append("data-height='" + WebUtility.HtmlEncode(this._height) + "' ");
            sb.Append("data-colorscheme='" + WebUtility.HtmlEncode(this._colorScheme.ToLower()) + "' ");
            // Spaces become underscores before lowercasing, so the layout text "Box Count" is
            // written as "box_count".
            sb.Append("data-layout='" + WebUtility.HtmlEncode(this._layout.Replace(' ', '_').ToLower()) + "' ");
            sb.Append(this._showFaces ? "data-show-faces='true' " : "data-show-faces='false' ");
            // Both flags are written on every render, even when false, unlike width and height.
            sb.Append(this._isKidDirectedSite ? "data-kid-directed-site='true' " : "data-kid-directed-site='false' ");
            sb.Append("></div>");

            HTMLContent content = new HTMLContent();
            content.Content = sb.ToString();
            content.IsRawHTML = true;

            return content;
        }

        /// <summary>
        /// Matching is exact and case-sensitive on the stored layout text, so the layout string
        /// must equal one of these labels to get a preview image.
        /// </summary>
        public override ImageContentResource CreateContentResource()
        {
            switch (this._layout)
            {
                // Each case returns a new descriptor with its own fixed ID and image name; the
                // assembly name comes from the runtime type.
                case "Standard":
                    {
                        return new ImageContentResource
                        {
                            ID = new Guid("5a527fb3-aa38-42f7-98c3-e43fec5ea70c"),
                            ResourcePath = "PelneRex.Resonance.Interactions.Channels.Facebook.images",
                            ResourceName = "social_facebook_follow_button_standard.png",
                            ResourceAssembly = this.GetType().Assembly.GetName().Name,
                            ImageFormat = ImageAssetFormat.png
                        };
                    }
                case "Box Count":
                    {
                        return new ImageContentResource
                        {
                            ID = new Guid("cd087581-c2d7-4384-8a38-116aa4516811"),
                            ResourcePath = "PelneRex.Resonance.Interactions.Channels.Facebook.images",
                            ResourceName = "social_facebook_follow_button_box.png",
                            ResourceAssembly = this.GetType().Assembly.GetName().Name,
                            ImageFormat = ImageAssetFormat.png
                        };
                    }
                case "Button Count":
                    {
                        return new ImageContentResource
                        {
                            ID = new Guid("f1448fc6-c61c-4ac8-9bcb-bb434f59264f"),
                            ResourcePath = "PelneRex.Resonance.Interactions.Channels.Facebook.images",
                            ResourceName = "social_facebook_follow_button_button_count.png",
                            ResourceAssembly = this.GetType().Assembly.GetName().Name,
                            ImageFormat = ImageAssetFormat.png
                        };
                    }
                case "Button":
                    {
                        return new ImageContentResource
                        {
                            ID = new Guid("a6f104d8-1597-4a47-b884-b28c9fdcf508"),
                            ResourcePath = "PelneRex.Resonance.Interactions.Channels.Facebook.images",
                            ResourceName = "social_facebook_follow_button_button.png",
                            ResourceAssembly = this.GetType().Assembly.GetName().Name,
                            ImageFormat = ImageAssetFormat.png
                        };
                    }
            }
            // Reached for any layout not matched above, including null, so the caller gets null
            // instead of an image descriptor.
            return null;
        }
    }
}
