/*
 * Declares the handler signature for storage item events: a source object plus
 * StorageItemEventArgs.
 */
namespace PelneRex.Shared.Storage;

public delegate void StorageItemEventHandler(object source, StorageItemEventArgs args);
