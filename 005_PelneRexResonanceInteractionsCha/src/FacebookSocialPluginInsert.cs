/*
 * A content insert that places one Facebook social plugin, chosen from a fixed set, into a web
 * page. The constructor offers the plugin choices, and the caller picks one through
 * SelectedPlugin. In publish mode GenerateHTML returns the selected plugin's own HTML. Otherwise
 * it embeds a preview image from ImageResource and gives that image alt text saying the real
 * appearance depends on the settings. Validation issues come from the selected plugin, or from a
 * single issue when none is selected.
 */
using System;
using System.Collections.Generic;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Interactions.Channels.Facebook.SocialPluginInsert;
using PelneRex.Resonance.Interactions.Channels.Facebook.SocialPlugins;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class FacebookSocialPluginInsert : ContentInsertBase
    {
        private List<SocialPluginBase> _socialPlugins;
        private SocialPluginBase _selectedPlugin;

        public FacebookSocialPluginInsert()
            : base()
        {
            // The list starts with seven plugin instances, one of each kind, while SelectedPlugin
            // stays null, so a new insert reports the no-plugin-selected issue until a choice is
            // made.
            this.SocialPlugins = new List<SocialPluginBase>
            {
                new Comments(),
                new EmbeddedPosts(),
                new FollowButton(),
                new LikeButton(),
                new PagePlugin(),
                new SendButton(),
                new ShareButton()
            };
        }

        [SerializorProperty("sO")]
        public List<SocialPluginBase> SocialPlugins
        {
            get
            {
                return _socialPlugins;
            }
            set
            {
                if (_socialPlugins != value)
                {
                    _socialPlugins = value;
                    RaisePropertyChanged("SocialPlugins");
                }
            }
        }

        [SerializorProperty("sP")]
        public SocialPluginBase SelectedPlugin
        {
            get
            {
                return _selectedPlugin;
            }
            set
            {
                // Only the selected plugin contributes HTML, a preview image and validation
                // issues; the other list entries are unused by this class.
                if (_selectedPlugin != value)
                {
                    _selectedPlugin = value;
                    RaisePropertyChanged("SelectedPlugin");
                }
            }
        }

        public override String TypeName
        {
            get
            {
                return "FacebookSocialPlugin";
            }
        }

        public override IDigitalContent ImageResource
        {
            get
            {
                // Publish mode needs no preview image, so null is returned there; in preview mode
                // the image comes from the selected plugin.
                if (this.IsInPublishMode)
                {
                    return null;
                }
                return this._selectedPlugin.CreateContentResource();
            }
        }

        public override IWebPageCodeInsert GetWebPageCodeInsert()
        {
            // The code insert is given this instance as its owner so it can reach the selected
            // plugin's settings.
            return new FacebookSocialPluginCodeInsert() { OwnerButton = this };
        }

        public override HTMLContent GenerateHTML()
        {
            try
            {
                // Publish mode delegates the whole markup to the selected plugin; the else branch
                // builds a preview that contains only an embedded image.
                if (IsInPublishMode)
                {
                    return _selectedPlugin.GenerateHtml();
                }
                else
                {
                    // In preview mode we generate an image for the button.
                    var result = new HTMLContent()
                    {
                        IsRawHTML = true
                    };

                    // ImageResource is read once and reused so that the embedded object and the
                    // alt-text lookup both use the same image ID.
                    var image = this.ImageResource;
                    result.Content = result.EmbedObject(image);

                    // The alt text is set only when the embedded object is found and its format is
                    // an ImageContentFormat; otherwise the preview is returned without it.
                    var imageFormat = result.EmbeddedObjects.GetEmbeddedObject(image.ID)?.ContentFormat as ImageContentFormat;
                    if (imageFormat != null)
                    {
                        imageFormat.AltText = Plugins.Globalization.Shared.PreviewImageOnlyButtonAppearanceWillDifferBasedOnSettingsWhenPublished;
                    }

                    return result;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and then rethrown with a bare throw, which keeps the
                // original stack trace for the caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override Boolean IsHTMLGenerationSupported
        {
            get
            {
                return true;
            }
        }

        public override Boolean IsShareContentButton
        {
            get
            {
                return false;
            }
        }

        public override Boolean IsValidInEmail
        {
            get
            {
                return false; // XFBML tags are not allowed in emails per http://developers.facebook.com/docs/plugins.
            }
        }

        public override Boolean IsValidInWebPage
        {
            get
            {
                return true;
            }
        }

        public override Boolean AreMultiplePerWebPagePermitted
        {
            get
            {
                return true; // Multiple plugins are allowed according to http://developers.facebook.com/docs/plugins.
            }
        }

        public override Boolean IsDynamicContentSupported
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
                // The selected plugin's own issues are merged in; without a selection the single
                // no-plugin-selected issue is added instead.
                if (_selectedPlugin != null)
                {
                    issues.AddRange(this._selectedPlugin.ValidationIssues);
                }
                else
                {
                    issues.Add(PluginValidationIssue.NoSocialPluginTypeHasBeenSelected());
                }
                return issues;
            }
        }
    }
}
