/*
 * A Facebook offer template that holds the target channel and page, the post message, an optional
 * picture, and either standard-post link and action settings or an Offer for Business sub-object.
 * Each setter stores a new value and raises a property-change notification only when the value
 * actually differs. Setters for fields that ValidationIssues inspects also call
 * ValidationStateChanged so the template is re-validated. ValidationIssues starts from the base
 * list, resolves a display name, and appends one message per failed rule; which rules run depends
 * on PictureSource and Type. The PostActionOverride setter also moves edit and validation
 * monitoring from the old child action to the new one.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using System;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.Serialization;
    using PelneRex.Plugins.Validation;
    using PelneRex.Plugins.Globalization;
    using PelneRex.Shared;

    public class FacebookPostTemplate : OfferTemplateBase
    {
        /// <summary>
        /// ValidationIssues never reads either list field, so their setters only notify; validation
        /// requires the single FacebookChannel and FacebookPage values instead.
        /// </summary>
        private List<ChannelFacebook> _facebookChannels;
        private ChannelFacebook _facebookChannel;
        /// <summary>
        /// ValidationIssues does not check this field, although its setter still triggers
        /// re-validation.
        /// </summary>
        private ChannelFacebookBroadcast _facebookBroadcastChannel;
        private List<FacebookPage> _facebookPages;
        private FacebookPage _facebookPage;
        private string _message;
        private PictureSource _pictureSource;
        /// <summary>
        /// PictureAsset and PictureURL are alternatives: ValidationIssues checks only the one that
        /// matches PictureSource, and it checks neither for any other PictureSource value.
        /// </summary>
        private IDigitalContent _pictureAsset;
        private string _pictureURL;
        private PostType _type;
        private FacebookOfferForBusiness _offerForBusiness;
        private bool _attachLink;
        /// <summary>
        /// The link fields are validated only when Type is StandardPost and AttachLink is true;
        /// otherwise they are kept but ignored.
        /// </summary>
        private string _link;
        private string _linkName;
        private string _caption;
        private string _linkDescription;
        private bool _isChannelPostActionOverridden;
        /// <summary>
        /// The override action is checked only when IsChannelPostActionOverridden is true and Type
        /// is StandardPost.
        /// </summary>
        private FacebookAction _postActionOverride;

        /// <summary>
        /// Each default is assigned through its setter. The two bool fields already start as false,
        /// so those assignments fail the inequality check and raise nothing. The FacebookAction
        /// assignment runs the PostActionOverride setter, which starts monitoring the new child
        /// before the template is ever used.
        /// </summary>
        public FacebookPostTemplate()
            : base()
        {
            this.Type = PostType.StandardPost;
            this.AttachLink = false;
            this.IsChannelPostActionOverridden = false;
            this.PostActionOverride = new FacebookAction();
            this.OfferForBusiness = new FacebookOfferForBusiness();
        }

        [SerializorProperty("fbOCs")]
        public List<ChannelFacebook> FacebookChannels
        {
            get
            {
                return _facebookChannels;
            }
            set
            {
                // This property and every other setter here follow the same pattern. The class
                // reference is compared with != before assigning, so re-assigning the same object
                // raises no notification. For the string properties, != compares text, so
                // assigning an equal string is a no-op too.
                if (_facebookChannels != value)
                {
                    _facebookChannels = value;
                    RaisePropertyChanged("FacebookChannels");
                }
            }
        }

        [SerializorProperty("fbOC")]
        public ChannelFacebook FacebookChannel
        {
            get
            {
                return _facebookChannel;
            }
            set
            {
                // A null channel produces a validation issue, so changing it calls
                // ValidationStateChanged after the property notification.
                if (_facebookChannel != value)
                {
                    _facebookChannel = value;
                    RaisePropertyChanged("FacebookChannel");
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("fbCh")]
        public ChannelFacebookBroadcast FacebookBroadcastChannel
        {
            get
            {
                return _facebookBroadcastChannel;
            }
            set
            {
                if (_facebookBroadcastChannel != value)
                {
                    _facebookBroadcastChannel = value;
                    RaisePropertyChanged("FacebookBroadcastChannel");
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("fbOPs")]
        public List<FacebookPage> FacebookPages
        {
            get
            {
                return _facebookPages;
            }
            set
            {
                if (_facebookPages != value)
                {
                    _facebookPages = value;
                    RaisePropertyChanged("FacebookPages");
                }
            }
        }

        [SerializorProperty("fbOP")]
        public FacebookPage FacebookPage
        {
            get
            {
                return _facebookPage;
            }
            set
            {
                if (_facebookPage != value)
                {
                    _facebookPage = value;
                    RaisePropertyChanged("FacebookPage");
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("m")]
        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                // The message is checked for being non-blank and at most 2000 characters, so every
                // edit re-validates.
                if (_message != value)
                {
                    _message = value;
                    RaisePropertyChanged("Message");
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("pS")]
        public PictureSource PictureSource
        {
            get
            {
                return _pictureSource;
            }
            set
            {
                // Switching the source changes which picture field is validated, so a change here
                // can add or clear issues even though no picture value changed.
                if (_pictureSource != value)
                {
                    _pictureSource = value;
                    RaisePropertyChanged("PictureSource");
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("pA", IsDynamic = true)]
        public IDigitalContent PictureAsset
        {
            get
            {
                return _pictureAsset;
            }
            set
            {
                if (_pictureAsset != value)
                {
                    _pictureAsset = value;
                    RaisePropertyChanged("PictureAsset");
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("p")]
        public string PictureURL
        {
            get
            {
                return _pictureURL;
            }
            set
            {
                if (_pictureURL != value)
                {
                    _pictureURL = value;
                    RaisePropertyChanged("PictureURL");
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("type")]
        public PostType Type
        {
            get
            {
                return _type;
            }
            set
            {
                // Type decides whether the link and action rules or the Offer for Business issues
                // apply, but this setter raises only the property notification.
                if (_type != value)
                {
                    _type = value;
                    RaisePropertyChanged("Type");
                }
            }
        }

        [SerializorProperty("oFB")]
        public FacebookOfferForBusiness OfferForBusiness
        {
            get
            {
                return _offerForBusiness;
            }
            set
            {
                // Replacing the sub-object changes which nested issues are merged into
                // ValidationIssues.
                if (_offerForBusiness != value)
                {
                    _offerForBusiness = value;
                    RaisePropertyChanged("OfferForBusiness");
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("aL")]
        public bool AttachLink
        {
            get
            {
                return _attachLink;
            }
            set
            {
                if (_attachLink != value)
                {
                    _attachLink = value;
                    RaisePropertyChanged("AttachLink");
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("l")]
        public string Link
        {
            get
            {
                return _link;
            }
            set
            {
                if (_link != value)
                {
                    _link = value;
                    RaisePropertyChanged("Link");
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("lN")]
        public string LinkName
        {
            get
            {
                return _linkName;
            }
            set
            {
                if (_linkName != value)
                {
                    _linkName = value;
                    RaisePropertyChanged("LinkName");
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("c")]
        public string Caption
        {
            get
            {
                return _caption;
            }
            set
            {
                if (_caption != value)
                {
                    _caption = value;
                    RaisePropertyChanged("Caption");
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("lD")]
        public string LinkDescription
        {
            get
            {
                return _linkDescription;
            }
            set
            {
                if (_linkDescription != value)
                {
                    _linkDescription = value;
                    RaisePropertyChanged("LinkDescription");
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("iAO")]
        public bool IsChannelPostActionOverridden
        {
            get
            {
                return _isChannelPostActionOverridden;
            }
            set
            {
                if (_isChannelPostActionOverridden != value)
                {
                    _isChannelPostActionOverridden = value;
                    RaisePropertyChanged("IsChannelPostActionOverridden");
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("actO", PropogateSaveStatus = true)]
        public FacebookAction PostActionOverride
        {
            get
            {
                return _postActionOverride;
            }
            set
            {
                if (_postActionOverride != value)
                {
                    // The old action is unhooked first so that its later edit or validation events
                    // no longer reach this template once it has been replaced.
                    if (_postActionOverride != null)
                    {
                        UnmonitorChildObjectEditStatusEvents(_postActionOverride);
                        UnmonitorChildObjectValidationStatusEvents(_postActionOverride);
                    }
                    _postActionOverride = value;
                    // Hooking the new action makes its own edit and validation changes propagate
                    // to this template; null is allowed and simply leaves nothing monitored.
                    if (_postActionOverride != null)
                    {
                        MonitorChildObjectEditStatusEvents(_postActionOverride);
                        MonitorChildObjectValidationStatusEvents(_postActionOverride);
                    }
                    RaisePropertyChanged("PostActionOverride");
                    ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// Both delivery values are constant for every instance and do not depend on any setting.
        /// </summary>
        public override DeliveryTypes DeliveryType
        {
            get
            {
                return DeliveryTypes.SocialMedia;
            }
        }

        public override string DeliveryMethod
        {
            get
            {
                return "Facebook";
            }
        }

        public override List<String> ValidationIssues
        {
            get
            {
                // Template-specific checks are appended to whatever issues the base class already
                // reports, so the list mixes both sources.
                List<String> issues = base.ValidationIssues;

                var name = this.Name;
                // A blank or whitespace-only name is replaced by the localized unnamed-template
                // format filled with "Facebook", so every message still identifies the template.
                if (String.IsNullOrWhiteSpace(this.Name))
                {
                    name = String.Format(Shared.UnnamedTemplate, "Facebook");
                }

                // make sure template settings are correct
                if (FacebookChannel == null)
                {
                    issues.Add(PluginValidationIssue.NoFacebookChannelHasBeenSelected(name));
                }
                if (FacebookPage == null)
                {
                    issues.Add(PluginValidationIssue.NoFacebookPageHasBeenSelected(name));
                }
                // A whitespace-only message counts as missing and skips the length check; a
                // 2001-character message gets only the length issue.
                if (String.IsNullOrWhiteSpace(this.Message))
                {
                    issues.Add(PluginValidationIssue.NoPostMessageHasBeenProvided(name));
                }
                else if (this.Message.Length > 2000)
                {
                    issues.Add(PluginValidationIssue.MessageMustBeNoMoreThan2000Characters(name));
                }
                // Only the URL and ImageContentFile sources have rules; any other PictureSource
                // value adds no picture issue.
                switch (this.PictureSource)
                {
                    case PictureSource.URL:
                        // The checks form an else-if chain, so at most one picture-URL issue is
                        // reported: blank first, then longer than 1000 characters, then not a
                        // well-formed absolute URI.
                        if (String.IsNullOrWhiteSpace(this.PictureURL))
                        {
                            issues.Add(PluginValidationIssue.NoPictureURLHasBeenProvided(name));
                        }
                        else if (this.PictureURL.Length > 1000)
                        {
                            issues.Add(PluginValidationIssue.ThePictureURLMustBeNoMoreThan1000Characters(name));
                        }
                        else if (!Uri.IsWellFormedUriString(this.PictureURL, UriKind.Absolute))
                        {
                            issues.Add(PluginValidationIssue.ThePictureURLIsNotWellFormed(name));
                        }
                        break;
                    // An asset passes if it is an ImageContentFile, or an ExternalFileObject whose
                    // SubTypeName equals "Image" ignoring case (so "image" also passes); any other
                    // asset type gets the must-be-an-image issue. The empty branch marks the
                    // accepted cases.
                    case PictureSource.ImageContentFile:
                        if (this.PictureAsset == null)
                        {
                            issues.Add(PluginValidationIssue.NoImageAssetHasBeenProvided(name));
                        }
                        else if (this.PictureAsset is ImageContentFile ||
                            (this.PictureAsset is ExternalFileObject &&
                            String.Equals(this.PictureAsset.SubTypeName, "Image", StringComparison.InvariantCultureIgnoreCase)))
                        {
                        }
                        else
                        {
                            issues.Add(PluginValidationIssue.PictureMustBeAnImageAsset(name));
                        }
                        break;
                }
                // The rules below read the backing fields directly; these hold the same values the
                // properties return.
                if (this.Type == PostType.StandardPost)
                {
                    if (_attachLink)
                    {
                        // The link address follows the same blank, over-1000-characters,
                        // not-well-formed chain as the picture URL, so at most one address issue
                        // is reported.
                        if (String.IsNullOrWhiteSpace(this._link))
                        {
                            issues.Add(PluginValidationIssue.NoLinkAddressHasBeenProvided(name));
                        }
                        else if (this._link.Length > 1000)
                        {
                            issues.Add(PluginValidationIssue.LinkAddressMustBeNoMoreThan1000Characters(name));
                        }
                        else if (!Uri.IsWellFormedUriString(this._link, UriKind.Absolute))
                        {
                            issues.Add(PluginValidationIssue.LinkAddressIsNotWellFormed(name));
                        }
                        // Name, caption and description are optional: a blank value passes, and
                        // only non-blank text over the limit is flagged. For example, a
                        // 201-character caption adds one issue and an empty caption adds none.
                        if (!String.IsNullOrWhiteSpace(this._linkName) && this._linkName.Length > 200)
                        {
                            issues.Add(PluginValidationIssue.LinkNameMustBeNoMoreThan200Characters(name));
                        }
                        if (!String.IsNullOrWhiteSpace(this._caption) && this._caption.Length > 200)
                        {
                            issues.Add(PluginValidationIssue.LinkCaptionMustBeNoMoreThan200Characters(name));
                        }
                        if (!String.IsNullOrWhiteSpace(this._linkDescription) && this._linkDescription.Length > 420)
                        {
                            issues.Add(PluginValidationIssue.LinkDescriptionMustBeNoMoreThan420Characters(name));
                        }
                    }
                    // When the override is on, both the action's name and its link must be valid.
                    // The name can yield at most one issue (blank or over 100 characters), and the
                    // link at most one (blank, over 1000 characters, or not well-formed).
                    if (_isChannelPostActionOverridden)
                    {
                        if (_postActionOverride == null)
                        {
                            issues.Add(PluginValidationIssue.NoFacebookActionHasBeenConfigured(name));
                        }
                        else
                        {
                            if (String.IsNullOrWhiteSpace(_postActionOverride.Name))
                            {
                                issues.Add(PluginValidationIssue.NoFacebookActionNameHasBeenProvided(name));
                            }
                            else if (_postActionOverride.Name.Length > 100)
                            {
                                issues.Add(PluginValidationIssue.FacebookActionNameMustBeNoMoreThan100Characters(name));
                            }
                            if (String.IsNullOrWhiteSpace(_postActionOverride.Link))
                            {
                                issues.Add(PluginValidationIssue.NoFacebookActionLinkHasBeenProvided(name));
                            }
                            else if (_postActionOverride.Link.Length > 1000)
                            {
                                issues.Add(PluginValidationIssue.FacebookActionLinkMustBeNoMoreThan1000Characters(name));
                            }
                            else if (!Uri.IsWellFormedUriString(_postActionOverride.Link, UriKind.Absolute))
                            {
                                issues.Add(PluginValidationIssue.FacebookActionLinkIsNotWellFormed(name));
                            }
                        }
                    }
                }
                else if (this.Type == PostType.OfferForBusiness && this._offerForBusiness != null)
                {
                    // The resolved name is pushed into the sub-object before its issues are
                    // collected, so its messages name this template. If Type is OfferForBusiness
                    // and the sub-object is null, nothing is added for it.
                    this._offerForBusiness.TemplateName = name;
                    issues.AddRange(this._offerForBusiness.ValidationIssues);
                }
                return issues;
            }
        }
    }
}
