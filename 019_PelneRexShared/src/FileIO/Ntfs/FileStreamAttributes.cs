using System;

namespace PelneRex.Shared.FileIO.Ntfs
{
    /// <summary>
    /// Flags enum: values are powers of two so they can be combined with bitwise OR, for example 2
    /// | 8 = 10 means security data that is sparse.
    /// </summary>
    [Flags]
    public enum FileStreamAttributes
    {
        //
        // Summary:
        //     No attributes present.
        None = 0,
        //
        // Summary:
        //     Last access time of a file cannot be updated while doing stream enumeration.
        ModifiedWhenRead = 1,
        //
        // Summary:
        //     Indicates that enumerated data contains security data.
        ContainsSecurity = 2,
        //
        // Summary:
        //     Indicates that enumerated data contains extended property data.
        ContainsProperties = 4,
        //
        // Summary:
        //     Indicates that enumerated data is sparse.
        Sparse = 8
    }
}
