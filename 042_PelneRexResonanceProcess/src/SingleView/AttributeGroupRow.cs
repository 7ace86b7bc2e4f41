/*
 * Holds one result row of an attribute group: a list of values, each tagged with the view
 * attribute it belongs to, plus the row's resolution key value. Both classes derive from
 * PersistanceObjectBase. They use the same setter pattern as the other types here: return early on
 * an equal value, otherwise store it and call RaisePropertyChanged.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.SingleView
{
    public class AttributeGroupRow : PersistanceObjectBase
    {
        private List<AttributeGroupRowValue> _values;
        private string _resolutionKeyValue;

        /// <summary>
        /// Starts with an empty list so callers can add values without a null check. The list
        /// becomes null only if null is assigned through the setter.
        /// </summary>
        public AttributeGroupRow()
        {
            Values = new List<AttributeGroupRowValue>();

        }

        [SerializorProperty("vls")]
        public List<AttributeGroupRowValue> Values
        {
            get { return _values; }
            set
            {
                if (_values == value) return;
                _values = value;
                RaisePropertyChanged(() => Values);
            }
        }

        [SerializorProperty("rkv")]
        public string ResolutionKeyValue
        {
            get { return _resolutionKeyValue; }
            set
            {
                if (_resolutionKeyValue == value)
                {
                    return;
                }
                _resolutionKeyValue = value;
                RaisePropertyChanged(() => ResolutionKeyValue);
            }
        }
    }
    public class AttributeGroupRowValue : PersistanceObjectBase
    {
        private Guid _viewAttributeID;
        /// <summary>
        /// Untyped so one row can mix numbers, text and dates. Equality in the setter is by
        /// reference, so a freshly boxed equal number still raises a change.
        /// </summary>
        private object _value;

        [SerializorProperty("vAI")]
        public Guid ViewAttributeID
        {
            get
            {
                return this._viewAttributeID;
            }
            set
            {
                if (_viewAttributeID == value)
                {
                    return;
                }
                this._viewAttributeID = value;
                this.RaisePropertyChanged(() => this.ViewAttributeID);
                
            }
        }

        [SerializorProperty("v")]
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
                RaisePropertyChanged(() => this.Value);
            }
        }
    }

}
