using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Shared.DataManagement
{
    /// <summary>
    /// The collection of data management projects.
    /// </summary>
    public class DataManagementProjects : BaseSerializationCollection<DataManagementProject>
    {
        /// <summary>
        /// Gets whether this collection is allowed to be cached by clients.
        /// </summary>
        public override bool CanCacheClientSide
        {
            get
            {
                // Clients must not cache this collection and fetch it from the server instead.
                return false;
            }
        }

        /// <summary>
        /// Gets whether this collection type and the items within it may support attachments.
        /// </summary>
        public override bool AreAttachmentsSupported
        {
            get
            {
                // Enables the icon attachment handled by each project's GetAttachment and
                // ApplyAttachment.
                return true;
            }
        }
    }
}
