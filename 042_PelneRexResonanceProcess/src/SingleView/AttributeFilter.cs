/*
 * Describes one condition on a customer view attribute for a search. It holds the attribute's ID,
 * a single comparison value or a RangeFilter pair, the column data type and the operator. Both
 * classes only hold properties. Each setter returns early when the new value equals the current
 * one, and otherwise stores it and calls RaisePropertyChanged, so a notification follows only a
 * real change. CustomerViewSearchArgs collects these filters in its Filters list.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.SingleView
{
    public class AttributeFilter : SerializorBase
    {
        private Guid _customerViewAttributeID;
        /// <summary>
        /// Typed as object so one filter can carry a number, text or date. The setter's == on
        /// object compares references, so assigning a separately boxed equal value, such as a new
        /// boxed 5 over an old boxed 5, still counts as a change.
        /// </summary>
        private object _value;
        /// <summary>
        /// Null unless a range is set. Nothing here makes this and Value exclusive, so a filter may
        /// carry either or both.
        /// </summary>
        private RangeFilter _rangeValues;
        private ColumnDataType _dataType;
        private CriterionOperator _operator;

        [SerializorProperty("cvAID")]
        public Guid CustomerViewAttributeID
        {
            get
            {
                return _customerViewAttributeID;
            }
            set
            {
                if (_customerViewAttributeID == value)
                {
                    return;
                }
                _customerViewAttributeID = value;
                RaisePropertyChanged(() => CustomerViewAttributeID);
            }
        }

        [SerializorProperty("val")]
        public object Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (_value == value)
                {
                    return;
                }
                _value = value;
                RaisePropertyChanged(() => Value);
            }
        }

        [SerializorProperty("rVs")]
        public RangeFilter RangeValues
        {
            get
            {
                return _rangeValues;
            }
            set
            {
                if (_rangeValues == value)
                {
                    return;
                }
                _rangeValues = value;
                RaisePropertyChanged(() => RangeValues);
            }
        }

        [SerializorProperty("dt")]
        public ColumnDataType DataType
        {
            get
            {
                return _dataType;
            }
            set
            {
                if (_dataType == value)
                {
                    return;
                }
                _dataType = value;
                RaisePropertyChanged(() => DataType);
            }
        }

        [SerializorProperty("op")]
        public CriterionOperator Operator
        {
            get
            {
                return this._operator;
            }
            set
            {
                if (this._operator == value)
                {
                    return;
                }
                
                this._operator = value;
                RaisePropertyChanged(() => this.Operator);
            }
        }
    }

    /// <summary>
    /// Lower and upper bounds for a range filter, kept as untyped objects. As with
    /// AttributeFilter.Value, the setters compare by reference. Nothing here checks that MinValue
    /// is below MaxValue or that either bound is set.
    /// </summary>
    public class RangeFilter : SerializorBase
    {
        private object _minValue;

        private object _maxValue;


        [SerializorProperty("minV")]
        public object MinValue
        {
            get
            {
                return _minValue;
            }
            set
            {
                if (_minValue == value)
                {
                    return;
                }

                _minValue = value;
                RaisePropertyChanged(() => MinValue);
            }
        }

        [SerializorProperty("maxV")]
        public object MaxValue
        {
            get
            {
                return _maxValue;
            }
            set
            {
                if (_maxValue == value)
                {
                    return;
                }

                _maxValue = value;
                RaisePropertyChanged(()=>MaxValue);
            }
        }

       
    }
}
