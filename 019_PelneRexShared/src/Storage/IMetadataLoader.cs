namespace PelneRex.Shared.Storage;

/// <summary>
/// Looks up catalog search fields by element name.
/// </summary>
public interface IMetadataLoader
{
    /// <summary>
    /// Returns the known search field details from sysdatadictionary - used to allow faster lookups against the catalog search which contains limit ( only 5 args + filemeta )
    /// </summary>
    /// <param name="elementName"></param>
    /// <returns></returns>
    SearchField? GetSearchField(string elementName);
}
