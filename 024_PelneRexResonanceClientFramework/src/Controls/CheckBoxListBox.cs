/*
 * A ListBox that writes check-box state back through its items binding. Checked and Unchecked
 * events bubbling up from any contained CheckBox trigger an explicit UpdateSource on whichever
 * single binding or MultiBinding supplies ItemsSource.
 */
namespace PelneRex.Resonance.ClientFramework.Controls
{
    using PelneRex.Shared;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    public class CheckBoxListBox : ListBox
    {
        static CheckBoxListBox()
        {
            // Tell WPF to use the theme's specific style instead of its default style
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(CheckBoxListBox),
                new FrameworkPropertyMetadata(typeof(CheckBoxListBox)));
        }

        public CheckBoxListBox()
        {
            // Handling checkbox state changes to ensure bindings update correctly
            this.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(this.OnCheckBoxChecked));
            // Unchecked goes to the same handler, so a toggle in either direction pushes the
            // source update.
            this.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(this.OnCheckBoxChecked));
        }

        private void OnCheckBoxChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // This ensures the binding source (ViewModel) is updated when toggled
                BindingExpression expression = this.GetBindingExpression(ListBox.ItemsSourceProperty);
                // Falls back to a MultiBinding when ItemsSource is not set by a plain Binding.
                // With neither, nothing happens. Exceptions go to the shared UI exception handler.
                if (expression != null)
                {
                    expression.UpdateSource();
                }
                else
                {
                    MultiBindingExpression multiExpression = BindingOperations.GetMultiBindingExpression(this, ListBox.ItemsSourceProperty);
                    if (multiExpression != null)
                    {
                        multiExpression.UpdateSource();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
