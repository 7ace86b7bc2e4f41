/*
 * Defines the shared base for channels that deliver to subscription groups, adding subscriber
 * storage on top of the broadcast channel behaviour. A channel can import subscriber data into a
 * table whose columns come from three sources in order: the fields the concrete channel supplies,
 * a fixed ChannelExecutionID column, and user-defined custom fields. Custom fields are held in an
 * observable collection whose change events give each added field a back-reference to this
 * channel, so later edits to a field report database changes here. Validation of the table name
 * and the fields runs only while subscriber import is enabled. Per-run work is handed to instances
 * built by the subclass's factory.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// Subclasses supply the metric name, group validation, the active group list, the channel's
    /// own subscriber fields and the instance factory; everything else here is built from those.
    /// </summary>
    public abstract class ChannelSubscriptionBase : ChannelBroadcastBase, IChannelSubscription
    {
        public abstract string SubscribersMetricName { get; }

        public abstract bool ValidateSubsciptionGroup(ISubscriptionGroup subscriptionGroup, out string message);

        public abstract List<SubscriptionGroupSummary> GetActiveSubscriptionGroups();

        protected abstract List<SubscriberField> ChannelSubscriberFields { get; }

        protected abstract IChannelSubscriptionInstance GetNewSubscriptionGroupInstance();
        
        private Boolean _isImportSubscriberDataEnabled;
        private String _subscriberTableName;

        private ObservableCollection<SubscriberField> _customSubscriberFields;

        /// <summary>
        /// The custom field collection is assigned through the property so its CollectionChanged
        /// handler is attached from the start.
        /// </summary>
        protected ChannelSubscriptionBase()
        {
            this.CustomSubscriberFields = new ObservableCollection<SubscriberField>();
            _isImportSubscriberDataEnabled = false;
        }

        /// <summary>
        /// Adds one initial fulfillment state keyed by this channel's ID and the subscribers metric
        /// name, after the states from the broadcast base. ChannelSubscriptionInstanceBase later
        /// resets that same ID and name pair to 0 when a group is activated.
        /// </summary>
        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            var baseMetrics = base.BuildChannelFulfillmentMetrics();

            baseMetrics.InitialStates.Add(new FulfillmentMetric
            {
                ID = this.ID,
                Name = SubscribersMetricName
            });

            return baseMetrics;
        }

        /// <summary>
        /// Returns no issues by default; subclasses override to add checks that can only run when
        /// the group is used.
        /// </summary>
        public virtual List<String> PerformRuntimeSubscriptionGroupValidation(ISubscriptionGroup subscritionGroup)
        {
            return new List<String>();
        }

        /// <summary>
        /// Subscription channels always need database objects, because GetSubscriberTable builds a
        /// table for them.
        /// </summary>
        public override Boolean RequiresDatabaseObjects
        {
            get
            {
                return true;
            }
        }


        [SerializorProperty("iISE")]
        public Boolean IsImportSubscriberDataEnabled
        {
            get
            {
                return _isImportSubscriberDataEnabled;
            }
            // Raises validation state only on a real change, because ValidationIssues skips every
            // table and field check while this flag is false.
            set
            {
                if (_isImportSubscriberDataEnabled != value)
                {
                    _isImportSubscriberDataEnabled = value;
                    this.RaisePropertyChanged("IsImportSubscriberDataEnabled");
                    this.ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// Builds the list in a fixed column order: the channel's own fields, then
        /// ChannelExecutionID as an integer, then each custom field. The entries are added to the
        /// list object that ChannelSubscriberFields returns.
        /// </summary>
        public List<SubscriberField> AllSubscriberFields
        {
            get
            {
                var allFields = this.ChannelSubscriberFields;
                allFields.Add(new SubscriberField()
                {
                    Name = "ChannelExecutionID",
                    DatabaseColumnName = "ChannelExecutionID",
                    DataType = ColumnDataType.Integer,
                });
                allFields.AddRange(this.CustomSubscriberFields);
                return allFields;
            }
        }

        [SerializorProperty("hTN")]
        public String SubscriberTableName
        {
            get
            {
                return _subscriberTableName;
            }
            // A new table name changes the generated table, so database status is refreshed as
            // well as validation.
            set
            {
                if (_subscriberTableName != value)
                {
                    _subscriberTableName = value;
                    this.RaisePropertyChanged("SubscriberTableName");
                    this.DatabaseStatusChanged();
                    this.ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("hF")]
        public ObservableCollection<SubscriberField> CustomSubscriberFields
        {
            get
            {
                return _customSubscriberFields;
            }
            // Detaches the handler from the old collection before attaching it to the new one, so
            // only the current collection drives edit and database status. Fields already in an
            // assigned collection do not get their Channel set here; only items added later
            // through an Add action do.
            set
            {
                if (_customSubscriberFields != value)
                {
                    if (_customSubscriberFields != null)
                        _customSubscriberFields.CollectionChanged -= this._HistoryFields_CollectionChanged;

                    _customSubscriberFields = value;

                    if (_customSubscriberFields != null)
                        _customSubscriberFields.CollectionChanged += this._HistoryFields_CollectionChanged;

                    this.RaisePropertyChanged("CustomSubscriberFields");
                }
            }
        }

        /// <summary>
        /// Every collection change marks the channel edited and re-validates. Only the Add action
        /// sets Channel on each new field, which lets the field's setters call
        /// OnSubscriberFieldDBChange, and refreshes database status. Other actions, including
        /// Remove, only trigger validation.
        /// </summary>
        private void _HistoryFields_CollectionChanged(Object sender, NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var obj in e.NewItems)
                {
                    var field = (SubscriberField)obj;
                    field.Channel = this;
                }
                this.DatabaseStatusChanged();
            }
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Returns null unless a subclass provides an empty group.
        /// </summary>
        public virtual ISubscriptionGroup CreateEmptySubscriptionGroup()
        {
            return null;
        }

        /// <summary>
        /// Called by SubscriberField setters once Channel is set, so a column name, type or length
        /// edit refreshes this channel's database status.
        /// </summary>
        public void OnSubscriberFieldDBChange()
        {
            this.DatabaseStatusChanged();
        }

        /// <summary>
        /// Sends the broadcast base's instance creation through the subscription factory, so both
        /// creation paths give the same instance type.
        /// </summary>
        protected override IBroadcastInstance GetNewBroadcastInstance()
        {
            return GetNewSubscriptionGroupInstance();
        }

        /// <summary>
        /// Fills a fresh instance with run context. The subscription group ID and name go into the
        /// OfferID and OfferName slots, and this channel's Name goes into OfferChannelSubName. If
        /// the factory returns null, null is returned without any values set.
        /// </summary>
        public IChannelSubscriptionInstance InialiseSubscipriptionGroupInstance(
            ConnectionStrings connectionStrings, 
            Guid subscriptionGroupID,
            String subscriptionGroupName,
            Guid activityID,
                                            String activityName,
                                                    Int32 workflowAssociationInstanceID,
                                                    Guid interactionID,
            String userName,
            Guid clientID)
        {
            var c = GetNewSubscriptionGroupInstance();
            if (c != null)
            {
                c.ActivityName = activityName;
                c.ConnectionStrings = connectionStrings;
                c.WorkflowAssociationInstanceID = workflowAssociationInstanceID;
                c.ActivityID = activityID;
                c.InteractionID = interactionID;
                c.OfferID = subscriptionGroupID;
                c.OfferName = subscriptionGroupName;
                c.OfferChannelSubName = this.Name;
                c.UserName = userName;
                c.ClientID = clientID;
            }
            return c;
        }

        /// <summary>
        /// The table sits in the main database under the given schema and SubscriberTableName.
        /// RPSubscriberID comes first as a length-10 integer built with false as the last type
        /// argument, and each entry of AllSubscriberFields follows with its own type and length and
        /// true. The 0 passed last is the same for every column.
        /// </summary>
        public DatabaseTable GetSubscriberTable(string defaultSchema, IQueryGenerator queryGenerator)
        {
            var table = new DatabaseTable
            {
                DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                Schema = defaultSchema,
                TableName = this.SubscriberTableName,
            };
            table.AddColumn("RPSubscriberID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 10, false), 0);
            foreach (var customField in this.AllSubscriberFields)
            {
                table.AddColumn(customField.DatabaseColumnName, customField.DataType, queryGenerator.GetDatabaseType(customField.DataType, customField.FieldLength, true), 0);
            }
            return table;
        }

        /// <summary>
        /// Starts from the broadcast base's issues and adds subscriber checks only when import is
        /// enabled.
        /// </summary>
        public override List<String> ValidationIssues
        {
            get
            {
                List<String> returnList = base.ValidationIssues;

                if (this._isImportSubscriberDataEnabled)
                {
                    // The table name checks form an else-if chain, so at most one is reported. For
                    // example, a 60-character name that also has illegal characters reports only
                    // the length issue.
                    if (String.IsNullOrEmpty(this._subscriberTableName))
                    {
                        returnList.Add((String)ValidationIssue.SubscriberTableNameIsBlank());
                    }
                    else if (this._subscriberTableName.Length > 50)
                    {
                        returnList.Add((String)ValidationIssue.SubscriberTableMustBe50CharactersOrLess());
                    }
                    else if (QueryGeneratorHelper.HasIllegalCharacters(this._subscriberTableName))
                    {
                        returnList.Add((String)ValidationIssue.SubscriberTableContainsIllegalCharacters());
                    }
                    else if (QueryGeneratorHelper.StartsWithNumeric(this._subscriberTableName))
                    {
                        returnList.Add((String)ValidationIssue.SubscriberTableStartsWithANumericValue());
                    }

                    // Groups custom fields by Name and reports each name used more than once a
                    // single time. Three fields named "Email" give one issue. The channel's own
                    // fields and ChannelExecutionID are not part of this check.
                    foreach (String name in this._customSubscriberFields
                    .GroupBy(subscriberField => subscriberField.Name)
                    .Where(nodeG => nodeG.Count() > 1)
                    .Select(nodeG => nodeG.Key).ToList())
                    {
                        returnList.Add((String)ValidationIssue.TheFieldIsUsedMoreThanOnce(name, this.DeliveryMethod));
                    }

                    // The same duplicate check as above, applied to custom fields' column names.
                    foreach (String databaseColumnName in this._customSubscriberFields
                        .GroupBy(subscriberField => subscriberField.DatabaseColumnName)
                        .Where(nodeG => nodeG.Count() > 1)
                        .Select(nodeG => nodeG.Key).ToList())
                    {
                        returnList.Add((String)ValidationIssue.TheSubscriberTableColumnIsUsedMoreThanOnce(databaseColumnName));
                    }

                    // Adds each custom field's own issues, covering its name, column, and string
                    // length.
                    foreach (var column in this._customSubscriberFields)
                    {
                        returnList.AddRange(column.ValidationIssues);
                    }
                }
                return returnList;
            }
        }

    }
}
