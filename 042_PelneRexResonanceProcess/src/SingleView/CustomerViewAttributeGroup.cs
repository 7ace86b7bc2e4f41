using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace PelneRex.Resonance.Process.SingleView
{
    /// <summary>
    /// A named group of attributes within a customer view (customer details, addresses, orders,
    /// ...), shown either as a property sheet or as a table. One group of the view is the default
    /// search group. The rows read for one customer (or one search) are kept in ResultRows.
    /// </summary>
    public class CustomerViewAttributeGroup : SerializorBase, IOrderedObject
    {
        private OrderedCollection<CustomerViewAttribute> _viewAttributes;
        private AttributeGroupType _groupType;
        private AttributeGroupViewType _viewType;
        private bool _isDefaultSearchGroup;
        private bool _isEnabledForSearches;
        private DatabaseColumn _resolutionKeyOverride;
        private int _order;
        private List<AttributeGroupRow> _resultRows;
        private bool _isLastPage;

        public CustomerViewAttributeGroup()
        {
            ViewAttributes = new OrderedCollection<CustomerViewAttribute>();
            _resultRows = new List<AttributeGroupRow>();
        }

        /// <summary>
        /// The view the group belongs to; set by the view while the group is in its collection.
        /// </summary>
        [ParentSerializorObject]
        public CustomerView ParentView { get; set; }

        [SerializorProperty("vA")]
        public OrderedCollection<CustomerViewAttribute> ViewAttributes
        {
            get => _viewAttributes;
            set
            {
                if (ReferenceEquals(_viewAttributes, value))
                {
                    return;
                }
                _viewAttributes = value;
                if (_viewAttributes != null)
                {
                    foreach (var attribute in _viewAttributes)
                    {
                        attribute.ParentGroup = this;
                    }
                    _viewAttributes.CollectionChanged += (sender, e) =>
                    {
                        if (e.NewItems != null)
                        {
                            foreach (CustomerViewAttribute attribute in e.NewItems)
                            {
                                attribute.ParentGroup = this;
                            }
                        }
                    };
                }
                RaisePropertyChanged(nameof(ViewAttributes));
            }
        }

        [SerializorProperty("gT")]
        public AttributeGroupType GroupType
        {
            get => _groupType;
            set
            {
                if (_groupType == value)
                {
                    return;
                }
                _groupType = value;
                RaisePropertyChanged(nameof(GroupType));
            }
        }

        [SerializorProperty("vT")]
        public AttributeGroupViewType ViewType
        {
            get => _viewType;
            set
            {
                if (_viewType == value)
                {
                    return;
                }
                _viewType = value;
                RaisePropertyChanged(nameof(ViewType));
            }
        }

        /// <summary>
        /// The group searched when a search names no group. The view keeps exactly one default:
        /// a change is passed on to it (outside deserialization).
        /// </summary>
        [SerializorProperty("iDSG")]
        public bool IsDefaultSearchGroup
        {
            get => _isDefaultSearchGroup;
            set
            {
                if (_isDefaultSearchGroup == value)
                {
                    return;
                }
                _isDefaultSearchGroup = value;
                RaisePropertyChanged(nameof(IsDefaultSearchGroup));
                if (!IsDeserializing)
                {
                    ParentView?.OnSearchGroupChange(this);
                }
            }
        }

        [SerializorProperty("iEFS")]
        public bool IsEnabledForSearches
        {
            get => _isEnabledForSearches;
            set
            {
                if (_isEnabledForSearches == value)
                {
                    return;
                }
                _isEnabledForSearches = value;
                RaisePropertyChanged(nameof(IsEnabledForSearches));
            }
        }

        /// <summary>
        /// The key the group's rows are resolved by when it is not the view's own resolution key;
        /// its database decides which connection the group is read through.
        /// </summary>
        [SerializorProperty("rKO", IsDynamic = true)]
        public DatabaseColumn ResolutionKeyOverride
        {
            get => _resolutionKeyOverride;
            set
            {
                if (ReferenceEquals(_resolutionKeyOverride, value))
                {
                    return;
                }
                _resolutionKeyOverride = value;
                RaisePropertyChanged(nameof(ResolutionKeyOverride));
            }
        }

        /// <summary>
        /// The group holds personal data when any of its attributes is a PII field.
        /// </summary>
        public bool ContainsPII
        {
            get
            {
                return _viewAttributes?.Any(a => a.Attribute != null && a.Attribute.IsPIIField) == true;
            }
        }

        /// <summary>
        /// The rows read for the group by the last lookup or search; they travel with the job results.
        /// </summary>
        [SerializorProperty("rR")]
        public List<AttributeGroupRow> ResultRows
        {
            get => _resultRows;
            set
            {
                if (ReferenceEquals(_resultRows, value))
                {
                    return;
                }
                _resultRows = value;
                RaisePropertyChanged(nameof(ResultRows));
            }
        }

        /// <summary>
        /// Set by a paged search when the page read was the last one.
        /// </summary>
        [SerializorProperty("iLP")]
        public bool IsLastPage
        {
            get => _isLastPage;
            set
            {
                if (_isLastPage == value)
                {
                    return;
                }
                _isLastPage = value;
                RaisePropertyChanged(nameof(IsLastPage));
            }
        }

        /// <summary>
        /// Groups can always be reordered within their view.
        /// </summary>
        public bool IsFixedOrder { get => false; set { } }

        public int Order
        {
            get => _order;
            set
            {
                if (_order == value)
                {
                    return;
                }
                _order = value;
                RaisePropertyChanged(nameof(Order));
            }
        }
            /// <summary>
        /// Reads the group's rows into ResultRows: for one customer (key given: the rows whose
        /// resolution key equals it) or for a search (the rows that pass its filters, combined as
        /// its AndOrMode says, one page at a time when it asks for pages). Each row holds the
        /// resolution key value and one value per view attribute; rows are ordered by the
        /// attributes marked as order-by attributes. The group is read at the resolution of its
        /// key override, else at the resolution of the view's audience definition.
        /// </summary>
        public void AddResultRows(CustomerView customerView, DatabaseConnectionDetails connectionDetails, CustomerViewSearchArgs searchArguments, string key = null)
        {
            var resolution = _resolutionKeyOverride != null
                ? new ResolutionLevel(_resolutionKeyOverride.DatabaseTable, _resolutionKeyOverride)
                : customerView.AudienceDefinition?.ResolutionLevel;
            if (resolution?.ResolutionKey == null)
            {
                throw SingleCustomerViewException.NoAudienceDefinitionHasBeenConfigured();
            }

            var viewAttributes = (_viewAttributes ?? new OrderedCollection<CustomerViewAttribute>())
                .Where(a => a.Attribute != null)
                .OrderBy(a => a.Order)
                .ToList();
            var keyColumn = new AttributeColumn(resolution.ResolutionKey);
            var attributes = new AttributeGroup(resolution) { keyColumn };
            foreach (var viewAttribute in viewAttributes)
            {
                attributes.Add(viewAttribute.Attribute);
            }

            var criteria = new SelectionRule(string.Empty, resolution);
            if (key != null)
            {
                criteria.AddCriterion(new CriterionAttributeComparison(
                    new AttributeColumn(resolution.ResolutionKey),
                    new AttributeConstant(key, resolution.ResolutionKey.DataType)));
            }
            if (searchArguments?.Filters != null)
            {
                var andOr = searchArguments.AndOrMode == DecisionRuleAndOr.Or ? AndOr.Or : AndOr.And;
                foreach (var filter in searchArguments.Filters)
                {
                    var viewAttribute = viewAttributes.FirstOrDefault(a => a.ID == filter.CustomerViewAttributeID);
                    if (viewAttribute == null)
                    {
                        continue;
                    }
                    CriterionAssociation association;
                    if (filter.RangeValues != null)
                    {
                        // A range is one criterion of the search: from its minimum to its maximum.
                        var range = new CriteriaList(string.Empty, resolution);
                        if (filter.RangeValues.MinValue != null)
                        {
                            range.AddCriterion(new CriterionAttributeComparison(viewAttribute.Attribute,
                                new AttributeConstant(GetFilterValue(filter.RangeValues.MinValue, filter.DataType), filter.DataType),
                                CriterionOperator.GreaterThanEqualTo));
                        }
                        if (filter.RangeValues.MaxValue != null)
                        {
                            range.AddCriterion(new CriterionAttributeComparison(viewAttribute.Attribute,
                                new AttributeConstant(GetFilterValue(filter.RangeValues.MaxValue, filter.DataType), filter.DataType),
                                CriterionOperator.LessThanEqualTo));
                        }
                        association = criteria.AddCriteria(range);
                    }
                    else
                    {
                        CheckOperator(filter.Operator, filter.DataType);
                        association = criteria.AddCriterion(new CriterionAttributeComparison(viewAttribute.Attribute,
                            new AttributeConstant(GetFilterValue(filter.Value, filter.DataType), filter.DataType),
                            filter.Operator));
                    }
                    association.AndOr = andOr;
                }
            }

            var sampler = new DataSamplerSelect(attributes)
            {
                DeduplicationRule = eDeduplicationRule.NoDeduplication,
                ApplyNoLock = true
            };
            var pageSize = searchArguments?.PageSize ?? 0;
            var pageNumber = Math.Max(searchArguments?.PageNumber ?? 1, 1);
            var isPaged = searchArguments != null && searchArguments.IsPaginationRequired && pageSize > 0;
            if (isPaged)
            {
                // One row more than the pages up to this one tells whether a next page exists.
                sampler.SamplingRule = eSamplingRule.Top;
                sampler.SampleDefinitions.Add(new SampleDefinition
                {
                    SampleName = "A",
                    SamplePercentVolume = ePercentVolume.Volume,
                    Value = (double)pageNumber * pageSize + 1
                });
            }
            foreach (var viewAttribute in viewAttributes.Where(a => a.IsOrderByAttribute))
            {
                sampler.OrderByAttributes.Add(new OrderByAttribute
                {
                    Attribute = viewAttribute.Attribute,
                    OrderDirection = viewAttribute.OrderByDirection == OrderByDirection.Descending ? eOrderBy.Descending : eOrderBy.Ascending
                });
            }
            sampler.Filters.Add(criteria);

            var queries = connectionDetails.DatabaseObjects.QueryGenerator.GetDataSampleQueries(sampler);
            var table = connectionDetails.DatabaseObjects.DatabaseAccess.GetDatatable(queries);

            var dataRows = table.Rows.Cast<DataRow>().ToList();
            if (isPaged)
            {
                IsLastPage = dataRows.Count <= pageNumber * pageSize;
                dataRows = dataRows.Skip((pageNumber - 1) * pageSize).Take(pageSize).ToList();
            }
            else
            {
                IsLastPage = true;
            }

            var rows = new List<AttributeGroupRow>();
            foreach (var dataRow in dataRows)
            {
                var row = new AttributeGroupRow
                {
                    ResolutionKeyValue = GetColumnValue(table, dataRow, keyColumn.DatabaseColumnName)?.ToString()
                };
                foreach (var viewAttribute in viewAttributes)
                {
                    row.Values.Add(new AttributeGroupRowValue
                    {
                        ViewAttributeID = viewAttribute.ID,
                        Value = GetColumnValue(table, dataRow, viewAttribute.Attribute.DatabaseColumnName)
                    });
                }
                rows.Add(row);
            }
            ResultRows = rows;
        }

        private static object GetColumnValue(DataTable table, DataRow row, string columnName)
        {
            // Columns are matched by name without regard to case, as the query generator may
            // change the case of a name.
            var column = table.Columns.Cast<DataColumn>()
                .FirstOrDefault(c => c.ColumnName.Equals(columnName, StringComparison.InvariantCultureIgnoreCase));
            if (column == null || row.IsNull(column))
            {
                return null;
            }
            return row[column];
        }

        /// <summary>
        /// The text operators only compare text; operators beyond the comparisons and the text ones
        /// are not offered in a search.
        /// </summary>
        private static void CheckOperator(CriterionOperator criterionOperator, ColumnDataType dataType)
        {
            switch (criterionOperator)
            {
                case CriterionOperator.EqualTo:
                case CriterionOperator.NotEqualTo:
                case CriterionOperator.GreaterThan:
                case CriterionOperator.GreaterThanEqualTo:
                case CriterionOperator.LessThan:
                case CriterionOperator.LessThanEqualTo:
                    return;
                case CriterionOperator.StartsWith:
                case CriterionOperator.EndsWith:
                case CriterionOperator.Contains:
                    if (dataType != ColumnDataType.String)
                    {
                        throw SingleCustomerViewException.OperatorIsNotCurrentlySupportedWithDataType(criterionOperator, dataType);
                    }
                    return;
                default:
                    throw SingleCustomerViewException.TheOperatorIsNotCurrentlySupported(criterionOperator);
            }
        }

        /// <summary>
        /// A filter value as the attribute's data type reads it: true/false for a flag, a date and
        /// time for a date; other values are compared as given.
        /// </summary>
        private static object GetFilterValue(object value, ColumnDataType dataType)
        {
            if (value == null)
            {
                return null;
            }
            switch (dataType)
            {
                case ColumnDataType.Bool:
                    if (value is bool)
                    {
                        return value;
                    }
                    if (bool.TryParse(value.ToString(), out var flag))
                    {
                        return flag;
                    }
                    throw SingleCustomerViewException.UnableToParseValueToBoolean();
                case ColumnDataType.Date:
                case ColumnDataType.DateTime:
                    if (value is DateTime)
                    {
                        return value;
                    }
                    if (DateTime.TryParse(value.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
                    {
                        return date;
                    }
                    throw SingleCustomerViewException.UnableToParseValueToDatetime();
                default:
                    return value;
            }
        }
    }
}
