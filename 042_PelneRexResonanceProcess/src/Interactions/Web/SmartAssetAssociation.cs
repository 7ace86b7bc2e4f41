/*
 * Links one smart asset into a RealtimeContext with a tag Name, an order and the latest publish
 * status. Parent is set and cleared by the owning context's SmartAssets collection handler. Status
 * changes are forwarded to Parent, which re-announces counts and statuses up to the root.
 */
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public class SmartAssetAssociation : ContextShapeBase, IOrderedObject
    {
        private ISmartAsset? _smartAsset;
        private PublishedStatusInfo? _latestPublishedStatusInfo;
        private int _order;

        [ParentSerializorObject]
        public RealtimeContext? Parent
        { get; set; }

        /// <summary>
        /// Compared by reference; a change re-validates, since an unconfigured or non-realtime
        /// asset is a validation issue in the owning context.
        /// </summary>
        [SerializorProperty("sA", IsDynamic = true)]
        public ISmartAsset? SmartAsset
        {
            get
            {
                return this._smartAsset;
            }
            set
            {
                if (Object.ReferenceEquals(this._smartAsset, value))
                {
                    return;
                }

                this._smartAsset = value;
                this.RaisePropertyChanged("SmartAsset");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// The owning context limits tag names to 100 characters, so setting the name re-validates.
        /// </summary>
        public override string? Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Null means no status yet, which makes the parent's AggegatedSmartAssetStatus
        /// Undetermined; a change asks the parent chain to re-announce its aggregated values.
        /// </summary>
        public PublishedStatusInfo? LatestPublishedStatusInfo
        {
            get
            {
                return this._latestPublishedStatusInfo;
            }
            set
            {
                if (Object.ReferenceEquals(this._latestPublishedStatusInfo, value))
                {
                    return;
                }

                this._latestPublishedStatusInfo = value;
                this.RaisePropertyChanged(this, nameof(this.LatestPublishedStatusInfo));
                this.RaiseAggregatedPropertyChangeEvents();
            }
        }

        public int Order
        {
            get
            {
                return this._order;
            }
            set
            {
                if (this._order == value)
                {
                    return;
                }

                this._order = value;
                this.RaisePropertyChanged("Order");
            }
        }

        /// <summary>
        /// Always reports false; assignments are ignored.
        /// </summary>
        public bool IsFixedOrder
        { get { return false; } set { } }

        /// <summary>
        /// Has no derived values of its own; it forwards to Parent, or does nothing while
        /// unattached.
        /// </summary>
        public override void RaiseAggregatedPropertyChangeEvents(bool hasStructureChanged = false)
        {
            this.Parent?.RaiseAggregatedPropertyChangeEvents(hasStructureChanged);
        }

        /// <summary>
        /// Lets the owning context re-announce HasSmartAssetShapes when this shape's visibility is
        /// signalled.
        /// </summary>
        public override void RaiseHasVisibleShapes()
        {
            this.Parent?.RaiseHasSmartAssetShapes();
        }
    }
}
