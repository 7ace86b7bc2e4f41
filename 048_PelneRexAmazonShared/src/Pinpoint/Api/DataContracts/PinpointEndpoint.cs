/*
 * Holds the substitution values for one endpoint, which Newtonsoft serializes under the
 * Substitutions key.
 */
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts
{
    public class PinpointEndpoint : IPinpointRecord
    {
        public PinpointEndpoint()
        {
            // The collection is created here because the property has no setter, so callers can
            // always add to it.
            Substitutions = new PinpointSubstitutions();
        }

        [JsonProperty("Substitutions")]
        public PinpointSubstitutions Substitutions { get; }

        /// <summary>
        /// Adds the values under name, or replaces the existing entry, so a repeated name keeps
        /// only the latest values.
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
    }
}
