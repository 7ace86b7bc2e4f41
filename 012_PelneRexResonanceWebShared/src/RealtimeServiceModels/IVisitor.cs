namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels
{
    /// <summary>
    /// A request or model that names a visitor: its visitor, device and session IDs.
    /// </summary>
    public interface IVisitor : IVisitorIDContainer, IDeviceIDContainer, ISessionIDContainer
    {
    }
}
