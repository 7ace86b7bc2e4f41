using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using PelneRex.Resonance.Process.Triggers;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    /// <summary>
    /// Edits the trigger of a workflow or of a wait-for-trigger activity: the fire time of a TriggerScheduleOnce,
    /// the recurrence (RecurrenceEditor) of a TriggerRecurrence; a manual or any other trigger has nothing to
    /// edit here. The edits go into the trigger through bindings; UpdateCurrentTriggerFromControls writes
    /// what is still pending (a text box that has not lost focus).
    /// </summary>
    public class TriggerEditor : ContentControl
    {
        public static readonly DependencyProperty TriggerProperty =
            DependencyProperty.Register(nameof(Trigger), typeof(ITrigger), typeof(TriggerEditor), new PropertyMetadata(null, OnTriggerChanged));

        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(TriggerEditor), new PropertyMetadata(false));

        public ITrigger Trigger
        {
            get { return (ITrigger)GetValue(TriggerProperty); }
            set { SetValue(TriggerProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>
        /// Writes the editing controls' pending values into the trigger; with validate set, a value the trigger
        /// refuses is left marked on its control.
        /// </summary>
        public void UpdateCurrentTriggerFromControls(bool validate)
        {
            if (Content is TextBox textBox)
            {
                var binding = textBox.GetBindingExpression(TextBox.TextProperty);
                binding?.UpdateSource();
                if (validate && binding != null && binding.HasError)
                    textBox.Focus();
            }
            else if (Content is RecurrenceEditor recurrenceEditor)
            {
                recurrenceEditor.GetBindingExpression(RecurrenceEditor.RecurrenceTypeProperty)?.UpdateSource();
                recurrenceEditor.GetBindingExpression(RecurrenceEditor.RecurrencePatternProperty)?.UpdateSource();
            }
        }

        private static void OnTriggerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TriggerEditor)d).BuildEditor(e.NewValue as ITrigger);
        }

        private void BuildEditor(ITrigger trigger)
        {
            var readOnly = new Binding(nameof(IsReadOnly)) { Source = this };
            switch (trigger)
            {
                case TriggerScheduleOnce scheduleOnce:
                    var timeBox = new TextBox();
                    timeBox.SetBinding(TextBox.TextProperty, new Binding(nameof(TriggerScheduleOnce.ExecutionTime))
                    {
                        Source = scheduleOnce,
                        Mode = BindingMode.TwoWay,
                        UpdateSourceTrigger = UpdateSourceTrigger.LostFocus,
                        ValidatesOnExceptions = true
                    });
                    timeBox.SetBinding(TextBoxBase.IsReadOnlyProperty, readOnly);
                    Content = timeBox;
                    break;
                case TriggerRecurrence recurrence:
                    var recurrenceEditor = new RecurrenceEditor();
                    recurrenceEditor.SetBinding(RecurrenceEditor.RecurrenceTypeProperty, new Binding(nameof(TriggerRecurrence.RecurrenceType)) { Source = recurrence, Mode = BindingMode.TwoWay });
                    recurrenceEditor.SetBinding(RecurrenceEditor.RecurrencePatternProperty, new Binding(nameof(TriggerRecurrence.RecurrencePattern)) { Source = recurrence, Mode = BindingMode.TwoWay });
                    recurrenceEditor.SetBinding(RecurrenceEditor.IsReadOnlyProperty, readOnly);
                    Content = recurrenceEditor;
                    break;
                default:
                    Content = null;
                    break;
            }
        }
    }
}
