/*
 * Describes a value band that matches values between an optional lower and an optional higher
 * limit, each either inclusive or exclusive. When the band is turned into document-database
 * decisions, the column type decides the form: number types get numeric comparison items and Date
 * or DateTime get date items, while other types get nothing. Limit values are stored untyped and
 * are converted with the invariant culture only when decisions are built. Property setters raise
 * change notifications, and the setters that shape the limits also signal a validation-state
 * change.
 */
using System;
using System.Globalization;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// A band that matches the underlying attribute's values lying between a lower and a higher
    /// limit; either limit may be left out (NoLowerLimit / NoHigherLimit), but not both.
    /// </summary>
    public class ValueRangeBand : SerializorBase, IAttributeBand
    {
        private LowerRangeLimit _lowerRangeLimitMode = LowerRangeLimit.NoLowerLimit;
        private HigherRangeLimit _higherRangeLimitMode = HigherRangeLimit.NoHigherLimit;
        private object _lowerRangeValue;
        private object _higherRangeValue;
        private bool _isDefault;
        private int _order;

        public override string Name
        {
            get { return base.Name; }
            set
            {
                base.Name = value;
                ValidationStateChanged();
            }
        }

        /// <summary>Set and cleared by the owning AttributeBands.</summary>
        [ParentSerializorObject]
        public ISerializor Parent { get; set; }

        [SerializorProperty("lMode")]
        public LowerRangeLimit LowerRangeLimitMode
        {
            get { return _lowerRangeLimitMode; }
            set
            {
                if (_lowerRangeLimitMode == value)
                {
                    return;
                }
                _lowerRangeLimitMode = value;
                RaisePropertyChanged("LowerRangeLimitMode");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("hMode")]
        public HigherRangeLimit HigherRangeLimitMode
        {
            get { return _higherRangeLimitMode; }
            set
            {
                if (_higherRangeLimitMode == value)
                {
                    return;
                }
                _higherRangeLimitMode = value;
                RaisePropertyChanged("HigherRangeLimitMode");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("lVal")]
        public object LowerRangeValue
        {
            get { return _lowerRangeValue; }
            set
            {
                // Unlike the mode setters, there is no equality check, so every assignment raises
                // both notifications.
                _lowerRangeValue = value;
                RaisePropertyChanged("LowerRangeValue");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("hVal")]
        public object HigherRangeValue
        {
            get { return _higherRangeValue; }
            set
            {
                _higherRangeValue = value;
                RaisePropertyChanged("HigherRangeValue");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("isDf")]
        public bool IsDefault
        {
            get { return _isDefault; }
            set
            {
                if (_isDefault == value)
                {
                    return;
                }
                _isDefault = value;
                RaisePropertyChanged("IsDefault");
            }
        }

        /// <summary>
        /// The limit values are assigned as references, so the copy holds the same value objects as
        /// this band.
        /// </summary>
        public IAttributeBand Copy()
        {
            // As with discrete bands, Parent and Order are not carried over.
            return new ValueRangeBand()
            {
                Name = Name,
                IsDefault = _isDefault,
                LowerRangeLimitMode = _lowerRangeLimitMode,
                HigherRangeLimitMode = _higherRangeLimitMode,
                LowerRangeValue = _lowerRangeValue,
                HigherRangeValue = _higherRangeValue
            };
        }

        /// <summary>
        /// Adds one decision item per limit set (the decision's items must all hold): numeric limits
        /// for number types, date limits for Date/DateTime. Other types have no range decision and
        /// add nothing.
        /// </summary>
        public void AddDocDecisionItem(DocumentDatabaseDecision decision, string fieldName, ColumnDataType dataType)
        {
            try
            {
                // The switch has no default case, so text or other column types add no items.
                switch (dataType)
                {
                    case ColumnDataType.Integer:
                    case ColumnDataType.Decimal:
                    case ColumnDataType.BigInteger:
                    case ColumnDataType.Money:
                        // A limit is added only when its mode is set and it has a value. A mode
                        // with a null value silently adds nothing.
                        if (_lowerRangeLimitMode != LowerRangeLimit.NoLowerLimit && _lowerRangeValue != null)
                        {
                            // MoreThanOrEqualTo maps to IsGreaterThanOrEqualTo and every other
                            // lower mode maps to IsGreaterThan. Example: lower 10 with
                            // MoreThanOrEqualTo gives the item IsGreaterThanOrEqualTo 10.
                            decision.DecisionItems.Add(new DecisionAttributeNumeric()
                            {
                                Name = fieldName,
                                Operator = _lowerRangeLimitMode == LowerRangeLimit.MoreThanOrEqualTo ? DecisionAttributeNumericOperator.IsGreaterThanOrEqualTo : DecisionAttributeNumericOperator.IsGreaterThan,
                                Value = Convert.ToDouble(_lowerRangeValue, CultureInfo.InvariantCulture)
                            });
                        }
                        if (_higherRangeLimitMode != HigherRangeLimit.NoHigherLimit && _higherRangeValue != null)
                        {
                            // LessThanOrEqualTo maps to IsLessThanOrEqualTo and every other higher
                            // mode maps to IsLessThan, so a string value such as "2.5" is parsed
                            // with a dot as the decimal separator.
                            decision.DecisionItems.Add(new DecisionAttributeNumeric()
                            {
                                Name = fieldName,
                                Operator = _higherRangeLimitMode == HigherRangeLimit.LessThanOrEqualTo ? DecisionAttributeNumericOperator.IsLessThanOrEqualTo : DecisionAttributeNumericOperator.IsLessThan,
                                Value = Convert.ToDouble(_higherRangeValue, CultureInfo.InvariantCulture)
                            });
                        }
                        break;

                    case ColumnDataType.Date:
                    case ColumnDataType.DateTime:
                        // Date decisions have no "or equal" form: the limit itself is compared
                        // with IsAfter / IsBefore.
                        if (_lowerRangeLimitMode != LowerRangeLimit.NoLowerLimit && _lowerRangeValue != null)
                        {
                            // The lower date is converted with the invariant culture. The
                            // inclusive or exclusive choice of the mode does not change the
                            // operator here.
                            decision.DecisionItems.Add(new DecisionAttributeDate()
                            {
                                Name = fieldName,
                                Operator = DecisionAttributeDateOperator.IsAfter,
                                IsDateTime = dataType == ColumnDataType.DateTime,
                                Value = Convert.ToDateTime(_lowerRangeValue, CultureInfo.InvariantCulture)
                            });
                        }
                        if (_higherRangeLimitMode != HigherRangeLimit.NoHigherLimit && _higherRangeValue != null)
                        {
                            decision.DecisionItems.Add(new DecisionAttributeDate()
                            {
                                Name = fieldName,
                                Operator = DecisionAttributeDateOperator.IsBefore,
                                IsDateTime = dataType == ColumnDataType.DateTime,
                                Value = Convert.ToDateTime(_higherRangeValue, CultureInfo.InvariantCulture)
                            });
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Conversion failures from either branch land here; they are logged and rethrown
                // with their original stack.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public int Order
        {
            get { return _order; }
            set
            {
                if (_order != value)
                {
                    _order = value;
                    RaisePropertyChanged(this, "Order", false);
                }
            }
        }

        /// <summary>
        /// Value range bands never have a fixed order; assignments to this property are ignored.
        /// </summary>
        public bool IsFixedOrder
        {
            get { return false; }
            set { }
        }
    }
}
