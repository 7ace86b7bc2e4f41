/*
 * Lists the parameter field types that are supported, each pinned to an explicit integer from 0 to
 * 16.
 */
using System;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    /// <summary>
    /// Defines the parameter field types that are supported.
    /// </summary>
    public enum FieldType
    {
        /// <summary>
        /// Values are explicit, so reordering members leaves each integer unchanged.
        /// </summary>
        GUID = 0,

        Text = 1,

        Char = 2,

        Boolean = 3,

        DateTime = 4,

        DateTime2 = 5,

        Date = 6,

        TinyInt = 7,

        SmallInt = 8,

        Int = 9,

        BigInt = 10,

        XML = 11,

        Decimal = 12,

        Numeric = 13,

        Binary = 14,

        Computed = 15,

        DateTimeOffset = 16
    }
}
