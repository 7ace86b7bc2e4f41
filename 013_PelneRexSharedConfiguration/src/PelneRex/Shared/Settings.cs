namespace PelneRex.Shared;

/// <summary>
/// The top-level switches of the application's configuration. ConfigurationExtensions reads each
/// one under its property name; the defaults here are the ones its callers pass.
/// </summary>
public class Settings
{
    public bool DisableHttpRedirect { get; set; }

    public bool EnableSwaggerUmlImageGenerationOnDisk { get; set; }

    public string SwaggerUmlHttpHostName { get; set; } = string.Empty;

    public bool IdentityModelEventSourceShowPII { get; set; } = false;
}
