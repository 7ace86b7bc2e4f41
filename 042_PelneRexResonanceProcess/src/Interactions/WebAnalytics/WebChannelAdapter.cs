using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

#pragma warning disable 1591

namespace PelneRex.Resonance.Process.Interactions.WebAnalytics
{
    /// <summary>
    /// A web analytics adapter that captures data about channel dialog information.
    /// </summary>
    public class WebChannelAdapter :
        WebAdaptorBase
    {
        /// <summary>
        /// This flag is serialized, so an adapter that was loaded and then saved skips the lookup
        /// after it is deserialized.
        /// </summary>
        private bool _areDetailsLoaded;

        public WebChannelAdapter()
        {
            _areDetailsLoaded = false;
            _slots = new List<SlotLookup>();
        }

        #region "Fields"

        private string _schema;
        private string _tableName;
        private Guid _publishID;
        private int _contentID;
        private List<SlotLookup> _slots;
        #endregion

        #region "Properties"

        [SerializorProperty("aDL")]
        public bool AreDetailsLoaded
        {
            get
            {
                return _areDetailsLoaded;
            }
            set
            {
                if (_areDetailsLoaded == value) { return; }
                _areDetailsLoaded = value; RaisePropertyChanged("AreDetailsLoaded");
            }
        }

        [SerializorProperty("sC")]
        public string Schema
        {
            get
            {
                return _schema;
            }
            set
            {
                if (_schema == value) { return; }
                _schema = value;
                RaisePropertyChanged("Schema");
            }
        }

        [SerializorProperty("tN")]
        public string TableName
        {
            get
            {
                return _tableName;
            }
            set
            {
                if (_tableName == value) { return; }
                _tableName = value;
                RaisePropertyChanged("TableName");
            }
        }


        [SerializorProperty("pID")]
        public Guid PublishID
        {
            get
            {
                return _publishID;
            }
            set
            {
                if (_publishID == value) { return; }
                _publishID = value;
                RaisePropertyChanged("PublishID");
            }
        }

        [SerializorProperty("cI")]
        public int ContentID
        {
            get
            {
                return _contentID;
            }
            set
            {
                if (_contentID == value) { return; }
                _contentID = value;
                RaisePropertyChanged("ContentID");
            }
        }


        [SerializorProperty("s")]
        public List<SlotLookup> Slots
        {
            get
            {
                return _slots;
            }
            set
            {
                if (_slots == value) { return; }
                _slots = value;
                RaisePropertyChanged("Slots");
            }
        }

        #endregion

        private void LoadDetails(string opsConnection)
        {
            try
            {
                // Details are read at most once, and a null or empty connection leaves the adapter
                // unloaded so a later call can try again.
                if (!_areDetailsLoaded)
                {
                    if (string.IsNullOrEmpty(opsConnection) == false)
                    {
                        var ctx = new WebPublishingDataContext(opsConnection);
                        var contentDet = (from wc in ctx.op_WebContentLookups where wc.PublishID == _publishID select wc).FirstOrDefault();

                        // With no lookup row for PublishID, the table name stays unset and the
                        // callers below return without adding anything.
                        if (contentDet == null)
                        {
                            return;
                        }
                        TableName = contentDet.LookupTable;
                        Schema = contentDet.LookupTableSchema;
                        // Old slots are cleared before they are read again from the row's XML, so
                        // reloading never duplicates them.
                        _slots.Clear();
                        var slotsXL = ContextHelper.ConvertStringtoXML(contentDet.SlotLookup);
                        if (slotsXL != null)
                        {
                            var slots = slotsXL.Elements("s");
                            foreach (var slot in slots)
                            {
                                // Each child element "s" must have integer attributes "i" and "k",
                                // and a missing or non-numeric attribute throws and is logged and
                                // rethrown.
                                _slots.Add(new SlotLookup()
                                {
                                    Index = Int32.Parse(slot.Attribute("i").Value),
                                    Key = Int32.Parse(slot.Attribute("k").Value)
                                });
                            }
                        }
                        ContentID = contentDet.ContentID;
                        // The private field is set here rather than the property, so no
                        // AreDetailsLoaded change event is raised.
                        _areDetailsLoaded = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                LoggerHelper.HandleException(Ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is URL shortener.
        /// </summary>
        /// <value>
        ///  <c>true</c> if this instance is URL shortener; otherwise, <c>false</c>.
        /// </value>
        public override bool IsURLShortener
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a collection of attributes that should be used when the ChannelExecution objects substitutes 
        /// recipient and content data for URL campaign parameters.
        /// </summary>
        /// <param name="opsConnection">The ops connection.</param>
        /// <param name="channelExecution">The current channel being executed.</param>
        /// <param name="channel">The channel.</param>
        /// <param name="attrRPContactID">The ATTR_RP_CONTACT_ID.</param>
        /// <param name="clientID">The client ID.</param>
        /// <param name="isTest">if set to <c>true</c> then the export definition will be limited to test data.</param>
        /// <returns>
        /// A collection of attributes that should be used when the ChannelExecution objects substitutes 
        /// recipient and content data for URL campaign parameters.
        /// </returns>
        public override List<URLAttribute> GetURLCampaignAttributes(string opsConnection, ChannelExecution channelExecution, IChannel channel, IAttribute attrRPContactID, Guid clientID, bool isTest)
        {
            try
            {
                // Loading comes first because the table, slots and content ID checked below are
                // filled in only by LoadDetails.
                LoadDetails(opsConnection);
                var attributes = new List<URLAttribute>();
                if (string.IsNullOrEmpty(_tableName))
                {
                    return attributes;
                }
                if (_slots.Count == 0)
                {
                    return attributes;
                }


                // Test runs send execution ID "0" so that test links are never tied to a real
                // channel execution.
                string execId = "0";
                if (!isTest)
                {
                    execId = channelExecution.ChannelExecutionID.ToString();
                }

                attributes.Add(new URLAttribute()
                {
                    ParameterName = "exid",
                    Attribute = new AttributeConstant(execId)
                });

                attributes.Add(new URLAttribute()
                {
                    Attribute = new AttributeConstant(_contentID, ColumnDataType.Integer),
                    ParameterName = "ctid"
                });

                var tb = new DatabaseTable()
                {
                    DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                    Schema = _schema,
                    TableName = _tableName
                };

                // Each slot becomes the URL parameter "k" plus its Key. For example, Index 2 and
                // Key 7 give parameter "k7" read from column "Slot2", or the constant "0" when
                // testing.
                foreach (var slot in _slots)
                {
                    if (isTest)
                    {
                        attributes.Add(new URLAttribute()
                        {
                            Attribute = new AttributeConstant("0"),
                            ParameterName = string.Format("k{0}", slot.Key.ToString())
                        });
                    }
                    else
                    {
                        attributes.Add(new URLAttribute()
                        {
                            Attribute = new AttributeColumn(tb.AddColumn(string.Format("Slot{0}", slot.Index.ToString()), ColumnDataType.Integer, 0)),
                            ParameterName = string.Format("k{0}", slot.Key.ToString())
                        });
                    }

                }
                return attributes;
            }
            catch (Exception Ex)
            {
                LoggerHelper.HandleException(Ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets a collection of web analytics states that represent movement toward a goal.
        /// </summary>
        public override FulfillmentStateFlow FulfillmentMetrics
        {
            // A new empty flow is returned on every call, so this adapter never supplies any
            // metrics.
            get { return new FulfillmentStateFlow(); }
        }

        /// <summary>
        /// Gets a collection of web analytics states that represent movement toward a goal.
        /// </summary>
        public override FulfillmentStateFlow FulfillmentStates
        {
            // A new empty flow is returned on every call, so lookups by ID through this adapter
            // always find nothing.
            get { return new FulfillmentStateFlow(); }
        }

        /// <summary>
        /// Gets a list of metric results, which are used by channels to evaluate their progress towards success.
        /// </summary>
        /// <param name="channelExecution">The current channel execution.</param>
        /// <returns>
        /// A list of metric results, which are used by channels to evaluate their progress towards success.
        /// </returns>
        public override List<FulfillmentMetricResult> GetMetricResults(ChannelExecution channelExecution)
        {
            return new List<FulfillmentMetricResult>();
        }

        /// <summary>
        /// Adds any attributes to the provided list of ExportAttribute objects that should be applied to an ExportDefinition
        /// provided based on the configuration of this adapter.
        /// </summary>
        public override void AddExportAttributes(string opsConnection, OrderedCollection<ExportAttribute> attributes, IChannel channel, IAttribute attrRPContactID)
        {
            try
            {
                LoadDetails(opsConnection);
                if (string.IsNullOrEmpty(_tableName))
                {
                    return;
                }
                if (_slots.Count == 0)
                {
                    return;
                }

                var tb = new DatabaseTable()
                {
                    DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                    Schema = _schema,
                    TableName = _tableName
                };

                // Columns are named by each slot's Index, matching the URL attributes. For example,
                // slots with Index 2 and 5 give Slot2 and Slot5.
                for (int i = 1; i <= _slots.Count; i++)
                {
                    ExportTemplate.AddNewExportAttribute(attributes, new AttributeColumn(tb.AddColumn(string.Format("Slot{0}", _slots[i - 1].Index.ToString()), ColumnDataType.Integer, 0)), false);
                }


            }
            catch (Exception Ex)
            {
                LoggerHelper.HandleException(Ex, "Business Error");
                throw;
            }

        }

        /// <summary>
        /// Applies any offer context filters to the provided offer context filter list that this adapter applies.
        /// </summary>
        public override void ApplyOfferFilters(string opsConnection, List<SelectionRule> offerFilters)
        {
            try
            {
                // Like the methods above, this one adds no filter when no table name was
                // loaded.
                LoadDetails(opsConnection);
                if (string.IsNullOrEmpty(_tableName))
                {
                    return;
                }
                var tb = new DatabaseTable()
                {
                    DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                    Schema = _schema,
                    TableName = _tableName
                };

                var attrCol = new AttributeColumn(tb.AddColumn("ContentID", ColumnDataType.Integer, 0));
                var attrContentId = new AttributeConstant(_contentID, ColumnDataType.Integer);
                var criterion = new CriterionAttributeComparison(attrCol, attrContentId);
                // The filter keeps only lookup rows whose ContentID equals this adapter's content
                // ID.
                var newSr = tb.GetAsEmptySelection("");
                newSr.AddCriterion(criterion);

                offerFilters.Add(newSr);
            }
            catch (Exception Ex)
            {
                LoggerHelper.HandleException(Ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns true only if the given adapter is also a dependency of this one.
        /// </summary>
        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }
    }

    /// <summary>
    /// Maps a slot position (Index, used in column names "SlotN") to the key used in the URL
    /// parameter name "kN".
    /// </summary>
    public class SlotLookup :
        SerializorBase
    {
        #region "Fields"

        private int _Index;
        private int _Key;
        #endregion

        #region "Properties"

        [SerializorProperty("iX")]
        public int Index
        {
            get
            {
                return _Index;
            }
            set
            {
                if (_Index == value) { return; }
                // The Index setter raises no PropertyChanged, while the Key setter does.
                _Index = value;
            }
        }

        [SerializorProperty("ky")]
        public int Key
        {
            get
            {
                return _Key;
            }
            set
            {
                if (_Key == value) { return; }
                _Key = value; RaisePropertyChanged("Key");
            }
        }


        #endregion
    }
}
