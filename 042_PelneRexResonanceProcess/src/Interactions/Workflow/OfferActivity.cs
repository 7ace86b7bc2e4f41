/*
 * Models a workflow step that sends one Offer through a list of OfferChannel entries, each
 * wrapping a channel dataflow. The constructors, SetOffer and UpdateChannelDefaults fill that list
 * from the channel configuration, and UpdateChannelDefaults does nothing until Offer is set. The
 * Offer and OfferChannelList setters subscribe to save and collection events, so edit and
 * validation status are recomputed whenever the offer is saved or entries are added or removed.
 * BuildActions turns each entry into an ActionChannelExecution. ActivityOnlyValidationIssues
 * checks the activity's own configuration, and RuntimeSessionIssues_Internal checks the entries
 * against session collections such as channels, table joins, document definitions and realtime
 * settings.
 */
using System;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared.Order;
using System.Collections.Generic;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared.Globalization;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DatabaseAccess;
using System.Linq;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// Fulfillment activity whose fulfillment children are its OfferChannel entries; unlike a
    /// single-channel action, it produces one execution per entry in BuildActions.
    /// </summary>
    public class OfferActivity : ActionActivityBase
    {
    /// <summary>
    /// Assigning through the property rather than the field subscribes the CollectionChanged
    /// handler, so later additions get their parent and monitoring wired up.
    /// </summary>
    public OfferActivity() : base()
    {
        OfferChannelList = new OrderedCollection<OfferChannel>();
    }

    /// <summary>
    /// The offer is assigned without touching the channel list, so no default channels are added;
    /// call UpdateChannelDefaults afterwards if they are wanted.
    /// </summary>
    public OfferActivity(Offer offer) : base()
    {
        OfferChannelList = new OrderedCollection<OfferChannel>();
        Offer = offer;
    }

    /// <summary>
    /// Adds every default, non-broadcast channel in the collection's own order. Unlike
    /// UpdateChannelDefaults, it does not skip disabled channels, does not check offer templates
    /// (there is no offer yet) and does not remove duplicates of a delivery method. The cast throws
    /// InvalidCastException for a channel that does not implement IChannelDataflow.
    /// </summary>
    public OfferActivity(Channels.Channels channels) : base()
    {
        OfferChannelList = new OrderedCollection<OfferChannel>();

        foreach (var channel in channels.Where(channel => channel.IsDefault && channel.IsBroadcastChannel == false))
        {
            var offerChannel = new OfferChannel()
            {
                Name = channel.Name, ParentActivity = this, 
                Channel = (IChannelDataflow)channel
            };

            OfferChannelList.Add(offerChannel);
        }
    }

    /// <summary>
    /// Offer is still null here, so the ID comparison in SetOffer falls through and default
    /// channels are added for the given offer.
    /// </summary>
    public OfferActivity(Offer offer, Channels.Channels channels) : base()
    {
        OfferChannelList = new OrderedCollection<OfferChannel>();

        SetOffer(offer, channels);
    }

    /// <summary>
    /// Returns a new list on each call, so adding to or removing from the result does not change
    /// OfferChannelList. A null list yields an empty list instead of throwing.
    /// </summary>
    public override List<IFulfillmentActivity> FulfillmentActvities
    {
        get
        {
            if (OfferChannelList == null)
            {
                return new List<IFulfillmentActivity>();
            }

            return OfferChannelList.Select(sc => (IFulfillmentActivity)sc).ToList();
        }
    }

    /// <summary>
    /// Fixed sub-type label for this kind of activity.
    /// </summary>
    public override string SubTypeName => "Offer";

    /// <summary>
    /// Always reports asset outputs, whatever channels are configured.
    /// </summary>
    public override bool HasAssetOutputs => true;

    public override bool IsFulfillmentActivity => true;

    /// <summary>
    /// Serialized under the key "iEW" and copied unchanged into every execution built by
    /// BuildActions.
    /// </summary>
    private bool _IgnoreExecutionWindow;
    [SerializorProperty("iEW")]
    public bool IgnoreExecutionWindow
    {
        get
        {
            return _IgnoreExecutionWindow;
        }
        set
        {
            #region Prevent Loops
            // Returning on an unchanged value avoids raising PropertyChanged when nothing changed.
            if (_IgnoreExecutionWindow == value)
            {
                return;
            }
            #endregion

            _IgnoreExecutionWindow = value;

            RaisePropertyChanged("IgnoreExecutionWindow");
        }
    }

    /// <summary>
    /// Utility method to set the offer after instantiating the activity
    /// </summary>
    /// <param name="offer">The offer to set</param>
    /// <param name="channels">The channel collection</param>
    public void SetOffer(Offer offer, Channels.Channels channels)
    {
        // An offer with the same ID counts as unchanged even if it is a different object, so the
        // default channels are not evaluated again. When an offer is already set, the argument
        // must not be null, because its ID is read.
        if (Offer != null && Offer.ID == offer.ID)
        {
            return;
        }

        // The offer must be assigned before UpdateChannelDefaults runs, since that method returns
        // at once while Offer is null.
        Offer = offer;
        UpdateChannelDefaults(channels);
    }

    /// <summary>
    /// Invoked to update channels
    /// </summary>
    public void UpdateChannelDefaults(Channels.Channels channels)
    {
        try
        {
            #region Create Channels
            // Without an offer there are no templates to match delivery methods against, so no
            // channels are added.
            if (Offer == null)
            {
                return;
            }

            // Candidates are default, enabled, non-broadcast channels, taken in name order so that
            // the first channel by name wins when several share a delivery method.
            foreach (var channel in channels.Where(channel => channel.IsDefault && channel.IsDisabled == false && channel.IsBroadcastChannel == false).OrderBy(channel => channel.Name))
            {
                // Check that the offer supports this delivery method.
                if (!Offer.OfferTemplateList
                    .Where(ot => ot.IsActive == true && ot.DeliveryMethod == channel.DeliveryMethod)
                    .Any())
                {
                    // A channel is only added when the offer has an active template for the
                    // channel's delivery method.
                    continue;
                }

                // Check if an existing channel configuration already exist
                // which is holding onto a reference of this channel.
                if (_OfferChannelList.Where(oCH => oCH.Channel != null && (oCH.Channel.Name == channel.Name || oCH.Channel.DeliveryMethod == channel.DeliveryMethod)).Any())
                {
                    continue;
                }

                // Add it to the OfferChannel collection.
                var offerChannel = new OfferChannel()
                {
                    Name = channel.Name,
                    Channel = (IChannelDataflow)channel,
                    ParentActivity = this,
                };

                // The Add raises CollectionChanged, which sets ParentActivity again and starts
                // edit and validation monitoring for the new entry.
                OfferChannelList.Add(offerChannel);
            }
            #endregion
        }
        catch(Exception ex)
        {
            // Logs the failure and rethrows the original exception, so callers still see it; the
            // same pattern is used in the other try blocks below.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    private Offer _Offer;
    /// <summary>
    /// Serialized under the key "of" as a dynamic property.
    /// </summary>
    [SerializorProperty("of", IsDynamic = true)]
    public Offer Offer
    {
        get
        {
            return _Offer;
        }
        set
        {
            #region Prevent Loops
            // A reference-equal assignment does nothing, so no undo entry is recorded and no
            // events are raised.
            if (_Offer == value)
            {
                return;
            }

            // Remove old events
            if (_Offer != null)
            {
                // Detaches from the previous offer so that its later saves no longer trigger
                // revalidation of this activity.
                _Offer.OnSave -= _Offer_OnSave;
            }
            #endregion
            #region Undo/Redo
            // Registers the old and new offer before the field changes. The undo and redo setter
            // goes back through this property, so event wiring is redone on undo as well.
            AddUndoRedoAction("offer", value => Offer = value, _Offer, value);
            #endregion

            // Update the value
            _Offer = value;

            #region Monitor New Object
            if (_Offer != null)
            {
                // Subscribing to the new offer's saves keeps validation current when the offer's
                // templates or settings change elsewhere.
                _Offer.OnSave += _Offer_OnSave;
            }

            RaisePropertyChanged("Offer");
            #endregion
            #region Change Notification
            // Revalidates because every offer-dependent check (templates per delivery method, file
            // template, the offer's own issues) may now have a different result.
            ValidationStateChanged();
            #endregion
        }
    }

    /// <summary>
    /// A save of the offer may change which templates exist, so validation state is recomputed.
    /// </summary>
    private void _Offer_OnSave(object sender, System.EventArgs e)
    {
        ValidationStateChanged();
    }

    private OrderedCollection<OfferChannel> _OfferChannelList;
    /// <summary>
    /// Serialized under the key "ocl"; PropogateSaveStatus is set on this list.
    /// </summary>
    [SerializorProperty("ocl", PropogateSaveStatus = true)]
    public OrderedCollection<OfferChannel> OfferChannelList
    {
        get
        {
            return _OfferChannelList;
        }
        set
        {
            #region Prevent Loops
            if (_OfferChannelList == value)
            {
                return;
            }

            // Unhooks the old list so that its changes no longer update this activity's status.
            if (_OfferChannelList != null)
            {
                _OfferChannelList.CollectionChanged -= OfferChannelList_CollectionChanged;
            }
            #endregion

            // Update the value
            _OfferChannelList = value;

            #region Monitor New Object
            RaisePropertyChanged("OfferChannelList");
            // Entries already present in a newly assigned list do not pass through the
            // CollectionChanged handler; only later additions and removals are wired by it.
            if (_OfferChannelList != null)
            {
                // This call marks all channels in the OfferChannelList collection as IUndoRedoListItems
                _OfferChannelList.Initialize(this, "channels");
                // Start monitoring
                _OfferChannelList.CollectionChanged += OfferChannelList_CollectionChanged;
            }
            #endregion
        }
    }

    /// <summary>
    /// Every collection change recomputes edit and validation status. Only Add and Remove also
    /// start or stop child monitoring; other actions such as Replace or Reset only trigger the
    /// recomputation.
    /// </summary>
    void OfferChannelList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Recompute
        PropogateEditStatus();
        ValidationStateChanged();

        // Unsubscribe and resubscribe to events of the IPersistanceObject type so that our edit and 
        // validation status updates as well
        if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add && e.NewItems != null)
        {
            foreach (var newItem in e.NewItems)
            {
                if (newItem is OfferChannel)
                {
                    OfferChannel offerChannel = newItem as OfferChannel;
                    // Parent is set here as well as at construction, so entries added directly to
                    // the list by other code still point back to this activity.
                    offerChannel.ParentActivity = this;
                    MonitorChildObjectEditStatusEvents(offerChannel);
                    MonitorChildObjectValidationStatusEvents(offerChannel);
                }
            }
        }
        else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove && e.OldItems != null)
        {
            foreach (var oldItem in e.OldItems)
            {
                if (oldItem is OfferChannel)
                {
                    OfferChannel offerChannel = oldItem as OfferChannel;
                    // Stops following removed entries so that their later edits no longer affect
                    // this activity's status.
                    UnmonitorChildObjectEditStatusEvents(offerChannel);
                    UnmonitorChildObjectValidationStatusEvents(offerChannel);
                }
            }
        }

        // Raised last, after child monitoring has been updated for the changed items.
        RaiseActivityOnlyValidationChange();
    }

    /// <summary>
    /// Creates an entry whose name comes from the channel's name, or "Channel" when no channel is
    /// given, made unique by GetUniqueName. A null channel gives an entry with no Channel, which
    /// ActivityOnlyValidationIssues reports as not configured.
    /// </summary>
    public OfferChannel AddOfferChannel(IChannelDataflow channel)
    {
        // Construct the name of the OfferChannel
        var offerChannelName = "Channel";
        if (channel != null)
        {
            offerChannelName = channel.Name;
        }
        var uniqueName = GetUniqueName(offerChannelName);            

        // Create the object
        var offerChannel = new OfferChannel()
        {
            Name = uniqueName,
            ParentActivity = this,
            Channel = channel
        };

        // Add it
        OfferChannelList.Add(offerChannel);

        // Return it
        return offerChannel;
    }

    /// <summary>
    /// Removes only the first entry whose name matches exactly, with case significant; no entry
    /// matching leaves the list unchanged.
    /// </summary>
    public void RemoveOfferChannel(string name)
    {
        var channelResult = OfferChannelList.Where(oc => oc.Name == name);

        if (channelResult.Any())
        {
            OfferChannelList.Remove(channelResult.First());
        }
    }

    public void RemoveOfferChannel(OfferChannel offerChannel)
    {
        OfferChannelList.Remove(offerChannel);
    }

    /// <summary>
    /// Always appends a number starting at 1, even when the bare name is free. For example, with
    /// "Email 1" and "Email 2" present, "Email" becomes "Email 3". Comparison is exact and
    /// case-sensitive.
    /// </summary>
    private string GetUniqueName(string channelName)
    {
        // Truncating to 97 characters keeps names with one- or two-digit suffixes within the
        // 100-character limit checked in validation: 97 + " 9" is 99 characters and 97 + " 99" is
        // 100.
        const int MaximumChannelNameLength = 97;

        if (channelName != null && channelName.Length > MaximumChannelNameLength)
        {
            channelName = channelName.Substring(0, MaximumChannelNameLength);
        }

        int i = 1;
        // A null name is formatted as an empty string, giving " 1".
        var nextName = String.Format("{0} {1}", channelName, i);

        while (OfferChannelList.Where(oc => oc.Name == nextName).Any())
        {
            i++;
            nextName = String.Format("{0} {1}", channelName, i);
        }
        return nextName;
    }

    /// <summary>
    /// Builds one ActionChannelExecution per entry in list order, then appends the global control
    /// group actions after them.
    /// </summary>
    public override List<IActionDataflow> BuildActions()
    {
        try
        {
            var results = new List<IActionDataflow>();

            // Find all of the connected seed group lists and propose them into the
            // channels that don't have overrides locally defined
            var connectedSeedLists = this.DataflowSeedGroups;

            // Iterate over the channel configurations
            foreach (var channel in OfferChannelList)
            {
                // Construct the transaction
                var execution = new ActionChannelExecution
                {
                    OfferTemplate = Offer?.GetFirstTemplate(channel.Channel!.DeliveryMethod),
                    OfferFilter = channel.Filter,
                    Channel = channel.Channel,
                    Name = channel.Name,
                    IgnoreExecutionWindow = _IgnoreExecutionWindow,
                    IsMultiActionActivity = true,
                    OfferChannelID = channel.ID
                };

                // Without an offer, OfferID is left at its default and the name is set to the
                // literal "NA".
                if (Offer != null)
                {
                    execution.OfferName = Offer.Name;
                    execution.OfferID = Offer.ID;
                }
                else
                {
                    execution.OfferName = "NA";
                }

                execution.ActivityID = this.ID;
                execution.ActivityName = Name;

                // Determine what seeds to use in this action execution:
                // * If the channel has custom seeds, we use those.
                // * If our parent dataflow has seeds, we use those.
                // * Otherwise, we don't use seeds.
                if (channel.SeedGroups.Any())
                {
                    // The channel's own seeds are copied into a new list, whereas the connected
                    // list is assigned as it is and shared by all executions.
                    execution.SeedGroups = channel.SeedGroups.ToList();
                }
                else if (connectedSeedLists != null)
                {
                    execution.SeedGroups = connectedSeedLists;
                }

                // We want to include the schedule to inform visual displays
                if (channel.IsChannelDeliveryScheduleSupported && channel.IsChannelDeliverySchedulingEnabled)
                {
                    execution.DeliverySchedule = channel.DeliverySchedule;
                }

                // Return it
                results.Add(execution);
            }

            // Runs after the channel loop, so any control group actions follow the channel
            // executions in the result.
            AppendGlobalControlGroupActions(results);

            return results;
        }
        catch(Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Passes the context to the first template matching each channel's delivery method. Channels
    /// without a matching template are skipped. The base call runs in every case, including when
    /// there is no offer.
    /// </summary>
    public override void SetOfferContext(OfferContext context, List<IInteractionActivity> activities)
    {
        try
        {
            // Give this offer to all the channels
            if (Offer != null)
            {
                foreach (var channel in OfferChannelList)
                {
                    var channelTemplate = Offer.GetFirstTemplate(channel.Channel!.DeliveryMethod);
                    if (channelTemplate != null)
                    {
                        channelTemplate.SetOfferContext(context, channel.Channel);
                    }
                }
            }

            // Continue
            base.SetOfferContext(context, activities);
        }
        catch(Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Empty string when no offer is set, never null from this override.
    /// </summary>
    protected override string ReportObjectName
    {
        get
        {
            if (Offer == null)
            {
                return "";
            }
            return Offer.Name;
        }
    }

    /// <summary>
    /// Same rule as ReportObjectName: an empty string when there is no offer.
    /// </summary>
    protected override string ReportObjectDescription
    {
        get
        {
            if (Offer == null)
            {
                return "";
            }
            return Offer.Description;
        }
    }

    /// <summary>
    /// Adds this activity's checks to the base list. These depend only on the activity and its
    /// offer, not on session objects.
    /// </summary>
    public override List<string> ActivityOnlyValidationIssues
    {
        get
        {
            List<string> results = base.ActivityOnlyValidationIssues;

            var activityName = Name;
            // A fallback label so that messages still identify an activity with a null or empty
            // name.
            if (String.IsNullOrEmpty(Name))
            {
                activityName = PelneRex.Shared.Globalization.Shared.UnnamedActivity;
            }

            // Check that someone remembered to set a offer
            if (Offer == null)
            {
                results.Add(ValidationIssue.OfferBeenConfigured(activityName));
            }
            else if (Offer.IsFileTemplate)
            {
                results.Add(ValidationIssue.OfferIsATemplateAndCannotBeUsedDirectlyInAnOfferActivity(Offer.Name));
            }
            else
            {
                results.AddRange(Offer.ValidationIssues);
            }

            // Ensure that this activity has an incoming dataflow
            if (this.ParentDataflow == null && this.ParentFulfillmentActivity == null)
            {
                results.Add(ValidationIssue.OfferActivityMustDownstreamFromEitherAudienceFullfillmentActivity(activityName));
            }

            // Ensure that the channel list is not empty
            if (OfferChannelList == null || OfferChannelList.Count == 0)
            {
                results.Add(ValidationIssue.NoChannelsHaveBeenConfigured(activityName));
            }
            else
            {
                var channelNames = new List<string>();
                bool channelNamesTooLong = false;

                // Check each channel

                bool nameOrUuniqueIssuedIdentified = false;
                foreach (var channel in OfferChannelList)
                {
                    var channelName = channel.Name;

                    // Check that the channel has a name
                    if (string.IsNullOrEmpty(channel.Name))
                    {
                        if (nameOrUuniqueIssuedIdentified == false)
                        {
                            results.Add(ValidationIssue.NotAllChannelsHaveAName(activityName));
                            // Only the first unnamed entry gets the placeholder label; later
                            // unnamed entries keep their empty name in the messages below.
                            channelName = PelneRex.Shared.Globalization.Shared.UnnamedChannel;

                            nameOrUuniqueIssuedIdentified = true;
                        }
                    }
                    // Check that all channels have unique names
                    else if (channelNames.Contains(channel.Name.ToLower()))
                    {
                        if (nameOrUuniqueIssuedIdentified == false)
                        {
                            results.Add(ValidationIssue.NotAllChannelNamesAreUnique(activityName));
                            nameOrUuniqueIssuedIdentified = true;
                        }
                    }
                    else
                    {
                        channelNames.Add(channel.Name.ToLower());
                        // Length is checked only on the first occurrence of each distinct name. At
                        // most one issue is added after the loop, however many names are too long.
                        if (channel.Name.Length > 100)
                        {
                            channelNamesTooLong = true;
                        }
                    }

                    // Check that the channel is configured
                    if (channel.Channel == null)
                    {
                        results.Add(ValidationIssue.ChannelHasNotBeenConfiguredFor(activityName, channelName));
                    }
                    // Check that the offer supports the selected channel
                    else if(Offer != null && channel.Channel.RequiresTemplate && Offer.GetFirstTemplate(channel.Channel.DeliveryMethod) == null)
                    {
                        results.Add(ValidationIssue.OfferDoesNotSupportDeliveryMethod(activityName, channel.Channel.DeliveryMethod));
                    }

                    // Check if we're using filters
                    if (channel.Filter != null && channel.Filter.DatabaseID != null && channel.Filter.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                    {
                        results.Add(ValidationIssue.TheChannelIsUsingAFilterWithAnAuxiliaryDatabaseResolutionLevel(activityName, channelName));
                    }
                }

                if (channelNamesTooLong)
                {
                    results.Add(ValidationIssue.ChannelNamesMustNotExceedAMaximumOf100Characters(activityName));
                }
            }

            return results;
        }
    }

    /// <summary>
    /// Runtime checks against the loaded session. No channel-specific check runs unless the session
    /// holds a TableJoinList collection. Entries without a Channel, or an activity without an
    /// offer, are skipped.
    /// </summary>
    public override List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
    {
        try
        {
            var results = base.RuntimeSessionIssues_Internal(sessionObjects);

            // Go over each channel and ensure we have all the mappings to
            // be able to run this offer.
            if (sessionObjects.ContainsSerializationCollection(typeof(TableJoinList)))
            {
                var tableJoinList = (TableJoinList)sessionObjects.GetSerializationCollection(typeof(TableJoinList));

                // Find the parent audience that holds us (to check if it's different)
                var parentAudience = ParentDataflowTemplate;

                foreach (var offerChannel in OfferChannelList)
                {
                    if (offerChannel.Channel != null && Offer != null)
                    {
                        // Check the channel exists in the configuration
                        if (sessionObjects.ContainsSerializationCollection(typeof(Channels.Channels)))
                        {
                            var channels = (Channels.Channels)sessionObjects.GetSerializationCollection(typeof(Channels.Channels));
                            // The channel is reported missing only when neither the ID lookup nor
                            // the name lookup finds it.
                            if (channels.GetObject(offerChannel.Channel.ID) == null
                                && channels.Item(offerChannel.Channel.Name) == null)
                            {
                                results.Add(
                                    $"There is no longer a channel with the name '{offerChannel.Channel.Name}' or ID '{offerChannel.Channel.ID}' in the channel configuration collection"
                                );
                            }
                        }

                        // Ensure the structure is joinable
                        if (parentAudience != null && parentAudience is DataflowTemplate && parentAudience.AudienceDefinition != null)
                        {
                            var parentDataflow = parentAudience as DataflowTemplate;

                            // If we are using realtime injection scanning then we must ensure
                            // the realtime engine is configured
                            var channelTemplate = Offer.GetFirstTemplate(offerChannel.Channel.DeliveryMethod);
                            if(channelTemplate != null)
                            {
                                var realtimeContent = channelTemplate.GetRealtimeActiveDynamicContent();
                                if (realtimeContent.Any())
                                {
                                    // We have active realtime content
                                    if (sessionObjects.RealtimeDetails != null)
                                    {
                                        if (sessionObjects.RealtimeDetails.IsRealtimeEnabled == false
                                        || string.IsNullOrWhiteSpace(sessionObjects.RealtimeDetails.RealtimeAPIAddress))
                                        {
                                            results.Add("Realtime services have not been configured and the offer '" + Offer.Name + "' contains realtime enabled dynamic content");
                                        }
                                    }

                                    // Check we have a default content provider for local imagery
                                    if (realtimeContent.Any(s => s.HasLocalImageContent)
                                    && sessionObjects.ContainsSerializationCollection(typeof(ContentManagementConnectors)))
                                    {
                                        var connectors = sessionObjects.GetSerializationCollection(typeof(ContentManagementConnectors));
                                        if (connectors.Objects.Any(c => ((IContentManagementConnector)c).IsDefaultSmartAssetImageLocation) == false)
                                        {
                                            results.Add("No external content provider has been configured as the default smart asset image location");
                                        }
                                    }
                                }
                            }

                            // Build the list of attributes in this offer, and check
                            // each table joins to the dataflow's default table
                            try
                            {
                                // The channel's contact key is used unless the offer template
                                // supplies an override that is an AttributeColumn.
                                var contactKeyColumn = offerChannel.Channel.ContactKey;

                                if(channelTemplate != null)
                                {
                                    if (channelTemplate.ContactKeyOverride != null
                                    && channelTemplate.ContactKeyOverride is AttributeColumn)
                                    {
                                        contactKeyColumn = channelTemplate.ContactKeyOverride;
                                    }
                                }

                                ExportTemplate template;
                                // A null template means the channel exports with no offer content
                                // attributes, so an empty attribute list is passed.
                                if (channelTemplate == null)
                                {
                                    // This is a channel using a file template, so there is
                                    // no offer template content to include
                                    template = offerChannel.Channel.GetFileExportTemplate(
                                        "",
                                        parentDataflow.OutputDefinition!,
                                        tableJoinList,
                                        new OrderedCollection<ExportAttribute>(),
                                        new AttributeConstant("RPContactID", 0, ColumnDataType.Integer),
                                        null,
                                        contactKeyColumn,
                                        false
                                    );
                                }
                                else
                                {
                                    template = offerChannel.Channel.GetFileExportTemplate(
                                        "", 
                                        parentDataflow.OutputDefinition!,
                                        tableJoinList,
                                        channelTemplate.GetContentAttributeList(
                                            parentDataflow.DefaultResolutionLevel!,
                                            parentDataflow.OutputDefinition!,
                                            null
                                        ),
                                        new AttributeConstant("RPContactID", 0, ColumnDataType.Integer),
                                        null,
                                        contactKeyColumn, // contactKeyColumn
                                        false // supportOptOuts
                                    );
                                }

                                if (template != null)
                                {
                                    foreach (var attribute in template.Attributes)
                                    {
                                        // An attribute is reported when it is not a constant, has
                                        // a table that is not the output's default table, lives in
                                        // the same database as that table, and has no join to it.
                                        // Tables in other databases are not checked.
                                        if (attribute.Attribute is AttributeConstant == false
                                        && attribute.Attribute.DatabaseTable != null
                                        && parentDataflow.OutputDefinition!.ResolutionLevel.DefaultTable.TableName != attribute.Attribute.DatabaseTable.TableName
                                        && parentDataflow.OutputDefinition.ResolutionLevel.DefaultTable.DatabaseID == attribute.Attribute.DatabaseTable.DatabaseID
                                        && tableJoinList.JoinExists(parentDataflow.OutputDefinition.ResolutionLevel.DefaultTable.TableName, attribute.Attribute.DatabaseTable.TableName) == false)
                                        {
                                            results.Add(ValidationIssue.ChannelAttributeMissingJoinBetween(Name, offerChannel.Channel.Name, parentDataflow.OutputDefinition.ResolutionLevel.DefaultTable.TableName, attribute.Attribute.DatabaseTable.TableName));
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                results.Add(ValidationIssue.IssueEncounteredValidatingOfferActivity(Name, ex.Message));
                            }

                            // Verify the contact key doesn't have missing joins
                            if (offerChannel.Channel.ContactKey != null && offerChannel.Channel.ContactKey is AttributeColumn)
                            {
                                var contactKeyColumn = offerChannel.Channel.ContactKey;

                                if (channelTemplate != null)
                                {
                                    if (channelTemplate.ContactKeyOverride != null
                                    && channelTemplate.ContactKeyOverride is AttributeColumn)
                                    {
                                        contactKeyColumn = channelTemplate.ContactKeyOverride;
                                    }
                                }

                                if(parentDataflow.OutputDefinition!.ResolutionLevel.DefaultTable.TableName != contactKeyColumn.DatabaseTable.TableName
                                && parentDataflow.OutputDefinition.ResolutionLevel.DefaultTable.DatabaseID == contactKeyColumn.DatabaseTable.DatabaseID
                                && tableJoinList.JoinExists(parentDataflow.OutputDefinition.ResolutionLevel.DefaultTable.TableName, contactKeyColumn.DatabaseTable.TableName) == false)
                                {
                                    results.Add(ValidationIssue.ChannelAttributeMissingJoinBetween(Name, offerChannel.Channel.Name, parentDataflow.OutputDefinition.ResolutionLevel.DefaultTable.TableName, contactKeyColumn.DatabaseTable.TableName));
                                }
                            }
                        }
                        else if(parentAudience != null && parentAudience is DocumentAudience && parentAudience.AudienceDefinition != null && offerChannel.Channel.ContactKey != null)
                        {
                            // Validate the attributes used in this context can be used to join
                            var channelTemplate = Offer.GetFirstTemplate(offerChannel.Channel.DeliveryMethod);
                            var contactKeyColumn = offerChannel.Channel.ContactKey;

                            if (channelTemplate != null)
                            {
                                if (channelTemplate.ContactKeyOverride != null)
                                {
                                    contactKeyColumn = channelTemplate.ContactKeyOverride;
                                }
                            }

                            // The audience definition is expected to be a
                            // DocumentOfferHistoryDefinition; any other type gives null from the
                            // cast, the property access throws, and the outer catch logs and
                            // rethrows.
                            var docDefiniton = (parentAudience.AudienceDefinition as DocumentOfferHistoryDefinition)!.DocumentDefinition;
                            if (docDefiniton != null
                            && sessionObjects.ContainsSerializationCollection(typeof(DocumentDatabaseDefinitions)))
                            {
                                // Prefers the session's copy of the definition with the same ID;
                                // without one, the definition held by the audience is used.
                                var runtimeDocDef = (DocumentDatabaseDefinition)sessionObjects.GetSerializationCollection(typeof(DocumentDatabaseDefinitions)).Objects.FirstOrDefault(o => o.ID == docDefiniton.ID);
                                if (runtimeDocDef != null)
                                {
                                    docDefiniton = runtimeDocDef;
                                }
                            }

                            if (docDefiniton != null && docDefiniton.DocumentCatalog != null)
                            {
                                var resolved = false;
                                // A parameter key with a document attribute ID is looked up by ID
                                // and path first; if that lookup fails, or the key is not such a
                                // parameter, the column name is tried as a path name.
                                if (contactKeyColumn is AttributeParameter)
                                {
                                    if ((contactKeyColumn as AttributeParameter)!.DocumentAttributeID != null)
                                    {
                                        resolved = docDefiniton.DocumentCatalog.GetElement((contactKeyColumn as AttributeParameter)!.DocumentAttributeID!.Value, (contactKeyColumn as AttributeParameter)!.DocumentPath) != null;
                                    }
                                }

                                if (resolved == false)
                                {
                                    resolved = docDefiniton.DocumentCatalog.GetElementOnPathName(contactKeyColumn.DatabaseColumnName) != null;
                                }

                                if (resolved == false)
                                {
                                    results.Add(ValidationIssue.ContactFoundDocumentDefinition(
                                            Name,
                                            contactKeyColumn.DatabaseColumnName,
                                            docDefiniton.Name
                                    ));
                                }
                            }
                        }

                        // Validate if this channel is scheduled for a time in the past
                        if (offerChannel.IsChannelDeliveryScheduleSupported 
                             && offerChannel.IsChannelDeliverySchedulingEnabled 
                             && offerChannel.DeliverySchedule != null)
                        {
                            // Both sides are in UTC, so a next fire time earlier than now is
                            // reported as a schedule in the past.
                            var now = System.DateTime.UtcNow;
                            if (offerChannel.DeliverySchedule.GetNextUTCFireTime() < now)
                            {
                                results.Add(ValidationIssue.ChannelDeliveryScheduleDateOccursPast(Name));
                            }
                        }

                        if (offerChannel.Channel.IsDisabled)
                        {
                            results.Add(ValidationIssue.ThisChannelIsDisabledSoCannotBeUsedInAnInteraction(Name, offerChannel.Channel.Name));
                        }

                        // Query the channel for it's additional validation issues (most notably it may want to see
                        // the Offer itself)
                        foreach (var validationRuntime in offerChannel.Channel.ValidateRuntimeTemplate(offerChannel.Name, Offer, offerChannel.ParentActivity!))
                        {
                            results.Add(string.Format("[{0}] {1}", Name, validationRuntime));
                        }
                    }
                }
            }

            return results;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Pushes the seed groups to every entry only when they are non-null; the base call runs in
    /// every case, including with null.
    /// </summary>
    public override void UpdateSeedGroups(SeedGroups seedGroups)
    {
        try
        {
            if (seedGroups != null)
            {
                foreach (var channelDef in OfferChannelList)
                {
                    channelDef.UpdateSeedGroups(seedGroups);
                }
            }

            // Continue
            base.UpdateSeedGroups(seedGroups);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    }

}
