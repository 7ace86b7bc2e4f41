namespace PelneRex.Shared.Globalization
{
    /// <summary>
    /// This interface should always be supported by objects implementing IResource.
    /// </summary>
    public interface IInvariantMessage
    {
        /// <summary>
        /// Message text kept independent of culture, alongside whatever localized text the
        /// implementing object carries.
        /// </summary>
        string InvariantMessage { get; set; }
    }
}
