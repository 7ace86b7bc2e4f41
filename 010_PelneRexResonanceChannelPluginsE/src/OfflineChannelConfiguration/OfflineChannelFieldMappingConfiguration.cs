namespace PelneRex.Resonance.ChannelPlugins.Eloqua.OfflineChannelConfiguration
{
    /// <summary>
    /// Offline channel field mapping configuration model.
    /// </summary>
    public class OfflineChannelFieldMappingConfiguration : OfflineChannelConfigurationBase
    {
        /// <inherit-doc/>
        public override string OperationType
        {
            // Type name used as the operation key; renaming the class changes it.
            get => nameof(OfflineChannelFieldMappingConfiguration);
        }
    }
}
