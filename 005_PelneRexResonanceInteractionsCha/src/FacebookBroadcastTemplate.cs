/*
 * A Facebook broadcast offer template that holds three child templates (post, marketing and
 * lookalike audience) and a selector choosing which one is used for delivery. Each child is
 * subscribed to through its setter, so any property change inside a child is raised again as a
 * change of that child property and reported as a validation change on this template.
 * ValidationIssues labels the selected child with the associated offer's name, adds that child's
 * issues, and adds one more issue when the child's channel does not support the chosen action.
 * Delivery is declared as a broadcast over Facebook.
 */
using Newtonsoft.Json;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class FacebookBroadcastTemplate : OfferTemplateBase
    {
        FacebookBroadcastActionType _broadcastActionType;
        List<ChannelFacebookMarketing> _facebookBroadcastChannels;
        FacebookBroadcastPostTemplate _postTemplate;
        FacebookBroadcastMarketingTemplate _marketingTemplate;
        FacebookBroadcastLookalikeTemplate _lookalikeTemplate;

        /// <summary>
        /// The children are assigned through their setters so that their change handlers are
        /// attached from construction on.
        /// </summary>
        public FacebookBroadcastTemplate()
        {
            this.BroadcastActionType = FacebookBroadcastActionType.Post;
            // Each child is created here, and it is the unselected children that keep their state
            // while BroadcastActionType changes.
            this.PostTemplate = new FacebookBroadcastPostTemplate();
            this.MarketingTemplate = new FacebookBroadcastMarketingTemplate();
            this.LookalikeTemplate = new FacebookBroadcastLookalikeTemplate();
        }

        /// <summary>
        /// Whether we should use the post tab, the marketing API, or custom audiences API to send this message.
        /// </summary>
        [SerializorProperty("bAt")]
        public FacebookBroadcastActionType BroadcastActionType
        {
            get
            {
                return _broadcastActionType;
            }
            set
            {
                // A changed action type triggers a validation change because ValidationIssues
                // validates only the selected child.
                if (_broadcastActionType == value)
                {
                    return;
                }
                _broadcastActionType = value;
                RaisePropertyChanged("BroadcastActionType");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The list of Facebook broadcast channels. This should be set from the UI, never by hand.
        /// </summary>
        [SerializorProperty("fbCh")]
        public List<ChannelFacebookMarketing> FacebookBroadcastChannels
        {
            get
            {
                return _facebookBroadcastChannels;
            }

            set
            {
                // Only raises a notification; ValidationIssues never reads this list.
                if (_facebookBroadcastChannels == value)
                    return;
                _facebookBroadcastChannels = value;
                RaisePropertyChanged("FacebookBroadcastChannels");
            }
        }

        /// <summary>
        /// The post template for when the action type is "Post".
        /// </summary>
        [SerializorProperty("pTp")]
        public FacebookBroadcastPostTemplate PostTemplate
        {
            get
            {
                return _postTemplate;
            }
            set
            {
                if (_postTemplate == value)
                    return;

                // stop monitoring status of old provider.
                if (_postTemplate != null)
                {
                    // Detaching from the old child first stops its later edits from raising events
                    // on this template.
                    _postTemplate.PropertyChanged -= PostTemplateChanged;
                }

                _postTemplate = value;

                // start monitoring status of new provider.
                if (_postTemplate != null)
                {
                    // Null is accepted and leaves nothing subscribed.
                    _postTemplate.PropertyChanged += PostTemplateChanged;
                }

                RaisePropertyChanged("PostTemplate");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The marketing template for when the action type is "Marketing".
        /// </summary>
        [SerializorProperty("mTp")]
        public FacebookBroadcastMarketingTemplate MarketingTemplate
        {
            get
            {
                return _marketingTemplate;
            }
            set
            {
                // Same swap pattern as PostTemplate: unsubscribe the old child, store, subscribe
                // the new one, then notify.
                if (_marketingTemplate == value)
                    return;

                // stop monitoring status of old provider.
                if (_marketingTemplate != null)
                {
                    _marketingTemplate.PropertyChanged -= MarketingTemplateChanged;
                }

                _marketingTemplate = value;

                // start monitoring status of new provider.
                if (_marketingTemplate != null)
                {
                    _marketingTemplate.PropertyChanged += MarketingTemplateChanged;
                }

                RaisePropertyChanged("MarketingTemplate");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The lookalike template for when the action type is "LookalikeAudience".
        /// </summary>
        [SerializorProperty("lTp")]
        public FacebookBroadcastLookalikeTemplate LookalikeTemplate
        {
            get
            {
                return _lookalikeTemplate;
            }
            set
            {
                // Same swap pattern as PostTemplate, using LookalikeTemplateChanged.
                if (_lookalikeTemplate == value)
                    return;

                // stop monitoring status of old provider.
                if (_lookalikeTemplate != null)
                {
                    _lookalikeTemplate.PropertyChanged -= LookalikeTemplateChanged;
                }

                _lookalikeTemplate = value;

                // start monitoring status of new provider.
                if (_lookalikeTemplate != null)
                {
                    _lookalikeTemplate.PropertyChanged += LookalikeTemplateChanged;
                }

                RaisePropertyChanged("LookalikeTemplate");
                ValidationStateChanged();
            }
        }

        public override DeliveryTypes DeliveryType
        {
            get
            {
                // Fixed values, not stored or serialized, that identify this template's delivery
                // kind and method.
                return DeliveryTypes.Broadcast;
            }
        }

        public override string DeliveryMethod
        {
            get
            {
                return "Facebook";
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Starts from the base class's list and appends the selected child's issues.
                var results = base.ValidationIssues;
                // Each child's TemplateName is overwritten here, so whatever name a child held
                // before is replaced on every read.
                var name = this.AssociatedOffer.Name;
                // The three checks are separate, but BroadcastActionType holds one value at a
                // time, so at most one child is validated.
                if (this.BroadcastActionType == FacebookBroadcastActionType.Post)
                {
                    this.PostTemplate.TemplateName = name;
                    results.AddRange(this.PostTemplate.ValidationIssues);
                    // With a null Channel, ?. yields null, which is not equal to false, so no
                    // capability issue is added; only a set channel whose IsPostAction is false
                    // adds one.
                    if (this.PostTemplate.Channel?.IsPostAction == false)
                    {
                        results.Add(PluginValidationIssue.SelectedFacebookChannelDoesnTSupportTheSelectedFacebookAction(name));
                    }
                }
                if (this.BroadcastActionType == FacebookBroadcastActionType.Marketing)
                {
                    this.MarketingTemplate.TemplateName = name;
                    results.AddRange(this.MarketingTemplate.ValidationIssues);
                    // The same null rule applies: an unset channel adds nothing here, and the
                    // marketing child's own checks decide about missing fields.
                    if (this.MarketingTemplate.Channel?.IsMarketingAction == false)
                    {
                        results.Add(PluginValidationIssue.SelectedFacebookChannelDoesnTSupportTheSelectedFacebookAction(name));
                    }
                }
                if (this.BroadcastActionType == FacebookBroadcastActionType.LookalikeAudience)
                {
                    this.LookalikeTemplate.TemplateName = name;
                    results.AddRange(this.LookalikeTemplate.ValidationIssues);
                    if (this.LookalikeTemplate.Channel?.IsLookalikeAction == false)
                    {
                        results.Add(PluginValidationIssue.SelectedFacebookChannelDoesnTSupportTheSelectedFacebookAction(name));
                    }
                }
                return results;
            }
        }

        /// <summary>
        /// Shared pattern for the three handlers: a change of any property inside a child is
        /// reported as a change of the whole child property, which makes listeners and validation
        /// re-read it.
        /// </summary>
        private void LookalikeTemplateChanged(object sender, PropertyChangedEventArgs args)
        {
            RaisePropertyChanged("LookalikeTemplate");
            ValidationStateChanged();
        }

        private void MarketingTemplateChanged(object? sender, PropertyChangedEventArgs args)
        {
            RaisePropertyChanged("MarketingTemplate");
            ValidationStateChanged();
        }

        private void PostTemplateChanged(object? sender, PropertyChangedEventArgs args)
        {
            RaisePropertyChanged("PostTemplate");
            ValidationStateChanged();
        }
    }
}
