namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Whether a user needs all of a list of permissions, or any one of them.
    /// </summary>
    public enum PermissionsRequirement
    {
        RequireAll,
        RequireAny
    }
}
