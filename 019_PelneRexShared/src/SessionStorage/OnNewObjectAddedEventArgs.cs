using System;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.SessionStorage;

/// <summary>
/// Data of SessionObjects.OnNewObjectAdded: the object that was added to the session.
/// </summary>
public class OnNewObjectAddedEventArgs : EventArgs
{
    public ISerializor Object { get; set; }
}
