/*
 * Root of an XML GetRoleResponse document. The role sits two levels down, under GetRoleResult and
 * then Role.
 */
using System.Xml.Serialization;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

[XmlRoot(ElementName = "GetRoleResponse")]
public class PinpointArnRoleResponse
{
    [XmlElement(ElementName = "GetRoleResult")]
    public PinpointArnRoleResult? Result { get; set; }
}
