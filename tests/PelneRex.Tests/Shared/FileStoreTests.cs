/*
 * Exercises the storage data context against a throwaway test database. Tests create a root
 * folder, save files wrapping plugin profiles, and store an attachment. They then read files back,
 * search them by tag and meta value through the file search helper, and list them in two sort
 * orders. Every context is opened from the one connection string the test owns. A second context
 * therefore sees what the first one committed, and the first test relies on this. The database is
 * disposed with the test instance, so no rows carry over between tests.
 */
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.RealtimeProfile;
using PelneRex.Shared.Storage;
using System.Xml.Linq;
using PelneRex.Shared;
using Xunit;

namespace PelneRex.Tests.Shared;

public sealed class FileStoreTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own database.
    /// </summary>
    private readonly TestDatabase _database = new();

    private ClientOpsContext NewContext() => ContextHelper.GetClientOpsContext(_database.ConnectionString);

    public void Dispose() => _database.Dispose();

    [Fact]
    public void Stored_object_and_attachment_read_back_from_a_fresh_context()
    {
        // an object larger than a PostgreSQL index entry can hold, and not compressible below it
        string name = string.Concat(Enumerable.Range(0, 150).Select(_ => Guid.NewGuid().ToString("N")));
        Guid fileID;
        using (var context = NewContext())
        {
            var store = new StorageDataContext(context);
            store.CreateFolder(new FolderStorageItem { Name = "Root" }, "jane", out var folder);
            var item = store.SaveNewFile(new FileStorageItem(new PluginsProfile { PluginName = name }), "jane", folder.ID);
            store.StoreFileAttachment(item.ID, new byte[] { 1, 2, 3 }, true);
            // Only the ID is carried out of this block, because the second context must find the
            // file by ID alone.
            fileID = item.ID;

            Assert.NotNull(store.GetFile(folder.ID, item.Name));
        }

        // A fresh context has nothing tracked from the first, so these reads must come from the
        // database.
        using (var context = NewContext())
        {
            var store = new StorageDataContext(context);

            Assert.Equal(new byte[] { 1, 2, 3 }, store.RetreiveFileAttachment(fileID));
            // The cast to PluginsProfile and the name check both fail unless the long name was
            // stored and rebuilt intact.
            Assert.Equal(name, ((PluginsProfile)store.GetSerializationObject(fileID)).PluginName);
        }
    }

    /// <summary>The program's callers hand in the data dictionary's fields; none is known here, so meta fields are text.</summary>
    private sealed class NoKnownFields : IMetadataLoader
    {
        /// <summary>
        /// Returning null for every element name leaves each meta attribute without a known field
        /// type.
        /// </summary>
        public SearchField? GetSearchField(string elementName) => null;
    }

    [Fact]
    public void Tag_and_meta_search_find_the_files_whose_meta_attributes_match_a_value_with_a_quote()
    {
        using var context = NewContext();
        var store = new StorageDataContext(context);
        store.CreateFolder(new FolderStorageItem { Name = "Root" }, "jane", out var folder);
        // Each file gets a fileMeta element with a single Region attribute, which the searches
        // below match against.
        FileStorageItem Save(string name, string region)
        {
            var item = new FileStorageItem(new PluginsProfile { PluginName = name }) { Name = name, FileMeta = new XElement("fileMeta", new XAttribute("Region", region)) };
            return store.SaveNewFile(item, "jane", folder.ID);
        }
        var north = Save("North", "O'Neil");
        Save("South", "South");

        // The searches take up to 20 results, more than the two files here, and only the result
        // names are compared.
        string[] Found(string search) => FileSearchHelper.PerformSearch(store, new SearchRequest { SearchString = search }, 20, null, new NoKnownFields())
            .Results.Select(r => r.Name).ToArray();

        // The apostrophe must be treated as part of the searched value, and only the North file
        // carries that value.
        Assert.Equal(new[] { north.Name }, Found("tagname:O'Neil"));
        Assert.Equal(new[] { north.Name }, Found("meta:Region=O'Neil"));
        // A value that no file has gives an empty result, not every file.
        Assert.Empty(Found("tagname:West"));
    }

    [Fact]
    public void File_name_order_lists_the_files_by_name_alone_where_type_and_name_groups_them_by_type()
    {
        using var context = NewContext();
        var store = new StorageDataContext(context);
        store.CreateFolder(new FolderStorageItem { Name = "Root" }, "jane", out var folder);
        // Names and types sort in opposite orders: Able has type Zulu and Baker has type Alpha.
        foreach (var (name, type) in new[] { ("Able", "Zulu"), ("Baker", "Alpha") })
        {
            store.SaveNewFile(new FileStorageItem(new PluginsProfile { PluginName = name }) { Name = name, TypeName = type }, "jane", folder.ID);
        }

        string[] Found(SearchOrderBy order) => FileSearchHelper.PerformSearch(store, new SearchRequest { ResultsOrder = order }, 20, null, new NoKnownFields())
            .Results.Select(r => r.Name).ToArray();

        // By type, Alpha sorts before Zulu, so Baker comes first; by name alone, Able comes first.
        Assert.Equal(new[] { "Baker", "Able" }, Found(SearchOrderBy.TypeAndName));
        Assert.Equal(new[] { "Able", "Baker" }, Found(SearchOrderBy.FileNameAlphabetical));
    }
}
