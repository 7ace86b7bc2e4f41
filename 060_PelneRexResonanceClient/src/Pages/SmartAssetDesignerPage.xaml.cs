using System.Collections.Generic;
using System.Globalization;
using PelneRex.Resonance.Client.DigitalAssetManagement;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.ContentManagement;

namespace PelneRex.Resonance.Client.Pages
{
    /// <summary>
    /// The smart asset designer (Pages/SmartAssetDesignerPage.xaml, which the smart asset file
    /// type's navigation options open): it opens, creates and saves a smart asset through
    /// SerializorClientPage and shows the designer of the asset's kind (SmartAssetTypeConverter's
    /// key) in its scroll viewer. Only the goal-driven asset has a designer; an asset of another
    /// kind shows none.
    /// </summary>
    public partial class SmartAssetDesignerPage : SmartAssetClientPage
    {
        private IDigitalAssetDesignerPage _designerPage;
        private string _designerKey;

        public SmartAssetDesignerPage()
        {
            this.InitializeComponent();
            this.PageTitle = "Smart Asset Designer";
            this.ItemName = "Smart Asset";
            this.ItemTypeName = "Smart Asset";
        }

        /// <summary>
        /// Called by the hosted designers when they add content at the end of the page.
        /// </summary>
        public void ScrollMainScrollViewerToBottom()
        {
            this.mainScrollViewer.ScrollToBottom();
        }

        /// <summary>
        /// Runs the start parameters of the smart asset file type's options: "createNewItem" (the kind),
        /// "openItem" (the open dialog) or "openStorageItem" (a file).
        /// </summary>
        protected override void OnInitialisationCompleted()
        {
            var parameters = this.Parameters ?? new Dictionary<string, object>();
            if (parameters.TryGetValue("createNewItem", out var kind))
            {
                this.Control_CreateNewItem(kind as string);
            }
            else if (parameters.ContainsKey("openItem"))
            {
                this.Control_OpenItem();
            }
            else if (parameters.TryGetValue("openStorageItem", out var file) && file is PelneRex.Shared.Storage.FileStorageItem storageItem)
            {
                this.CurrentItem = this.CurrentSession.LoadObject(storageItem.ID) as ISmartAsset
                    ?? throw PelneRex.Client.Exceptions.ClientUserException.FileCouldNotBeLoadedIntoThisPage();
            }
        }

        protected override ISmartAsset OnCreateNewItem(string parameter, out bool saveAfterCreate)
        {
            saveAfterCreate = false;
            if (parameter == "goal")
            {
                return new GoalDrivenAsset();
            }
            return base.OnCreateNewItem(parameter, out saveAfterCreate);
        }

        protected override void OnBeforeCurrentItemChanged(ISmartAsset newItem)
        {
            _designerPage?.OnBeforeCurrentItemChanged(newItem);
        }

        protected override void OnCurrentItemChanged()
        {
            var key = new SmartAssetTypeConverter().Convert(this.CurrentItem, typeof(string), null, CultureInfo.CurrentCulture) as string;
            if (key != _designerKey)
            {
                _designerKey = key;
                _designerPage = key == "goal" ? new GoalDrivenAssetDesignerPage() : null;
                _designerPage?.Initialise(this.CurrentSession);
                this.designerFrame.Content = _designerPage;
            }
            if (_designerPage != null)
            {
                _designerPage.CurrentItem = this.CurrentItem;
                _designerPage.OnCurrentItemChanged();
            }
        }

        protected override void OnBeforeCurrentItemSaved(bool forceSaveAs, object commandParameter, ref bool cancel)
        {
            _designerPage?.OnBeforeCurrentItemSaved(forceSaveAs, commandParameter, ref cancel);
        }

        protected override void OnAfterNavigateTo(string sourcePageTitle, string fullPath, Dictionary<string, object> arguments)
        {
            base.OnAfterNavigateTo(sourcePageTitle, fullPath, arguments);
            _designerPage?.OnAfterNavigateTo(sourcePageTitle, fullPath, arguments);
        }

        protected override void OnAfterPageLostFocus()
        {
            base.OnAfterPageLostFocus();
            _designerPage?.OnAfterPageLostFocus();
        }
    }
}
