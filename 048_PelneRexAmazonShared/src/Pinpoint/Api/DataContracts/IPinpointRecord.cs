namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts
{
    /// <summary>
    /// A recipient entry of a Pinpoint message (an address or an endpoint) that carries its own
    /// substitution values.
    /// </summary>
    public interface IPinpointRecord
    {
        PinpointSubstitutions Substitutions { get; }

        /// <summary>
        /// Sets the values of one substitution, replacing any values it had.
        /// </summary>
        void AddOrUpdateSubstitution(string name, params object[] values);
    }
}
