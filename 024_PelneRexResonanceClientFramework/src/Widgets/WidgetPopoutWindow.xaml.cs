/*
 * Shows one widget in its own window through the widgetsPagePart element and can send it back to
 * the main page host. ShowWidget places the widget and sizes the window from its designer panel.
 * Commands for removing or snapping back the widget are enabled and handled here, while the
 * window-level CanExecute and Executed handlers re-raise their events on the owner window. Every
 * close, whether by the user or by these commands, passes through BeforePageClosed, whose
 * dirty-workspace check can cancel it. Event handlers report errors through
 * AppMessageExceptionHandler, whereas the public methods wrap them in their own exceptions.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.PageParts;
using PelneRex.Shared.Diagram;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Shared.Serialization;
using System.ComponentModel;
using PelneRex.Shared;
using PelneRex.Resonance.ClientFramework.Controls;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    /// <summary>
    /// Used for popping widgets out into external windows.
    /// </summary>
    public partial class WidgetPopoutWindow : ClientPageWindow
    {
        public WidgetPopoutWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reports true only for a FileStorageItem whose ID equals that of the object attached to
        /// the shown widget; any other item type, or a widget without an attached object, gives
        /// false.
        /// </summary>
        public override bool ContainsItem(object item)
        {
            try
            {
                if (item is FileStorageItem fsi)
                {
                    // Check if our widget currently has this item.
                    if (widgetsPagePart?.SingleWidget?.AttachedObject != null &&
                        widgetsPagePart?.SingleWidget?.AttachedObject.ID == fsi.ID)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                throw new PagePelneRexException("Failed to check whether StorageItem provided is within the widget popout window", ex);
            }
        }

        /// <summary>
        /// The result decides whether the window may close; Window_Closing cancels the close when
        /// it is false.
        /// </summary>
        public override bool BeforePageClosed(bool useRecoveryStorage)
        {
            try
            {
                // Check for dirty workspace
                if (widgetsPagePart != null)
                {
                    return widgetsPagePart.CheckForDirtyWorkspace(useRecoveryStorage: false);
                }

                // With no page part there is nothing unsaved, so closing is allowed.
                return true;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToCleanUpPageBeforeItIsClosed(ex);
            }
        }

        public void ShowWidget(IWidget widget)
        {
            try
            {
                // Set widget to be the one displayed in this window.
                widgetsPagePart.SingleWidget = widget;

                // Determine the size to set the window to.
                ISupportsDesignerPanel widgetPanel = null;
                // The size comes from the attached object when the widget displays one, otherwise
                // from the widget itself; if neither supports a designer panel, or the panel has
                // no height, the window keeps its size.
                if (widget.IsUsingAttachedObject &&
                    widget.AttachedObject is ISupportsDesignerPanel widgetPanelA)
                {
                    widgetPanel = widgetPanelA;
                }
                else if (widget is ISupportsDesignerPanel widgetPanelB)
                {
                    widgetPanel = widgetPanelB;
                }
                if (widgetPanel != null)
                {
                    if (widgetPanel.PanelHeight.HasValue)
                    {
                        // Only the height follows the panel; the current width is passed back
                        // unchanged.
                        this.SetWindowSize(new Size(this.Width, widgetPanel.PanelHeight.Value), true);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new WidgetUserException("Failed to show the widget provided in the popout window", ex);
            }
        }

        private void Control_SnapCurrentWidgetBack()
        {
            try
            {
                // Get the object of the current widget.
                ISerializor serializorObject = null;
                // A widget that uses an attached object is sent back as that object; otherwise the
                // widget is itself the object to navigate to.
                if (widgetsPagePart.SingleWidget.IsUsingAttachedObject)
                {
                    serializorObject = widgetsPagePart.SingleWidget.AttachedObject;
                }
                else
                {
                    serializorObject = widgetsPagePart.SingleWidget;
                }

                // Naviagte to the object in the host window.
                widgetsPagePart.SingleWidget = null;
                // The widget has already been detached from this window's page part before the
                // host navigates to its object, and this window closes only after navigation
                // returns.
                var pageHost = ClientSessionHelper.ClientPageHost;
                pageHost.NavigateToObject(serializorObject, new Dictionary<string, object>() {
                    { "useActualObject", true },
                    { "retainPersistenceState", true },
                    { "showAdvancedProperties", true },
                });

                // Close this window.
                this.Close();
            }
            catch (Exception ex)
            {
                throw new WidgetUserException("Failed to snap the widget back into a designer", ex);
            }
        }

        /// <summary>
        /// Commands not matched below leave CanExecute at its default of false.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ApplicationCommands.Close && e.Parameter is Window)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.RemoveWidget && widgetsPagePart != null && widgetsPagePart.SingleWidget != null)
                {
                    e.CanExecute = true;
                    // Marking the query handled stops it routing further, so this window alone
                    // decides whether RemoveWidget is available.
                    e.Handled = true;
                }
                else if (e.Command == ResonanceCommands.SnapWidgetBack && widgetsPagePart != null && widgetsPagePart.SingleWidget != null)
                {
                    // Snapping back needs something to navigate to: either the widget itself or a
                    // non-null attached object.
                    if (!widgetsPagePart.SingleWidget.IsUsingAttachedObject ||
                        (widgetsPagePart.SingleWidget.IsUsingAttachedObject && widgetsPagePart.SingleWidget.AttachedObject != null))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ShowGenerateClusteredAudienceOptions ||
                    e.Command == ResonanceCommands.ExportDatabaseRule ||
                    e.Command == ResonanceCommands.AddLinkedRulesToWorkspace)
                {
                    // These designer-only commands are enabled so that invoking them shows a
                    // status message telling the user to pop the rule back, instead of appearing
                    // disabled.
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
                if (e.Command == ApplicationCommands.Close)
                {
                    if (e.Parameter is Window window)
                    {
                        window.Close();
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveWidget)
                {
                    // Close popout window.
                    this.Close();
                }
                else if (e.Command == ResonanceCommands.SnapWidgetBack)
                {
                    Control_SnapCurrentWidgetBack();
                }
                else if (e.Command == ResonanceCommands.ShowGenerateClusteredAudienceOptions)
                {
                    statusBarOverlay.ShowStatus("Pop this rule back into a Rule Designer to generate a clustered audience");
                }
                else if (e.Command == ResonanceCommands.ExportDatabaseRule)
                {
                    statusBarOverlay.ShowStatus("Pop this rule back into a Rule Designer to export data");
                }
                else if (e.Command == ResonanceCommands.AddLinkedRulesToWorkspace)
                {
                    statusBarOverlay.ShowStatus("Pop this rule back into a Rule Designer to add any linked rules to a workspace");
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The page part falls back to the session's page host only when none has been set.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Set window to default page host if not set.
                if (this.widgetsPagePart.PageHost == null)
                {
                    this.widgetsPagePart.PageHost = ClientSessionHelper.ClientPageHost;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Re-raises the same event args on the owner window so that command bindings there
                // can answer; a window without an owner does nothing.
                Owner?.RaiseEvent(e);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Execution is forwarded the same way, letting the owner run commands this window
                // does not handle.
                Owner?.RaiseEvent(e);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // A false result from the dirty-workspace check cancels the close; if the check
                // throws, the error is reported and the window still closes.
                if (!this.BeforePageClosed(false))
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void WidgetPopoutWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                if (widgetsPagePart.SingleWidget != null && widgetsPagePart.SingleWidget.IsEditModeSupported)
                {
                    // Between 600 and 650 wide the edit mode is left as it is, so resizing near a
                    // threshold does not flip it back and forth: shrinking from 700 to 620 stays
                    // in edit mode, and edit mode switches off only below 600.
                    if (e.NewSize.Width < 600)
                    {
                        widgetsPagePart.SingleWidget.IsInEditMode = false;
                    }
                    else if (e.NewSize.Width > 650)
                    {
                        widgetsPagePart.SingleWidget.IsInEditMode = true;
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
