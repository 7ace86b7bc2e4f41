/*
 * Registers the file-browsing widget as a plugin and builds its view. When a FolderSearchWidget is
 * assigned, the control fetches the session's root folders, works out which file types to offer
 * and starts a search in the embedded toolbox. It also tells the host which settings type to
 * create and which configuration panel to show.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Client.Exceptions;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System.Windows.Input;
using UIHelper = PelneRex.Resonance.ClientFramework.Helpers.UIHelper;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Shared.Plugins;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    using Client = global::PelneRex.Client;
    /// <summary>
    /// Interaction logic for FolderSearchWidgetControl.xaml
    /// </summary>
    [ResonancePlugin(
         "03a78cbc-5697-490c-8d80-049028a5b5f6",
         Title = "Files",
         Description = "Provides access to the file system",
         IsAdministrationRequired = false,
         Icon = "/PelneRex.Client;component/images/widgets/file_type.png",
         Type = "Widget",
         XAMLFileName = "/PelneRex.Client;component/Widgets/FolderSearchWidgetControl.xaml",
         IsDocumentDatabaseEnabled = true)]
    public partial class FolderSearchWidgetControl : WidgetControl
    {
        public FolderSearchWidgetControl()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Casts directly, so a Widget of another type throws here; a null Widget yields null.
        /// </summary>
        private FolderSearchWidget ThisWidget
        {
            get
            {
                return (FolderSearchWidget)this.Widget;
            }
        }

        public override string DisplayName
        {
            get
            {
                return Client.Globalization.Shared.FolderSearch;
            }
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(FolderSearchWidget);
            }
        }

        public override ISerializor CreateNewObjectInstance()
        {
            return new FolderSearchWidget();
        }

        public override WidgetConfig CreateNewConfigControl()
        {
            return new FolderSearchWidgetConfig();
        }

        /// <summary>
        /// Shows a wait cursor while the root folders load and the search starts. The finally block
        /// always clears it, including when the widget is not a FolderSearchWidget or a step
        /// throws.
        /// </summary>
        protected override void OnWidgetChanged()
        {
            try
            {
                if (this.Widget is FolderSearchWidget folderSearchWidget)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    var rootFolders = StorageItemHelper.GetRootFolders(this.CurrentSession);
                    // A null or empty AllowedFileTypes list means no restriction, so the names of
                    // all file types registered in ClientPlugins are used. For example, an empty
                    // list with three registered types gives those three names.
                    var allowedFileTypes = folderSearchWidget.AllowedFileTypes == null || folderSearchWidget.AllowedFileTypes.Count == 0 ? ClientPlugins.AllFileTypeInfos.Select(info => info.FileTypeName).ToList() : folderSearchWidget.AllowedFileTypes.ToList();
                    this.searchToolbox.Initialise(this.CurrentSession, folderSearchWidget.UniqueDefaultSearchID, rootFolders, allowedFileTypes);
                    this.searchToolbox.StartSearch();
                }
            }
            catch (Exception ex)
            {
                // Errors go to the UI exception handler and are not rethrown to the caller.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }
    }
}
