using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Personalization.v3;

/// <summary>
/// Email address which hold both an email and a display name.
/// </summary>
[DataContract]
public record EmailAddress
{
    /// <summary>
    /// Initializes a new instance of <see cref="EmailAddress" />.
    /// </summary>
    public EmailAddress()
    {
        // Needed for sub-classes
    }

    /// <summary>
    /// Name defaults to null, and null members are left out. An address without a name therefore
    /// serializes as "email" only.
    /// </summary>
    public EmailAddress(string email, string? name = null)
    {
        Address = email;
        Name = name;
    }

    /// <summary>
    /// Gets or sets the display name.
    /// </summary>
    [DataMember(Name = "name", EmitDefaultValue = false, IsRequired = false, Order = 0)]
    public string? Name { get; set; }

    /// <summary>
    /// Gets or sets the email address.
    /// </summary>
    [DataMember(Name = "email", EmitDefaultValue = false, IsRequired = false, Order = 1)]
    public string? Address { get; set; }
}
