/*
 * Middle XML layer whose Role element holds the PinpointArnRole details.
 */
using System.Xml.Serialization;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

public class PinpointArnRoleResult
{
    [XmlElement(ElementName = "Role")]
    public PinpointArnRole? CurrentRole { get; set; }
}
