namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Configuration;
using PelneRex.Shared.Serialization;

/// <summary>
/// Configuration for a Twilio Messaging Service.
/// </summary>
public class MessagingService : SerializorBase
{
    /// <summary>
    /// These fields start null until set, although the properties are declared non-nullable.
    /// </summary>
    private string _sid;
    private string _friendlyName;
    private int _phoneNumberCount;

    /// <summary>
    /// Gets or sets the Twilio MessagingServiceSid.
    /// </summary>
    [SerializorProperty("sid")]
    public string Sid
    {
        get => this._sid;

        set
        {
            // Skips the change notification when the value is unchanged, so listeners only hear
            // about real changes.
            if (this._sid == value)
            {
                return;
            }

            this._sid = value;
            // Raised after the field is written, so handlers reading Sid see the new value.
            this.RaisePropertyChanged(nameof(Sid));
        }
    }

    /// <summary>
    /// Gets or sets a friendly name for display in the Admin portal.
    /// </summary>
    [SerializorProperty("fN")]
    public string FriendlyName
    {
        get => this._friendlyName;

        set
        {
            if (this._friendlyName == value)
            {
                return;
            }

            // Same rule as Sid: assigning an equal string is a no-op and raises nothing.
            this._friendlyName = value;
            this.RaisePropertyChanged(nameof(FriendlyName));
        }
    }

    /// <summary>
    /// Gets or sets the number of phone numbers in this service's sender pool.
    /// </summary>
    [SerializorProperty("pNC")]
    public int PhoneNumberCount
    {
        get => this._phoneNumberCount;

        set
        {
            // No range check here; zero or negative counts are stored and announced like any other
            // value.
            if (this._phoneNumberCount == value)
            {
                return;
            }

            this._phoneNumberCount = value;
            this.RaisePropertyChanged(nameof(PhoneNumberCount));
        }
    }
}
