namespace PelneRex.Shared.Security;

/// <summary>
/// A node of an organization tree, as IOrganization.GetAllNodes returns them. No member of it is
/// called in the tree.
/// </summary>
public interface IOrganizationNode
{
}
