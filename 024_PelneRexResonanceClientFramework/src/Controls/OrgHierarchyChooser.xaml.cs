/*
 * Opens a popup where the user picks organisation nodes in a tree, and writes the picks to the
 * two-way-bindable SelectedNodes only when OK is pressed. Opening the popup loads the first
 * organisation definition from the current session, records how many hierarchies it has so the
 * popup can be sized, and hands the tree a copy of the current selection. Cancel and close only
 * hide the popup, which drops any edits made in the tree. Each handler reports exceptions through
 * AppMessageExceptionHandler instead of letting them propagate.
 */
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Planning;
using PelneRex.Shared;
using PelneRex.Shared.Security;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public partial class OrgHierarchyChooser : UserControl
    {
        /// <summary>
        /// Binds two-way by default, so a selection committed on OK flows back to the bound source.
        /// </summary>
        public static readonly DependencyProperty SelectedNodesProperty = DependencyProperty.Register(
            nameof(SelectedNodes),
            typeof(ObservableCollection<IOrganizationNode>),
            typeof(OrgHierarchyChooser),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Hierarchy count of the loaded definition, set when the popup opens and used to size it;
        /// it is never below 1.
        /// </summary>
        private int HierarchyCount = 1;
        public OrgHierarchyChooser()
        {
            InitializeComponent();
        }

        public ObservableCollection<IOrganizationNode> SelectedNodes
        {
            get { return (ObservableCollection<IOrganizationNode>)GetValue(SelectedNodesProperty); }
            set { SetValue(SelectedNodesProperty, value); }
        }

        /// <summary>
        /// Hides the popup without copying the tree's selection back.
        /// </summary>
        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.hierarchyPopup.IsOpen = false;
            }
            catch (System.Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void chooserButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                // Only the first definition is used; First throws on an empty collection, and the
                // catch reports that error.
                var defs = (OrganisationDefinitions)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(OrganisationDefinitions), false);
                this.orgTreeView.CurrentDefinition = defs.First();

                if (this.orgTreeView.CurrentDefinition.Hierarchies != null &&
                    this.orgTreeView.CurrentDefinition.Hierarchies.Any())
                {
                    // Each hierarchy widens the popup; a null or empty list falls back to 1.
                    this.HierarchyCount = this.orgTreeView.CurrentDefinition.Hierarchies.Count;
                }
                else
                {
                    this.HierarchyCount = 1;
                }

                // The tree gets a copy, so ticking nodes does not change SelectedNodes until OK; a
                // null selection starts the tree empty.
                this.orgTreeView.SelectedNodes = this.SelectedNodes != null ? new ObservableCollection<IOrganizationNode>(this.SelectedNodes) : new ObservableCollection<IOrganizationNode>();

                this.hierarchyPopup.IsOpen = true;
            }
            catch (System.Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Restores the normal cursor whether loading succeeded or failed.
                Mouse.OverrideCursor = null;
            }
        }

        private void hierarchyPopup_Opened(object sender, System.EventArgs e)
        {
            try
            {
                // Uses 200 units per hierarchy with a 350 minimum: 1 hierarchy gives 350, and 3
                // give 600.
                this.hierarchyPopupBorder.Width = System.Math.Max(350, 200 * this.HierarchyCount);
            }
            catch (System.Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Discards the tree's selection, just as the close button does.
        /// </summary>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.hierarchyPopup.IsOpen = false;
            }
            catch (System.Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // SetCurrentValue changes the value without removing any binding on the property,
                // so the two-way binding passes the tree's collection back to the source.
                this.SetCurrentValue(SelectedNodesProperty, this.orgTreeView.SelectedNodes);

                this.hierarchyPopup.IsOpen = false;
            }
            catch (System.Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

    }
}
