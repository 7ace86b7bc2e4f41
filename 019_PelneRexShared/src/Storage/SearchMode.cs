/*
 * Selects whether a search targets files or their content.
 */
namespace PelneRex.Shared.Storage;

public enum SearchMode
{
    File,
    Content,
}
