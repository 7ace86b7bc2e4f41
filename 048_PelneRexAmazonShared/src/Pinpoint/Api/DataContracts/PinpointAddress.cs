/*
 * A message address record for Pinpoint. Its channel type is fixed when the record is built, and
 * the record carries named substitution values that are serialized under the Substitutions key.
 */
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

public class PinpointAddress : IPinpointRecord
{
    public PinpointAddress(PinpointCampaignConfigurationType channelType = PinpointCampaignConfigurationType.Email)
    {
        Substitutions = new();
        // The enum name is stored in upper case, so the default Email becomes "EMAIL".
        ChannelType = channelType.ToString().ToUpper();
    }

    [JsonProperty("ChannelType")]
    public string? ChannelType { get; set; }

    /// <summary>
    /// A repeated name keeps one entry holding the latest values.
    /// </summary>
    public void AddOrUpdateSubstitution(string name, params object[] values)
    {
        if (!Substitutions.ContainsKey(name))
        {
            Substitutions.Add(name, values);
        }
        else
        {
            Substitutions[name] = values;
        }
    }

    /// <summary>
    /// Get-only: the instance created in the constructor is the one every update changes.
    /// </summary>
    [JsonProperty("Substitutions")]
    public PinpointSubstitutions Substitutions { get; }
}
