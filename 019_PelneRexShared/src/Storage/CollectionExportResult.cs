namespace PelneRex.Shared.Storage;

/// <summary>
/// The result of exporting a configuration collection item; the export creates one and sets nothing on it.
/// </summary>
public class CollectionExportResult
{
}
