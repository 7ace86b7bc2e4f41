namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// Category of database connection being validated.
    /// </summary>
    public enum ValidateDatabaseType
    {
        DataWarehouse,
        DataWarehouseAdditionalConnections,
        OperationalDatabases,
        AuxiliaryDatabase,
        ReadonlyDataWarehouse,
        /// <summary>The database an export writes to (DatabaseTestJob tests it through the client's default database objects).</summary>
        ExportTarget,
        /// <summary>Every database the client writes to (the tenant page's write test).</summary>
        AllWriteable,
    }
}
