using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    public abstract class IdentityObject : IIdentityObject, IVisitor, IVisitorIDContainer, IDeviceIDContainer, ISessionIDContainer
    {
        public string DeviceID { get; set; }

        public IdentityLookup Identity { get; set; }

        /// <summary>
        /// Backed by Identity: reads give null while Identity is unset, and writes are silently
        /// dropped until Identity is assigned.
        /// </summary>
        string IVisitorIDContainer.VisitorID
        {
            get
            {
                return Identity?.VisitorID;
            }
            set
            {
                if (Identity != null)
                {
                    Identity.VisitorID = value;
                }
            }
        }

        /// <summary>
        /// Decrypts VisitorID in place and does nothing without Identity. Call it once, since a
        /// second call passes the already decrypted value back through decryption.
        /// </summary>
        public void DecryptVisitorID()
        {
            if (Identity != null)
            {
                Identity.VisitorID = WebConfigurationHelper.GetDecryptedVisitorID(Identity.VisitorID);
            }
        }

        public string SessionID { get; set; }

        public TrackingMode TrackingMode { get; set; }

        /// <summary>
        /// FALSE on certain (very old) data pipelines which do not need to call UpdateVisitorProfile directly
        /// but don't need to merge our incoming properties with existing properties either. 
        /// </summary>
        public bool EnableProfileMergeUpdate { get; set; } = true;
    }
}
