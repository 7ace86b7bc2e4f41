using System.Collections.Generic;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// Base of the serializable application objects (processes, blocks, actions, content, offers,
    /// activities) that refer to database tables. At this level an object refers to no table and
    /// has no runtime session issues of its own; subclasses override both members and call the
    /// base first.
    /// </summary>
    public abstract class CommonObjectBase : SerializorBase, IValidateDatabaseObjects
    {
        /// <summary>
        /// The runtime session checks of the serializor, followed by this object's own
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
