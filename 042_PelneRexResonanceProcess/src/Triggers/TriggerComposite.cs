/*
 * Builds one trigger out of child triggers and fires it when its child triggers' firings meet the
 * chosen mode. Whenever children enter or leave the collection, the Triggers setter and the
 * collection-changed handler subscribe or unsubscribe OnTriggerFired on each child, so a child
 * drives this composite only while it is in the current collection. OnTriggerFired then decides,
 * by OperationMode, whether to copy the child's arguments and fire the composite. Suspension flags
 * set on the composite are pushed down to every child present at that moment. The composite has no
 * schedule or rules of its own, so its schedule queries return nothing and CanExecute always
 * succeeds.
 */
namespace PelneRex.Resonance.Process.Triggers
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Runtime.Serialization;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Serialization;

    [DataContract]
    public class TriggerComposite : TriggerBase
    {
        #region Variables
        /// <summary>
        /// Backing collection for Triggers; must only be replaced through the property so event
        /// subscriptions follow the collection.
        /// </summary>
        private ObservableCollection<ITrigger> _triggers;
        #endregion

        /// <summary>
        /// Chooses how child firings become composite firings; see OnTriggerFired for each case.
        /// </summary>
        public enum eOperationMode
        {
            FireOnAny,
            FireOnceOnFirst,
            FireOnceAfterAll
        }

        /// <summary>
        /// Gets or sets the manner in which this composite operates
        /// </summary>
        [DataMember]
        public eOperationMode OperationMode
        {
            get;
            set;
        }

        /// <summary>
        /// Creates an instance of the Composite trigger
        /// </summary>
        public TriggerComposite()
        {
            // Unlike the other constructor, this one calls the parameterless base constructor, and
            // OperationMode keeps its default value, FireOnAny.
            Triggers = new ObservableCollection<ITrigger>();
        }

        /// <summary>
        /// Creates an instance of the Composite trigger
        /// </summary>
        public TriggerComposite(eOperationMode operationMode):base(-1)
        {
            OperationMode = operationMode;
            Triggers = new ObservableCollection<ITrigger>();
        }

        public override string SubTypeName
        {
            get { return "Composite"; }
        }

        [SerializorProperty("iMSup")]
        public override bool IsManualSuspended
        {
            get
            {
                return base.IsManualSuspended;
            }
            set
            {
                // The base value is set first, then copied to each child; children added later do
                // not receive it.
                base.IsManualSuspended = value;

                // Pass down to all children
                foreach (var trigger in _triggers)
                {
                    trigger.IsManualSuspended = value;
                }
            }
        }

        public override DateTime? NextScheduledTrigger
        {
            // A composite has no schedule of its own, so there is no next time to report.
            get { return null; }
        }

        [SerializorProperty("iSup")]
        public override bool IsSystemSuspended
        {
            get
            {
                return base.IsSystemSuspended;
            }
            set
            {
                base.IsSystemSuspended = value;

                // Pass down to all children
                foreach (var trigger in _triggers)
                {
                    trigger.IsSystemSuspended = value;
                }
            }
        }

        [SerializorProperty("trigs")]        
        public ObservableCollection<ITrigger> Triggers
        {
            get
            {
                return _triggers;
            }
            set
            {
                // Returning early on the same reference stops the loops below from adding a second
                // handler to every child.
                if (_triggers == value)
                    return;

                if (_triggers != null)
                {
                    // Detaching from the old collection and its children keeps them from still
                    // firing this composite after it is replaced.
                    _triggers.CollectionChanged -= _Triggers_CollectionChanged;
                    foreach (var trigger in _triggers)
                    {
                        trigger.TriggerFired -= OnTriggerFired;
                    }
                }
                
                _triggers = value;

                // Null is accepted; the composite then simply has no children to listen to.
                if (_triggers != null)
                {
                    _triggers.CollectionChanged += _Triggers_CollectionChanged;
                    foreach (var trigger in _triggers)
                    {
                        trigger.TriggerFired += OnTriggerFired;
                    }
                }

                RaisePropertyChanged("Triggers");
            }
        }

        /// <summary>
        /// Added children are subscribed and removed or replaced children are unsubscribed.
        /// </summary>
        private void _Triggers_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A Replace both drops the old item and adds the new one, so it is handled by both
            // blocks. Move needs nothing, as membership does not change.
            if (e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Replace)
            {
                if (e.OldItems != null)
                {
                    foreach (ITrigger item in e.OldItems)
                    {
                        item.TriggerFired -= OnTriggerFired;
                    }
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace)
            {
                if (e.NewItems != null)
                {
                    foreach (ITrigger item in e.NewItems)
                    {
                        item.TriggerFired += OnTriggerFired;
                    }
                }
            }
        }

        /// <summary>
        /// Add a trigger to the composite trigger
        /// </summary>
        /// <param name="trigger"></param>
        public void AddTrigger(ITrigger trigger)
        {
            // Adding straight to Triggers skips this duplicate-ID check; only AddTrigger enforces
            // unique IDs. The collection-changed handler subscribes the new child once it is
            // added.
            var ichk = GetTrigger(trigger.ID);
            if (ichk != null)
            {
                throw TriggerUserException.TriggerAlreadyExists();
            }
            _triggers.Add(trigger);
        }

        /// <summary>
        /// Always true. This trigger type does not contain rules, instead one or more of the sub-triggers contain the rules.
        /// </summary>
        /// <returns></returns>
        protected override bool CanExecute()
        {
            return true;
        }

        public override bool CanExecuteInPollingMode()
        {
            return true;
        }

        public override bool IsFiredOnce
        {
            get { return true; }
        }

        private void OnTriggerFired(object source, TriggerEventArgs args)
        {
            switch (OperationMode)
            {
                // Fires again for every child firing, each time taking the arguments of the child
                // that just fired.
                case eOperationMode.FireOnAny:
                    // The trigger can fire as soon as one of the sub-triggers has fired
                    TriggerArguments = args.TriggerArguments;
                    FireTrigger();
                    break;
                case eOperationMode.FireOnceOnFirst:
                    // The trigger can fire once but only if the composite has no previous fires
                    if (LastFired == null)
                    {
                        TriggerArguments = args.TriggerArguments;
                        FireTrigger();
                    }
                    break;
                case eOperationMode.FireOnceAfterAll:
                    // The trigger can fire once after all sub-triggers have fired at least once
                    bool IsReady = true;
                    foreach (var trigger in _triggers)
                    {
                        if (trigger.LastFired == null)
                            IsReady = false;
                    }

                    // Checking the composite's own LastFired keeps repeat child firings from
                    // firing it a second time.
                    if (IsReady && LastFired == null)
                    {
                        // Only the arguments of the child whose firing completed the set are
                        // passed on.
                        TriggerArguments = args.TriggerArguments;
                        FireTrigger();
                    }
                    break;
            }
        }

        /// <summary>
        /// Gets the sub-trigger based on the ID provided
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ITrigger GetTrigger(Guid id)
        {
            // Returns the first child whose ID matches, or null when none does or the collection
            // is empty.
            var foundTriggers = from trigger in _triggers where trigger.ID == id select trigger;
            if (foundTriggers.Any())
            {
                return foundTriggers.First();
            }

            return null;
        }

        public override List<TriggerPlannedSchedule> GetNextScheduleFireTimes(int numberOfSchedules, DateTime? currentSchedule)
        {
            // Both schedule queries return a new empty list, because the composite's timing
            // depends on its children firing.
            return new List<TriggerPlannedSchedule>();
        }

        public override List<TriggerPlannedSchedule> GetNextScheduleFireTimes(DateTime startdate, DateTime enddate, int maxrows)
        {
            return new List<TriggerPlannedSchedule>();
        }
    }
}
