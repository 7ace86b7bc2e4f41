/*
 * XML-mapped role record that reads a role name and its ARN from the RoleName and Arn elements.
 */
using System.Xml.Serialization;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

public class PinpointArnRole
{
    [XmlElement(ElementName = "RoleName")]
    public string? RoleName { get; set; }

    [XmlElement(ElementName = "Arn")]
    public string? Arn { get; set; }
}
