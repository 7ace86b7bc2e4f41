using PelneRex.Client.Exceptions;
using PelneRex.Shared;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for InlineEditTextBlock.xaml
    /// </summary>
    public partial class InlineEditTextBlock : UserControl
    {
        /// <summary>
        /// The storage for the Text Property
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text",
            typeof(string),
            typeof(InlineEditTextBlock),
            new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// Initializes a new instance of the InlineEditTextBlock class
        /// </summary>
        public InlineEditTextBlock()
        {
            this.InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Gets or sets the value for the Text Property
        /// </summary>
        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }

            set
            {
                SetValue(TextProperty, value);
            }
        }
        #endregion Properties

        /// <summary>
        /// Enters edit mode
        /// </summary>
        private void EnterEditMode()
        {
            // The TextBox sits in the same Grid cell as the TextBlock and is declared after it, so
            // showing it covers the read-only text.
            try
            {
                this.editButton.Visibility = Visibility.Collapsed;
                this.editTextBox.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                // Failures are wrapped and rethrown. editButton_Click catches and reports them.
                throw ClientPelneRexException.FailedToEnterEditMode(ex);
            }
        }

        /// <summary>
        /// Exits edit mode
        /// </summary>
        private void ExitEditMode()
        {
            try
            {
                // Exiting only hides the editor. The TextBox binding updates Text on every
                // keystroke, so edits are already stored and are kept on both Enter and Escape.
                this.editTextBox.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                // Failures are wrapped and rethrown. editTextBox_KeyDown catches and reports them.
                throw ClientPelneRexException.FailedToExitEditMode(ex);
            }
        }

        /// <summary>
        /// Handles the MouseEnter event of the TextBlock control of this control
        /// </summary>
        /// <param name="sender">The sender that triggered this event</param>
        /// <param name="e">The event arguments associated with the mouse action</param>
        private void TextBlock_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                // The Edit button appears only while the mouse is over the control.
                this.editButton.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Handles the MouseLeave event of the TextBlock control of this control
        /// </summary>
        /// <param name="sender">The sender that triggered this event</param>
        /// <param name="e">The event arguments associated with the mouse action</param>
        private void TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                this.editButton.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Handles the Click event of the EditButton control of this control
        /// </summary>
        /// <param name="sender">The sender that triggered this event</param>
        /// <param name="e">The event arguments associated with the button click</param>
        private void editButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.EnterEditMode();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the EditTextBox control of this control
        /// </summary>
        /// <param name="sender">The sender that triggered this event</param>
        /// <param name="e">The event arguments associated with the keyboard key action</param>
        private void editTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // If the user hits the enter or escape key, exit edit mode
                if (e.Key == Key.Enter || e.Key == Key.Escape)
                {
                    // Enter and Escape act the same and both keep the typed text.
                    this.ExitEditMode();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
