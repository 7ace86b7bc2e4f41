/*
 * Tracks which fulfillment activity feeds a workflow step and which of its states are selected,
 * and persists that choice through short-keyed serialized properties. While a live activity is
 * assigned, the name and ID getters read from it; before that, they fall back to stored values.
 * After loading, PerformPostDeserializationIntialisation resolves the stored identifiers against
 * the parent container's activities: by UI ID first, then by ID plus name, or by name alone when
 * no ID was stored. Assigning an activity reconciles the selected states with that activity's
 * current states, and UpdateFromSessionObjects swaps each selected state for a matching instance
 * found in analytics adaptors, channels or state flows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class FulfillmentInput : PersistanceObjectBase
    {
        /// <summary>
        /// Live activity; when non-null it overrides the stored name and ID fields in every getter.
        /// </summary>
        private IFulfillmentActivity _InputFulfillmentActivity;
        /// <summary>
        /// Stored identifiers written by deserialization; PerformPostDeserializationIntialisation
        /// consumes and then clears them.
        /// </summary>
        private string _SystemInputFulfillmentName;
        private Guid _SystemInputFulfillmentID;
        private Guid? _SystemInputUIFulfillmentID;
        /// <summary>
        /// Selected states; whichever collection is current has this object's CollectionChanged
        /// handler attached.
        /// </summary>
        private ObservableCollection<FulfillmentStateItem> _InputFulfillmentStates;

        public FulfillmentInput()
        {
            // Goes through the setter so the change handler is attached from construction, and the
            // collection is empty rather than null.
            InputFulfillmentStates = new ObservableCollection<FulfillmentStateItem>();
        }

        public void SetOfferContext(OfferContext context, List<IInteractionActivity> activities)
        {
            // With no activity assigned, the offer context is silently dropped.
            if (_InputFulfillmentActivity != null)
            {
                _InputFulfillmentActivity.PassOfferContext(context, activities);
            }
        }

        public IFulfillmentActivity InputFulfillmentActivity
        {
            get
            {
                return _InputFulfillmentActivity;
            }
            set
            {
                // Reference equality: reassigning the same activity neither raises a change nor
                // reruns reconciliation.
                if (_InputFulfillmentActivity == value)
                {
                    return;
                }

                _InputFulfillmentActivity = value;
                RaisePropertyChanged("InputFulfillmentActivity");

                if (_InputFulfillmentActivity != null && _InputFulfillmentStates != null)
                {
                    // need to check that current states are valid or not
                    List<FulfillmentStateItem> allStates = new List<FulfillmentStateItem>();
                    try
                    {
                        // If this throws, allStates stays empty, so every current state falls
                        // through to the "not found" branch and is kept unchanged, and no default
                        // state is added.
                        allStates = _InputFulfillmentActivity.GetAllStates();
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log(string.Format("Error getting all fulfillment states, {0}, {1}", ex.Message, ex.StackTrace), TraceEventType.Error, "Business Error");
                    }

                    var localStates = new ObservableCollection<FulfillmentStateItem>();
                    foreach (var fs in _InputFulfillmentStates)
                    {
                        // States are matched by FulfillmentState.ID; the first match from the
                        // activity's list supplies the state object and category.
                        var sameInList = allStates.Where(fsAll => fsAll.FulfillmentState.ID == fs.FulfillmentState.ID).FirstOrDefault();
                        if (sameInList != null)
                        {
                            var newfs = new FulfillmentStateItem
                            {
                                FulfillmentState = sameInList.FulfillmentState,
                                Category = sameInList.Category,
                            };

                            // Parameterized web states keep their substates untouched; others keep
                            // only substates the activity still offers, e.g. selected {"a","b"}
                            // against offered {"b","c"} leaves {"b"}.
                            if (fs.FulfillmentState is ParameterizedWebFulfillmentState)
                            {
                                newfs.ContentSpecificSubStates = fs.ContentSpecificSubStates;
                            }
                            else
                            {
                                var list = new List<string>();
                                foreach (var s in fs.ContentSpecificSubStates)
                                {
                                    if (sameInList.ContentSpecificSubStates.Contains(s))
                                    {
                                        list.Add(s);
                                    }
                                }

                                newfs.ContentSpecificSubStates = list;
                            }

                            localStates.Add(newfs);
                        }
                        else
                        {
                            // States the activity does not list are carried over as they were
                            // rather than dropped.
                            localStates.Add(fs);
                        }
                    }

                    // A fresh object starts with an empty collection, so its first activity
                    // assignment selects the activity's first state, with no category or
                    // substates.
                    if (localStates.Count == 0 && allStates.Count > 0)
                    {
                        localStates.Add(new FulfillmentStateItem
                        {
                            FulfillmentState = allStates[0].FulfillmentState,
                        });
                    }

                    // Replacing the collection through the setter moves the change subscription
                    // onto the new collection and raises the property change.
                    InputFulfillmentStates = localStates;
                }
            }
        }

        [SerializorProperty("sFI")]
        public string SystemInputFulfillmentName
        {
            get
            {
                // The setter writes only the backing field, so while an activity is assigned a
                // newly set name is not what this getter returns.
                if (_InputFulfillmentActivity == null)
                {
                    return _SystemInputFulfillmentName;
                }
                else
                {
                    return _InputFulfillmentActivity.Name;
                }
            }
            set
            {
                if (_SystemInputFulfillmentName == value)
                {
                    return;
                }

                _SystemInputFulfillmentName = value;
                RaisePropertyChanged("SystemInputFulfillmentName");
            }
        }
        [SerializorProperty("sFId")]
        public Guid SystemInputFulfillmentID
        {
            get
            {
                // Fallback order: activity's WorkflowActivityID, then the stored ID, then
                // SerializedActivityID, which holds the ID when post-deserialization could not
                // find the activity.
                if (_InputFulfillmentActivity != null)
                {
                    return _InputFulfillmentActivity.WorkflowActivityID;
                }
                else
                {
                    if (_SystemInputFulfillmentID != Guid.Empty)
                    {
                        return _SystemInputFulfillmentID;
                    }
                    else
                    {
                        return SerializedActivityID;
                    }
                }
            }
            set
            {
                if (_SystemInputFulfillmentID == value)
                {
                    return;
                }

                _SystemInputFulfillmentID = value;
                RaisePropertyChanged("SystemInputFulfillmentID");
            }
        }
        [SerializorProperty("sUFId")]
        public Guid? SystemInputUIFulfillmentID
        {
            get
            {
                // Same order for the UI ID, except an empty SerializedUIActivityID yields null
                // instead of Guid.Empty.
                if (this._InputFulfillmentActivity != null)
                {
                    return this._InputFulfillmentActivity.ActualActivityID;
                }
                else
                {
                    if (_SystemInputUIFulfillmentID.HasValue)
                    {
                        return _SystemInputUIFulfillmentID;
                    }
                    else if (SerializedUIActivityID != Guid.Empty)
                    {
                        return SerializedUIActivityID;
                    }
                    return null;
                }
            }
            set
            {
                if (_SystemInputUIFulfillmentID == value)
                {
                    return;
                }

                _SystemInputUIFulfillmentID = value;
                RaisePropertyChanged("SystemInputUIFulfillmentID");
            }
        }

        internal string SerializedActivityName
        {
            get
            {
                // Returns the backing field, not the live activity's name, so it reflects only
                // what was stored or set directly.
                return this._SystemInputFulfillmentName;
            }
        }

        /// <summary>
        /// Filled only when post-deserialization fails to resolve the activity, so the ID survives
        /// after the stored field is cleared.
        /// </summary>
        public Guid SerializedActivityID
        {
            get;
            set;
        }

        public Guid SerializedUIActivityID
        {
            get;
            set;
        }

        [SerializorProperty("fSt", ResetIDEnabled = false)]
        public ObservableCollection<FulfillmentStateItem> InputFulfillmentStates
        {
            get
            {
                return _InputFulfillmentStates;
            }
            set
            {
                if (_InputFulfillmentStates == value)
                {
                    return;
                }
                if (_InputFulfillmentStates != null)
                {
                    // Detaching from the old collection stops its later edits from propagating
                    // edit status for this object.
                    _InputFulfillmentStates.CollectionChanged -= _InputFulfillmentStates_CollectionChanged;
                }
                _InputFulfillmentStates = value;
                if (_InputFulfillmentStates != null)
                {
                    _InputFulfillmentStates.CollectionChanged += _InputFulfillmentStates_CollectionChanged;
                }
                this.RaisePropertyChanged("InputFulfillmentStates");
            }
        }

        private void _InputFulfillmentStates_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Fires on add, remove, replace or reset in the collection; assigning a property on an
            // existing item, as UpdateFromSessionObjects does, does not raise CollectionChanged.
            PropogateEditStatus();
        }

        public void PerformPostDeserializationIntialisation(IFulfillmentActivityContainer parentFulfillmentActivity)
        {
            // The ID path requires both a stored ID and a name; a name alone takes the else branch
            // below.
            if (this._SystemInputFulfillmentID != Guid.Empty && !String.IsNullOrEmpty(this._SystemInputFulfillmentName))
            {
                // see if we have a loaded fulfillment activity
                IFulfillmentActivity parent = null;
                // The UI ID is tried first; when it is absent or unmatched, the ID plus name pair
                // is tried next.
                if (parentFulfillmentActivity != null && this._SystemInputUIFulfillmentID.HasValue)
                {
                    //match the uiid
                    parent = parentFulfillmentActivity.FulfillmentActvities.Where(fa => fa.ActualActivityID == this._SystemInputUIFulfillmentID.Value).FirstOrDefault();
                }

                //then if not null match the id and name
                if (parent == null && parentFulfillmentActivity != null)
                {
                    parent = parentFulfillmentActivity.FulfillmentActvities.Where(fa =>
                        fa.WorkflowActivityID == this._SystemInputFulfillmentID
                        && fa.Name == this._SystemInputFulfillmentName).FirstOrDefault();
                }

                if (parent != null)
                {
                    // Assigning through the property runs state reconciliation against the
                    // resolved activity.
                    this.InputFulfillmentActivity = parent;
                }
                else
                {
                    // Unresolved: the identifiers move into the Serialized properties so the
                    // getters keep returning them after the fields are cleared.
                    this.SerializedActivityID = this._SystemInputFulfillmentID;
                    this.SerializedUIActivityID = this._SystemInputUIFulfillmentID ?? Guid.Empty;
                }
                // The name is left in place here, so SystemInputFulfillmentName and
                // SerializedActivityName still return it while no activity is assigned.
                this._SystemInputFulfillmentID = Guid.Empty;
                this._SystemInputUIFulfillmentID = null;
            }
            else if (!String.IsNullOrEmpty(this._SystemInputFulfillmentName))
            {
                if (parentFulfillmentActivity != null)
                {
                    // Matches by name only; with no match FirstOrDefault gives null, which the
                    // setter ignores if no activity was assigned before.
                    this.InputFulfillmentActivity = parentFulfillmentActivity.FulfillmentActvities.Where(fa =>
                        fa.Name == this._SystemInputFulfillmentName).FirstOrDefault();
                }
                // After this the name getter returns the resolved activity's name, or null when
                // none was found.
                this._SystemInputFulfillmentName = null;
            }
        }

        public void UpdateFromSessionObjects(SessionObjects cloud, Channels.Channels channels, FulfillmentStateFlows stateflows, WebAnalyticsAdaptors adaptors)
        {
            try
            {
                // Does nothing until an activity is assigned, even if states are present.
                if (InputFulfillmentStates != null && InputFulfillmentActivity != null)
                {
                    foreach (var state in InputFulfillmentStates)
                    {
                        if (state.FulfillmentState != null)
                        {
                            IFulfillmentState serverState = null;
                            if (adaptors != null)
                            {
                                // Lookup order: adaptors first; then, for channel states, channels
                                // with the state's channel ID or with null when it has no channel;
                                // then state flows for sales states.
                                serverState = adaptors.GetFulfillmentState(state.FulfillmentState.ID);
                            }
                            if (serverState == null && state.FulfillmentState is ChannelFulfillmentState && channels != null && state.FulfillmentState.Channel != null)
                            {
                                serverState = channels.GetFulfillmentState(state.FulfillmentState.ID, state.FulfillmentState.Channel.ID);
                            }
                            else if (serverState == null && state.FulfillmentState is ChannelFulfillmentState && channels != null)
                            {
                                serverState = channels.GetFulfillmentState(state.FulfillmentState.ID, null);
                            }
                            else if (serverState == null && state.FulfillmentState is SalesFulfillmentState && stateflows != null)
                            {
                                serverState = stateflows.GetFulfillmentState(state.FulfillmentState.ID);
                            }
                            if (serverState != null)
                            {
                                // Only a successful lookup replaces the state; otherwise the
                                // existing instance is kept.
                                state.FulfillmentState = serverState;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // The exception is logged and then rethrown with its original stack, so a failure
                // partway leaves earlier states already replaced.
                throw;
            }
        }
    }
}
