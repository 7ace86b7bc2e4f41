namespace PelneRex.Resonance.Shared;

/// <summary>
/// The validation messages' factory that the interaction designer page imports (<c>using static</c>);
/// it holds only what the page's pieces call, none of which the first commit holds yet.
/// </summary>
public static class ValidationMessageFactory
{
}
