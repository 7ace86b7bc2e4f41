using PelneRex.Shared.Order;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// Configuration item that is serialized, ordered and validated against database objects.
    /// </summary>
    public interface IConfigurationCollectionItem : ISerializationCollectionItem, IOrderedObject, IValidateDatabaseObjects
    {
        /// <summary>
        /// Contains the linked org nodes for security purposes.
        /// </summary>
        ObservableCollection<IOrganizationNode> LinkedNodes { get; set; }

        /// <summary>
        /// Indicates whether this object is enabled for use by the current user, depending on their roles and organization nodes.
        /// This is not stored in the XML and is always calculated at runtime.
        /// </summary>
        bool IsEnabledForCurrentUser { get; set; }
    }
}
