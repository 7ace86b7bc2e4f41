/*
 * Holds a Google project ID as a string, null until set.
 */
namespace PelneRex.Shared.Configuration.Security;

public record GoogleIdentitySettings
{
    public string ProjectId
    {
        get;
        set;
    }
}
