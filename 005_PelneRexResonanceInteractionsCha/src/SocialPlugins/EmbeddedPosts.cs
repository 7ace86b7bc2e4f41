/*
 * Describes a Facebook embedded-post plugin: a required post URL and an optional width, which are
 * validated on read and rendered as a raw HTML div. When a width is present it must contain only
 * digits and fall within the range checked below. GenerateHtml writes the current values without
 * consulting validation.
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
    public class EmbeddedPosts : SocialPluginBase
    {
        private string _urlOfPostToEmbed;
        private string _width;

        public EmbeddedPosts()
        {
            this.PluginName = "Embedded Posts";
        }

        [SerializorProperty("uRL")]
        public string URLOfPostToEmbed
        {
            get { return _urlOfPostToEmbed; }
            set
            {
                if (this._urlOfPostToEmbed == value) return;
                this._urlOfPostToEmbed = value;

                RaisePropertyChanged("URLOfPostToEmbed");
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

        public override List<string> ValidationIssues
        {
            get
            {
                // Starts false, so a null, empty or whitespace-only width skips the range check
                // entirely.
                bool isWidthValid = false;
                List<string> issues = new List<string>();
                if (string.IsNullOrWhiteSpace(this._urlOfPostToEmbed))
                {
                    issues.Add(PluginValidationIssue.UrlOfPostToEmbedIsMissing());
                }
                // A null width makes the null-conditional expression null, and null > 0 is false.
                // Trimming applies only to this test: the loop reads the untrimmed text, so " 400"
                // fails the digit check.
                if (this._width?.Trim().Length > 0)
                {
                    isWidthValid = true;
                    foreach (char character in _width)
                    {
                        if (character < '0' || character > '9')
                        {
                            issues.Add(PluginValidationIssue.WidthOnlyAllowsNumbers());
                            // Resetting the flag keeps a non-digit width from also getting the
                            // range issue, so "4x0" yields one issue, not two.
                            isWidthValid = false;
                            break;
                        }
                    }
                }
                if (isWidthValid)
                {
                    // The inclusive bounds are 350 to 700: "350" and "700" pass, while "349" and
                    // "701" add the issue, and so does a digit string beyond int range.
                    if (!int.TryParse(this._width, out var width) || width < 350 || width > 700)
                    {
                        issues.Add(PluginValidationIssue.WidthMustBeBetween350To700Only());
                    }
                }

                return issues;
            }
        }

        public override HTMLContent GenerateHtml()
        {
            StringBuilder sb = new StringBuilder(128);
            sb.Append("<div class='fb-post' ");
            // The URL is encoded and written even when it is missing, which gives an empty
            // data-href.
            sb.Append("data-href='" + WebUtility.HtmlEncode(this._urlOfPostToEmbed) + "' ");
            // A whitespace-only width passes validation but is still written here, because only
            // null is skipped.
            if (this._width != null) sb.Append("data-width='" + WebUtility.HtmlEncode(this._width) + "' ");
            sb.Append("></div>");

            HTMLContent content = new HTMLContent();
            content.Content = sb.ToString();
            content.IsRawHTML = true;

            return content;
        }

        public override ImageContentResource CreateContentResource()
        {
            return new ImageContentResource
            {
                ID = new Guid("d4c93a1c-45c5-4114-9d70-c24cb28dcb87"),
                ResourcePath = "PelneRex.Resonance.Interactions.Channels.Facebook.images",
                ResourceName = "social_facebook_embedded_posts_wm.png",
                ResourceAssembly = this.GetType().Assembly.GetName().Name,
                ImageFormat = ImageAssetFormat.png
            };
        }
    }
}
