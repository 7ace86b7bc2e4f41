/*
 * Kinds of storage change: a file, a folder, or a folder's contents.
 */
namespace PelneRex.Shared.Storage;

public enum StorageEventType
{
    FileModified,
    FolderModified,
    FolderContentsModified,
}
