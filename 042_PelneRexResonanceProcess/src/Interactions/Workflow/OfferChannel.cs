/*
 * Models one delivery channel inside an offer activity: it holds the chosen channel, an optional
 * delivery schedule, a filter rule, seed groups and a display order. Each setter ignores a no-op
 * assignment, records an undo step, raises change notifications and, for most properties, re-runs
 * validation. Undo steps go to the parent activity's stack when a parent is set. Changing the
 * channel can rename an auto-numbered name, notify the parent's child activities and drop an
 * unsupported schedule. GetAllStates flattens the fulfillment states of the channel, its web
 * adaptors and its custom states into one categorized list.
 */
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class OfferChannel : DatabaseObjects.CommonObjectBase,
        IOrderedObject,
        IFulfillmentActivity,
        IOfferChannel,
        ISerializor
    {
        private OfferActivity _ParentActivity;
        private IChannelDataflow _Channel;
        private bool _IsChannelDeliveryScheduleEnabled;
        private ChannelDeliverySchedule _DeliverySchedule;
        private IDatabaseRule _Filter;
        private ObservableCollection<SeedGroup> _SeedGroups;
        private int _Order;

        /// <summary>
        /// Assigning through the SeedGroups property rather than the field attaches the
        /// CollectionChanged handler from the start; no parent exists yet, so the undo step goes to
        /// the base implementation.
        /// </summary>
        public OfferChannel()
        {
            SeedGroups = new ObservableCollection<SeedGroup>();
        }

        [ParentSerializorObject]
        public OfferActivity ParentActivity
        {
            get
            {
                return _ParentActivity;
            }
            set
            {
                if (ReferenceEquals(_ParentActivity, value))
                {
                    return;
                }
                _ParentActivity = value;
                RaisePropertyChanged("ParentActivity");
            }
        }

        /// <summary>
        /// Resolves the ID that identifies this channel's activity at workflow level. If the parent
        /// activity sits inside an InteractiveDataflowActivity, that outer activity's ID is
        /// returned; otherwise it is the parent's own ID, and Guid.Empty when there is no parent.
        /// </summary>
        public Guid WorkflowActivityID
        {
            get
            {
                if (ParentActivity == null)
                {
                    return Guid.Empty;
                }
                if (ParentActivity.ParentActivity == null)
                {
                    return ParentActivity.ID;
                }
                if (ParentActivity.ParentActivity is InteractiveDataflowActivity act)
                {
                    return act.ID;
                }
                return ParentActivity.ID;
            }
        }

        /// <summary>
        /// Unlike WorkflowActivityID, this never looks past the immediate parent.
        /// </summary>
        public Guid ActualActivityID
        {
            get
            {
                if (ParentActivity == null)
                {
                    return Guid.Empty;
                }
                return ParentActivity.ID;
            }
        }

        public string ActivityName
        {
            get
            {
                if (ParentActivity == null)
                {
                    return string.Empty;
                }
                return ParentActivity.Name;
            }
        }

        /// <summary>
        /// Hides the base Label, so this text is only returned when the object is accessed as
        /// OfferChannel. For example, activity "Welcome" and name "Email 1" give "Welcome - Email
        /// 1", while an empty or blank activity name gives just "Email 1".
        /// </summary>
        public new string Label
        {
            get
            {
                if (string.IsNullOrWhiteSpace(ActivityName))
                {
                    return Name;
                }
                return $"{ActivityName} - {Name}";
            }
        }
        [SerializorProperty("ch", IsUpdatableFromSession = true, Order = 1)]
        public IChannelDataflow Channel
        {
            get
            {
                return _Channel;
            }
            set
            {
                if (ReferenceEquals(_Channel, value))
                {
                    return;
                }
                // The auto-rename runs only when swapping one named channel for another with a
                // different name, outside deserialization, so loading saved data never rewrites
                // names.
                if (_Channel != null && value != null && IsDeserializing == false && _Channel.Name != value.Name)
                {
                    if (ParentActivity != null && string.IsNullOrEmpty(_Name) == false)
                    {
                        // The name must split at its last space into a non-empty prefix and
                        // suffix. A space at index 0 or at the end fails the range check.
                        int previousSpace = _Name.LastIndexOf(' ');
                        if (previousSpace > 0 && previousSpace < (_Name.Length - 1))
                        {
                            string part = _Name.Substring(0, previousSpace);
                            string part2 = _Name.Substring(previousSpace + 1);

                            // The rename happens only when the name looks generated, meaning the
                            // old channel's name (ignoring case) followed by an integer. For
                            // example, old channel "Email", name "email 2", new channel "SMS":
                            // candidates "SMS 1", "SMS 2" and so on are tried until none of the
                            // parent's offer channels uses that exact, case-sensitive name.
                            // Hand-typed names are left alone.
                            if (int.TryParse(part2, out int _) &&
                                part.Equals(_Channel.Name, StringComparison.InvariantCultureIgnoreCase))
                            {
                                int i = 1;
                                string nextName = $"{value.Name} {i}";
                                while (ParentActivity.OfferChannelList.Where(oc => oc.Name == nextName).Any())
                                {
                                    i++;
                                    nextName = $"{value.Name} {i}";
                                }
                                // The backing field is written directly instead of through the
                                // Name property, and the notification is raised explicitly
                                // afterwards.
                                _Name = nextName;
                                RaisePropertyChanged(this, "Name", false);
                            }
                        }
                    }
                }

                // 日本語: 指定された値がnullでない、かつ、_チャネルがnullではない場合に、以下の処理を行います。
                // English: If the specified value is not null and _Channel is not null, the following processing is performed.
                if (_Channel != null && value != null && IsDeserializing == false && _Channel.ID != value.ID && ParentActivity != null)
                {
                    // This check compares IDs, not names, so two distinct channels that share a
                    // name still trigger the removal notice to every child activity of the parent.
                    foreach (IInteractionActivity activity in ParentActivity.Activities)
                    {
                        activity.OnDataInputRemoval();
                    }
                }

                // 日本語: 指定された値がnullではない、かつIsDeliverySchedulingSupportedがfalseである場合、_DeliveryScheduleもnullではない場合に、DeliverySchedule = null; IsChannelDeliverySchedulingEnabled = false;を実行します。
                // English: If the specified value is not null and its IsDeliverySchedulingSupported is false, and _DeliverySchedule is also not null, execute DeliverySchedule = null; IsChannelDeliverySchedulingEnabled = false;.
                if (value != null && value.IsDeliverySchedulingSupported == false && _DeliverySchedule != null)
                {
                    // Both changes go through their property setters, so each records its own undo
                    // step before the channel's undo step below is added.
                    DeliverySchedule = null;
                    IsChannelDeliverySchedulingEnabled = false;
                }
                // Undo and redo call this setter again with the old or new value, which re-runs
                // the rename, the removal notice and the schedule cleanup for that value.
                AddUndoRedoAction("channel", x => Channel = x, _Channel, value);
                _Channel = value;
                RaisePropertyChanged("Channel");
                // This property is derived from _Channel, so bindings to it must be told
                // separately.
                RaisePropertyChanged("IsChannelDeliveryScheduleSupported");
                ValidationStateChanged();
            }
        }

        public bool IsChannelDeliveryScheduleSupported
        {
            get
            {
                if (_Channel == null)
                {
                    return false;
                }
                return _Channel.IsDeliverySchedulingSupported;
            }
        }

        [SerializorProperty("iCDSE")]
        public bool IsChannelDeliverySchedulingEnabled
        {
            get
            {
                return _IsChannelDeliveryScheduleEnabled;
            }
            set
            {
                if (_IsChannelDeliveryScheduleEnabled == value)
                {
                    return;
                }
                // Enabling creates a schedule only when none exists. With a parent, the
                // constructor flag is true when the parent is interactive or the workflow's
                // trigger is a TriggerRecurrence. Without a parent, the parameterless constructor
                // is used. Disabling leaves any existing schedule in place, so turning the flag
                // back on reuses it.
                if (value && _ParentActivity != null && _DeliverySchedule == null)
                {
                    DeliverySchedule = new ChannelDeliverySchedule(
                        _ParentActivity.IsInteractive || _ParentActivity.Workflow?.Association?.Trigger is TriggerRecurrence);
                }
                else if (value && _DeliverySchedule == null)
                {
                    DeliverySchedule = new ChannelDeliverySchedule();
                }
                // Undoing only flips the flag back; a schedule created just above stays attached.
                AddUndoRedoAction("delivery schedule enabled", x => IsChannelDeliverySchedulingEnabled = x, _IsChannelDeliveryScheduleEnabled, value);
                _IsChannelDeliveryScheduleEnabled = value;
                RaisePropertyChanged("IsChannelDeliverySchedulingEnabled");
            }
        }

        [SerializorProperty("dSch", Order = 2, PropogateSaveStatus = true)]
        public ChannelDeliverySchedule DeliverySchedule
        {
            get
            {
                return _DeliverySchedule;
            }
            set
            {
                if (ReferenceEquals(_DeliverySchedule, value))
                {
                    return;
                }
                // The replaced schedule's back-reference is cleared before the new one is linked
                // to this channel. This setter records no undo step, unlike the others.
                if (_DeliverySchedule != null)
                {
                    _DeliverySchedule.ParentActivty = null;
                }
                _DeliverySchedule = value;
                if (_DeliverySchedule != null)
                {
                    _DeliverySchedule.ParentActivty = this;
                }
                RaisePropertyChanged("DeliverySchedule");
            }
        }
        [SerializorProperty("f", IsDynamic = true)]
        public IDatabaseRule Filter
        {
            get
            {
                return _Filter;
            }
            set
            {
                if (ReferenceEquals(_Filter, value))
                {
                    return;
                }
                // Besides recording undo, the setter re-runs validation, because the filter
                // affects the channel's validity.
                AddUndoRedoAction("channel filter", x => Filter = x, _Filter, value);
                _Filter = value;
                RaisePropertyChanged("Filter");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("sg", ResetIDEnabled = false)]
        public ObservableCollection<SeedGroup> SeedGroups
        {
            get
            {
                return _SeedGroups;
            }
            set
            {
                if (ReferenceEquals(_SeedGroups, value))
                {
                    return;
                }
                // The old collection is unhooked so edits to a detached collection no longer mark
                // this channel as edited.
                if (_SeedGroups != null)
                {
                    _SeedGroups.CollectionChanged -= _SeedGroups_CollectionChanged;
                }
                AddUndoRedoAction("seed groups", x => SeedGroups = x, _SeedGroups, value);
                _SeedGroups = value;
                if (_SeedGroups != null)
                {
                    _SeedGroups.CollectionChanged += _SeedGroups_CollectionChanged;
                }
                RaisePropertyChanged("SeedGroups");
            }
        }
        /// <summary>
        /// Rebinds each current seed group to the matching instance in the supplied set, trying the
        /// ID first and then an exact name match. Order is preserved and unmatched groups are
        /// dropped. For example, [A(id1), B(id2)] against a set holding id1 and a renumbered "B"
        /// yields both, while a missing C disappears. Nothing happens when the current list is null
        /// or empty or the supplied set is null. No undo step or property notification is produced.
        /// </summary>
        public void UpdateSeedGroups(SeedGroups seedGroups)
        {
            try
            {
                if (_SeedGroups?.Any() == true && seedGroups != null)
                {
                    ObservableCollection<SeedGroup> newList = new();

                    foreach (SeedGroup item in _SeedGroups)
                    {
                        SeedGroup seedGroup = seedGroups.GetObject(item.ID);
                        if (seedGroup == null)
                        {
                            seedGroup = seedGroups.FirstOrDefault(s => s.Name == item.Name);
                        }
                        if (seedGroup != null)
                        {
                            newList.Add(seedGroup);
                        }
                    }
                    // The event handler is moved to the new list so later edits to it still
                    // propagate edit status.
                    if (_SeedGroups != null)
                    {
                        _SeedGroups.CollectionChanged -= _SeedGroups_CollectionChanged;
                    }
                    _SeedGroups = newList;
                    if (_SeedGroups != null)
                    {
                        _SeedGroups.CollectionChanged += _SeedGroups_CollectionChanged;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown unchanged, so callers still see the
                // failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// When the channel belongs to an activity, its undo steps join the activity's history, so
        /// they are undone in sequence with the activity's own edits.
        /// </summary>
        public override void AddUndoRedoAction<T>(string actionName, Action<T> action, T oldValue, T newValue)
        {
            if (_ParentActivity == null)
            {
                base.AddUndoRedoAction(actionName, action, oldValue, newValue);
            }
            else
            {
                _ParentActivity.AddUndoRedoAction(actionName, action, oldValue, newValue);
            }
        }

        #region IFulfillmentActivity Members

        public IChannel FulfillmentChannel
        {
            get
            {
                return Channel;
            }
        }

        /// <summary>
        /// Without a parent activity the context is silently ignored.
        /// </summary>
        public void PassOfferContext(OfferContext context, List<IInteractionActivity> activities)
        {
            if (ParentActivity != null)
            {
                ParentActivity.SetOfferContext(context, activities);
            }
        }

        /// <summary>
        /// The channel's own states come first, categorized by channel name. Then come each web
        /// adaptor's states under the adaptor's name, then the custom states under the custom-state
        /// collection's name. The result is an empty list when no channel is set.
        /// </summary>
        public List<FulfillmentStateItem> GetAllStates()
        {
            List<FulfillmentStateItem> results = new List<FulfillmentStateItem>();

            if (FulfillmentChannel != null)
            {
                foreach (IFulfillmentState state in FulfillmentChannel.ChannelFulfillmentStates.GetAllStates())
                {
                    // For states that support content-specific events, sub-states come from the
                    // offer's first template for the channel's delivery method. If there is no
                    // parent, offer or template, the state is still added without sub-states.
                    if (state is IChannelFulfillmentState s && s.IsContentSpecificEventsSupported)
                    {
                        if (ParentActivity != null &&
                            ParentActivity.Offer != null &&
                            Channel != null)
                        {
                            var t = ParentActivity.Offer.GetFirstTemplate(Channel.DeliveryMethod);
                            if (t != null)
                            {
                                results.Add(
                                    new FulfillmentStateItem
                                    {
                                        FulfillmentState = state,
                                        ContentSpecificSubStates = s.GetContentSpecificEvents(t),
                                        Category = FulfillmentChannel.Name
                                    });
                            }
                            else
                            {
                                results.Add(
                                    new FulfillmentStateItem
                                    {
                                        FulfillmentState = state,
                                        Category = FulfillmentChannel.Name
                                    });
                            }
                        }
                        else
                        {
                            results.Add(
                                new FulfillmentStateItem
                                {
                                    FulfillmentState = state,
                                    Category = FulfillmentChannel.Name
                                });
                        }
                    }
                    else
                    {
                        results.Add(
                            new FulfillmentStateItem
                            {
                                FulfillmentState = state,
                                Category = FulfillmentChannel.Name
                            });
                    }
                }

                if (FulfillmentChannel.WebAdaptors != null)
                {
                    foreach (var adapter in FulfillmentChannel.WebAdaptors)
                    {
                        if (adapter.FulfillmentStates != null)
                        {
                            foreach (IFulfillmentState sub in adapter.FulfillmentStates.GetAllStates())
                            {
                                results.Add(new FulfillmentStateItem
                                {
                                    FulfillmentState = sub,
                                    Category = adapter.Name
                                });
                            }
                        }
                    }
                }

                if (FulfillmentChannel.CustomStates != null)
                {
                    foreach (var c in FulfillmentChannel.CustomStates.GetAllStates())
                    {
                        // Custom entries that are not IFulfillmentState are skipped.
                        if (c is IFulfillmentState s)
                        {
                            results.Add(new FulfillmentStateItem
                            {
                                FulfillmentState = s,
                                Category = FulfillmentChannel.CustomStates.Name
                            });
                        }
                    }
                }
            }

            return results;
        }

        #endregion

        /// <summary>
        /// Adding, removing or moving seed groups bypasses the SeedGroups setter, so this handler
        /// is what marks the channel as edited for those changes.
        /// </summary>
        private void _SeedGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropogateEditStatus();
        }

        #region IOrderedObject Members

        /// <summary>
        /// The order is never fixed; assigned values are discarded.
        /// </summary>
        public bool IsFixedOrder
        {
            get
            {
                return false;
            }
            set
            {
                // do nothing
            }
        }

        public int Order
        {
            get
            {
                return _Order;
            }
            set
            {
                if (_Order == value)
                {
                    return;
                }
                _Order = value;
                RaisePropertyChanged("Order");
            }
        }

        #endregion

        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // The matching is ordinal and case-sensitive. Only Name, Description and Channel
            // changes re-run validation on top of the normal notification.
            if (string.Equals(propertyName, "Name") || string.Equals(propertyName, "Description") || string.Equals(propertyName, "Channel"))
            {
                ValidationStateChanged();
            }
        }
    }
}
