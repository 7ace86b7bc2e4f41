namespace PelneRex.Shared.Configuration.Security;

/// <summary>
/// Groups per-cloud identity options; each provider block is created empty so binding never leaves
/// it null.
/// </summary>
public record CloudIdentitySettings
{
    /// <summary>
    /// If Azure credential types are divergent depending on the code base...
    /// </summary>
    public AzureIdentitySettings Azure { get; set; } = new();

    public GoogleIdentitySettings Google { get; set; } = new();

    public AmazonIdentitySettings Amazon { get; set; } = new();
}
