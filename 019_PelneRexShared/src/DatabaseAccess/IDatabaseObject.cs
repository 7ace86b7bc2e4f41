/*
 * Exposes the ID of an object's database, which may be null.
 */
using System;

namespace PelneRex.Shared.DatabaseAccess
{
    public interface IDatabaseObject
    {
        Guid? DatabaseID { get; }
    }
}
