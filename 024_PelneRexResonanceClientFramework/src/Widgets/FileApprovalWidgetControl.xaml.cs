/*
 * Plugin control that hosts the file approval page part inside a widget. When a widget is
 * attached, OnWidgetChanged reasserts the edit-mode and header flags, gives the page part the main
 * window as its page host if it has none, then reloads the list and asks the parent panel to
 * update. Refresh does nothing until a page host is set. CreateNewObjectInstance supplies the
 * widget object for new instances, and ApplyTestResults passes straight through to the page part.
 */
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.PageParts;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Client.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    using Client = global::PelneRex.Client;
    /// <summary>
    /// User control for file approval widget.
    /// </summary>
    [ResonancePlugin(
        "15efd02c-fd09-458c-8404-f95eff6ac681",
        TitleKey = "PelneRex.Client.Globalization.Shared.FileApproval",
        DescriptionKey = "PelneRex.Client.Globalization.Shared.ProvideQuickAccessToFilesAwaitingApproval",
        IsAdministrationRequired = false,
        Icon = "/PelneRex.Client;component/images/widgets/file_approval.png",
        Type = "Widget",
        XAMLFileName = "/PelneRex.Client;component/Widgets/FileApprovalWidgetControl.xaml",
        IsDocumentDatabaseEnabled = true)]
    public partial class FileApprovalWidgetControl : WidgetControl
    {
        public FileApprovalWidgetControl()
        {
            InitializeComponent();
        }

        public override string DisplayName
        {
            get
            {
                return Client.Globalization.Shared.FileApproval;
            }
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(FileApprovalWidget);
            }
        }

        /// <summary>
        /// New widgets start with UseDefaultTitle set.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            return new FileApprovalWidget()
            {
                UseDefaultTitle = true
            };
        }

        protected override void OnWidgetChanged()
        {
            try
            {
                // The base handler runs first; the flags below are then forced on whatever widget
                // it attached, overriding any stored values.
                base.OnWidgetChanged();

                if (this.Widget != null)
                {
                    Widget.IsEditModeSupported = true;
                    Widget.IsNameHeaderVisible = false;
                    this.Widget.PropogateSaveStatus();
                }

                if (this.Widget is FileApprovalWidget)
                {
                    // The page host is taken from the main window only when the page part has none
                    // and the window implements IClientPageHost; otherwise Refresh below skips the
                    // reload.
                    if (this.fileApprovalPagePart.PageHost == null
                        && System.Windows.Application.Current.MainWindow as IClientPageHost != null)
                    {
                        this.fileApprovalPagePart.PageHost = (IClientPageHost)System.Windows.Application.Current.MainWindow;
                    }
                    this.Refresh();

                    ForceParentPanelUpdate(true);
                }
            }
            catch (Exception ex)
            {
                // Errors here, including the wrapped failure Refresh throws, go to the UI
                // exception handler instead of propagating.
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        protected override void OnWidgetPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnWidgetPropertyChanged(sender, e);

            this.HandleWidgetPropertyChanged(e);
        }

        public override void Refresh()
        {
            try
            {
                if (this.fileApprovalPagePart.PageHost != null)
                {
                    // Reloads the list only, showing the page part's wait overlay while it loads.
                    this.fileApprovalPagePart.Refresh(showWaitOverlay: true);
                }
            }
            catch(Exception ex)
            {
                // Failures are rethrown as a widget user exception, with the original exception
                // passed in.
                throw WidgetUserException.FailedToRefreshPulsesWidget(ex);
            }
        }

        public override void ApplyTestResults()
        {
            this.fileApprovalPagePart.ApplyTestResults();
        }
    }
}
