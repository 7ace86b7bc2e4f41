/*
 * Catalog search kinds; each Description attribute holds the display text for its value.
 */
using System.ComponentModel;

namespace PelneRex.Shared.Storage;

public enum FileCatalogSearchType
{
    [Description("Column Attributes")]
    ColumnAttributes,
    [Description("Directly dependent files")]
    AllDirectDependencies,
    [Description("All dependent files")]
    IncludeIndirectDependencies,
}
