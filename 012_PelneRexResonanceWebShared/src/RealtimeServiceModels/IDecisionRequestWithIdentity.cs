/*
 * Joins the visitor, its ID containers and an identity lookup to the dynamic content request.
 */
namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels
{
    public interface IDecisionRequestWithIdentity : IVisitor, IVisitorIDContainer, IDeviceIDContainer, ISessionIDContainer
    {
        IdentityLookup Identity { get; set; }

        DynamicContentRequest DecisionRequest { get; set; }
    }
}
