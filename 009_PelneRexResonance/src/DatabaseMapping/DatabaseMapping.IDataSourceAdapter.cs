/*
 * A data source adaptor exposes only a read-only adapter type string.
 */
namespace PelneRex.Resonance.DatabaseMapping
{
    public interface IDataSourceAdaptor
    {
        string AdapterType { get; }
    }
}
