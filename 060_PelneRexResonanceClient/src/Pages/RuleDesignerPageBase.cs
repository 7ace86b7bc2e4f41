namespace PelneRex.Resonance.Client.Pages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using PelneRex.Client.Exceptions;
    using PelneRex.Resonance.ClientFramework;
    using PelneRex.Resonance.ClientFramework.PageParts;
    using PelneRex.Resonance.ClientFramework.Storage;
    using PelneRex.Resonance.ClientFramework.Widgets;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.SelectionRules;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Help;
    using PelneRex.Shared.Security;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Storage;

    /// <summary>
    /// The rule designer pages (Pages/SelectionRuleDesignerPage.xaml and Pages/DecisionRuleDesignerPage.xaml,
    /// which the rule file types' navigation options name): each rule, analysis panel, realtime decision or
    /// scorecard opened on the page is shown as the widget that WidgetFactory makes for it (the selection rule
    /// panel, the analysis panel designer or the decision rule panel of its plugin) in the page's widgets
    /// part, which saves them. Start parameters: "openStorageItem" (a file), "openStorageItems" (the files of a
    /// restored workspace, GetWorkspaceFileIDs), "viewItem" (an object),
    /// "createRule" (a new selection rule), "loadRule" and "openItem" (the open dialog, "openItem" naming the
    /// type), and "viewStorageItem" (a file added to an open page).
    /// </summary>
    public class RuleDesignerPageBase : ClientPage
    {
        private static readonly List<string> DesignPermissions = new List<string>
        {
            "Selection Rule - Standard - Design",
            "Selection Rule - Basic - Design",
            "Selection Rule - NoSQL - Design",
            "Analysis Panel - Design",
            "Realtime Decision - Design",
        };

        /// <summary>The file types the open dialog offers when no type is named.</summary>
        protected static readonly List<string> RuleTypeNames = new List<string> { "Selection Rule", "Analysis Panel", "Realtime Decision", "Decision Scorecard" };

        /// <summary>The widgets part of the page's markup.</summary>
        protected virtual WidgetsPagePart WidgetsPart => null!;

        public override bool CanUserAccess(User user) => user.HasAnyPermissions(DesignPermissions);

        public override bool AllowsMultipleItems(object item) => true;

        public override string ContextualHelpPageName => HelpUrls.RuleDesigner;

        public override FileStorageItem? CurrentFileContext => this.WidgetsPart.GetAllWidgetAttachedObjects().Select(item => item.StorageItem).FirstOrDefault(file => file != null);

        public override bool ContainsItem(object item) =>
            item is FileStorageItem file && this.FindOpenObject(file.ID) != null;

        public override void InitialiseAfterShow()
        {
            try
            {
                this.Open(this.Parameters ?? new Dictionary<string, object>());
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw PageUserException.FailedToInitializeRuleDesigner(ex);
            }
        }

        /// <summary>An open page runs the parameters of a file or option that names it again.</summary>
        public override void AfterNavigateTo(string? sourcePageTitle, string fullPath, Dictionary<string, object> arguments)
        {
            try
            {
                this.Open(arguments ?? new Dictionary<string, object>());
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public override bool BeforePageClosed(bool useRecoveryStorage) => this.WidgetsPart.CheckForDirtyWorkspace(useRecoveryStorage);

        protected override List<Guid> GetWorkspaceFileIDs() =>
            this.WidgetsPart.GetAllWidgetAttachedObjects().Where(item => item.StorageItem != null).Select(item => item.StorageItem.ID).ToList();

        /// <summary>Opens what the page's parameters name (see the class summary).</summary>
        private void Open(Dictionary<string, object> parameters)
        {
            if ((parameters.TryGetValue("openStorageItem", out var file) || parameters.TryGetValue("viewStorageItem", out file)) && file is FileStorageItem storageItem)
            {
                this.OpenFile(storageItem.ID);
            }
            else if (parameters.TryGetValue("openStorageItems", out var files) && files is IEnumerable<FileStorageItem> storageItems)
            {
                foreach (var restored in storageItems)
                {
                    this.OpenFile(restored.ID);
                }
            }
            else if (parameters.TryGetValue("viewItem", out var item) && item is ISerializor serializor)
            {
                this.ShowObject(serializor);
            }
            else if (parameters.ContainsKey("createRule"))
            {
                this.ShowObject(this.CreateSelectionRule());
            }
            else if (parameters.TryGetValue("openItem", out var typeName) && typeName is string name)
            {
                this.OpenUsingDialog(new List<string> { name });
            }
            else if (parameters.ContainsKey("loadRule"))
            {
                this.OpenUsingDialog(RuleTypeNames);
            }
        }

        /// <summary>Loads a file (its latest version) onto the page, or shows it again when it is open already.</summary>
        protected void OpenFile(Guid fileID)
        {
            var open = this.FindOpenObject(fileID);
            if (open != null)
            {
                this.ShowObject(open);
                return;
            }

            var item = StorageItemHelper.LoadSerializorObject(this.CurrentSession, fileID)
                ?? throw ClientUserException.FileCouldNotBeLoadedIntoThisPage();
            this.ShowObject(item);
        }

        /// <summary>Lets the user choose a file of the given types and opens it.</summary>
        protected void OpenUsingDialog(List<string> typeNames)
        {
            var item = StorageItemHelper.LoadSerializorObjectUsingDialog(this.CurrentSession, PelneRex.Client.Globalization.Shared.OpenRule, typeNames, false, false, false, null, false);
            if (item != null)
            {
                this.OpenFile(item.StorageItem?.ID ?? item.ID);
            }
        }

        /// <summary>Adds the object's widget to the page in edit mode, or scrolls to it when it is shown already.</summary>
        protected void ShowObject(ISerializor item)
        {
            var widget = this.WidgetsPart.GetWidget(item);
            if (widget == null)
            {
                widget = new WidgetFactory(this.CurrentSession).CreateWidget(item);
                widget.IsInEditMode = true;
                this.WidgetsPart.AddWidget(widget);
            }

            this.WidgetsPart.ScrollToWidget(widget);
        }

        /// <summary>A new selection rule on the first resolution level (as the selection rule placeholder is made).</summary>
        private SelectionRule CreateSelectionRule()
        {
            var resolutions = (ResolutionLevels)this.CurrentSession.GetObjectCollection(typeof(ResolutionLevels));
            if (resolutions == null || !resolutions.Any())
            {
                throw ClientUserException.NewSelectionRuleCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable();
            }

            return new SelectionRule(PelneRex.Client.Globalization.Shared.NewSelectionRule, resolutions.First());
        }

        private ISerializor? FindOpenObject(Guid fileID) =>
            this.WidgetsPart.GetAllWidgetAttachedObjects().FirstOrDefault(item => item.StorageItem?.ID == fileID || item.ID == fileID);
    }
}
