namespace PelneRex.Shared.SessionStorage;

/// <summary>
/// The client collection file cache that each SessionObjects instance holds
/// (SessionObjects.ClientCollectionFileCache). No member of it is called in the tree.
/// </summary>
public class ClientCollectionCache
{
}
