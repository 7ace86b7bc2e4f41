using System;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// A view model that stands for an object with an ID and a name (used to name copies uniquely
    /// and to link designer items to their objects).
    /// </summary>
    public interface ISupportsIDName
    {
        Guid ID { get; }

        string Name { get; }
    }
}
