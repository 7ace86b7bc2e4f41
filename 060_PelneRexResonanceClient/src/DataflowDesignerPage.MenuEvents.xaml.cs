/*
 * Handles the dataflow designer page's menu, button and mouse events, and declares small data
 * holders for status updates and the audience test listing. Each handler wraps its work in
 * try/catch and passes any exception to AppMessageExceptionHandler.HandleUIException under "UI
 * Policy", so a failure is reported instead of escaping the event. Most handlers forward to the
 * page's Control_ methods or change page state such as ArePropertiesVisible or the snapshot popup.
 * DataflowStatusUpdateParameter copies identifiers out of a DataflowStatusSummary, and
 * AudienceTestViewModel builds display text from a DataflowTestInstance.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ChartView;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Transactions;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using RM = PelneRex.Resonance.ClientFramework.Designer.DesignerCanvas.ResourceManager;
using RA = PelneRex.Shared.Plugins.ResonanceAttribute;
using Telerik.Windows.Documents.RichTextBoxCommands;
using static PelneRex.Resonance.ClientFramework.ResonanceEvents;
using PelneRex.Resonance.Client.DataflowDesigner;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Designer;
using System.Text.Json.Nodes;

namespace PelneRex.Resonance.Client
{
    /// <summary>
    /// Panel to view and modify instances, templates, and audiences.
    /// </summary>
    public partial class DataflowDesignerPage : ClientPage
    {
        #region Events

        /// <summary>
        /// Opens the stored audience behind the instance being viewed. It works only in
        /// AudienceInstance mode with a loaded CurrentAudience, and each failed condition throws
        /// its own PageUserException, which the catch below reports.
        /// </summary>
        private void openDataflowTemplateButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentMode == DataflowDesignerMode.AudienceInstance)
                {
                    if (this.CurrentAudience != null)
                    {
                        // The wait cursor covers the storage lookup and the command. The finally
                        // block resets it to null on every path, including the throws.
                        System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                        // Looks up the file storage item by audience ID. A null result means the
                        // audience no longer exists in storage.
                        var storageItem = PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.GetFileStorageItem(this.CurrentSession, this.CurrentAudience.ID);
                        if (storageItem != null)
                        {
                            // Opening is delegated to the routed OpenStorageItem command with this
                            // page as the target, so the command's handlers decide how the item is
                            // opened.
                            ResonanceCommands.OpenStorageItem.Execute(storageItem, this);
                        }
                        else
                        {
                            throw PageUserException.AudienceUsedToGenerateThisInstanceNoLongerExistsInFileSystem();
                        }
                    }
                    else
                    {
                        throw PageUserException.FailedToLoadLatestAudienceUsedToGenerateThisAudienceInstance();
                    }
                }
                else
                {
                    // Any mode other than AudienceInstance is treated as already viewing the
                    // audience.
                    throw PageUserException.AudienceIsAlreadyBeingViewed();
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
        }

        private void createSnapshotButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // All snapshot work happens in Control_CreateSnapshot. This handler only reports
                // failures and does not close the popup itself.
                Control_CreateSnapshot();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void cancelSnapshotButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cancelling only closes the popup and does not touch any snapshot state.
                this.snapshotPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void insertNoteMenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Adds a DesignerNote block. The true flag and the two nulls are passed unchanged
                // to Control_AddNewProcessBlock.
                this.Control_AddNewProcessBlock(ProcessBlockType.DesignerNote, true, null, null);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void createNewSQLAudienceMenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The SQL menu item creates a dataflow, while the NoSQL item below creates a
                // document audience.
                this.Control_CreateNewDataflow();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void createNewNoSQLAudienceMenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_CreateNewDocumentAudience();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Clicking the backdrop grid hides the properties panel, which makes it behave like a
        /// light-dismiss popup.
        /// </summary>
        private void fakePopupGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                this.ArePropertiesVisible = false;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void fakePopupBorder_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Marking the MouseDown as handled stops it from bubbling to ancestors such as the
                // backdrop grid, whose handler would otherwise hide the properties when the
                // panel's own border is clicked.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void closePropertiesButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.ArePropertiesVisible = false;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion
    }

    /// <summary>
    /// Carries the workflow instance and activity identifiers of one status summary into a status
    /// update request.
    /// </summary>
    internal class DataflowStatusUpdateParameter
    {
        public int WorkflowAssociationInstanceID;
        public Guid ActivityID;

        public DataflowStatusUpdateParameter(DataflowStatusSummary statusSummary)
        {
            this.WorkflowAssociationInstanceID = statusSummary.WorkflowAssociationInstanceID;
            this.ActivityID = statusSummary.ActivityID;
            // StartImmediately starts false, so a caller that wants an immediate start must set it
            // after construction.
            this.StartImmediately = false;
        }

        public bool StartImmediately { get; set; }
    }

    /// <summary>
    /// Bundles the summary that was checked, the instance summaries returned for it, and whether
    /// the dataflow was started right away.
    /// </summary>
    public class DataflowStatusUpdateResults
    {
        public DataflowStatusSummary StatusSummary { get; set; }

        public List<InstanceSummary> StatusUpdates { get; set; }

        public bool WasStartedImmediately { get; set; }
    }

    /// <summary>
    /// One entry in the audience test listing. It is either a plain option with free title and
    /// description text, or a view of an existing test instance.
    /// </summary>
    public class AudienceTestViewModel
    {
        /// <summary>
        /// For this constructor TestInstance stays null, which is what marks the entry as a plain
        /// option rather than an existing instance.
        /// </summary>
        public AudienceTestViewModel(string title, string description)
        {
            this.Title = title;
            this.Description = description;
            this.TestInstance = null;
            this.IsEnabled = true;
        }

        public AudienceTestViewModel(DataflowTestInstance testInstance)
        {
            string statusString = testInstance.Status.ToString();
            // When DataflowReferenceNo has a value, the title names both the audience and the
            // workflow. For example, reference 12, workflow 5 and status text Complete give "View
            // Audience ID 12 from Workflow ID 5 (Complete)".
            if (testInstance.DataflowReferenceNo != null)
            {
                this.Title = string.Format("View Audience ID {0} from Workflow ID {1} ({2})", testInstance.DataflowReferenceNo.Value, testInstance.WorkflowAssociationInstanceID, statusString);
                // InitializedDate is formatted by string.Format with the current culture's default
                // date format.
                this.Description = string.Format("View the instance created at {0}", testInstance.InitializedDate);
            }
            else
            {
                // Without a reference number, only the workflow association instance ID and the
                // status appear. For example, workflow 5 gives "View Instance ID 5 (Complete)".
                this.Title = string.Format("View Instance ID {0} ({1})", testInstance.WorkflowAssociationInstanceID, statusString);
                this.Description = string.Format("View the instance created at {0}", testInstance.InitializedDate);
            }

            this.TestInstance = testInstance;
            this.IsEnabled = true;
        }

        public DataflowTestInstance TestInstance { get; set; }

        /// <summary>
        /// The title to display in the listing, which has the audience ID and the type of test it is (ex. View Audience ID 0 (complete))
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The description to display to put the audience type in project context.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Both constructors set IsEnabled to true, so an entry can only become disabled through
        /// this setter.
        /// </summary>
        public bool IsEnabled { get; set; }
    }
}
