/*
 * Builds URL query parameters from a configured collection of URL attributes, each pairing a
 * parameter name with an attribute, and reports no fulfillment metrics or states.
 * GetURLCampaignAttributes copies that collection into a new list for link building, using
 * constant placeholder values in test runs. AddExportAttributes adds the same attributes to an
 * export column list, then renames columns whose database column name clashes across tables. The
 * URLAttributes setter wires change notifications so that adding or removing entries updates child
 * edit tracking, edit status and validation, and ValidationIssues checks the collection's names
 * and attributes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.Order;
using PelneRex.Plugins.Validation;

namespace PelneRex.Resonance.Process.Interactions.WebAnalytics
{
    public class PurlAdapter : WebAdaptorBase
    {

        public PurlAdapter()
        {
            // Assigning through the property rather than the field makes the setter attach the
            // CollectionChanged handler to the new empty collection.
            this.URLAttributes = new ObservableCollection<URLAttribute>();
        }

        /// <summary>
        /// The base GetCombinedMetricsAndStates skips null flows, so this adapter adds no entries
        /// to the combined flow.
        /// </summary>
        public override FulfillmentStateFlow FulfillmentMetrics => null;

        public override FulfillmentStateFlow FulfillmentStates => null;


        public override bool CanRewriteURLWithHashtag => true;

        /// <summary>
        /// Every execution gets a new empty list, because this adapter collects no metrics.
        /// </summary>
        public override List<FulfillmentMetricResult> GetMetricResults(ChannelExecution channelExecution)
        {
            return new List<FulfillmentMetricResult>();
        }

#pragma warning disable CA1416

        /// <summary>
        /// Each call returns a new list of new URLAttribute objects, so callers can edit the list
        /// without changing the configured collection.
        /// </summary>
        public override List<URLAttribute> GetURLCampaignAttributes(string opsConnection, ChannelExecution channelExecution, IChannel channel, IAttribute attrRPContactID, Guid clientID, bool isTest)
        {
            var list = new List<URLAttribute>();
            // In test runs each parameter gets a constant value: the default value as text, or
            // "XXX" when it is null or empty. For example, a default of null gives "XXX" and a
            // default of 5 gives "5". The default value itself is not copied onto these test
            // entries.
            if (isTest)
            {
                foreach (var urlAttr in _urlAttributes)
                {
                    list.Add(new URLAttribute { ParameterName = urlAttr.ParameterName, Attribute = new AttributeConstant(string.IsNullOrEmpty(urlAttr.DatabaseColumnDefaultValue?.ToString()) ? "XXX" : urlAttr.DatabaseColumnDefaultValue?.ToString()) });
                }

                return list;
            }

            // Outside test runs the copies share the configured Attribute instance and default
            // value.
            foreach (var urlAttr in _urlAttributes)
            {
                list.Add(new URLAttribute { ParameterName = urlAttr.ParameterName, Attribute = urlAttr.Attribute, DatabaseColumnDefaultValue = urlAttr.DatabaseColumnDefaultValue });
            }

            return list;
        }

        public override bool IsURLShortener => false;

        public override string TypeName => "PURL adapter";

        public override ParameterList<IParameter> Parameters
        {
            get
            {
                // Starts from the base list, which is a new detached list on each call, then
                // appends the parameters of each configured attribute. Entries with no attribute
                // are skipped.
                var result = base.Parameters;
                foreach (var urlAttribute in this.URLAttributes)
                {
                    if (urlAttribute.Attribute != null)
                    {
                        result.AddRange(urlAttribute.Attribute.Parameters, allowDuplicateNames: false);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Works in two phases. First it adds each URL attribute's attribute to the export list
        /// unless an equivalent entry is already there. Then it walks the whole list and renames
        /// columns whose database column name is already taken by a column from a different table.
        /// </summary>
        public override void AddExportAttributes(string opsConnection, OrderedCollection<ExportAttribute> attributes, IChannel channel, IAttribute attrRPContactID)
        {
            foreach (var urlAttr in this.URLAttributes)
            {
                var urlAttribute = urlAttr?.Attribute;
                if (urlAttribute is AttributeParameter attrParameter)
                {
                    Boolean addAttribute = false;
                    // A parameter attribute without a document database ID counts as present when
                    // an export entry has the same name and table name.
                    if (!attrParameter.DocumentDatabaseID.HasValue && !attributes.Where(chA => chA.Attribute.Name == urlAttr.Attribute.Name && chA.Attribute.DatabaseTable.TableName == urlAttr.Attribute.DatabaseTable.TableName).Any())
                    {
                        addAttribute = true;
                    }

                    // A parameter attribute with a document database ID is matched only against
                    // other parameter attributes, by name and document path.
                    if (attrParameter.DocumentDatabaseID.HasValue && !attributes.Where(chA => (chA.Attribute is AttributeParameter attrP) && attrP.Name == attrParameter.Name && attrP.DocumentPath == attrParameter.DocumentPath).Any())
                    {
                        addAttribute = true;
                    }

                    if (addAttribute)
                        ExportTemplate.AddNewExportAttribute(attributes, urlAttr.Attribute, false);
                }
                else
                {
                    // A null entry has a null attribute, so it reaches this branch rather than the
                    // parameter branch; this check skips it.
                    if (urlAttr != null)
                    {
                        if (!attributes.Where(chA => chA.Attribute.Name == urlAttr.Attribute.Name && chA.Attribute.DatabaseTable.TableName == urlAttr.Attribute.DatabaseTable.TableName).Any())
                            ExportTemplate.AddNewExportAttribute(attributes, urlAttr.Attribute, false);
                    }
                }
            }

            // dbAttributesNames maps each lowercased database column name to the first column seen
            // with it. columnNamesAssigned collects, in list order, the names of the attributes
            // already walked.
            var dbAttributesNames = new Dictionary<string, AttributeColumn>();
            var columnNamesAssigned = new List<string>();
            foreach (var attr in attributes)
            {
                if (attr.Attribute is AttributeColumn attrColumn && !string.IsNullOrWhiteSpace(attrColumn.DatabaseColumnName)
                    && attrColumn.DatabaseTable != null && attrColumn.DatabaseTable.TableName != null)
                {
                    // Two columns with the same database name from the same table (compared
                    // case-insensitively) are left unchanged. Only a column from a different table
                    // is taken off database naming and renamed.
                    if (dbAttributesNames.TryGetValue(attrColumn.DatabaseColumnName.ToLower(), out AttributeColumn duplicateDatabaseNameColumn))
                    {
                        if (!duplicateDatabaseNameColumn.DatabaseTable.TableName.Equals(attrColumn.DatabaseTable.TableName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            attrColumn.UseDBNaming = false;
                            if (attrColumn.Name != null)
                            {
                                var newName = attrColumn.Name;
                                int nameIndex = 0;
                                // Appends an increasing suffix until the name is not among earlier
                                // names. For example, if "Email" and "Email_1" were already
                                // assigned, a clashing "Email" becomes "Email_2".
                                while (columnNamesAssigned.Any(n => n.Equals(newName, StringComparison.InvariantCultureIgnoreCase)))
                                {
                                    nameIndex++;
                                    newName = $"{attrColumn.Name}_{nameIndex}";
                                }
                                attrColumn.Name = newName;
                            }
                        }
                    }
                    else
                    {
                        dbAttributesNames.Add(attrColumn.DatabaseColumnName.ToLower(), attrColumn);
                    }
                }
                // Every attribute's name is recorded after it is processed, including non-column
                // attributes and renamed columns. Because of this, a renamed column avoids only
                // the names of attributes earlier in the list.
                if (((ISerializor)attr.Attribute)?.Name != null)
                    columnNamesAssigned.Add(((ISerializor)attr.Attribute)?.Name);
            }
        }

#pragma warning restore CA1416

        /// <summary>
        /// Unlike the base, this adapter never treats its event metadata as a dependent object.
        /// </summary>
        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        public override bool IsDataflowChannelOnly => true;

        private ObservableCollection<URLAttribute> _urlAttributes;
        [SerializorProperty("uA", PropogateSaveStatus = true)]
        public ObservableCollection<URLAttribute> URLAttributes
        {
            get
            {
                return this._urlAttributes;
            }
            set
            {
                // Assigning the same instance again returns early, so the handler is never
                // attached twice.
                if (object.ReferenceEquals(this._urlAttributes, value))
                {
                    return;
                }
                if (this._urlAttributes != null)
                {
                    // Detaches the handler from the old collection so that its later changes no
                    // longer affect this adapter's state.
                    this._urlAttributes.CollectionChanged -= this.URLAttributes_CollectionChanged;
                }
                this._urlAttributes = value;
                if (this._urlAttributes != null)
                {
                    // Entries already in the new collection are not passed to
                    // MonitorChildObjectEditStatusEvents here; only entries added later through
                    // Add notifications are.
                    this._urlAttributes.CollectionChanged += this.URLAttributes_CollectionChanged;
                }
                RaisePropertyChanged(nameof(URLAttributes));
            }
        }

        void URLAttributes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove notifications start or stop child edit tracking. Replace, Move
            // and Reset only propagate edit status and revalidate.
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                foreach (URLAttribute urlAttribute in e.NewItems)
                {
                    MonitorChildObjectEditStatusEvents(urlAttribute);
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (URLAttribute urlAttribute in e.OldItems)
                {
                    UnmonitorChildObjectEditStatusEvents(urlAttribute);
                }
            }

            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                // A null collection makes this comparison false and also fails the else-if, so it
                // adds no issues beyond those from the base.
                if (_urlAttributes?.Count == 0)
                {
                    issues.Add(PluginValidationIssue.NoURLParametersHaveBeenConfigured());
                }
                else if (_urlAttributes != null)
                {
                    // Reports one issue for each parameter name used more than once, compared
                    // case-sensitively.
                    foreach (var dupName in _urlAttributes.GroupBy(urlAttr => urlAttr.ParameterName).Where(urlAttrG => urlAttrG.Count() > 1).Select(urlAttrG => urlAttrG.Key).ToList())
                    {
                        issues.Add(PluginValidationIssue.URLParameterNameIsUsedMoreThanOnce(dupName));
                    }

                    // The missing-attribute check comes first because the duplicate-attribute
                    // check below reads Attribute.ID and would fail on a null attribute. When both
                    // problems exist, only the missing-attribute issue is reported.
                    if (_urlAttributes.Where(uA => uA.Attribute == null).Any())
                    {
                        issues.Add(PluginValidationIssue.LeastOneURLParameterAttributeIsMissing());
                    }
                    else if (_urlAttributes.GroupBy(urlAttr => urlAttr.Attribute.ID.ToString()).Where(urlAttrG => urlAttrG.Count() > 1).Select(urlAttrG => urlAttrG.Key).ToList().Count > 0)
                    {
                        issues.Add(PluginValidationIssue.URLParameterAttributeIsUsedMoreThanOnce());
                    }

                    if (_urlAttributes.Where(uA => uA.ParameterName?.Length > 100).Any())
                    {
                        issues.Add(PluginValidationIssue.URLParameterNamesCanBeAMaximumOf100Characters());
                    }

                    if (_urlAttributes.Where(uA => string.IsNullOrEmpty(uA.ParameterName)).Any())
                    {
                        issues.Add(PluginValidationIssue.URLParameterIsMissingName());
                    }

                    // A parameter name containing '?', '&' or a space is reported.
                    if (_urlAttributes.Where(uA => uA.ParameterName != null && uA.ParameterName.IndexOfAny(new char[] { '?', '&', ' ' }) >= 0).Any())
                    {
                        issues.Add(PluginValidationIssue.URLParameterNamesCannotContainOrSpaces());
                    }

                    if (_urlAttributes.Where(uA => uA.Attribute != null && (uA.Attribute.DataType == ColumnDataType.Binary || uA.Attribute.DataType == ColumnDataType.Reference)).Any())
                    {
                        issues.Add(PluginValidationIssue.URLParameterIsConfiguredWithAnInvalidAttributeType());
                    }
                }

                return issues;
            }
        }
    }
}
