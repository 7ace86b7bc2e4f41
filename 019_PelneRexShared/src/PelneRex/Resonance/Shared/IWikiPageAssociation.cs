/*
 * Links an object to a wiki page by optional ID; IContentCreationConnector implements it.
 */
namespace PelneRex.Resonance.Shared
{
    public interface IWikiPageAssociation
    {
        Nullable<Guid> WikiPageID { get; set; }
    }
}
