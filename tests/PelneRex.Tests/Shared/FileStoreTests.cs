using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.RealtimeProfile;
using PelneRex.Shared.Storage;
using Xunit;

namespace PelneRex.Tests.Shared;

public sealed class FileStoreTests : IDisposable
{
    private readonly TestDatabase _database = new();

    private ClientOpsContext NewContext() => ContextHelper.GetClientOpsContext(_database.ConnectionString);

    public void Dispose() => _database.Dispose();

    [Fact]
    public void Stored_object_and_attachment_read_back_from_a_fresh_context()
    {
        Guid fileID;
        using (var context = NewContext())
        {
            var store = new StorageDataContext(context);
            store.CreateFolder(new FolderStorageItem { Name = "Root" }, "jane", out var folder);
            var item = store.SaveNewFile(new FileStorageItem(new PluginsProfile { PluginName = "Weather" }), "jane", folder.ID);
            store.StoreFileAttachment(item.ID, new byte[] { 1, 2, 3 }, true);
            fileID = item.ID;

            Assert.NotNull(store.GetFile(folder.ID, item.Name));
        }

        using (var context = NewContext())
        {
            var store = new StorageDataContext(context);

            Assert.Equal(new byte[] { 1, 2, 3 }, store.RetreiveFileAttachment(fileID));
            Assert.Equal("Weather", ((PluginsProfile)store.GetSerializationObject(fileID)).PluginName);
        }
    }
}
