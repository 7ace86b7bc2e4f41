/*
 * Data contracts for reading error bodies from Google requests. AuthRequestStatus reads "error" as
 * a plain string, while GARequestStatus reads "error" as an object holding a code, a message and
 * an array of per-error details. Every member is optional and left out when default, so absent
 * fields stay null.
 */
namespace PelneRex.Google.Shared.GoogleAnalytics;

using System.Runtime.Serialization;

[DataContract]
internal class AuthRequestStatus
{
    [DataMember(Name = "error", IsRequired = false, EmitDefaultValue = false, Order = 0)]
    public string? ErrorMessage { get; set; }
}

[DataContract]
internal class GARequestStatus
{
    [DataMember(Name = "error", IsRequired = false, EmitDefaultValue = false, Order = 0)]
    public GARequestError? Error { get; set; }
}

[DataContract]
internal class GARequestError
{
    [DataMember(Name = "code", IsRequired = false, EmitDefaultValue = false, Order = 0)]
    public string? ErrorCode { get; set; }

    [DataMember(Name = "message", IsRequired = false, EmitDefaultValue = false, Order = 1)]
    public string? ErrorMessage { get; set; }

    /// <summary>
    /// Each entry of the "errors" array maps to one GAError holding its domain, reason, message and
    /// location; the property is null when the array is missing.
    /// </summary>
    [DataMember(Name = "errors", IsRequired = false, EmitDefaultValue = false, Order = 2)]
    public GAError[]? ResponseErrors { get; set; }
}

[DataContract]
internal class GAError
{
    [DataMember(Name = "domain", IsRequired = false, EmitDefaultValue = false, Order = 0)]
    public string? Domain { get; set; }

    [DataMember(Name = "reason", IsRequired = false, EmitDefaultValue = false, Order = 1)]
    public string? Reason { get; set; }

    [DataMember(Name = "message", IsRequired = false, EmitDefaultValue = false, Order = 2)]
    public string? Message { get; set; }

    [DataMember(Name = "locationType", IsRequired = false, EmitDefaultValue = false, Order = 3)]
    public string? LocationType { get; set; }

    [DataMember(Name = "location", IsRequired = false, EmitDefaultValue = false, Order = 4)]
    public string? Location { get; set; }
}
