/*
 * Base for metadata loaders: stores a connection string for subclasses and leaves search-field
 * lookup by element name to them.
 */
namespace PelneRex.Shared.Storage;

using System.Data.Common;

public abstract class MetadataLoaderBase : IMetadataLoader
{
    protected string _opsConnection;

    protected MetadataLoaderBase(
        string opsConnection)
    {
        this._opsConnection = opsConnection;
    }
    public abstract SearchField GetSearchField(string elementName);
}
