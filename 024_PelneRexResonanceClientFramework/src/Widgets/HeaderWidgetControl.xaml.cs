/*
 * Displays a widget's header text and lets the user edit it in place. Edit mode is held in the
 * IsInEditMode dependency property. It starts on the EditItem command, on a double-click when the
 * enclosing widgets page allows configuration, or once on load when the widget asks for it. It
 * ends when the text box loses focus or Return or Escape is pressed. While editing, each text
 * change raises WidgetUpdatedEvent. Each handler catches its own exceptions and passes them to the
 * UI exception handler, so no error escapes the event.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.PageParts;
using PelneRex.Shared;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Plugins;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    /// <summary>
    /// Interaction logic for HeaderWidgetControl.xaml
    /// </summary>
    public partial class HeaderWidgetControl : UserControl
    {
        public HeaderWidgetControl()
        {
            this.InitializeComponent();
        }

        public static readonly DependencyProperty WidgetProperty = DependencyProperty.Register("Widget", typeof(HeaderWidget), typeof(HeaderWidgetControl), new PropertyMetadata(null));
        public static readonly DependencyProperty IsInEditModeProperty = DependencyProperty.Register("IsInEditMode", typeof(bool), typeof(HeaderWidgetControl), new PropertyMetadata(false));

        public bool IsInEditMode
        {
            get { return (bool)GetValue(IsInEditModeProperty); }
            set { this.SetValue(IsInEditModeProperty, value); }
        }

        public HeaderWidget Widget
        {
            get { return (HeaderWidget)this.GetValue(WidgetProperty); }
            set { this.SetValue(WidgetProperty, value); }
        }

        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Only EditItem is enabled here; for any other command CanExecute is left
                // untouched.
                if (e.Command == ResonanceCommands.EditItem)
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.EditItem)
                {
                    // SetCurrentValue changes the value without replacing a binding or local value
                    // on the property, which a plain SetValue would overwrite.
                    this.SetCurrentValue(IsInEditModeProperty, true);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void headerTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Losing focus ends editing; the text itself is not touched here.
                this.SetCurrentValue(IsInEditModeProperty, false);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void headerTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // Acts only when the text box becomes visible, giving it focus and selecting all
                // text so typing replaces the whole header.
                if (e.NewValue is bool && (bool)e.NewValue)
                {
                    (sender as TextBox).Focus();
                    (sender as TextBox).SelectAll();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void headerTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape leaves edit mode exactly as Return does; nothing here restores the
                // earlier text.
                if (e.Key == Key.Return || e.Key == Key.Escape)
                {
                    this.SetCurrentValue(IsInEditModeProperty, false);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void mainContentControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A double-click edits only inside a WidgetsPagePart that allows configuration;
                // with no such ancestor, nothing happens.
                var parentWidgetsPage = UIHelper.GetParentByType<WidgetsPagePart>(this);
                if (parentWidgetsPage != null && parentWidgetsPage.IsConfigurationAllowed)
                {
                    this.SetCurrentValue(IsInEditModeProperty, true);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ContentControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.Widget != null && this.Widget.OpenInEditMode)
                {
                    // The flag is cleared before entering edit mode, so a later Loaded event does
                    // not reopen the editor.
                    Widget.OpenInEditMode = false;
                    this.SetCurrentValue(IsInEditModeProperty, true);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ContentControl_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            try
            {
                var contentControl = sender as ContentControl;
                if (contentControl != null && contentControl.ContextMenu != null)
                {
                    contentControl.Focus();
                    // A context menu is not part of the element's visual tree and does not inherit
                    // its DataContext. The widget is therefore set as the menu's DataContext
                    // before it opens.
                    contentControl.ContextMenu.DataContext = this.Widget;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void headerTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Only text changes made while IsInEditMode is true raise WidgetUpdatedEvent, with
                // this control as its source.
                if (this.IsInEditMode)
                {
                    this.RaiseEvent(new RoutedEventArgs(ResonanceEvents.WidgetUpdatedEvent, this));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
