/*
 * Shared base for trigger criteria, giving them database access, a link to their owning trigger
 * and an undo history. Initialise stores the connection details that DBAccess and QueryGenerator
 * read from, so both stay null until it has been called. Subclasses supply the actual check and
 * the reset.
 */
namespace PelneRex.Resonance.Process.Triggers
{
    using System;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Validation;
    using PelneRex.Shared.DatabaseAccess;
    using PelneRex.Resonance.QueryGenerator;
    using PelneRex.Resonance.DatabaseMapping;

    public abstract class TriggerCriteriaBase : SerializorBase, ITriggerCriteria
    {
        #region Properties
        protected DatabaseConnectionDetails ConnectionDetails { get; set; }

        /// <summary>
        /// Returns the database access for connecting to the database
        /// </summary>
        protected IDatabaseAccess DBAccess
        {
            get
            {
                // Null until Initialise has been given connection details; subclasses that query
                // the database rely on that call coming first.
                return (ConnectionDetails == null ? null : ConnectionDetails.DatabaseObjects.DatabaseAccess);
            }
        }

        protected IQueryGenerator QueryGenerator
        {
            get
            {
                return (ConnectionDetails == null ? null : ConnectionDetails.DatabaseObjects.QueryGenerator);
            }
        }
        
        #endregion

        #region Initialisation
        public void Initialise(DatabaseConnectionDetails connectionDetails)
        {
            ConnectionDetails = connectionDetails;
        }
        #endregion

        /// <summary>
        /// Gets or sets the trigger which contains this criteria
        /// </summary>
        [ParentSerializorObject]
        public ITrigger Parent
        {
            get;
            set;
        }

        /// <summary>
        /// Once the criteria belongs to a trigger, its edits go into that trigger's undo history
        /// instead of its own.
        /// </summary>
        public override UndoRedoManager UndoRedoManager
        {
            get
            {
                if (Parent == null)
                {
                    return base.UndoRedoManager;
                }
                else
                {
                    return Parent.UndoRedoManager;
                }
            }
        }

        public abstract bool HasCriteriaBeenMet();
        public abstract void Reset();

        public virtual Guid? DatabaseID
        {
            // No database by default; criteria that read one override this.
            get { return null; }
        }
    }
}
