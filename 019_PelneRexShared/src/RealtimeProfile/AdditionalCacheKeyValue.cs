/*
 * One named setting for an AdditionalCache, holding either a single string in Value or several in
 * Values, with ParentCache pointing back to the owning cache, which sets and clears it. Setters
 * skip equal values and otherwise raise a property-change notification.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using PelneRex.Shared.Configuration;

namespace PelneRex.Shared.RealtimeProfile
{
    public class AdditionalCacheKeyValue : SerializorBase
    {
        [ParentSerializorObject]
        public AdditionalCache ParentCache { get; set; }

        private String _key;
        [SerializorProperty("k")]
        public string Key
        {
            get
            {
                return _key;
            }
            set
            {
                if (_key == value)
                    return;

                _key = value;
                RaisePropertyChanged("Key");
            }
        }

        private String _value;
        [SerializorProperty("v")]
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (_value == value)
                    return;

                _value = value;
                RaisePropertyChanged("Value");
            }
        }

        private List<String> _values;
        [SerializorProperty("vs")]
        public List<String> Values
        {
            get
            {
                return _values;
            }
            set
            {
                // Compares list references, so adding to or removing from the current list in
                // place raises no notification; only assigning a different list does.
                if (_values == value)
                    return;

                _values = value;
                RaisePropertyChanged("Values");
            }
        }
    }
}
