/*
 * Record pairing a parameter name with a CALName value for mapping.
 */
namespace PelneRex.Shared.Configuration.Core;

public record ParameterToDataMappingConfig
{
    public string ParameterName { get; set; }
    public string CALName { get; set; }
}
