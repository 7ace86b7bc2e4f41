/*
 * Shows a collection of database rules in a window, where each rule's item container holds a
 * DatabaseRuleWaterfallControl that the window can find and refresh. The window size is restored
 * in the constructor and saved on closing under one shared key. The start-on-load flag is read
 * from a user setting on the first Loaded event and written back on Closing. The RefreshItems
 * command is enabled only while the rule collection is non-empty, and running it calls Refresh on
 * every waterfall control found through GetAllChildControls. Command routing events that reach the
 * window are re-raised on the Owner, and each handler passes exceptions to the shared UI exception
 * handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.SelectionRules;
using System.Collections.ObjectModel;
using Telerik.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for the DatabaseRuleReviewWindow.
    /// </summary>
    public partial class DatabaseRuleReviewWindow : System.Windows.Window
    {
        public DatabaseRuleReviewWindow()
        {
            this.InitializeComponent();

            // Restores the size saved under the same key that Window_Closing writes with
            // SaveWindowSize.
            UIHelper.ApplySavedWindowSize("RuleDesignerReviewWindow", this, false);
        }

        public DatabaseRuleReviewWindow(ObservableCollection<IDatabaseRule> databaseRules)
            : this()
        {
            // The chained this() runs first, so InitializeComponent and the size restore happen
            // before the rules are set; SetCurrentValue changes the value without replacing its
            // value source, so any binding on DatabaseRules stays in place.
            this.SetCurrentValue(DatabaseRulesProperty, databaseRules);
        }

        // ** DEPENDENCY PROPERTIES ** //

        public static readonly DependencyProperty DatabaseRulesProperty = DependencyProperty.Register(
            "DatabaseRules",
            typeof(ObservableCollection<IDatabaseRule>),
            typeof(DatabaseRuleReviewWindow),
            new FrameworkPropertyMetadata(null));

        public ObservableCollection<IDatabaseRule> DatabaseRules
        {
            get
            {
                return (ObservableCollection<IDatabaseRule>)this.GetValue(DatabaseRulesProperty);
            }
            set
            {
                this.SetValue(DatabaseRulesProperty, value);
            }
        }

        /// <summary>
        /// Defaults to 500.0 when nothing sets it.
        /// </summary>
        public static readonly DependencyProperty PanelHeightProperty = DependencyProperty.Register(
            "PanelHeight",
            typeof(double),
            typeof(DatabaseRuleReviewWindow),
            new FrameworkPropertyMetadata(500.0));

        public double PanelHeight
        {
            get
            {
                return (double)this.GetValue(PanelHeightProperty);
            }
            set
            {
                this.SetValue(PanelHeightProperty, value);
            }
        }

        /// <summary>
        /// Defaults to true; Window_Loaded may overwrite it from a stored user setting, and
        /// Window_Closing stores it again, so the choice carries over to the next time the window
        /// opens.
        /// </summary>
        public static readonly DependencyProperty StartReportJobOnLoadProperty = DependencyProperty.Register(
            "StartReportJobOnLoad",
            typeof(bool),
            typeof(DatabaseRuleReviewWindow),
            new PropertyMetadata(true));
        public bool StartReportJobOnLoad
        {
            get
            {
                return (bool)GetValue(StartReportJobOnLoadProperty);
            }
            set
            {
                SetValue(StartReportJobOnLoadProperty, value);
            }
        }

        // ** PUBLIC METHODS ** //

        public List<DatabaseRuleWaterfallControl> GetAllChildControls()
        {
            try
            {
                var list = new List<DatabaseRuleWaterfallControl>();

                // Until the generator reports ContainersGenerated, or if mainItemsControl is null,
                // the method falls through and returns null rather than an empty list, so callers
                // must treat null as not ready.
                if (this.mainItemsControl != null && this.mainItemsControl.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                {
                    // If DatabaseRules is null, the foreach throws, and the catch below wraps it
                    // in a PelneRexException.
                    foreach (var item in this.DatabaseRules)
                    {
                        // ContainerFromItem yields null for an item without a generated container,
                        // so the type test below fails and that item is skipped.
                        var container = this.mainItemsControl.ItemContainerGenerator.ContainerFromItem(item);
                        if (container is FrameworkElement fe)
                        {
                            var waterfallControl = UIHelper.FindFirstChild<DatabaseRuleWaterfallControl>(fe);
                            if (waterfallControl == null)
                            {
                                // When the template has not been applied, the visual tree may not
                                // contain the waterfall control yet; ApplyTemplate returns true
                                // only when it builds new visuals, so the search is repeated only
                                // in that case.
                                if (fe.ApplyTemplate())
                                {
                                    waterfallControl = UIHelper.FindFirstChild<DatabaseRuleWaterfallControl>(fe);
                                    if (waterfallControl != null)
                                    {
                                        list.Add(waterfallControl);
                                    }
                                }
                            }
                            else
                            {
                                list.Add(waterfallControl);
                            }
                        }
                    }

                    // Example: three rules with no waterfall control found returns null, the same
                    // as the not-ready case; zero rules returns an empty list; two controls found
                    // for three rules returns the two.
                    if (!list.Any() && this.DatabaseRules.Any())
                    {
                        // Panel isn't ready yet.
                        return null;
                    }

                    return list;
                }

                return null;
            }
            catch (Exception ex)
            {
                // Any failure, including a null DatabaseRules, is rethrown with the original
                // exception kept as the inner exception.
                throw new PelneRex.Shared.Exceptions.PelneRexException("Failed to get the list of all child waterfall controls", ex);
            }
        }

        // ** EVENT HANDLERS ** //

        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Only RefreshItems is handled here; for any other command e.CanExecute is left
                // unchanged.
                if (e.Command == ResonanceCommands.RefreshItems)
                {
                    // We can refresh if there are any rules in the list.
                    if (this.DatabaseRules?.Any() == true)
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions go to the shared handler under the "UI Policy" label instead of
                // escaping the routed event.
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.RefreshItems)
                {
                    if (this.DatabaseRules?.Any() == true)
                    {
                        // A null result means the containers are not ready, and the refresh then
                        // does nothing.
                        var children = GetAllChildControls();
                        if (children != null)
                        {
                            foreach (var child in children)
                            {
                                // Each control is refreshed in turn, in the order of the rule
                                // collection.
                                child.Refresh();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Set on the first Loaded event, so the setting restore runs only once even if Loaded is
        /// raised again.
        /// </summary>
        private bool HasLoaded;

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.HasLoaded)
                {
                    this.HasLoaded = true;

                    // Restore the saved start-on-load setting.
                    if (ClientSessionHelper.CurrentSession.DoesUserSettingHaveValue("DatabaseRuleWaterfallControl_StartReportOnLoad"))
                    {
                        // Replaces the true default only when the user already has a stored value
                        // under the key that Window_Closing writes.
                        this.StartReportJobOnLoad = ClientSessionHelper.CurrentSession.GetUserSettingValue<bool>("DatabaseRuleWaterfallControl_StartReportOnLoad");
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // Uses the same key that the constructor reads with ApplySavedWindowSize.
                UIHelper.SaveWindowSize("RuleDesignerReviewWindow", this);

                // Written on every close, whether or not the value changed while the window was
                // open.
                ClientSessionHelper.CurrentSession.SetLocalUserSetting("DatabaseRuleWaterfallControl_StartReportOnLoad", this.StartReportJobOnLoad);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            try
            {
                // https://github.com/dotnet/wpf/issues/4894
                this.Owner?.Focus();
                // The order matters: Focus is called on the owner before Owner is cleared, because
                // after clearing, this.Owner?.Focus() would do nothing.
                this.Owner = null;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Re-raises the same event args on the owner window, so its command bindings can
                // decide whether a command that reached this handler can run.
                this.Owner?.RaiseEvent(e);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Passes execution to the owner window in the same way Window_CanExecute passes
                // the query.
                this.Owner?.RaiseEvent(e);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void configButton_ContextMenuOpening(object sender, System.Windows.Controls.ContextMenuEventArgs e)
        {
            try
            {
                // Only Button senders are handled; any other sender is ignored.
                if (sender is System.Windows.Controls.Button button)
                {
                    // Set context.
                    if (button.ContextMenu != null)
                    {
                        // Points the menu's bindings at this window, so they resolve against its
                        // properties rather than the button's DataContext.
                        button.ContextMenu.DataContext = this;
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
