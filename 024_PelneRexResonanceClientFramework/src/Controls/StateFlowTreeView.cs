/*
 * A tree view for editing fulfillment state flows. Class-level handlers are registered once for
 * the type. They let any element inside the tree raise three commands that mark a state as a
 * positive end, transitional or negative end state. They also make focus landing inside a state's
 * item select that item. Each command takes the state's FulfillmentStateViewModel as its parameter
 * and writes the new type straight into its InnerState.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Shared;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class StateFlowTreeView : TreeView
    {
        /// <summary>
        /// Defaults to null. The control's template and bindings read the flow through the
        /// StateFlow wrapper below.
        /// </summary>
        public static readonly DependencyProperty StateFlowProperty = DependencyProperty.Register("StateFlow", typeof(FulfillmentStateFlow), typeof(StateFlowTreeView),
            new UIPropertyMetadata(null));

        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(StateFlowTreeView), new PropertyMetadata(false));

        public FulfillmentStateFlow StateFlow
        {
            get
            {
                return (FulfillmentStateFlow)GetValue(StateFlowProperty);
            }
            set
            {
                SetValue(StateFlowProperty, value);
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return (bool)GetValue(IsReadOnlyProperty);
            }
            set
            {
                SetValue(IsReadOnlyProperty, value);
            }
        }

        /// <summary>
        /// Runs once per type, so the handlers registered here apply to every StateFlowTreeView
        /// instance with no per-instance wiring. Commands raised by elements inside the tree bubble
        /// up to these bindings.
        /// </summary>
        static StateFlowTreeView()
        {
            // Points default style lookup at this type, so the control takes its template from a
            // style keyed by StateFlowTreeView rather than from the base tree view's style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(StateFlowTreeView), new FrameworkPropertyMetadata(typeof(StateFlowTreeView)));
            // GotFocus bubbles, so this handler fires for focus landing on any descendant, not
            // only on the tree itself.
            EventManager.RegisterClassHandler(typeof(StateFlowTreeView), UIElement.GotFocusEvent, (RoutedEventHandler)OnGotFocus);
            CommandManager.RegisterClassCommandBinding(typeof(StateFlowTreeView),
                new CommandBinding(
                    ResonanceCommands.SetFulfillmentStatePositive,
                    OnSetPositiveExecuted,
                    OnCanSetPositiveExecute));
            CommandManager.RegisterClassCommandBinding(typeof(StateFlowTreeView),
                new CommandBinding(
                    ResonanceCommands.SetFulfillmentStateTransitional,
                    OnSetTransitionalExecuted,
                    OnCanSetTransitionalExecute));
            CommandManager.RegisterClassCommandBinding(typeof(StateFlowTreeView),
                new CommandBinding(
                    ResonanceCommands.SetFulfillmentStateNegative,
                    OnSetNegativeExecuted,
                    OnCanSetNegativeExecute));
        }

        /// <summary>
        /// CanExecute stays at its default of false when the parameter is not a
        /// FulfillmentStateViewModel or has no InnerState. Otherwise the command is disabled only
        /// when the state is already a positive end state.
        /// </summary>
        private static void OnCanSetPositiveExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (e.Parameter is FulfillmentStateViewModel &&
                (e.Parameter as FulfillmentStateViewModel).InnerState != null)
            {
                e.CanExecute = !((e.Parameter as FulfillmentStateViewModel).InnerState.StateType == eFulfillmentStateType.PositiveEndState);
            }
        }

        /// <summary>
        /// Same guard as above. The command is enabled unless the state is already transitional.
        /// </summary>
        private static void OnCanSetTransitionalExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (e.Parameter is FulfillmentStateViewModel &&
                (e.Parameter as FulfillmentStateViewModel).InnerState != null)
            {
                e.CanExecute = ((e.Parameter as FulfillmentStateViewModel).InnerState.StateType != eFulfillmentStateType.TransitionalState);
            }
        }

        /// <summary>
        /// Same guard as above. The command is enabled unless the state is already a negative end
        /// state.
        /// </summary>
        private static void OnCanSetNegativeExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (e.Parameter is FulfillmentStateViewModel &&
                (e.Parameter as FulfillmentStateViewModel).InnerState != null)
            {
                e.CanExecute = !((e.Parameter as FulfillmentStateViewModel).InnerState.StateType == eFulfillmentStateType.NegativeEndState);
            }
        }

        /// <summary>
        /// Overwrites the state type without checking its current value. The matching CanExecute
        /// handler is what disables the command when nothing would change, and an invalid parameter
        /// is ignored silently.
        /// </summary>
        private static void OnSetPositiveExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Parameter is FulfillmentStateViewModel &&
                (e.Parameter as FulfillmentStateViewModel).InnerState != null)
            {
                (e.Parameter as FulfillmentStateViewModel).InnerState.StateType = eFulfillmentStateType.PositiveEndState;
            }
        }

        private static void OnSetTransitionalExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Parameter is FulfillmentStateViewModel &&
                (e.Parameter as FulfillmentStateViewModel).InnerState != null)
            {
                (e.Parameter as FulfillmentStateViewModel).InnerState.StateType = eFulfillmentStateType.TransitionalState;
            }
        }

        private static void OnSetNegativeExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Parameter is FulfillmentStateViewModel &&
                (e.Parameter as FulfillmentStateViewModel).InnerState != null)
            {
                (e.Parameter as FulfillmentStateViewModel).InnerState.StateType = eFulfillmentStateType.NegativeEndState;
            }
        }

        /// <summary>
        /// Keeps the tree's selection in step with focus. When focus lands on an element whose
        /// DataContext is a state view model, the item for that view model is selected.
        /// </summary>
        private static void OnGotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is StateFlowTreeView &&
                    e.OriginalSource is FrameworkElement)
                {
                    var fe = (FrameworkElement)e.OriginalSource;
                    if (fe.DataContext is FulfillmentStateViewModel)
                    {
                        // Walks up visual parents to the nearest TreeView of any kind, which in
                        // nested trees can be an inner one rather than sender. If none is found,
                        // the loop ends at null and nothing is selected.
                        var parent = VisualTreeHelper.GetParent(fe);
                        while (parent != null && !(parent is TreeView))
                        {
                            parent = VisualTreeHelper.GetParent(parent);
                        }
                        if (parent is TreeView)
                        {
                            UIHelper.SelectTreeViewItem((TreeView)parent, fe.DataContext);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to the shared UI handler instead of escaping the focus event.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
