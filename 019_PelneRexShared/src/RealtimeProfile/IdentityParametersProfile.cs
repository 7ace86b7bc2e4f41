/*
 * Serializable pair of names for one identity parameter, a ParameterName and a KeyName, with
 * preset text defaults and a back-reference to the owning IdentitySettingsProfile. Setters skip
 * equal values and otherwise raise a property-change notification.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.RealtimeProfile
{
    public class IdentityParametersProfile : SerializorBase
    {
        [ParentSerializorObject]
        public IdentitySettingsProfile ParentIDSettingsProfile { get; set; }

        private string _parameterName = "ParameterName";
        [SerializorProperty("pN")]
        public string ParameterName
        {
            get
            {
                return _parameterName;
            }
            set
            {
                if (_parameterName == value)
                    return;

                _parameterName = value;
                RaisePropertyChanged("ParameterName");
            }
        }

        /// <summary>
        /// The default key text starts with "@"; the setter stores any string exactly as given.
        /// </summary>
        private string _keyName = "@KeyName";
        [SerializorProperty("kN")]
        public string KeyName
        {
            get
            {
                return _keyName;
            }
            set
            {
                if (_keyName == value)
                    return;

                _keyName = value;
                RaisePropertyChanged("KeyName");
            }
        }
    }
}
