namespace PelneRex.Resonance.ClientFramework.Storage;

/// <summary>
/// How an image size search option restricts the size: not at all, by one of the ready-made
/// ranges, or by an exact width and height that the user types.
/// </summary>
public enum ImageSizeOptionType
{
    None,
    PrebuiltRange,
    CustomExact,
}
