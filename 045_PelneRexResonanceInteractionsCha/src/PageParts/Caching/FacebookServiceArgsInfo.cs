/*
 * Names a broadcast method to call by reflection, with its arguments, and says whether the call
 * may skip the one-minute throttle.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Caching;

internal sealed class FacebookServiceArgsInfo
{
    private FacebookServiceArgsInfo(string methodName, bool isForceInvoke, object[] parameters)
    {
        MethodName = methodName;
        Parameters = parameters;
        IsForceInvoke = isForceInvoke;
    }

    public bool IsForceInvoke { get; }
    public string MethodName { get; }

    public object[] Parameters { get; }
    /// <summary>
    /// Note that the argument order of Create differs from the constructor's; isForceInvoke
    /// defaults to false.
    /// </summary>
    public static FacebookServiceArgsInfo Create(string methodName, object[] parameters, bool isForceInvoke = false) => new(methodName, isForceInvoke, parameters);
}
