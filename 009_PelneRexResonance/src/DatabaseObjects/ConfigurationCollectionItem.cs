using System.Collections.Generic;
using System.Collections.ObjectModel;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// Base of the items of the administration collections (channels, audience definitions, ...):
    /// an item that may be linked to organisation nodes, which decide whether the current user
    /// may use it, and that refers to database tables. At this level an item refers to no table
    /// and has no runtime session issues of its own; subclasses override both members and call
    /// the base first.
    /// </summary>
    public abstract class ConfigurationCollectionItem : SerializationCollectionItem, IConfigurationCollectionItem
    {
        private ObservableCollection<IOrganizationNode> _linkedNodes = new ObservableCollection<IOrganizationNode>();
        private bool _isEnabledForCurrentUser = true;

        /// <summary>
        /// The organisation nodes the item is linked to; an item with none is open to everyone.
        /// </summary>
        [SerializorProperty("lNs")]
        public ObservableCollection<IOrganizationNode> LinkedNodes
        {
            get { return _linkedNodes; }
            set
            {
                if (_linkedNodes == value)
                {
                    return;
                }
                _linkedNodes = value ?? new ObservableCollection<IOrganizationNode>();
                RaisePropertyChanged("LinkedNodes");
            }
        }

        /// <summary>
        /// Whether the current user may use the item, worked out from the linked nodes when the
        /// collection is loaded; not serialized. True until worked out.
        /// </summary>
        public bool IsEnabledForCurrentUser
        {
            get { return _isEnabledForCurrentUser; }
            set
            {
                if (_isEnabledForCurrentUser == value)
                {
                    return;
                }
                _isEnabledForCurrentUser = value;
                RaisePropertyChanged("IsEnabledForCurrentUser");
            }
        }

        /// <summary>
        /// The runtime session checks of the serializor, followed by this item's own
        /// (RuntimeSessionIssues_Internal).
        /// </summary>
        public override List<string> RuntimeSessionIssues(SessionObjects sessionObjects)
        {
            var issues = base.RuntimeSessionIssues(sessionObjects);
            issues.AddRange(this.RuntimeSessionIssues_Internal(sessionObjects));
            return issues;
        }

        /// <summary>
        /// The issues found against the runtime session objects; none at this level.
        /// </summary>
        public virtual List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            return new List<string>();
        }

        /// <summary>
        /// Appends to missingObjects each referenced table not found in currentTables; this level
        /// refers to none.
        /// </summary>
        public virtual void ValidateDatabaseObjects(DatabaseTableCollection currentTables, List<MissingDatabaseObject> missingObjects, ISerializor parentSource)
        {
        }
    }
}
