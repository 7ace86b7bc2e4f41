/*
 * Round-trips an auxiliary database list through Newtonsoft JSON and checks that its persistence
 * state survives and that edits travel upward. Every object is first marked Unchanged and the list
 * is serialized and read back. After that, a key edit and, separately, an added suppression table
 * must each mark the list Edited.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Serialization;
using Xunit;

namespace PelneRex.Tests.Resonance;

/// <summary>
/// The client administration page's auxiliary databases: the list comes from the server as JSON, and an edit of
/// any database, or of its anonymous settings, marks the list for saving.
/// </summary>
public class AuxiliaryDatabasesTests
{
    [Fact]
    public void A_list_read_back_from_json_is_unchanged_until_a_database_or_one_of_its_keys_is_edited()
    {
        var database = new AuxiliaryDatabase(true)
        {
            Name = "Vault",
            DatabaseType = DatabaseProvider.PostgreSQL,
            DataWarehouseConnection = new KeyVaultDatabaseConnection("Host=127.0.0.1")
        };
        var savedKey = new AnonymousDBStringParam { StringParam = "CustomerKey" };
        database.AnonymousDatabaseSettings.ExportableKeys.Add(savedKey);
        var saved = new AuxiliaryDatabases();
        saved.Databases.Add(database);
        // As the server sends it: every object saved.
        foreach (IPersistanceObject item in new IPersistanceObject[] { saved, database, database.AnonymousDatabaseSettings, savedKey })
        {
            item.PersistanceState = ePersistanceState.Unchanged;
        }

        // Serializes and deserializes in one step; the null-forgiving operator assumes the JSON
        // always yields a list.
        var loaded = JsonConvert.DeserializeObject<AuxiliaryDatabases>(JsonConvert.SerializeObject(saved))!;

        var loadedDatabase = Assert.Single(loaded.Databases);
        Assert.Equal(ePersistanceState.Unchanged, loaded.PersistanceState);
        Assert.Equal("Vault", loadedDatabase.Name);
        Assert.Equal(DatabaseProvider.PostgreSQL, loadedDatabase.DatabaseType);
        Assert.Equal("Host=127.0.0.1", loadedDatabase.DataWarehouseConnection.ConnectionString);
        var key = Assert.Single(loadedDatabase.AnonymousDatabaseSettings.ExportableKeys);
        // After deserialization the key's Parent points at the loaded settings object, the link
        // the next assertions rely on when the edit marks its owners.
        Assert.Same(loadedDatabase.AnonymousDatabaseSettings, key.Parent);

        // Changing one key's string is enough to mark both its database and the top-level list
        // Edited.
        key.StringParam = "HouseholdKey";

        Assert.Equal(ePersistanceState.Edited, loadedDatabase.PersistanceState);
        Assert.Equal(ePersistanceState.Edited, loaded.PersistanceState);

        // Only the list is reset, so the next assertion sees just the effect of adding to a
        // different collection, SuppressionTables, on the same settings.
        loaded.PersistanceState = ePersistanceState.Unchanged;
        loadedDatabase.AnonymousDatabaseSettings.SuppressionTables.Add(new AnonymousDBStringParam { StringParam = "Suppressions" });

        Assert.Equal(ePersistanceState.Edited, loaded.PersistanceState);
    }
}
