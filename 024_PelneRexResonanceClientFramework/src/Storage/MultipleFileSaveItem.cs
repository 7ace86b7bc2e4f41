/*
 * Tracks one object in a multi-file save: its folder, saved result, error and comment. The
 * constructor marks the object dynamic, and RevertSaveStatus undoes only that change.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.Storage;

public class MultipleFileSaveItem
{
    public MultipleFileSaveItem(ISerializor objectToSave, FolderStorageItem folder)
    {
        ObjectToSave = objectToSave;
        Folder = folder;
        // This must be read before the flag is set below. An object arriving with IsDynamic false
        // gives FirstSave true.
        FirstSave = !ObjectToSave.IsDynamic;
        ObjectToSave.IsDynamic = true;
    }
    public ISerializor ObjectToSave { get; set; }
    public FolderStorageItem Folder { get; set; }
    public ISerializor SavedObject { get; set; }
    public Exception? Error { get; set; }
    public bool FirstSave { get; set; }
    public string? Comment { get; set; }

    public void RevertSaveStatus()
    {
        // Objects that were already dynamic keep the flag.
        if (FirstSave)
        {
            ObjectToSave.IsDynamic = false;
        }
    }
}
