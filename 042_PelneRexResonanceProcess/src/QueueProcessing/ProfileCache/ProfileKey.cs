namespace PelneRex.Resonance.Process.QueueProcessing.ProfileCache;

/// <summary>
/// Represents a profile key that's cached.
/// </summary>
internal record ProfileKey
{
    /// <summary>
    /// Public setters mean changing Name or Value also changes equality and hash code.
    /// </summary>
    public string? Name { get; set; }
    public string? Value { get; set; }
}
