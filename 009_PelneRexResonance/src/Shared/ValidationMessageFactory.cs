namespace PelneRex.Resonance.Shared;

/// <summary>
/// The validation messages' factory that the interaction designer page imports (<c>using static</c>);
/// the page's pieces call none of its members, so it holds none.
/// </summary>
public static class ValidationMessageFactory
{
}
