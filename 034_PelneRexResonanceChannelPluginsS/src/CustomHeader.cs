/*
 * Serializable persisted pair of a custom header name and value, stored under short serializer
 * keys. Each setter ignores a value equal to the current one by ordinal string comparison, and
 * otherwise stores it and raises a property-changed notification with the property name.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

[Serializable]
public class CustomHeader : PersistanceObjectBase
{
    private string _customHeaderName;

    [SerializorProperty("cHN")]
    public string CustomHeaderName
    {
        get => _customHeaderName;
        set
        {
            if (_customHeaderName == value)
            {
                return;
            }

            _customHeaderName = value;
            RaisePropertyChanged("CustomHeaderName");
        }
    }

    private string _customHeaderValue;

    [SerializorProperty("cHV")]
    public string CustomHeaderValue
    {
        get => _customHeaderValue;
        set
        {
            if (_customHeaderValue == value)
            {
                return;
            }

            _customHeaderValue = value;
            RaisePropertyChanged("CustomHeaderValue");
        }
    }
}
