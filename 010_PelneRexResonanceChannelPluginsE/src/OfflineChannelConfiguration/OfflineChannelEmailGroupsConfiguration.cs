namespace PelneRex.Resonance.ChannelPlugins.Eloqua.OfflineChannelConfiguration
{
    /// <summary>
    /// Offline channel email groups configuration model.
    /// </summary>
    public class OfflineChannelEmailGroupsConfiguration : OfflineChannelConfigurationBase
    {
        /// <inherit-doc/>
        public override string OperationType
        {
            // Type name used as the operation key; renaming the class changes it.
            get => nameof(OfflineChannelEmailGroupsConfiguration);
        }
    }
}
