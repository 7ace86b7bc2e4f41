/*
 * Holds a single imported cell: a column identifier, the raw value, a validity flag and an
 * optional reason. The constructor sets IsValid to true, so each value counts as valid until
 * marked otherwise, and none of the setters raise notifications.
 */
using System;

namespace PelneRex.Resonance.Process.Dataflow
{
    public class DataImportRowValue
    {
        private Guid _columnID;
        private bool _isValid;
        private string? _invalidReason;
        private object? _value;

        public DataImportRowValue()
        {
            IsValid = true;
        }

        public Guid ColumnID
        {
            get
            {
                return this._columnID;
            }
            set
            {
                if (this._columnID == value)
                {
                    return;
                }
                this._columnID = value;
            }
        }

        public bool IsValid
        {
            get
            {
                return this._isValid;
            }
            set
            {
                if (this._isValid == value)
                {
                    return;
                }
                this._isValid = value;
            }
        }

        public string? InvalidReason
        {
            get
            {
                return this._invalidReason;
            }
            set
            {
                if (this._invalidReason == value)
                {
                    return;
                }
                this._invalidReason = value;
            }
        }

        public object? Value
        {
            get
            {
                return this._value;
            }
            set
            {
                // == on object compares references, so an equal value boxed again, such as a
                // second boxed 5, is still stored rather than skipped.
                if (this._value == value)
                {
                    return;
                }
                this._value = value;
            }
        }
    }
}
