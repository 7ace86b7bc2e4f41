namespace PelneRex.Shared.Security;

using PelneRex.Shared.Serialization;

/// <summary>
/// A node of an organization tree, as IOrganization.GetAllNodes returns them. Items linked to
/// nodes (configuration collection items) keep them as serialized references and match them by
/// ID, then by Name.
/// </summary>
public interface IOrganizationNode : ISerializor
{
}
