using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.Plugins;

namespace PelneRex.Resonance.ClientFramework.SubscriptionGroupDesigner
{
    /// <summary>
    /// A subscription group's designer, loaded from a client plugin and picked by the group's type or by
    /// SupportedSubscriptionGroupName.
    /// </summary>
    public interface ISubscriptionGroupDesigner : IUserInterfacePlugin
    {
        IClientPageHost PageHost { get; set; }

        void OnInitialise(ISubscriptionGroup subscriptionGroup);

        bool IsUsingNewSupported { get; }

        bool IsUseExistingSupported { get; }

        string SupportedSubscriptionGroupName { get; }
    }
}
