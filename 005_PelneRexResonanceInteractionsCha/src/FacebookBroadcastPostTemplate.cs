/*
 * A Facebook broadcast post that the user edits and that is serialized under short keys, covering
 * the target channel and page, the message, the picture, links, an offer and an optional override
 * of the post action. Each setter ignores a value equal to the stored one, stores the new value
 * and raises a property-change notification. Most setters also call ValidationStateChanged, so
 * that ValidationIssues is re-read after any edit that could change the result. Channel writes the
 * shared selected-name field directly, keeping SelectedChannelName in step with the chosen
 * channel. PostActionOverride hooks its current action into the base class's edit and validation
 * monitoring, so changes inside that action flow up through this template.
 */
using Newtonsoft.Json;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class FacebookBroadcastPostTemplate : SerializorBase
    {
        /// <summary>
        /// The channel list, FacebookPages and SelectedChannelName only notify listeners; none of
        /// them triggers validation, because ValidationIssues reads none of them.
        /// </summary>
        List<ChannelFacebookBroadcast> _facebookChannels;
        /// <summary>
        /// Read by ValidationIssues: an identifier left at its default value counts as no channel
        /// selected.
        /// </summary>
        Guid _selectedChannelId;
        string _selectedChannelName;
        /// <summary>
        /// Filled through the Channel setter, which never stores null, so after the first non-null
        /// assignment this field stays non-null.
        /// </summary>
        ChannelFacebookBroadcast _channel;
        List<FacebookPage> _facebookPages;
        FacebookPage _facebookPage;
        string _message;
        PictureSource _pictureSource;
        IDigitalContent _pictureAsset;
        string _pictureURL;
        PostType _type;
        FacebookOfferForBusiness _offerForBusiness;
        bool _attachLink;
        string _link;
        string _linkName;
        string _caption;
        string _linkDescription;
        /// <summary>
        /// When true, and only for standard posts, ValidationIssues checks _postActionOverride.
        /// </summary>
        bool _isChannelPostActionOverridden;
        FacebookAction _postActionOverride;

        /// <summary>
        /// Defaults are assigned through the setters rather than the fields, so that the override
        /// action is hooked into child monitoring from the start.
        /// </summary>
        public FacebookBroadcastPostTemplate()
        {
            this.Type = PostType.StandardPost;
            // The bool field already defaults to false, so these two setters return early and
            // raise nothing; they only make the default explicit.
            this.AttachLink = false;
            this.IsChannelPostActionOverridden = false;
            // Going through the PostActionOverride setter subscribes this instance to the new
            // action's edit and validation status; writing the field directly would skip that.
            this.PostActionOverride = new FacebookAction();
            // Not null by default, so an offer post gets its own validation from the offer object
            // unless a caller replaces it with null.
            this.OfferForBusiness = new FacebookOfferForBusiness();
        }

        /// <summary>
        /// Used only as the label in validation messages and raises no notification;
        /// FacebookBroadcastTemplate overwrites it with its offer's name before reading
        /// ValidationIssues.
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        /// The list of Facebook broadcast channels. This should be set from the UI, never by hand.
        /// </summary>
        [SerializorProperty("fbOCs")]
        public List<ChannelFacebookBroadcast> FacebookChannels
        {
            get
            {
                return _facebookChannels;
            }

            set
            {
                // List equality is by reference, so assigning a new list with the same items still
                // notifies, while adding items to the current list raises nothing.
                if (_facebookChannels == value)
                    return;
                _facebookChannels = value; 
                RaisePropertyChanged("FacebookChannels");
            }
        }

        /// <summary>
        /// The identifier of the selected channel.
        /// </summary>
        [SerializorProperty("sCid")]
        public Guid SelectedChannelId
        {
            get
            {
                return _selectedChannelId;
            }

            set
            {
                // Guid compares by value, so setting the same identifier again raises no events.
                if (_selectedChannelId == value)
                    return;
                _selectedChannelId = value;
                RaisePropertyChanged("SelectedChannelId");
                // A change of channel can add or clear the no-channel-selected issue.
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// The name of the selected channel.
        /// </summary>
        [SerializorProperty("sCN")]
        public string SelectedChannelName
        {
            get
            {
                return _selectedChannelName;
            }
            set
            {
                // Changing the name alone does not touch validation; ValidationIssues never reads
                // it.
                if (_selectedChannelName == value)
                    return;
                _selectedChannelName = value;
                RaisePropertyChanged("SelectedChannelName");
            }
        }

        /// <summary>
        /// This is automatically populated by the controller based on the ChannelId.
        /// </summary>
        [SerializorProperty("fbOC", IsDynamic = true)]
        public ChannelFacebookBroadcast Channel
        {
            get
            {
                return this._channel;
            }

            set
            {
                // Ignore duplicate assignments.
                if (this._channel == value)
                    return;

                // Only replace the channel if we have a non-null value.
                if (value != null)
                {
                    // Assigning null is ignored, so clearing the channel needs the field to be set
                    // another way; SelectedChannelId is not touched here.
                    this._channel = value;
                    // Writes the backing field and so bypasses the SelectedChannelName setter's
                    // equality check; the notification for it is raised by hand just below.
                    this._selectedChannelName = this._channel.Name;
                    RaisePropertyChanged("Channel");
                    RaisePropertyChanged("SelectedChannelName");
                    this.ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// The list of Facebook pages to show. This is automatically populated by the controller based on the user selecting a target channel.
        /// </summary>
        [SerializorProperty("fbOPs")]
        public List<FacebookPage> FacebookPages
        {
            get
            {
                return _facebookPages;
            }

            set
            {
                // Replacing the page list leaves FacebookPage as it was, even if the chosen page
                // is no longer in the new list.
                if (_facebookPages == value)
                    return;
                _facebookPages = value;
                RaisePropertyChanged("FacebookPages");
            }
        }

        /// <summary>
        /// The Facebook page to target for the post. This will initially be null, but will be a valid value from FacebookPages once the user has selected a target channel.
        /// </summary>
        [SerializorProperty("fbOP")]
        public FacebookPage FacebookPage
        {
            get
            {
                return _facebookPage;
            }

            set
            {
                // Equality here depends on FacebookPage's own == operator or, if it has none, on
                // reference identity.
                if (_facebookPage == value)
                    return;
                _facebookPage = value;
                RaisePropertyChanged("FacebookPage");
                this.ValidationStateChanged();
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
                // String == compares contents ordinally, so retyping the same text raises no
                // events.
                if (_message == value)
                    return;
                _message = value;
                RaisePropertyChanged("Message");
                this.ValidationStateChanged();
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
                // Switching source keeps both PictureURL and PictureAsset; ValidationIssues checks
                // only the one that matches the current source.
                if (_pictureSource == value)
                    return;
                _pictureSource = value;
                RaisePropertyChanged("PictureSource");
                this.ValidationStateChanged();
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
                // Ignore duplicate assignments.
                if (this._pictureAsset == value)
                    return;
                // Stored whatever kind of content it is; whether it counts as an image is decided
                // only in ValidationIssues.
                _pictureAsset = value;
                RaisePropertyChanged("PictureAsset");
                this.ValidationStateChanged();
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
                if (_pictureURL == value)
                    return;
                _pictureURL = value;
                RaisePropertyChanged("PictureURL");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Changing the type raises a validation change, since ValidationIssues picks
        /// entirely different checks for each type.
        /// </summary>
        [SerializorProperty("type")]
        public PostType Type
        {
            get
            {
                return _type;
            }

            set
            {
                // The other post type's fields are kept when the type changes, so switching back
                // restores them.
                if (_type == value)
                    return;
                _type = value;
                RaisePropertyChanged("Type");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// The offer to use for 'offer for business' posts. This should be set from the UI, never by hand.
        /// </summary>
        [SerializorProperty("oFB")]
        public FacebookOfferForBusiness OfferForBusiness
        {
            get
            {
                return _offerForBusiness;
            }

            set
            {
                // Setting null is allowed; for an offer post, ValidationIssues then adds nothing
                // for the offer.
                if (_offerForBusiness == value)
                    return;
                _offerForBusiness = value;
                RaisePropertyChanged("OfferForBusiness");
                this.ValidationStateChanged();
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
                // Turning this off keeps Link, LinkName, Caption and LinkDescription but stops
                // their checks.
                if (_attachLink == value)
                    return;
                _attachLink = value;
                RaisePropertyChanged("AttachLink");
                this.ValidationStateChanged();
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
                // Link, LinkName, Caption and LinkDescription are validated only for a standard
                // post with AttachLink set.
                if (_link == value)
                    return;
                _link = value;
                RaisePropertyChanged("Link");
                this.ValidationStateChanged();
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
                if (_linkName == value)
                    return;
                _linkName = value;
                RaisePropertyChanged("LinkName");
                this.ValidationStateChanged();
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
                if (_caption == value)
                    return;
                _caption = value;
                RaisePropertyChanged("Caption");
                this.ValidationStateChanged();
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
                if (_linkDescription == value)
                    return;
                _linkDescription = value;
                RaisePropertyChanged("LinkDescription");
                this.ValidationStateChanged();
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
                if (_isChannelPostActionOverridden == value)
                    return;
                _isChannelPostActionOverridden = value;
                RaisePropertyChanged("IsChannelPostActionOverridden");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// The attribute's PropogateSaveStatus flag is set only on this property in this class.
        /// </summary>
        [SerializorProperty("actO", PropogateSaveStatus = true)]
        public FacebookAction PostActionOverride
        {
            get
            {
                return _postActionOverride;
            }

            set
            {
                if (_postActionOverride == value)
                    return;

                // stop monitoring status of old provider.
                if (_postActionOverride != null)
                {
                    // The old action must be unhooked before the field is overwritten, since
                    // afterwards there is no reference left to unhook it with; otherwise its
                    // changes would keep reaching this template.
                    UnmonitorChildObjectEditStatusEvents(_postActionOverride);
                    UnmonitorChildObjectValidationStatusEvents(_postActionOverride);
                }

                _postActionOverride = value;

                // start monitoring status of new provider.
                if (_postActionOverride != null)
                {
                    // Skipped for null, so assigning null leaves no action monitored.
                    MonitorChildObjectEditStatusEvents(_postActionOverride);
                    MonitorChildObjectValidationStatusEvents(_postActionOverride);
                }

                RaisePropertyChanged("PostActionOverride");
                this.ValidationStateChanged();
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Starts from the base class's issues and appends to that list.
                var results = base.ValidationIssues;
                var name = this.TemplateName;
                // A null, empty or whitespace name is replaced by the localized unnamed-template
                // text formatted with "Facebook", so every message has a label.
                if (string.IsNullOrWhiteSpace(this.TemplateName))
                {
                    name = string.Format(PelneRex.Plugins.Globalization.Shared.UnnamedTemplate, "Facebook");
                }
                if (this._selectedChannelId == Guid.Empty)
                {
                    results.Add(PluginValidationIssue.NoFacebookChannelHasBeenSelected(name));
                }
                // Only null counts as missing; the page is not checked against FacebookPages.
                if (this.FacebookPage == null)
                {
                    results.Add(PluginValidationIssue.NoFacebookPageHasBeenSelected(name));
                }
                // A whitespace-only message is reported as missing; otherwise the length limit
                // applies, so 2000 characters pass and 2001 fail.
                if (string.IsNullOrWhiteSpace(this.Message))
                {
                    results.Add(PluginValidationIssue.NoPostMessageHasBeenProvided(name));
                }
                else if (this.Message.Length > 2000)
                {
                    results.Add(PluginValidationIssue.MessageMustBeNoMoreThan2000Characters(name));
                }
                // Only the URL and image-file sources are checked; any other PictureSource value
                // adds no picture issue.
                switch (this.PictureSource)
                {
                    case PictureSource.URL:
                        // The checks are exclusive and run in order, so one URL yields at most one
                        // issue: empty first, then over 1000 characters, then not a well-formed
                        // absolute URI.
                        if (string.IsNullOrWhiteSpace(this.PictureURL))
                        {
                            results.Add(PluginValidationIssue.NoPictureURLHasBeenProvided(name));
                        }
                        else if (this.PictureURL.Length > 1000)
                        {
                            results.Add(PluginValidationIssue.ThePictureURLMustBeNoMoreThan1000Characters(name));
                        }
                        else if (!Uri.IsWellFormedUriString(this.PictureURL, UriKind.Absolute))
                        {
                            results.Add(PluginValidationIssue.ThePictureURLIsNotWellFormed(name));
                        }
                        break;
                    case PictureSource.ImageContentFile:
                        // Two kinds of content pass: the offers ImageContentFile, or an
                        // ExternalFileObject whose SubTypeName equals "Image" ignoring case, so
                        // "image" passes too.
                        if (PictureAsset == null)
                        {
                            results.Add(PluginValidationIssue.NoImageAssetHasBeenProvided(name));
                        }
                        else if (!(PictureAsset is Process.Interactions.Offers.ImageContentFile) &&
                            !(PictureAsset is ExternalFileObject ext && string.Equals(ext.SubTypeName, "Image", StringComparison.InvariantCultureIgnoreCase)))
                        {
                            results.Add(PluginValidationIssue.PictureMustBeAnImageAsset(name));
                        }
                        break;
                }
                // Link and action-override checks belong to standard posts only; an offer post
                // delegates to the offer object.
                if (this._type == PostType.StandardPost)
                {
                    // See: https://developers.facebook.com/docs/sharing/reference/feed-dialog#required
                    if (this._attachLink == true)
                    {
                        // Same exclusive order as the picture URL: missing, then longer than 1000,
                        // then not a well-formed absolute URI.
                        if (string.IsNullOrWhiteSpace(this._link))
                        {
                            results.Add(PluginValidationIssue.NoLinkAddressHasBeenProvided(name));
                        }
                        else if (this._link.Length > 1000)
                        {
                            results.Add(PluginValidationIssue.LinkAddressMustBeNoMoreThan1000Characters(name));
                        }
                        else if (!Uri.IsWellFormedUriString(this._link, UriKind.Absolute))
                        {
                            results.Add(PluginValidationIssue.LinkAddressIsNotWellFormed(name));
                        }
                        // These three fields are optional: null or whitespace is never reported,
                        // and only length is checked, so a 201-character caption fails and a
                        // 200-character one passes.
                        if (!string.IsNullOrWhiteSpace(this._linkName) && this._linkName.Length > 200)
                        {
                            results.Add(PluginValidationIssue.LinkNameMustBeNoMoreThan200Characters(name));
                        }
                        if (!string.IsNullOrWhiteSpace(this._caption) && this._caption.Length > 200)
                        {
                            results.Add(PluginValidationIssue.LinkCaptionMustBeNoMoreThan200Characters(name));
                        }
                        if (!string.IsNullOrWhiteSpace(this._linkDescription) && this._linkDescription.Length > 420)
                        {
                            results.Add(PluginValidationIssue.LinkDescriptionMustBeNoMoreThan420Characters(name));
                        }
                    }
                    if (this._isChannelPostActionOverridden == true)
                    {
                        // With override switched on, a null action becomes a single issue instead
                        // of failing on the checks below.
                        if (this._postActionOverride == null)
                        {
                            results.Add(PluginValidationIssue.NoFacebookActionHasBeenConfigured(name));
                        }
                        else
                        {
                            // The action name and link are checked separately, so one action can
                            // produce an issue for each: a missing name together with a malformed
                            // link gives two.
                            if (string.IsNullOrWhiteSpace(this._postActionOverride.Name))
                            {
                                results.Add(PluginValidationIssue.NoFacebookActionNameHasBeenProvided(name));
                            }
                            else if (this._postActionOverride.Name.Length > 100)
                            {
                                results.Add(PluginValidationIssue.FacebookActionNameMustBeNoMoreThan100Characters(name));
                            }
                            if (string.IsNullOrWhiteSpace(this._postActionOverride.Link))
                            {
                                results.Add(PluginValidationIssue.NoFacebookActionLinkHasBeenProvided(name));
                            }
                            else if (this._postActionOverride.Link.Length > 1000)
                            {
                                results.Add(PluginValidationIssue.FacebookActionLinkMustBeNoMoreThan1000Characters(name));
                            }
                            else if (!Uri.IsWellFormedUriString(this._postActionOverride.Link, UriKind.Absolute))
                            {
                                results.Add(PluginValidationIssue.FacebookActionLinkIsNotWellFormed(name));
                            }
                        }
                    }
                }
                else if (this._type == PostType.OfferForBusiness)
                {
                    if (this._offerForBusiness != null)
                    {
                        // Writes this template's resolved name into the offer before reading its
                        // issues, so the offer's messages carry the same label.
                        this._offerForBusiness.TemplateName = name;
                        results.AddRange(this._offerForBusiness.ValidationIssues);
                    }
                }
                return results;
            }
        }
    }
}
