/*
 * Holds a US state name and an integer data-processing code as a persisted object, serialized
 * under short keys. Each setter ignores a value equal to the current one; otherwise it stores the
 * value and raises a change notification with the property's name.
 */
using System;
using Newtonsoft.Json;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    [Serializable]
    public class LimitedDataUseUsState : PersistanceObjectBase
    {
        private string _usState;
        [SerializorProperty("cHN")]
        public string UsState
        {
            get
            {
                return _usState;
            }
            set
            {
                if (_usState == value)
                    return;
                _usState = value;
                RaisePropertyChanged("UsState");
            }
        }

        private int _dataProcessingCode;
        [SerializorProperty("cHV")]
        public int DataProcessingCode
        {
            get
            {
                return _dataProcessingCode;
            }
            set
            {
                if (_dataProcessingCode == value)
                    return;
                _dataProcessingCode = value;
                RaisePropertyChanged("DataProcessingCode");
            }
        }
    }
}
