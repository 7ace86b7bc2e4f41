using System.Text.Json.Serialization;

namespace PelneRex.Shared.ClientAccess
{
    /// <summary>
    /// Serialized by name, so a rename breaks stored JSON. The numbers are fixed by hand, and 1 is
    /// not used.
    /// LegacyPulse and SplitMode are the modes of older clients, for which 067's ClientTaskHelper
    /// leaves some tasks off.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter<ClientDatabaseMode>))]
    public enum ClientDatabaseMode
    {
        SQL = 0,
        LegacyPulse = 5,
        SplitMode = 4,
        NoSQL = 2,
        NoSQLWithSQLAux = 3
    }

    /// <summary>
    /// Numbers follow declaration order, so add new states at the end.
    /// </summary>
    public enum ClientStatus
    {
        NotInstalled,
        Installing,
        InstallFailed,
        Installed,
        Offline,
        /// <summary>
        /// A tenant just added, and one whose first synchronisation runs (067's tenant count
        /// leaves both out). Stored by name.
        /// </summary>
        New,
        InitialSyncInProgress,
        /// <summary>
        /// Set by 067's AddClientJob once the client's row, folders and database settings are in place.
        /// </summary>
        Ready
    }

    public enum SystemMessageStatus
    {
        Pending,
        Active,
        Expired
    }
}
