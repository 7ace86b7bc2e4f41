using System.Collections.Generic;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    /// <summary>
    /// An item that lists details of its asset (name/value rows) for the details panes.
    /// </summary>
    public interface ISupportsAssetDetails
    {
        List<AssetSpecificDetails> AssetDetails { get; }
    }
}
