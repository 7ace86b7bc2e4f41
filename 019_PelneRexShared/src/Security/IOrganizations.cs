namespace PelneRex.Shared.Security;

using PelneRex.Shared.Serialization;

/// <summary>
/// The collection of organization definitions (each an IOrganization).
/// </summary>
public interface IOrganizations : ISerializationCollection
{
}
