/*
 * Configures validation of visitor and device identifiers, each with its own on/off switch and its
 * own length and character rules.
 */
namespace PelneRex.Shared.Configuration.Core;

public record InputValidationConfig
{
    public bool EnableVisitorIDValidation { get; set; } = true;
    public StringValidationConfig VisitorID { get; set; } = new StringValidationConfig();
    public bool EnableDeviceIDValidation { get; set; } = true;
    public StringValidationConfig DeviceID { get; set; } = new StringValidationConfig();
}

public class StringValidationConfig
{
    public int MinimumLength { get; set; } = 1;
    public int MaximumLength { get; set; } = 36;
    public bool EnableLetters { get; set; } = true;
    public bool EnableNumbers { get; set; } = true;
    /// <summary>
    /// Characters allowed besides letters and digits; the initializer gives each instance its own
    /// array.
    /// </summary>
    public char[] PermittedCharacters { get; set; } = new[] { '-', '_', '/', '.', '@', '#', '&', '?' };
}
