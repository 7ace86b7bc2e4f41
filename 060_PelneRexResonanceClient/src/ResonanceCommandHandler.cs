/*
 * Decides, for each routed command the client raises, whether it may run right now. It does this
 * by setting CanExecute on the WPF event args from the command, the type and state of its
 * parameter, and sometimes the element that raised it. The whole decision is one else-if chain:
 * the first branch whose condition matches decides the result, and ContinueRouting is set only
 * when no branch matches. Many checks hand off to ClientPlugins for rules keyed on a file's
 * TypeName, or to the current session user's permissions. Any exception thrown while checking goes
 * to AppMessageExceptionHandler instead of leaving the handler.
 */
namespace PelneRex.Resonance.Client;

using PelneRex.Resonance.ClientFramework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using PelneRex.Resonance.ClientFramework.Controls;
using System.Diagnostics;
using System.Windows.Controls.Primitives;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Security;

/// <summary>
/// Handles commands that apply to Pulse.
/// </summary>
public partial class ResonanceCommandHandler : ICommandHandler
{
    /// <summary>
    /// WPF calls this while it asks whether a command is available. e.CanExecute starts false, so a
    /// branch only has to set it to true. Many branch conditions test the command and the parameter
    /// type together. A parameter of the wrong type therefore does not disable the command. The
    /// chain runs on to the final else, which continues routing. For example, NavigateToPage with a
    /// string parameter fails its own branch and is passed on to other handlers.
    /// </summary>
    public void CanExecute(
        object sender,
        CanExecuteRoutedEventArgs e)
    {
        // All checks share one try, so a property getter or plugin lookup that throws is handled
        // below instead of escaping the WPF event.
        try
        {
            // Common commands.
            if (e.Command == ResonanceCommands.ShowAboutWindow)
            {
                // Nothing about the parameter is checked here; the About window is available even
                // with a null parameter.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.NavigateToPage && e.Parameter is NavigationParam)
            {
                // Only a NavigationParam is accepted. Any other parameter fails this condition and
                // reaches the final else, which continues routing.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.NavigateToLocalItem && (e.Parameter is FileStorageItem || e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.RecentItem))
            {
                // A local item may be either a file storage item or a recent-list entry; neither
                // is checked for external or deleted state.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.NavigateToUserProfilePage)
            {
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.LogServerTraceMessage && e.Parameter is NORTALIALogEntry)
            {
                // Logging a trace message needs a NORTALIALogEntry parameter; its contents are not
                // inspected.
                e.CanExecute = true;
            }

            // Widgets.
            else if (e.Command == ResonanceCommands.ChooseSerializorObject && e.Parameter is SerializorChooser)
            {
                // The two chooser commands only check the parameter's type, not the chooser's mode
                // or contents.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.ChooseAttribute && e.Parameter is AttributeChooser)
            {
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.ChooseDatabaseItem)
            {
                // This branch claims ChooseDatabaseItem for every parameter. OriginalSource is the
                // element that raised the command, so either that element is a DatabaseItemChooser
                // or the parameter is a PopupPanelComboBox. Otherwise CanExecute stays false and
                // routing does not continue.
                if (e.OriginalSource is DatabaseItemChooser || e.Parameter is PopupPanelComboBox)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.ChooseStorageItem && e.Parameter is StorageItemChooser)
            {
                // Only a chooser in All mode may browse for an item; Folder mode is served by
                // ChooseFolder further down. In any other mode this branch has still matched, so
                // the command is disabled rather than routed on.
                if ((e.Parameter as StorageItemChooser)!.Mode == StorageItemChooserMode.All)
                {
                    e.CanExecute = true;
                }
            }
            // File system.
            else if (e.Command == ResonanceCommands.OpenStorageItem)
            {
                // OpenStorageItem is claimed for every parameter. A bare Guid is accepted without
                // any lookup.
                if (e.Parameter is Guid)
                {
                    e.CanExecute = true;
                }
                else if (e.Parameter is FileStorageItem fsi &&
                    !(fsi is PelneRex.Shared.ContentManagement.ContentManagementFileItem))
                {
                    // Files held by a content-management provider are excluded. For other files,
                    // the plugin rules for the file's TypeName decide whether it can be opened
                    // from the file system dialog.
                    e.CanExecute = ClientPlugins.CanBeOpenedFromFileSystemDialog(fsi.TypeName);
                }
                else if (e.Parameter is ISerializor serializor && serializor.PersistanceState != ePersistanceState.AlwaysSave)
                {
                    // Serializors in the AlwaysSave persistence state stay disabled. Any other
                    // state gets the same TypeName plugin check as files.
                    e.CanExecute = ClientPlugins.CanBeOpenedFromFileSystemDialog(serializor.TypeName);
                }
            }
            else if (e.Command == ResonanceCommands.OpenSpecificFileVersion)
            {
                if (e.Parameter is Guid)
                {
                    e.CanExecute = true;
                }
                else if (e.Parameter is FileStorageItem && !((FileStorageItem)e.Parameter).IsExternal &&
                    ClientPlugins.CanPreviousVersionBeOpened(((FileStorageItem)e.Parameter).TypeName))
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.OpenLatestFileVersion)
            {
                // The parameter is tested in a fixed order. A Guid, a recent-file entry or a
                // StorageItemParam is accepted outright. A file, a file view model or a serializor
                // must be non-external and openable by its type's plugin.
                if (e.Parameter is Guid)
                {
                    e.CanExecute = true;
                }
                else if (e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem)
                {
                    e.CanExecute = true;
                }
                else if (e.Parameter is StorageItemParam)
                {
                    e.CanExecute = true;
                }
                else if (e.Parameter is FileStorageItem)
                {
                    if (!((FileStorageItem)e.Parameter).IsExternal && ClientPlugins.CanBeOpenedFromFileSystemDialog(((FileStorageItem)e.Parameter).TypeName))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FileViewModel && ((PelneRex.Resonance.ClientFramework.ViewModels.FileViewModel)e.Parameter).FileStorageItem != null)
                {
                    // The view model's FileStorageItem was checked non-null in the branch
                    // condition, so a view model without one never reaches this test and stays
                    // disabled.
                    if (!((PelneRex.Resonance.ClientFramework.ViewModels.FileViewModel)e.Parameter).FileStorageItem.IsExternal &&
                        ClientPlugins.CanBeOpenedFromFileSystemDialog(((PelneRex.Resonance.ClientFramework.ViewModels.FileViewModel)e.Parameter).FileStorageItem.TypeName))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Parameter is ISerializor && ((ISerializor)e.Parameter).StorageItem != null
                    && !((ISerializor)e.Parameter).StorageItem.IsExternal &&
                    ClientPlugins.CanBeOpenedFromFileSystemDialog(((ISerializor)e.Parameter).TypeName))
                {
                    // A serializor qualifies only once it has a storage item that is not external;
                    // one with a null StorageItem stays disabled.
                    e.CanExecute = true;
                }
            }
            // Object opening.
            else if (e.Command == ResonanceCommands.OpenSerializorObject)
            {
                // A serializor opens when it is not an external file. A SerializorObjectParam is
                // unwrapped and its object is tested the same way; a null object leaves the
                // command disabled.
                if (e.Parameter is ISerializor &&
                    !((ISerializor)e.Parameter).IsExternalFile)
                {
                    e.CanExecute = true;
                }
                else if (e.Parameter is SerializorObjectParam &&
                    ((SerializorObjectParam)e.Parameter).SerializorObject != null &&
                    !((SerializorObjectParam)e.Parameter).SerializorObject.IsExternalFile)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.PopWidgetOut)
            {
                // A file must be non-external before the plugin is asked. A serializor goes
                // straight to the CanPopOut check for its TypeName.
                if (e.Parameter is FileStorageItem && !((FileStorageItem)e.Parameter).IsExternal &&
                    ClientPlugins.CanPopOut(((FileStorageItem)e.Parameter).TypeName))
                {
                    e.CanExecute = true;
                }
                else if (e.Parameter is ISerializor &&
                    ClientPlugins.CanPopOut(((ISerializor)e.Parameter).TypeName))
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.CreateNewItemFromTemplate &&
                e.Parameter is FileStorageItem &&
                ((FileStorageItem)e.Parameter).IsFileTemplate)
            {
                // Only a FileStorageItem flagged as a template can seed a new item. Any other
                // parameter, or a non-template file, falls through to continue routing.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.SaveVersionAs &&
                e.Parameter is FileStorageItem)
            {
                // All three conditions must hold: the file has a parent folder, that folder is not
                // the administration folder, and the TypeName is not a key of
                // UIHelper.AdminCollectionNames. A file with no parent folder therefore stays
                // disabled.
                if (((FileStorageItem)e.Parameter).ParentFolder != null &&
                    ((FileStorageItem)e.Parameter).ParentFolder.ID != CollectionPersistence.AdministrationFolderID &&
                    !UIHelper.AdminCollectionNames.ContainsKey(((FileStorageItem)e.Parameter).TypeName))
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.OpenDetailedResults)
            {
                // Guid and FileStorageItem parameters are accepted as they are. An ISerializor
                // must be in a persistence state other than AlwaysSave or Added, so an object
                // still in the Added state stays disabled.
                if (e.Parameter is Guid || e.Parameter is ISerializor || e.Parameter is FileStorageItem)
                {
                    var serializor = e.Parameter as ISerializor;
                    if (serializor != null)
                    {
                        if (serializor.PersistanceState != ePersistanceState.AlwaysSave &&
                            serializor.PersistanceState != ePersistanceState.Added)
                        {
                            e.CanExecute = true;
                        }
                    }
                    else
                    {
                        e.CanExecute = true;
                    }
                }
            }
            else if (e.Command == ResonanceCommands.OpenRealtimeHub)
            {
                // The realtime hub accepts a serializor, a file or a string, with no state checks
                // on any of them.
                if (e.Parameter is ISerializor || e.Parameter is FileStorageItem || e.Parameter is string)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.CreateAndLinkNewStorageItem &&
                (e.OriginalSource is StorageItemChooser ||
                e.OriginalSource is SerializorChooser) &&
                e.Parameter is string)
            {
                // The chooser type is tested on OriginalSource, the raising element, while the
                // parameter carries the string. A StorageItemChooser must be in All mode; a
                // SerializorChooser is always allowed. A StorageItemChooser in another mode leaves
                // the command disabled without routing on.
                if (e.OriginalSource is StorageItemChooser && ((StorageItemChooser)e.OriginalSource).Mode == StorageItemChooserMode.All)
                {
                    e.CanExecute = true;
                    return;
                }
                if (e.OriginalSource is SerializorChooser)
                {
                    e.CanExecute = true;
                    return;
                }
            }
            else if (e.Command == ResonanceCommands.CreateAndLinkPlaceholderStorageItem &&
                (e.OriginalSource is StorageItemChooser ||
                e.OriginalSource is SerializorChooser) &&
                e.Parameter is FileTypePlaceholderOption)
            {
                // Same chooser rules as CreateAndLinkNewStorageItem above, except that the
                // parameter must be a FileTypePlaceholderOption instead of a string.
                if (e.OriginalSource is StorageItemChooser && ((StorageItemChooser)e.OriginalSource).Mode == StorageItemChooserMode.All)
                {
                    e.CanExecute = true;
                    return;
                }
                if (e.OriginalSource is SerializorChooser)
                {
                    e.CanExecute = true;
                    return;
                }
            }
            else if (e.Command == ResonanceCommands.NavigateToRecentItem)
            {
                // Recent navigation is claimed for every parameter, but only a RecentItem enables
                // it.
                if (e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.RecentItem)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.ManageFileSystem)
            {
                // The rejecting tests come first and in a fixed order: a hidden file, a file in
                // the administration folder, and a configuration object are each disabled before
                // any acceptance is considered. Because these are else-if tests, a file that is
                // both hidden and a configuration object is settled by the first one.
                if (e.Parameter is FileStorageItem && ((FileStorageItem)e.Parameter).IsHiddenFile)
                {
                    e.CanExecute = false;
                }
                else if (e.Parameter is FileStorageItem fsi_to_be_managed &&
                    fsi_to_be_managed.ParentFolder != null &&
                    fsi_to_be_managed.ParentFolder.ID == CollectionPersistence.AdministrationFolderID)
                {
                    e.CanExecute = false;
                }
                else if (e.Parameter is FileStorageItem fsi &&
                    fsi.IsConfigurationObject)
                {
                    e.CanExecute = false;
                }
                else if (e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem frfi)
                {
                    // A recent-file entry is allowed unless it is marked hidden.
                    if (!frfi.IsHiddenFile)
                    {
                        e.CanExecute = true;
                    }
                    else
                    {
                        e.CanExecute = false;
                    }
                }
                else if (e.Parameter is not PelneRex.Shared.ContentManagement.ContentManagementFileItem)
                {
                    // Any remaining parameter is accepted unless it is a
                    // ContentManagementFileItem. This includes a null parameter, since null never
                    // matches a type pattern. A FileStorageItem that passed the three rejecting
                    // tests also ends up here.
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.ChooseFolder && e.Parameter is StorageItemChooser)
            {
                // This is the counterpart of ChooseStorageItem: only a chooser in Folder mode
                // qualifies, and a chooser in another mode leaves the command disabled.
                if (((StorageItemChooser)e.Parameter).Mode == StorageItemChooserMode.Folder)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.CreateFolder && e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)
            {
                // Folders that come from external content cannot get new subfolders.
                if (!((PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)e.Parameter).IsFromExternalContent)
                {
                    e.CanExecute = true;
                }
            }
            else if ((e.Command == ResonanceCommands.FavouriteFolder || e.Command == ResonanceCommands.RemoveFavouriteFolder) &&
                e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)
            {
                // Adding or removing a favourite shares one rule. An external-content folder
                // leaves CanExecute false, and because the branch matched, routing does not
                // continue.
                if (((PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)e.Parameter).IsFromExternalContent)
                {
                    // do nothin'
                }
                else
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.DeleteFolder && e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)
            {
                // For an external-content folder, only a ContentManagementFolderItem storage item
                // is consulted, through IsDeletePermitted; any other external folder stays
                // disabled. A folder that is not from external content can always be deleted.
                if (((PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)e.Parameter).IsFromExternalContent)
                {
                    if (((PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)e.Parameter).StorageItem is PelneRex.Shared.ContentManagement.ContentManagementFolderItem)
                    {
                        e.CanExecute = ((PelneRex.Shared.ContentManagement.ContentManagementFolderItem)((PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)e.Parameter).StorageItem).IsDeletePermitted;
                    }
                }
                else
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.DeleteFile && e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FileViewModel)
            {
                // Only file view models that are not from external content can be deleted this
                // way.
                if (!((PelneRex.Resonance.ClientFramework.ViewModels.FileViewModel)e.Parameter).IsFromExternalContent)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.RenameStorageItem && e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)
            {
                // Renaming here covers folder view models only. A file view model or any other
                // parameter does not match this branch and continues routing.
                if (!((PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)e.Parameter).IsFromExternalContent)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.RefreshFolderContents && e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)
            {
                // Refreshing is allowed for any folder view model, external content included.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.ViewFolderSecurity && e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)
            {
                // Folder security can only be viewed for folders that are not from external
                // content.
                if (!((PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)e.Parameter).IsFromExternalContent)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.AddNewPrivateAttribute)
            {
                // Adding a private attribute needs no parameter at all.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.ConfigureAttribute && e.Parameter is SearchToolboxParam)
            {
                // Configuring an attribute is enabled whenever the parameter is a
                // SearchToolboxParam.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.ViewFileInfoWindow)
            {
                // Any of the listed parameter types is accepted without checking its contents. An
                // unlisted type leaves this branch matched, so the command stays disabled and is
                // not routed on.
                if (e.Parameter is ViewFileInfoWindowParameter || e.Parameter is PelneRex.Resonance.Attribute.IAttribute || e.Parameter is FileStorageItem || e.Parameter is Guid || e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.RecentItem ||
                    e.Parameter is IDatabaseCatalogItem ||
                    e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.DatabaseTableViewModel ||
                    e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.DatabaseColumnViewModel ||
                    e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FileViewModel ||
                    e.Parameter is ISerializor)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.PreviewItem)
            {
                if (e.Parameter is FileStorageItem || e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem)
                {
                    // type stays null unless one of the two checks below sets it, and null matches
                    // none of the four preview types. So any rejected item ends up disabled.
                    string type = null;
                    if (e.Parameter is FileStorageItem fsi && !fsi.IsExternal && !fsi.IsDeleted)
                    {
                        // Files in the administration folder are excluded, while a file with no
                        // parent folder is allowed. For example, an Asset file in the
                        // administration folder leaves type null and the command disabled.
                        if (fsi.ParentFolder == null || fsi.ParentFolder.ID != CollectionPersistence.AdministrationFolderID)
                        {
                            type = fsi.TypeName;
                        }
                    }
                    // A recent-file entry supplies its TypeName when it is not external; its
                    // deleted state is not checked.
                    if (e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem frfi && !frfi.IsExternal)
                    {
                        type = frfi.TypeName;
                    }

                    // The comparison is exact and case-sensitive, so only these four spellings
                    // enable a preview.
                    if (type == "Offer" || type == "Landing Page" || type == "Asset" || type == "Smart Asset")
                    {
                        e.CanExecute = true;
                    }
                }
            }
            else if (e.Command == ResonanceCommands.CopyContentTagToClipboard)
            {
                // A file needs a non-empty ContentTag. A storage item view model needs a storage
                // item of type Attribute, and its tag is not checked.
                if ((e.Parameter is FileStorageItem && !string.IsNullOrEmpty(((FileStorageItem)e.Parameter).ContentTag)))
                {
                    e.CanExecute = true;
                }
                else if (e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.IStorageItemViewModel && ((PelneRex.Resonance.ClientFramework.ViewModels.IStorageItemViewModel)e.Parameter).StorageItem != null &&
                    ((PelneRex.Resonance.ClientFramework.ViewModels.IStorageItemViewModel)e.Parameter).StorageItem.TypeName == "Attribute")
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.OpenWidgetsViewer || e.Command == ResonanceCommands.OpenWaterfallWindow)
            {
                if (e.Parameter is FileStorageItem || e.Parameter is ISerializor ||
                    e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem || e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FileViewModel)
                {
                    // typeName and subTypeName stay null unless the parameter passes the checks
                    // for its own type. A null typeName disables both commands.
                    string typeName = null;
                    string subTypeName = null;
                    if (e.Parameter is ISerializor serializor)
                    {
                        // StorageItem?.IsDeleted == false is true only when a storage item exists
                        // and is not deleted. A null StorageItem yields null, which does not equal
                        // false, so such a serializor is rejected.
                        if (serializor.StorageItem?.IsDeleted == false)
                        {
                            if (e.Command == ResonanceCommands.OpenWaterfallWindow || (e.Command == ResonanceCommands.OpenWidgetsViewer && serializor.StorageItem != null))
                            {
                                // For the waterfall window, a DocumentDatabaseDecision must also
                                // have IsWaterfallCountEnabled. Every other serializor passes its
                                // type names through unchanged.
                                if (e.Command == ResonanceCommands.OpenWaterfallWindow && e.Parameter is DocumentDatabaseDecision)
                                {
                                    if (((DocumentDatabaseDecision)e.Parameter).IsWaterfallCountEnabled)
                                    {
                                        typeName = serializor.TypeName;
                                        subTypeName = serializor.SubTypeName;
                                    }
                                }
                                else
                                {
                                    typeName = serializor.TypeName;
                                    subTypeName = serializor.SubTypeName;
                                }
                            }
                        }
                    }
                    else if (e.Parameter is FileStorageItem fsi)
                    {
                        // Deleted files are rejected by leaving typeName null.
                        if (!fsi.IsDeleted)
                        {
                            typeName = ((FileStorageItem)e.Parameter).TypeName;
                            subTypeName = ((FileStorageItem)e.Parameter).SubTypeName;
                        }
                    }
                    else if (e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem)
                    {
                        // Recent entries and file view models are taken as they are; neither is
                        // checked for deletion or external state.
                        typeName = ((PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem)e.Parameter).TypeName;
                        subTypeName = ((PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem)e.Parameter).SubTypeName;
                    }
                    else if (e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FileViewModel)
                    {
                        typeName = ((PelneRex.Resonance.ClientFramework.ViewModels.FileViewModel)e.Parameter).TypeName;
                        subTypeName = ((PelneRex.Resonance.ClientFramework.ViewModels.FileViewModel)e.Parameter).SubTypeName;
                    }
                    if (typeName != null)
                    {
                        // Type names compare without regard to case, but sub type names compare
                        // exactly. For example, a recent entry with type selection rule and sub
                        // type Basic enables both commands. An Audience enables only the widgets
                        // viewer, and a sub type of basic in lower case enables neither.
                        if (e.Command == ResonanceCommands.OpenWidgetsViewer && (
                            (typeName.Equals("Selection Rule", System.StringComparison.InvariantCultureIgnoreCase) &&
                            (subTypeName == "Basic" || subTypeName == "Standard")) ||
                            typeName.Equals("Audience", System.StringComparison.InvariantCultureIgnoreCase)))
                        {
                            e.CanExecute = true;
                        }
                        // The waterfall window accepts only Basic or Standard selection rules;
                        // Audience does not qualify here.
                        if (e.Command == ResonanceCommands.OpenWaterfallWindow && (
                            typeName.Equals("Selection Rule", System.StringComparison.InvariantCultureIgnoreCase) &&
                            (subTypeName == "Basic" || subTypeName == "Standard")))
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Parameter is DataflowInstanceViewerParams)
                {
                    // DataflowInstanceViewerParams and Guid are reached only when the parameter is
                    // none of the four file-like types. Both are accepted for either command
                    // without further checks.
                    e.CanExecute = true;
                }
                else if (e.Parameter is Guid)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.OpenDataViewer)
            {
                // A null parameter is accepted, as is any IDatabaseRule. Files and recent entries
                // must have a TypeName of exactly Selection Rule.
                if (e.Parameter == null ||
                    e.Parameter is IDatabaseRule ||
                    (e.Parameter is FileStorageItem && ((FileStorageItem)e.Parameter).TypeName == "Selection Rule") ||
                    (e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem && ((PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem)e.Parameter).TypeName == "Selection Rule"))
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.OpenRuleSQL)
            {
                // && binds tighter than ||, so an IDatabaseRule qualifies only if it is itself a
                // SQL rule. Files and recent entries qualify as Selection Rules of sub type
                // Standard or Basic.
                if (e.Parameter is IDatabaseRule && ((IDatabaseRule)e.Parameter).IsSQLRule ||
                    (e.Parameter is FileStorageItem && ((FileStorageItem)e.Parameter).TypeName == "Selection Rule" && (((FileStorageItem)e.Parameter).SubTypeName == "Standard" || ((FileStorageItem)e.Parameter).SubTypeName == "Basic")) ||
                    (e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem && ((PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem)e.Parameter).TypeName == "Selection Rule" && (((PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem)e.Parameter).SubTypeName == "Standard" || ((PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem)e.Parameter).SubTypeName == "Basic")))
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.OpenRuleTraceLog)
            {
                // A rule needs a storage item that exists and is not deleted; a null storage item
                // gives null, not false. A file must not be deleted. A recent entry only needs the
                // Selection Rule type.
                if ((e.Parameter is IDatabaseRule && ((IDatabaseRule)e.Parameter).StorageItem?.IsDeleted == false) ||
                    (e.Parameter is FileStorageItem && ((FileStorageItem)e.Parameter).IsDeleted == false && ((FileStorageItem)e.Parameter).TypeName == "Selection Rule") ||
                    (e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem && ((PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem)e.Parameter).TypeName == "Selection Rule"))
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.RemoveToolboxItem && e.Parameter is SearchToolboxParam)
            {
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.CopyStorageItem && (e.Parameter is FileStorageItem || e.Parameter is FolderStorageItem))
            {
                // Copying works for both files and folders, with no state or permission check
                // here.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.ChangeSearchFolder)
            {
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.ManageAttributeTranslations)
            {
                // Both forms require an Attribute that the current user may write. A view model
                // with no storage item stays disabled.
                if (e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.IStorageItemViewModel &&
                    ((PelneRex.Resonance.ClientFramework.ViewModels.IStorageItemViewModel)e.Parameter).StorageItem != null &&
                    ((PelneRex.Resonance.ClientFramework.ViewModels.IStorageItemViewModel)e.Parameter).StorageItem.TypeName == "Attribute" &&
                    ((PelneRex.Resonance.ClientFramework.ViewModels.IStorageItemViewModel)e.Parameter).StorageItem.IsWriteAllowed)
                {
                    e.CanExecute = true;
                }
                else if (e.Parameter is FileStorageItem && ((FileStorageItem)e.Parameter).TypeName == "Attribute" && ((FileStorageItem)e.Parameter).IsWriteAllowed)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.CreateMultipleAttributes)
            {
                // Creating several attributes at once needs a DatabaseTable parameter.
                if (e.Parameter is DatabaseTable)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.RollForwardStorageItem && e.Parameter is FileStorageItem)
            {
                // Rolling forward only requires a FileStorageItem; its state is not inspected
                // here.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.ViewWorkflowResults && e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.WorkflowResultsViewerParams)
            {
                // These viewer and configuration commands each only require their own parameter
                // type. Any other parameter falls through to continue routing.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.CloseWorkflowResultsWindow && e.Parameter is Guid)
            {
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.ViewWorkflowInstance && e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.WorkflowInstanceViewerParams)
            {
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.ViewDataflowInstance && e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.DataflowInstanceViewerParams)
            {
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.ViewInteractionReport && e.Parameter is InteractionReportCommandParameter)
            {
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.ConfigureProcessBlock && e.Parameter is ConfigureProcessBlockCommandParameter)
            {
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.HideCellSummary)
            {
                // Hiding the cell summary is always allowed.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.LinkToWikiPage)
            {
                // Linking a wiki page requires a file the current user may write.
                if (e.Parameter is FileStorageItem && ((FileStorageItem)e.Parameter).IsWriteAllowed)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.MiniBrowseWikiPage)
            {
                // Accepted forms: the literal string openDefault, any Guid (Guid.Empty included,
                // unlike OpenInMainWikiPage below), a Wiki Page file, any file carrying a
                // WikiPageID or a non-empty ExternalURL, or a WikiWebPage.
                if ((e.Parameter is string && (string)e.Parameter == "openDefault") ||
                        (e.Parameter is Guid) ||
                        (e.Parameter is Guid? && ((Guid?)e.Parameter).HasValue) ||
                        (e.Parameter is FileStorageItem && ((FileStorageItem)e.Parameter).TypeName == "Wiki Page") ||
                        (e.Parameter is FileStorageItem && (((FileStorageItem)e.Parameter).WikiPageID.HasValue || !string.IsNullOrEmpty(((FileStorageItem)e.Parameter).ExternalURL))) ||
                        e.Parameter is PelneRex.Resonance.Process.General.WikiWebPage)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.CreateNewWikiPage && e.Parameter is FileStorageItem)
            {
                // Both are needed: write access to the file and the WikiDesign permission of the
                // current session's user.
                if (((FileStorageItem)e.Parameter).IsWriteAllowed && _currentSession.CurrentUser.HasPermission(PulsePermissions.WikiDesign))
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.OpenInMainWikiPage && e.Parameter is Guid && (Guid)e.Parameter != Guid.Empty)
            {
                // Guid.Empty is rejected in the branch condition, so an empty id falls on to the
                // final else and continues routing.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.ShowClientJobs)
            {
                // Showing and hiding the client jobs list are always allowed.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.HideClientJobs)
            {
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.ShowMetadataEditor)
            {
                // The metadata editor opens for any serializor or file, with no state check.
                if (e.Parameter is ISerializor || e.Parameter is FileStorageItem)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.ShowParameterEditor)
            {
                if (e.Parameter is PelneRex.Resonance.Process.Dataflow.IAudience ||
                    e.Parameter is PelneRex.Resonance.ClientFramework.SelectionRuleDesigner.SelectionRulePanel ||
                    e.Parameter is PelneRex.Resonance.Client.InteractionDesigner.DataFlowConfigPanel ||
                    e.Parameter is PelneRex.Resonance.Process.WorkflowInteraction.DataflowStatusSummary)
                {
                    // These four parameter types open the parameter editor without further checks.
                    e.CanExecute = true;
                }
                else if (e.Parameter is DocumentDatabaseDecision &&
                    ((DocumentDatabaseDecision)e.Parameter).IsSQLRule)
                {
                    // A DocumentDatabaseDecision opens it only when it is a SQL rule.
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.ShowHelpWindow)
            {
                // Help and the message browser need no parameter.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.OpenPulseMessageBrowser)
            {
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.BrowseToDashboardPage && e.Parameter is DashboardCommandParameter)
            {
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.CopyToClipboard &&
                e.Parameter is string &&
                !string.IsNullOrEmpty((string)e.Parameter))
            {
                // CopyToClipboard has three branches: a non-empty string, a ListView showing a
                // GridView that has items, or a TreeView with items. An empty string or an empty
                // list matches none of them and falls through to the final else. Routing then
                // continues instead of the command being disabled here.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.CopyToClipboard &&
                e.Parameter is ListView &&
                ((ListView)e.Parameter).View is GridView &&
                ((ListView)e.Parameter).HasItems)
            {
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.CopyToClipboard &&
                e.Parameter is TreeView &&
                ((TreeView)e.Parameter).HasItems)
            {
                e.CanExecute = true;
            }
            else if ((e.Command == ResonanceCommands.RequestFileApproval ||
                e.Command == ResonanceCommands.CancelFileApprovalRequest ||
                e.Command == ResonanceCommands.ResendFileApprovalRequest ||
                e.Command == ResonanceCommands.ApproveFile ||
                e.Command == ResonanceCommands.DenyFileApproval) &&
                ((e.Parameter is FileStorageItem) || ((e.Parameter is FileApprovalCommandParameter) && (((FileApprovalCommandParameter)e.Parameter).File != null))))
            {
                // FileApprovalCommandParameter is accepted by the outer condition. The file it
                // holds is checked by the inner branches in the same way as a bare FileStorageItem.
                var file = e.Parameter is FileApprovalCommandParameter ? ((FileApprovalCommandParameter)e.Parameter).File : (FileStorageItem)e.Parameter;
                // The plugin approvers decide each approval action from the file and the current
                // user, with one method per command. A FileApprovalCommandParameter with a null
                // File fails the outer condition and continues routing.
                if (e.Command == ResonanceCommands.RequestFileApproval)
                {
                    e.CanExecute = ClientPlugins.FileTypeApprovers.CanRequestFileApproval(file, _currentSession.CurrentUser);
                }
                else if (e.Command == ResonanceCommands.CancelFileApprovalRequest)
                {
                    e.CanExecute = ClientPlugins.FileTypeApprovers.CanCancelFileApprovalRequest(file, _currentSession.CurrentUser);
                }
                else if (e.Command == ResonanceCommands.ResendFileApprovalRequest)
                {
                    e.CanExecute = ClientPlugins.FileTypeApprovers.CanResendApprovalRequest(file, _currentSession.CurrentUser);
                }
                else if (e.Command == ResonanceCommands.ApproveFile)
                {
                    e.CanExecute = ClientPlugins.FileTypeApprovers.CanApproveFile(file, _currentSession.CurrentUser);
                }
                else if (e.Command == ResonanceCommands.DenyFileApproval)
                {
                    e.CanExecute = ClientPlugins.FileTypeApprovers.CanDenyFileApproval(file, _currentSession.CurrentUser);
                }
            }
            else if (e.Command == ResonanceCommands.RequestFileApprovalDialog && e.Parameter is FileStorageItem)
            {
                // The dialog form takes only a bare FileStorageItem and applies the same test as
                // RequestFileApproval.
                e.CanExecute = ClientPlugins.FileTypeApprovers.CanRequestFileApproval((FileStorageItem)e.Parameter, _currentSession.CurrentUser);
            }
            else if (e.Command == ResonanceCommands.ManageFileApproval && e.Parameter is FileStorageItem)
            {
                // Managing approval depends only on whether approval is enabled for the file's
                // TypeName, not on the user.
                e.CanExecute = ClientPlugins.FileTypeApprovers.IsApprovalEnabled(((FileStorageItem)e.Parameter).TypeName);
            }
            else if (e.Command == ResonanceCommands.AddNewCriteriaList)
            {
                // A new criteria list can be added to an ICriteria, or to a criterion view model
                // whose attached association holds an ICriteria criterion.
                if (e.Parameter is ICriteria ||
                    (e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.CriterionAssocViewModel && ((PelneRex.Resonance.ClientFramework.ViewModels.CriterionAssocViewModel)e.Parameter).AttachedAssociation.Criterion is ICriteria))
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.ConfigureCriterion &&
                ((e.Parameter is CriterionCommandParameter && ((CriterionCommandParameter)e.Parameter).Criterion != null) ||
                e.Parameter is CriterionAssociation))
            {
                if (e.Parameter is CriterionAssociation association)
                {
                    // An association of type Link, FreeQuery or Rule cannot be configured.
                    // Criterion?.IsConfigurable != false treats a null criterion as configurable,
                    // since null != false is true. So an association of another type with no
                    // criterion is enabled, while one whose criterion reports IsConfigurable false
                    // is not.
                    if (association.CriterionType != CriterionType.Link && association.CriterionType != CriterionType.FreeQuery && association.CriterionType != CriterionType.Rule && association.Criterion?.IsConfigurable != false)
                    {
                        e.CanExecute = true;
                    }
                }
                else
                {
                    // A CriterionCommandParameter was already checked for a non-null Criterion in
                    // the branch condition.
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.RemoveCriterion && e.Parameter is PelneRex.Resonance.ClientFramework.ViewModels.CriterionAssocViewModel && ((PelneRex.Resonance.ClientFramework.ViewModels.CriterionAssocViewModel)e.Parameter).CanDelete)
            {
                // Removal follows the view model's CanDelete flag; when that is false, the chain
                // runs on to continue routing.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.AddSelectionRuleToCriteriaList && e.Parameter is AttributeCommandParameter)
            {
                // The attribute parameter must have a Parent for a selection rule to be added to
                // it.
                if (((AttributeCommandParameter)e.Parameter).Parent != null)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.AddFreeQueryToCriteriaList && e.Parameter is ICriteria)
            {
                // A free query can be added to any ICriteria.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.MoveDesignerElementUp
                    || e.Command == ResonanceCommands.MoveDesignerElementDown
                    || e.Command == ResonanceCommands.MoveDesignerElementLeft
                    || e.Command == ResonanceCommands.MoveDesignerElementRight)
            {
                // All four move directions share one rule: the parameter must be a DesignerCanvas.
                if (e.Parameter is DesignerCanvas)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.ViewTableDataSample && e.Parameter is string)
            {
                // The permission is checked by its name string. A null session leaves the command
                // disabled.
                if (_currentSession != null && _currentSession.CurrentUser.HasPermission("Data Project - View Table Sample"))
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.StartModelTrainingSetJob && e.Parameter is ModelTrainingSetJobCommandParameter)
            {
                // Starting a training set job only requires its own parameter type.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.DownloadContentManagementFile && e.Parameter is PelneRex.Shared.ContentManagement.ContentManagementFileItem)
            {
                // Downloading from content management needs a ContentManagementFileItem; no
                // permission is checked here.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.UploadToContentManagementFolder && e.Parameter is PelneRex.Shared.ContentManagement.ContentManagementFolderItem)
            {
                // Uploading needs a session, the user's permission to upload to an external
                // content provider, and a folder whose content provider is not read-only.
                if (_currentSession != null && _currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemUploadFileToExternalContentProvider) && !((PelneRex.Shared.ContentManagement.ContentManagementFolderItem)e.Parameter).IsReadOnlyContentProvider)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.ConvertContentManagementFileToDigitalAsset && e.Parameter is PelneRex.Shared.ContentManagement.ContentManagementFileItem)
            {
                // Converting to a digital asset only requires a content-management file.
                e.CanExecute = true;
            }
            else if (e.Command == ResonanceCommands.ConvertDigitalAssetToContentManagementFile && e.Parameter is FileStorageItem)
            {
                if (_currentSession != null && _currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemUploadFileToExternalContentProvider))
                {
                    var fsi = (FileStorageItem)e.Parameter;
                    // The same upload permission applies in the other direction. Only Asset files
                    // of sub type File or Image can be converted.
                    if (fsi.TypeName == "Asset" && (fsi.SubTypeName == "File" || fsi.SubTypeName == "Image"))
                    {
                        e.CanExecute = true;
                    }
                }
            }
            else if (e.Command == ResonanceCommands.CopyFilesToAnotherClient && e.Parameter is CopyToAnotherClientCommandParameter)
            {
                // Copying to another client needs its own permission as well as a
                // CopyToAnotherClientCommandParameter.
                if (_currentSession != null && _currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemCopyToAnotherClient))
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.ImportFiles)
            {
                // Import accepts any parameter and only needs the import and export permission.
                // Export below also requires a Guid or a List of Guid.
                if (_currentSession != null && _currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemImportAndExport))
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.ExportFiles && (e.Parameter is List<Guid> || e.Parameter is Guid))
            {
                if (_currentSession != null && _currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemImportAndExport))
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.ShowTenantTemplates)
            {
                // Tenant templates are shown only to users with the TenantTemplates permission.
                if (_currentSession != null && _currentSession.CurrentUser.HasPermission(PulsePermissions.TenantTemplates))
                {
                    e.CanExecute = true;
                }
            }
            else
            {
                // Reached only when no condition above matched: either the command is not handled
                // here, or its parameter failed the type part of a condition. ContinueRouting lets
                // WPF keep routing the query to other command bindings.
                e.ContinueRouting = true;
            }
        }
        catch (Exception ex)
        {
            // Each branch sets CanExecute only after its checks, so an exception during a check
            // leaves the command disabled. The exception is passed on with the label UI Policy.
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }
}
