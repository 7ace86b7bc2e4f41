/*
 * Bit-style levels: FullControl, 7, equals ReadOnly, FileWrite and FolderWrite combined.
 */
namespace PelneRex.Shared.Storage;

public enum FolderPermissionLevel
{
    NoAccess = 0,
    ReadOnly = 1,
    FileWrite = 2,
    FolderWrite = 4,
    FullControl = 7,
}
