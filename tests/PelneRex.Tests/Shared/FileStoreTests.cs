using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.RealtimeProfile;
using PelneRex.Shared.Storage;
using Xunit;

namespace PelneRex.Tests.Shared;

public sealed class FileStoreTests : IDisposable
{
    // The ops database's schema comes from its own scripts, not from the EF model, whose navigation-only relationships
    // (such as a file's attribute values) are not enforced there either.
    private readonly SqliteConnection _connection = new("DataSource=:memory:;Foreign Keys=False");

    public FileStoreTests()
    {
        _connection.Open();
        // The model's column types are SQL Server's; SQLite takes them by affinity except for "(max)" lengths.
        using var context = NewContext();
        context.Database.ExecuteSqlRaw(context.Database.GenerateCreateScript().Replace("(max)", string.Empty));
    }

    private ClientOpsContext NewContext() => new(new DbContextOptionsBuilder<ClientOpsContext>().UseSqlite(_connection).Options);

    public void Dispose() => _connection.Dispose();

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
