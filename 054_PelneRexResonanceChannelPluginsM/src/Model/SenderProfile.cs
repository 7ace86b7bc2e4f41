/*
 * Sender profile model that SerializorBase serializes under short keys. Each setter stores a value
 * only when it differs from the current one, then raises a property-changed notification with the
 * property's name. After deserialization, a blank Name is filled in from ProfileName.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model;

public class SenderProfile : SerializorBase
{
    private long _profileId;

    [SerializorProperty("sFId")]
    public long ProfileId
    {
        get => _profileId;
        set
        {
            // Strings are compared by value, so assigning an equal string raises no notification.
            if (_profileId != value)
            {
                _profileId = value;
                RaisePropertyChanged(nameof(ProfileId));
            }
        }
    }

    private string? _profileName;

    [SerializorProperty("sfNm")]
    public string? ProfileName
    {
        get => _profileName;
        set
        {
            if (_profileName != value)
            {
                _profileName = value;
                RaisePropertyChanged(nameof(ProfileName));
            }
        }
    }

    private string? _profileAddress;

    [SerializorProperty("sfAdr")]
    public string? ProfileAddress
    {
        get => _profileAddress;
        set
        {
            if (_profileAddress != value)
            {
                _profileAddress = value;
                RaisePropertyChanged(nameof(ProfileAddress));
            }
        }
    }

    private string? _name;

    [SerializorProperty("sfNa")]
    public override string? Name
    {
        get => _name;
        set
        {
            if (_name != value)
            {
                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }
    }

    protected override void AfterObjectDeserialization()
    {
        base.AfterObjectDeserialization();

        // Sets the field rather than the Name property, so no notification is raised. A payload
        // with sfNm "Support" and a blank or whitespace sfNa ends with Name "Support".
        if (string.IsNullOrWhiteSpace(_name))
        {
            _name = ProfileName;
        }
    }
}
