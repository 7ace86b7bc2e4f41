using System;

namespace PelneRex.Shared.Processor.Core;

/// <summary>
/// The access a folder permission (FolderPermission.Access) grants, as bits: Read lists and opens
/// the folder's files, Write saves files to it. The bits are FolderPermissionLevel's ReadOnly and
/// FileWrite, which the storage checks read.
/// </summary>
[Flags]
public enum PulseAccessFlags : byte
{
    Read = 1,
    Write = 2
}
