/*
 * Searches folders when the page host loads. The toolbox is set up with the host session, the root
 * folders and the names of every registered file type, and a first search then starts at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Plugins;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.PageParts
{
    [ResonancePlugin(
        "04576c98-a12c-4697-ae3c-b912d805743e",
        Type = "PagePart",
        TitleKey = "PelneRex.Client.Globalization.Shared.FolderSearch",
        XAMLFileName = "/PelneRex.Client;component/PageParts/FolderSearchPagePart.xaml",
        IsAdministrationRequired = false
        )]
    public partial class FolderSearchPagePart : PagePart
    {
        public FolderSearchPagePart()
            : base()
        {
            InitializeComponent();
        }

        protected override void OnPageHostLoaded()
        {
            var rootFolders = StorageItemHelper.GetRootFolders(this.PageHost.CurrentSession);

            // One name per registered file type info, in plugin order, so the toolbox can offer
            // them all as filters.
            var fileTypeNames = new List<string>(ClientPlugins.AllFileTypeInfos
                .Select(info => info.FileTypeName)
                .ToList<string>());

            this.searchToolbox.Initialise(
                    PageHost.CurrentSession,
                    "/PelneRex.Client;component/PageParts/FolderSearchPagePart.xaml",
                    rootFolders,
                    fileTypeNames);

            // Called after Initialise, which supplies the session and folders that the search
            // needs.
            this.searchToolbox.StartSearch();
        }
    }
}
