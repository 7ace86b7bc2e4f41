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
    }
}
