/*
 * A modal window for choosing values for one IDecisionAttribute. EditAttribute and
 * IsLoadingAttributeValues are dependency properties so the XAML can bind to them. Routed command
 * CanExecute and Executed events are re-raised on the Owner window, which lets commands handled
 * there also work inside this dialog. OK and Cancel set DialogResult, which closes a window opened
 * with ShowDialog and becomes its return value. Exceptions in every handler are reported through
 * AppMessageExceptionHandler rather than escaping the event.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Resonance.ClientFramework;
using Telerik.Windows.Controls;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Messages;
using PelneRex.Shared;
using PelneRex.Client.Globalization;

namespace PelneRex.Resonance.ClientFramework.DecisionRuleDesigner
{
    /// <summary>
    /// DecisionRuleValueChooserWindow window
    /// </summary>
    public partial class DecisionRuleValueChooserWindow : Window
    {
        /// <summary>
        /// This defaults to null until the constructor assigns the attribute passed in.
        /// </summary>
        public static readonly DependencyProperty EditAttributeProperty =
            DependencyProperty.Register("EditAttribute", typeof(IDecisionAttribute), typeof(DecisionRuleValueChooserWindow),
                new PropertyMetadata(null));

        /// <summary>
        /// This defaults to false. No code in this file changes it, so it changes only through
        /// bindings or outside callers.
        /// </summary>
        public static readonly DependencyProperty IsLoadingAttributeValuesProperty =
            DependencyProperty.Register("IsLoadingAttributeValues", typeof(Boolean), typeof(DecisionRuleValueChooserWindow),
                new PropertyMetadata(false));

        /// <summary>
        /// The constructor assigns editAttribute to EditAttribute.
        /// </summary>
        public DecisionRuleValueChooserWindow(IDecisionAttribute editAttribute)
        {
            this.InitializeComponent();
            this.EditAttribute = editAttribute;
        }

        public IDecisionAttribute EditAttribute
        {
            get { return (IDecisionAttribute)GetValue(EditAttributeProperty); }
            set { SetValue(EditAttributeProperty, value); }
        }

        public Boolean IsLoadingAttributeValues
        {
            get { return (Boolean)GetValue(IsLoadingAttributeValuesProperty); }
            set { SetValue(IsLoadingAttributeValuesProperty, value); }
        }

        private void CommandManager_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // To support commands that propagated up from the window to the window's owner.
                if (this.Owner != null)
                {
                    // The same args object is passed to the owner, so a CanExecute result or
                    // Handled flag set by the owner's handlers is seen by the original command
                    // source. With no owner, nothing is forwarded.
                    this.Owner.RaiseEvent(e);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CommandManager_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // To support commands that propagated up from the window to the window's owner.
                if (this.Owner != null)
                {
                    this.Owner.RaiseEvent(e);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Setting DialogResult throws InvalidOperationException if the window was not
                // shown modally. That exception goes to the catch below.
                this.DialogResult = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.DialogResult = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
