/*
 * Holds one entry of a goal driven asset: a content, an optional negative content, a description,
 * a trigger key, an optional weight override and the entry's place in the asset's order. Setting
 * either content first refuses circular embedding. It then moves the event subscriptions from the
 * old content to the new one and tells the parent asset about the change. Saves and content
 * changes of the held objects reach the parent through RaiseParentContentChange, which does
 * nothing while ParentContent is unset.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// One content of a goal driven asset. Goal assets pick their content by the goal results and
    /// weights, not by rules, so an item has no decision rule: its optional weight override (a
    /// percentage) goes into the cache XML as "Wght".
    /// </summary>
    public class GoalDrivenAssetItem : SerializorBase, IOrderedObject, IWebDynamicListItem, IFileMetaAssociation
    {
        /// <summary>
        /// Set through the serializer's parent link; while it is null, CheckCanAddContent accepts
        /// anything and change notices are dropped.
        /// </summary>
        private GoalDrivenAsset _parentContent;
        private IDigitalContent _content;
        private IDigitalContent _contentNegative;
        private string _description;
        private string _triggerKey;
        private double? _weightOverride;
        private int _order;

        /// <summary>
        /// The goal driven asset that holds this item.
        /// </summary>
        [ParentSerializorObject]
        public GoalDrivenAsset ParentContent
        {
            get { return _parentContent; }
            set { _parentContent = value; }
        }

        [SerializorProperty("dsc")]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description == value)
                {
                    return;
                }
                _description = value;
                this.RaisePropertyChanged("Description");
            }
        }

        [SerializorProperty("cT", IsDynamic = true, PropogateSaveStatus = true)]
        public IDigitalContent Content
        {
            get { return _content; }
            set
            {
                if (_content == value)
                {
                    return;
                }
                // The check runs before anything is released, so a refused value throws and leaves
                // the old content and its subscriptions in place.
                this.CheckCanAddContent(value);
                // The old content is unsubscribed before the new one is stored, so the item stops
                // reacting to content it no longer holds; ContentNegative follows the same order.
                this.ReleaseContent(_content);
                _content = value;
                this.MonitorContent(_content);
                this.RaisePropertyChanged("Content");
                // Each change starts a new AssetContentChangeArgs that carries only this item's
                // ID.
                this.RaiseParentContentChange(this, new AssetContentChangeArgs(this.ID));
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("cTN", IsDynamic = true, PropogateSaveStatus = true)]
        public IDigitalContent ContentNegative
        {
            get { return _contentNegative; }
            set
            {
                if (_contentNegative == value)
                {
                    return;
                }
                this.CheckCanAddContent(value);
                this.ReleaseContent(_contentNegative);
                _contentNegative = value;
                this.MonitorContent(_contentNegative);
                this.RaisePropertyChanged("ContentNegative");
                // A change to the negative content reaches the parent just like one to Content,
                // even though the Build methods below read only Content.
                this.RaiseParentContentChange(this, new AssetContentChangeArgs(this.ID));
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// The trigger key recorded for click tracking; blank or a Guid.
        /// </summary>
        [SerializorProperty("trKey")]
        public string TriggerKey
        {
            get { return _triggerKey; }
            set
            {
                if (_triggerKey == value)
                {
                    return;
                }
                _triggerKey = value;
                this.RaisePropertyChanged("TriggerKey");
                // TriggerKey and WeightOverride also call ValidationStateChanged; Description and
                // Order only raise PropertyChanged.
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// The share of the visitors (percent) this item is shown to; items without one share what
        /// is left of 100.
        /// </summary>
        [SerializorProperty("wO")]
        public double? WeightOverride
        {
            get { return _weightOverride; }
            set
            {
                if (_weightOverride == value)
                {
                    return;
                }
                _weightOverride = value;
                this.RaisePropertyChanged("WeightOverride");
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("ord")]
        public int Order
        {
            get { return _order; }
            set
            {
                if (_order == value)
                {
                    return;
                }
                _order = value;
                this.RaisePropertyChanged("Order");
            }
        }

        public bool IsFixedOrder
        {
            // Always false, and the setter discards whatever it is given.
            get { return false; }
            set { }
        }

        /// <summary>
        /// A goal item is chosen by the goal results, so it has no rule of its own.
        /// </summary>
        public XElement GetCacheDecisionXML()
        {
            return null;
        }

        public void SetContentItemCacheDetails(XElement item)
        {
            // With no override, no Wght element is written. The invariant culture keeps the
            // decimal point whatever the thread's culture, e.g. 12.5 is written as "12.5", not
            // "12,5".
            if (_weightOverride.HasValue)
            {
                item.Add(new XElement("Wght", _weightOverride.Value.ToString(CultureInfo.InvariantCulture)));
            }
        }

        /// <summary>
        /// Scorecards and engagement groups come only from the rules of nested assets.
        /// </summary>
        public void BuildScorecardList(ref List<DecisionScorecard> scorecards)
        {
            // Only Content is searched, so a nested asset placed in ContentNegative adds nothing.
            // The nested asset fills the caller's list in place.
            if (_content is IWebDynamicContent nested)
            {
                nested.BuildScorecardList(ref scorecards);
            }
        }

        public void BuildEngagementGroupList(ref List<Guid> engagementGroupIDs)
        {
            if (_content is IWebDynamicContent nested)
            {
                nested.BuildEngagementGroupList(ref engagementGroupIDs);
            }
        }

        public void BuildEngagementGroupFileList(ref List<Guid> fileIDs)
        {
            if (_content is IWebDynamicContent nested)
            {
                nested.BuildEngagementGroupFileList(ref fileIDs);
            }
        }

        /// <summary>
        /// The metadata comes from the goal asset that holds the item.
        /// </summary>
        public override PelneRex.Shared.Storage.IMetadataList BaseCustomMetadata
        {
            // Null until the item has a parent.
            get { return _parentContent?.CustomMetaData; }
        }

        public override bool IsInheritingCustomMetadata
        {
            get { return true; }
        }

        /// <summary>
        /// Refuses the goal asset itself and content that already holds it.
        /// </summary>
        private void CheckCanAddContent(IDigitalContent content)
        {
            // With no content, or no parent to compare against, the value is accepted; setting
            // null is how content is cleared.
            if (content == null || _parentContent == null)
            {
                return;
            }
            // The value is refused when it is the parent asset itself, or a container whose
            // CanEmbedObject rejects the parent's ID. Either case would make the parent contain
            // itself.
            if (content.ID == _parentContent.ID ||
                (content is IContentContainer container && !container.CanEmbedObject(_parentContent.ID)))
            {
                throw InteractionsUserException.AddingThisAssetWouldCreateCircularReference();
            }
        }

        private void MonitorContent(IDigitalContent content)
        {
            if (content == null)
            {
                return;
            }
            // Dynamic content is followed only through OnSave; other content has its edit and
            // validation status monitored as a child of this item.
            if (content.IsDynamic)
            {
                content.OnSave += this.Content_OnSave;
            }
            else
            {
                this.MonitorChildObjectEditStatusEvents(content);
                this.MonitorChildObjectValidationStatusEvents(content);
            }
            // Content that can report changes is subscribed to as well, whether or not it is
            // dynamic.
            if (content is IChangeableContent changeable)
            {
                changeable.OnContentChange += this.Content_OnContentChange;
            }
        }

        private void ReleaseContent(IDigitalContent content)
        {
            if (content == null)
            {
                return;
            }
            // Mirrors MonitorContent branch for branch, so every handler added there is removed
            // here.
            if (content.IsDynamic)
            {
                content.OnSave -= this.Content_OnSave;
            }
            else
            {
                this.UnmonitorChildObjectEditStatusEvents(content);
                this.UnmonitorChildObjectValidationStatusEvents(content);
            }
            if (content is IChangeableContent changeable)
            {
                changeable.OnContentChange -= this.Content_OnContentChange;
            }
        }

        private void Content_OnContentChange(object sender, AssetContentChangeArgs e)
        {
            // Passed on once per item, so nested assets that refer to each other do not loop.
            if (e.AddAssetID(this.ID))
            {
                // The sender and the same args are passed up unchanged, so the recorded asset IDs
                // keep growing as the notice climbs.
                this.RaiseParentContentChange(sender, e);
            }
        }

        private void Content_OnSave(object sender, EventArgs e)
        {
            // OnSave carries no AssetContentChangeArgs, so a save is reported as a new change that
            // starts at this item.
            this.RaiseParentContentChange(sender, new AssetContentChangeArgs(this.ID));
        }

        private void RaiseParentContentChange(object sender, AssetContentChangeArgs args)
        {
            _parentContent?.RaiseOnContentChange(sender, args);
        }
    }
}
