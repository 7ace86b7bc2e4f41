using PelneRex.Shared.Serialization;
using System.Collections.Generic;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Administration
{
    /// <summary>
    /// A configuration page shown in the AdministrationPage's frame: what its tool bar shows, and the calls the
    /// frame makes as the page is shown, left and closed.
    /// </summary>
    public interface IAdministrationPage
    {
        bool SupportsBulkSave { get; }

        bool RetainsChanges { get; }

        bool IsDirty { get; }

        bool IsAddVisible { get; }

        bool IsDeleteVisible { get; }

        bool IsReloadVisible { get; }

        bool IsFileHistoryVisible { get; }

        bool IsExportItemVisible { get; }

        string AddNewItemButtonToolTip { get; }

        string AddExistingItemsButtonToolTip { get; }

        string DeleteItemsButtonToolTip { get; }

        string SaveChangesButtonToolTip { get; }

        string ReloadButtonToolTip { get; }

        List<Button> AdditionalButtons { get; }

        void InitialiseBeforeShown(IClientPageHost pageHost, ISerializationCollection sourceCollection, AdminTreeViewItem parentTreeViewItem = null);

        void InitialiseAfterShown();

        void Refresh();

        bool SaveChanges();

        bool CheckForChanges();

        void BeforeClosed();

        void OnBroadcastParameters(Dictionary<string, object> parameters);
    }
}
