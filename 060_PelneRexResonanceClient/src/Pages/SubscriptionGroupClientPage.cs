/*
 * Binds the generic SerializorClientPage base to ISubscriptionGroup, adding no behavior of its
 * own.
 */
namespace PelneRex.Resonance.Client.Pages
{
    using PelneRex.Resonance.ClientFramework;
    using PelneRex.Resonance.Process.Interactions.Channels;

    public class SubscriptionGroupClientPage : SerializorClientPage<ISubscriptionGroup>
    {
        /// <summary>
        /// Public parameterless constructor; only runs the base constructor.
        /// </summary>
        public SubscriptionGroupClientPage() { }
    }
}
