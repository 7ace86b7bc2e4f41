using PelneRex.Shared.ClientAccess;

namespace PelneRex.Shared.SessionStorage;

/// <summary>
/// This helper interface provides an generic list retreival for parameters
/// that allow users to select from a list of named items
/// </summary>
public interface ISessionPropertyHelper
{
    /// <summary>
    /// Each method returns the names a user may pick from for one kind of parameter.
    /// </summary>
    List<string> GetChannelNames();
    List<string> GetChannelDeliveryMethods();
    List<string> GetInteractionNames();
    List<string> GetOfferNames();
    List<string> GetAudienceOutputs();
    List<string> GetStateNames();
    List<string> GetActivityNames();

    /// <summary>
    /// Returns default(T) when the parameter is absent or has no value.
    /// </summary>
    T? GetConfigRawValueOrDefault<T>(string parameterName);
}
