/*
 * Levels of database browsing a builder needs: none, tables only, or tables and columns.
 */
namespace PelneRex.Resonance.Client.Builders;

public enum AttributeBuilderDatabaseExplorerType
{
    NotRequired = 0,
    TablesOnly = 1,
    TablesAndColumns = 2
}
