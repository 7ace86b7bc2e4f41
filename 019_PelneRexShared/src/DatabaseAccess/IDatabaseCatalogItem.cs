/*
 * Exposes the database a catalog item belongs to, as a non-nullable ID.
 */
using System;

namespace PelneRex.Shared.DatabaseAccess
{
    public interface IDatabaseCatalogItem
    {
        Guid DatabaseID { get; }
    }
}
