using System;
using System.Collections.ObjectModel;
using PelneRex.Resonance.Designer;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// An edit of an interaction's workflow that is not a single property change, such as a new
    /// choice of an activity's inputs (ChangeInputs). Setting NewInputSamples, NewInputMeta or
    /// NewFulfillmentInputs records the activity's current list of that kind as the old one, so
    /// the action must be filled in before the activity takes the new list; Undo puts the old
    /// lists back and Redo the new ones.
    /// </summary>
    public class InteractionUndoRedoAction : UndoRedoActionBase, IUndoRedoActionInteraction
    {
        private ObservableCollection<DataflowInput> _newInputSamples;
        private ObservableCollection<MetadataInput> _newInputMeta;
        private ObservableCollection<FulfillmentInput> _newFulfillmentInputs;

        public InteractionUndoRedoAction(Interaction interaction, InterationActionType actionType)
        {
            this.Interaction = interaction;
            this.ActionType = actionType;
        }

        /// <summary>
        /// A change of the whole diagram (ReplaceDiagram): Undo puts the old diagram back, Redo the new one.
        /// </summary>
        public InteractionUndoRedoAction(Interaction interaction, InterationActionType actionType, DesignerDiagram oldDiagram, DesignerDiagram newDiagram)
            : this(interaction, actionType)
        {
            this.OldDiagram = oldDiagram;
            this.NewDiagram = newDiagram;
        }

        public DesignerDiagram OldDiagram { get; }

        public DesignerDiagram NewDiagram { get; }

        public Interaction Interaction { get; }

        public InterationActionType ActionType { get; }

        public WorkflowAssociation WorkflowAssociation { get; set; }

        public IInteractionActivity Activity { get; set; }

        public Guid? WorkflowAssociationID => this.WorkflowAssociation?.ID;

        public Guid? ActivityID => this.Activity?.ID;

        public ObservableCollection<DataflowInput> OldInputSamples { get; private set; }

        public ObservableCollection<DataflowInput> NewInputSamples
        {
            get { return this._newInputSamples; }
            set
            {
                this.OldInputSamples = (this.Activity as IDataflowInputs)?.InputSamples;
                this._newInputSamples = value;
            }
        }

        public ObservableCollection<MetadataInput> OldInputMeta { get; private set; }

        public ObservableCollection<MetadataInput> NewInputMeta
        {
            get { return this._newInputMeta; }
            set
            {
                this.OldInputMeta = (this.Activity as IDataflowInputs)?.InputMeta;
                this._newInputMeta = value;
            }
        }

        public ObservableCollection<FulfillmentInput> OldFulfillmentInputs { get; private set; }

        public ObservableCollection<FulfillmentInput> NewFulfillmentInputs
        {
            get { return this._newFulfillmentInputs; }
            set
            {
                this.OldFulfillmentInputs = (this.Activity as IDataflowInputs)?.FulfillmentInputs;
                this._newFulfillmentInputs = value;
            }
        }

        /// <summary>
        /// For example "Change Inputs of Send email", or "Change Inputs" for an unnamed activity.
        /// </summary>
        public override string ActionName
        {
            get
            {
                string action = this.ActionType == InterationActionType.ChangeInputs ? "Change Inputs" : this.ActionType.ToString();
                return string.IsNullOrWhiteSpace(this.Activity?.Name) ? action : action + " of " + this.Activity.Name;
            }
        }

        public override void Undo()
        {
            if (this.ActionType == InterationActionType.ReplaceDiagram)
            {
                this.ApplyDiagram(this.OldDiagram);
                return;
            }
            this.Apply(this.OldInputSamples, this.OldInputMeta, this.OldFulfillmentInputs);
        }

        public override void Redo()
        {
            if (this.ActionType == InterationActionType.ReplaceDiagram)
            {
                this.ApplyDiagram(this.NewDiagram);
                return;
            }
            this.Apply(this.NewInputSamples, this.NewInputMeta, this.NewFulfillmentInputs);
        }

        private void ApplyDiagram(DesignerDiagram diagram)
        {
            if (!(this.UndoRedoManager?.IsUndoRedoEnabled ?? false) || this.UndoRedoManager.IsUndoRedoInOperation)
            {
                return;
            }
            try
            {
                this.UndoRedoManager.IsUndoRedoInOperation = true;
                this.Interaction.Diagram = diagram;
            }
            finally
            {
                this.UndoRedoManager.IsUndoRedoInOperation = false;
            }
        }

        /// <summary>
        /// Sets only the kinds of input that this action recorded. Like the other undo actions it
        /// does nothing without an enabled manager or while another undo or redo runs.
        /// </summary>
        private void Apply(ObservableCollection<DataflowInput> samples, ObservableCollection<MetadataInput> meta, ObservableCollection<FulfillmentInput> fulfillmentInputs)
        {
            var inputs = this.Activity as IDataflowInputs;
            if (inputs == null || !(this.UndoRedoManager?.IsUndoRedoEnabled ?? false) || this.UndoRedoManager.IsUndoRedoInOperation)
            {
                return;
            }
            try
            {
                this.UndoRedoManager.IsUndoRedoInOperation = true;
                if (this._newInputSamples != null)
                {
                    inputs.InputSamples = samples;
                }
                if (this._newInputMeta != null)
                {
                    inputs.InputMeta = meta;
                }
                if (this._newFulfillmentInputs != null)
                {
                    inputs.FulfillmentInputs = fulfillmentInputs;
                }
                inputs.RaiseInputCollectionChange();
            }
            finally
            {
                this.UndoRedoManager.IsUndoRedoInOperation = false;
            }
        }
    }
}
