/*
 * Holds one visualization metadata entry: a text value, an optional Guid, and a flag that sends
 * the entry to the hidden rather than the displayed meta key. ExecuteWidgets writes these entries
 * into the output counts, and uses the Guid instead of the text whenever the Guid is set. Each
 * setter raises a change notification only when the value really differs.
 */
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public class VizMeta : SerializorBase
    {
        #region Value

        private string _value;
        /// <summary>
        /// The short key "vl" is the name this value is serialized under, so renaming it would stop
        /// it matching data stored under "vl".
        /// </summary>
        [SerializorProperty("vl")]
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (_value != value)
                {
                    _value = value;
                    RaisePropertyChanged("Value");
                }
            }
        }

        #endregion

        #region GuidValue

        private Guid? _guidValue;
        /// <summary>
        /// A null Guid means the text value is used in its place.
        /// </summary>
        [SerializorProperty("gV")]
        public Guid? GuidValue
        {
            get
            {
                return _guidValue;
            }
            set
            {
                if (_guidValue != value)
                {
                    _guidValue = value;
                    RaisePropertyChanged("GuidValue");
                }
            }
        }

        #endregion

        #region IsNonDisplayProperty

        private bool _isNonDisplayProperty;
        [SerializorProperty("iNDP")]
        public bool IsNonDisplayProperty
        {
            get
            {
                return _isNonDisplayProperty;
            }
            set
            {
                if (_isNonDisplayProperty != value)
                {
                    _isNonDisplayProperty = value;
                    RaisePropertyChanged("IsNonDisplayProperty");
                }
            }
        }

        #endregion

    }
}
