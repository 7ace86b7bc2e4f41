using System.Runtime.Serialization;

namespace PelneRex.Shared;

[DataContract]
public class SearchCriteria
{
    [DataMember(Order = 1)]
    public SearchField? Field { get; set; }

    [DataMember(Order = 3)]
    private object? _Value;

    [DataMember(Order = 4)]
    private List<string>? _ValueList;

    [DataMember(Order = 2)]
    public ExpressionOperator Operator { get; set; }

    /// <summary>
    /// A value list takes precedence over the single value; once a list has been set, the getter
    /// always returns it, even after Value is later set to null.
    /// </summary>
    public object? Value
    {
        get
        {
            if(_Value == null && _ValueList == null)
            {
                return null;
            }
            if(_ValueList != null)
            {
                return _ValueList;
            }

            // When the field opts out of UTC conversion, the DateTime is handed back exactly as it
            // was stored, with no local-time shift.
            if (_Value is DateTime && Field != null && Field.PerformUTCDataConversion == false)
            {
                //DateTime performs the conversion anyway if we set the value to kind UTC, this is so
                //we can search using the value set without the local time conversion.
                //We dont want to perform this if the field does use UTC
                return _Value;
            }

            // Stored DateTimes are UTC, so they are converted back to local time for callers.
            if (_Value is DateTime dateTimeValue)
            {
                return dateTimeValue.ToLocalTime();
            }
            else
            {
                return _Value;
            }
        }

        set
        {
            // This is a reference comparison, so a boxed value type that is equal but a different
            // object is still stored again.
            if (_Value == value)
            {
                return;
            }

            if (value == null)
            {
                // Only the single value is cleared here; any list set earlier is kept.
                _Value = null;
                return;
            }
            else if (value is List<string> stringList)
            {
                // Only List<string> is kept as a list; other list types fall through and are
                // stored in _Value.
                _ValueList = stringList;
                return;
            }
            if (value is DateTime && Field != null && Field.PerformUTCDataConversion == false)
            {
                //A specialists set of criteria
                _Value = (DateTime)value;
                return;
            }
            else if (value is DateTime dtValue)
            {
                // The DateTime is stored in UTC so that serialized criteria do not depend on the
                // machine's time zone.
                _Value = dtValue.ToUniversalTime();
                return;
            }
            else
            {
                _Value = value;
            }
        }
    }
}
