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
    }
}
