/*
 * Wraps an engagement group with an integer position so it can take part in ordering through
 * IOrderedObject, and keeps a back-reference to a parent group. Group and Order raise
 * property-changed notifications only when the value actually changes.
 */
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System.Text.RegularExpressions;

namespace PelneRex.Resonance.Process.CustomerEngagement
{
    public class OrderableEngagementGroup : SerializorBase, IOrderedObject
    {
        private EngagementGroup _Group;
        private int _Order;

        public OrderableEngagementGroup()
        {
        }

        public OrderableEngagementGroup(EngagementGroup group)
        {
            // Setting the field directly means no property-changed notification is raised during
            // construction.
            _Group = group;
        }

        [ParentSerializorObject]
        public EngagementGroup ParentGroup { get; set; }

        [SerializorProperty("grp", IsDynamic = true, IsLoadDynamicDependenciesDisabled = true, AssumeAlwaysDynamic = true, IsIgnoreIfPartial = true)]
        public EngagementGroup Group
        {
            get
            {
                return this._Group;
            }
            set
            {
                if (this._Group == value)
                {
                    return;
                }
                this._Group = value;
                this.RaisePropertyChanged("Group");
            }
        }

        /// <summary>
        /// The order is never fixed: the getter always returns false and any assigned value is
        /// discarded.
        /// </summary>
        public bool IsFixedOrder
        {
            get
            {
                return false;
            }
            set
            {
                // ignored
            }
        }

        public int Order
        {
            get
            {
                return this._Order;
            }
            set
            {
                if (this._Order == value)
                {
                    return;
                }
                this._Order = value;
                this.RaisePropertyChanged("Order");
            }
        }
    }
}
