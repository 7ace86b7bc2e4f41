/*
 * Keeps process-wide lookup tables that the client UI reads for per-type display data: file-type
 * UI descriptors, icons, display names, connector and database names, content-insert descriptors
 * and approval rules. It also builds navigation task items from those tables. The static
 * constructor creates the tables empty. The instance constructor, given a session, reloads the
 * approvers and the file-type UI list, while RefreshPluginLookups and RefreshDatabaseNameLookup
 * must be called on their own to fill the icon, name and content-insert tables. Most static
 * queries resolve a type name or navigation ID to a FileTypeUIInfo through GetFileTypeUIInfo and
 * return one flag or value from it, or false or null when nothing matches. Instance methods filter
 * entries by the session user's permissions and database mode into TaskControlItem lists, and
 * append two built-in tasks for configuration and operations.
 */
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Client.Globalization;
using PelneRex.Shared.Plugins;
using System.Reflection;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.ViewModels;
using System.Collections.ObjectModel;
using PelneRex.Shared.Security;
using PelneRex.Shared;
using PelneRex.Resonance.ClientFramework.Helpers;
using AppSharedGlobalization = PelneRex.Client.Globalization.Shared;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.ClientFramework.DigitalContent;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Queues;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientFramework
{
    using Client = global::PelneRex.Client;
    public class ClientPlugins
    {
        /// <summary>
        /// Navigation ID of the built-in configuration task. GetTaskControlItem(Guid, bool) and
        /// UpdateRecentNavigations compare against it to build that task without any FileTypeUIInfo
        /// entry.
        /// </summary>
        public static Guid AdminTaskID = new Guid("7c8806e6-fccc-430c-b424-5933740ff140");
        /// <summary>
        /// Navigation ID of the built-in operations task, handled the same way as AdminTaskID: it
        /// is matched before any file-type lookup is tried.
        /// </summary>
        public static Guid OperationsTaskID = new Guid("9f7d9a6e-e1c1-44cc-b8a7-dcaba9f3bece");
        public static Guid OperationsFakeFileID = new Guid("e3aaade4-441e-4242-b5d0-28229e2af7ad");

        /// <summary>
        /// Gives every static table an empty instance before first use. Lookups made before any
        /// refresh then find no entries instead of failing on null, and the lock statements on
        /// these objects have a non-null target.
        /// </summary>
        static ClientPlugins()
        {
            ClientPlugins.FileTypeUIInfoList = new List<FileTypeUIInfo>();
            ClientPlugins.PluginImages = new Dictionary<string, string>();
            ClientPlugins.PluginDisplayNames = new Dictionary<string, string>();
            ClientPlugins.FileTypeApprovers = new FileTypeApprovers();
            ClientPlugins.CommonTableIcons = new List<CommonTable>();
            ClientPlugins.ContentConnectorNames = new Dictionary<Guid, string>();
            ClientPlugins.ContentInsertInfoList = new Dictionary<string, ContentInsertInfo>();
            ClientPlugins.DatabaseDisplayNames = new Dictionary<Guid, string>();
        }

        /// <summary>
        /// Session whose user and database mode drive every permission and mode check in the
        /// instance methods. It is assigned only when the constructor receives a non-null session.
        /// </summary>
        private ClientSession CurrentSession { get; }
        /// <summary>
        /// Plugins of the HomePage and ClientPage categories, read from the session at
        /// construction. The property stays null when no session is given.
        /// </summary>
        public List<PluginInfo> PagePlugins { get; }
        /// <summary>
        /// Enabled file-type UI descriptors gathered from FileTypeUI plugins. Each instance
        /// constructor that has a session replaces the whole list, and every GetFileTypeUIInfo
        /// lookup reads from it.
        /// </summary>
        public static List<FileTypeUIInfo> FileTypeUIInfoList
        {
            get; private set;
        }
        /// <summary>
        /// Icon sources keyed by string. Keys are plugin object type names, channel and connector
        /// IDs in Guid string form, offer template type full names and StaticDeliveryMethod values,
        /// all written by RefreshPluginLookups.
        /// </summary>
        public static Dictionary<string, string> PluginImages
        {
            get;
            set;
        }
        /// <summary>
        /// Display names keyed by plugin object type name, by ResonancePlugin attribute ID, or by
        /// connector ID string, all written by RefreshPluginLookups.
        /// </summary>
        public static Dictionary<string, string> PluginDisplayNames
        {
            get;
            set;
        }
        /// <summary>
        /// Approval rules per file type, reloaded by RefreshFileTypeApprovers. When loading fails
        /// they are replaced by an empty collection.
        /// </summary>
        public static FileTypeApprovers? FileTypeApprovers
        {
            get; private set;
        }

        /// <summary>
        /// Database names keyed by database ID, rebuilt from the current session by
        /// RefreshDatabaseNameLookup.
        /// </summary>
        public static Dictionary<Guid, string> DatabaseDisplayNames
        {
            get;
            private set;
        }

        /// <summary>
        /// Database/table pairs with their icon names, rebuilt as a whole by
        /// UpdateCommonTableIcons.
        /// </summary>
        public static List<CommonTable> CommonTableIcons
        {
            get; private set;
        }
        /// <summary>
        /// Content connector names keyed by connector ID. RefreshPluginLookups fills this only for
        /// connectors whose name is not empty.
        /// </summary>
        public static Dictionary<Guid, string> ContentConnectorNames
        {
            get;
            private set;
        }

        /// <summary>
        /// Content-insert descriptors keyed by type name. RefreshPluginLookups adds two forwarding
        /// entries first, then one entry per plugin insert type not already present.
        /// </summary>
        public static Dictionary<string, ContentInsertInfo> ContentInsertInfoList
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns a new list on each call, holding the entries with a non-empty FileTypeName,
        /// sorted by LocalizedFileTypeName. Callers therefore get a snapshot that later reloads do
        /// not change.
        /// </summary>
        public static List<FileTypeUIInfo> AllFileTypeInfos
        {
            get
            {
                if (ClientPlugins.FileTypeUIInfoList != null)
                {
                    var fileInfos = FileTypeUIInfoList.Where(fileTypeInfo => !string.IsNullOrEmpty(fileTypeInfo.FileTypeName)).ToList();
                    return fileInfos.OrderBy(fileTypeInfo => fileTypeInfo.LocalizedFileTypeName).ToList();
                }
                else
                {
                    return new List<FileTypeUIInfo>();
                }
            }
        }

        /// <summary>
        /// Builds the type names tracked as recent items: named entries flagged
        /// IsAddedToRecentItems, in list order, then the DatabaseColumn and DatabaseTable type
        /// names. With no flagged entries the result still holds those two names.
        /// </summary>
        public static List<string> RecentItemsFileTypes
        {
            get
            {
                var fileTypes = new List<string>();
                if (ClientPlugins.FileTypeUIInfoList != null)
                {
                    fileTypes = FileTypeUIInfoList.Where(fileTypeInfo => !string.IsNullOrEmpty(fileTypeInfo.FileTypeName) && fileTypeInfo.IsAddedToRecentItems).Select(fileTypeInfo => fileTypeInfo.FileTypeName).ToList();
                }
                // typeof(...).ToString() yields the namespace-qualified type name, so these
                // entries match names written in that form elsewhere.
                fileTypes.Add(typeof(DatabaseColumn).ToString());
                fileTypes.Add(typeof(DatabaseTable).ToString());
                return fileTypes;
            }
        }

        /// <summary>
        /// With a null session nothing is loaded and both instance properties stay unset. Otherwise
        /// it loads page plugins, refreshes the shared approvers and rebuilds the shared file-type
        /// UI list. Because those are static, every other instance and static caller sees the new
        /// data.
        /// </summary>
        public ClientPlugins(ClientSession session)
        {
            if (session != null)
            {
                // load available page plugins

                this.CurrentSession = session;
                // The category names passed here select which plugins the session returns. Only
                // HomePage and ClientPage plugins end up in PagePlugins.
                this.PagePlugins = session.SessionObjects.GetPlugins(new List<string> { "HomePage", "ClientPage" });

                // load file type approvers

                ClientPlugins.RefreshFileTypeApprovers(session);

                // load UI info plugins

                lock (ClientPlugins.FileTypeUIInfoList)
                {
                    // A new list replaces the old one instead of clearing it in place. A caller
                    // that already holds the previous list keeps its old contents.
                    ClientPlugins.FileTypeUIInfoList = new List<FileTypeUIInfo>();

                    var uiInfoPlugins = session.SessionObjects.GetPlugins(new List<string> { "FileTypeUI" });
                    if (uiInfoPlugins != null)
                    {
                        // Each plugin is loaded as IFileTypeUIPlugin. Entries with IsEnabled false
                        // are dropped, so disabled file types never appear in any lookup, task
                        // list or destination-page query.
                        var searchPlugins = ClientPluginHelper.LoadPluginObjects<IFileTypeUIPlugin>(uiInfoPlugins);
                        foreach (var sp in searchPlugins)
                        {
                            if (sp.FileTypeUIInfoList != null)
                                ClientPlugins.FileTypeUIInfoList.AddRange(sp.FileTypeUIInfoList.Where(fileInfo => fileInfo.IsEnabled));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes the session's FileTypeApprovers collection. On any exception it installs an empty
        /// collection and reports the error through the UI exception handler under the "UI Policy"
        /// label. Approval checks then return false for every type instead of throwing.
        /// </summary>
        public static void RefreshFileTypeApprovers(ClientSession currentSession)
        {
            lock (ClientPlugins.FileTypeApprovers)
            {
                try
                {
                    ClientPlugins.FileTypeApprovers = (FileTypeApprovers?)currentSession.GetObjectCollectionCopy(typeof(FileTypeApprovers));
                }
                catch (Exception ex)
                {
                    ClientPlugins.FileTypeApprovers = new FileTypeApprovers();
                    AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                }
            }
        }

        /// <summary>
        /// Clears, then refills, icons, display names and connector names. The order is: four
        /// designer plugin categories, then channels and content connectors, then offer template
        /// designers, and last the content-insert table. Most writes check ContainsKey first, so
        /// when two plugins share a key the one enumerated first keeps it. Any exception stops the
        /// rebuild at that point and is reported to the UI handler, leaving the later tables partly
        /// or wholly unfilled.
        /// </summary>
        public static void RefreshPluginLookups(ClientSession currentSession)
        {
            lock (ClientPlugins.PluginImages)
            {
                try
                {
                    // Only these three tables are emptied up front. ContentInsertInfoList is
                    // cleared later, just before it is rebuilt, and DatabaseDisplayNames is left
                    // alone.
                    ClientPlugins.PluginImages.Clear();
                    ClientPlugins.PluginDisplayNames.Clear();
                    ClientPlugins.ContentConnectorNames.Clear();

                    var plugins = currentSession.SessionObjects.GetPlugins(new List<string> { "ChannelAdminDesigner", "ContentConnectorAdminDesigner", "QueueConnectorAdminDesigner", "ContentCreationConnectorAdminDesigner" });
                    if (plugins != null)
                    {
                        var userPlugins = ClientPluginHelper.LoadPluginObjects<IUserInterfacePlugin>(plugins);
                        foreach (var plugin in userPlugins)
                        {
                            if (plugin.ObjectType != null)
                            {
                                // The icon is stored under the object type's full name. The
                                // connector and channel overloads of GetIconImageSource look up
                                // that same key through GetType().ToString().
                                if (!string.IsNullOrEmpty(plugin.Icon) && !ClientPlugins.PluginImages.ContainsKey(plugin.ObjectType.ToString()))
                                {
                                    ClientPlugins.PluginImages[plugin.ObjectType.ToString()] = plugin.Icon;
                                }

                                if (!string.IsNullOrEmpty(plugin.DisplayName) && !ClientPlugins.PluginDisplayNames.ContainsKey(plugin.ObjectType.ToString()))
                                {
                                    ClientPlugins.PluginDisplayNames[plugin.ObjectType.ToString()] = plugin.DisplayName;
                                    
                                    // When the plugin class carries a ResonancePlugin attribute,
                                    // its display name is also stored under the attribute's ID, so
                                    // GetPluginDisplayName can resolve by that ID. Only the first
                                    // attribute returned is read, and inherited attributes are
                                    // included because of the true argument.
                                    var attributes = plugin.GetType().GetCustomAttributes(typeof(ResonancePlugin), true);
                                    if (attributes != null && attributes.Length > 0)
                                    {
                                        var attribute = (attributes[0] as ResonancePlugin)!;
                                        if (!string.IsNullOrEmpty(attribute.ID) && !ClientPlugins.PluginDisplayNames.ContainsKey(attribute.ID))
                                        {
                                            ClientPlugins.PluginDisplayNames[attribute.ID] = plugin.DisplayName;
                                        }
                                    }
                                }
                            }
                        }

                        // Channel icons are keyed by channel ID. ChannelControl instances get a
                        // fixed packaged image, and every other channel takes the icon registered
                        // above for its runtime type. Unlike the other writes, this one overwrites
                        // any existing key.
                        var channels = (Channels?)currentSession.GetObjectCollection(typeof(Channels), false);
                        foreach (var channel in channels!)
                        {
                            string? channelIcon;
                            if (channel is ChannelControl)
                            {
                                channelIcon = "pack://application:,,,/PelneRex.Client;component/images/template_mail_cancel_64.png";
                            }
                            else
                            {
                                // This must run after the plugin loop, because
                                // GetIconImageSource(IChannel) reads PluginImages by the channel's
                                // type name. A channel type without a designer plugin icon gets no
                                // entry here.
                                channelIcon = ClientPlugins.GetIconImageSource(channel);
                            }
                            if (!string.IsNullOrEmpty(channelIcon))
                            {
                                ClientPlugins.PluginImages[channel.ID.ToString()] = channelIcon;
                            }                            
                        }

                        // For each connector, its name is stored under its Guid. The first plugin
                        // whose ObjectType equals the connector's exact runtime type supplies a
                        // display name and icon, keyed by the connector ID string.
                        // GetPluginDisplayName(Guid) and GetIconImageSource(Guid) can then resolve
                        // individual connectors.
                        var connectors = (ContentManagementConnectors?)currentSession.GetObjectCollection(typeof(ContentManagementConnectors), false);
                        if (connectors != null && connectors.Any())
                        {
                            foreach (var connector in connectors)
                            {
                                if (!string.IsNullOrEmpty(connector.Name) && !ClientPlugins.ContentConnectorNames.ContainsKey(connector.ID))
                                {
                                    ClientPlugins.ContentConnectorNames[connector.ID] = connector.Name;
                                }

                                // Matching uses type equality, so a plugin registered for a base
                                // type does not match a connector of a derived type.
                                var plugin = userPlugins.Where(plugin => plugin.ObjectType == connector.GetType()).FirstOrDefault();
                                if (plugin != null)
                                {
                                    if (!string.IsNullOrEmpty(plugin.DisplayName))
                                    {
                                        if (!ClientPlugins.PluginDisplayNames.ContainsKey(connector.ID.ToString()))
                                        {
                                            ClientPlugins.PluginDisplayNames[connector.ID.ToString()] = plugin.DisplayName;
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(plugin.Icon))
                                    {
                                        if (!ClientPlugins.PluginImages.ContainsKey(connector.ID.ToString()))
                                        {
                                            ClientPlugins.PluginImages[connector.ID.ToString()] = plugin.Icon;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Offer template designers are not instantiated. Each type is resolved from
                    // its qualified name plus assembly name and read through reflection.
                    // Type.GetType returns null when the type cannot be resolved, and such plugins
                    // are skipped.
                    plugins = currentSession.SessionObjects.GetPlugins(new List<string> { "OfferTemplateDesigner" });
                    if (plugins != null)
                    {
                        foreach (var plugin in plugins)
                        {
                            var pluginType = Type.GetType($"{plugin.QualifiedName},{plugin.AssemblyName}");
                            if (pluginType != null)
                            {
                                var attributes = pluginType.GetCustomAttributes(typeof(ResonancePlugin), true);
                                if (attributes != null && attributes.Length > 0)
                                {
                                    var attribute = (attributes[0] as ResonancePlugin)!;
                                    if (!string.IsNullOrEmpty(pluginType.FullName) && !string.IsNullOrEmpty(attribute.Icon) && !ClientPlugins.PluginImages.ContainsKey(pluginType.FullName))
                                    {
                                        ClientPlugins.PluginImages[pluginType.FullName] = attribute.Icon;
                                    }
                                    // Any public property named StaticDeliveryMethod is read with
                                    // a null target, as a static value. When it holds a string,
                                    // that string becomes an extra icon key sharing the
                                    // attribute's icon.
                                    var properties = pluginType.GetProperties();
                                    foreach (var property in properties)
                                    {
                                        if (property.Name == "StaticDeliveryMethod")
                                        {
                                            var value = property.GetValue(null, null);
                                            if (value is string && !PluginImages.ContainsKey((string)value))
                                            {
                                                PluginImages[((string)value)] = attribute.Icon;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    
                    // The table is emptied first so the Add calls below cannot hit a duplicate
                    // key. The two built-in forwarding entries go in before the plugins, so a
                    // plugin reporting the same type name is skipped by the ContainsKey check.
                    ClientPlugins.ContentInsertInfoList.Clear();
                    ClientPlugins.ContentInsertInfoList.Add("ForwardToSocial", new ContentInsertInfo()
                    {
                        TypeName = "ForwardToSocial",
                        Icon = "/PelneRex.Client;component/images/user_next_64.png",
                        IsChooserAllowed = false,
                        IsEditAllowed = true,
                        IsViewFileInfoAllowed = false
                    });
                    ClientPlugins.ContentInsertInfoList.Add("ForwardToFriend", new ContentInsertInfo()
                    {
                        TypeName = "ForwardToFriend",
                        Icon = "/PelneRex.Client;component/images/user_next_64.png",
                        IsChooserAllowed = false,
                        IsEditAllowed = false,
                        IsViewFileInfoAllowed = false,
                        Title = Client.Globalization.Shared.ForwardToFriendButton
                    });
                    // Each content-insert designer creates a sample object. Only results
                    // implementing IContentInsert contribute, keyed by their TypeName, with icon,
                    // title and allow flags copied from the designer.
                    plugins = currentSession.SessionObjects.GetPlugins(new List<string> { "ContentInsertDesigner" });
                    if (plugins != null)
                    {
                        var contentInserts = ClientPluginHelper.LoadPluginObjects<IContentInsertDesigner>(plugins);
                        foreach (var contentInsert in contentInserts)
                        {
                            var cInsert = contentInsert.CreateNewObjectInstance();
                            if (cInsert is IContentInsert)
                            {
                                if (!ClientPlugins.ContentInsertInfoList.ContainsKey((cInsert as IContentInsert)!.TypeName))
                                {
                                    ClientPlugins.ContentInsertInfoList.Add((cInsert as IContentInsert)!.TypeName, new ContentInsertInfo()
                                    {
                                        TypeName = (cInsert as IContentInsert)!.TypeName,
                                        Icon = contentInsert.Icon,
                                        IsChooserAllowed = contentInsert.IsChooserAllowed,
                                        IsEditAllowed = contentInsert.IsEditAllowed,
                                        IsViewFileInfoAllowed = contentInsert.IsViewFileInfoAllowed,
                                        Title = contentInsert.Title
                                    });
                                }
                            }
                        }                        
                    }
                }
                catch(Exception ex)
                {
                    AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                }
            }

        }

        /// <summary>
        /// Falls back to the raw name when no descriptor matches or its localized name is empty.
        /// For example, an unknown type "Foo" comes back as "Foo".
        /// </summary>
        public static string GetLocalizedTypeName(string fileTypeName)
        {
            var fileTypeInfo = GetFileTypeUIInfo(fileTypeName);
            if (fileTypeInfo != null && !string.IsNullOrEmpty(fileTypeInfo.LocalizedFileTypeName))
            {
                return fileTypeInfo.LocalizedFileTypeName;
            }
            return fileTypeName;
        }
                
        /// <summary>
        /// Builds the navigation list in this order: recent items when recentNavigations is given,
        /// then file types sorted by NavigationName, then operations, then admin. File types are
        /// included only when visible, navigable by the user and supported in the current database
        /// mode. Any exception is rethrown wrapped in ClientPelneRexException.
        /// </summary>
        public ObservableCollection<TaskControlItem> GetTaskControlItems(bool usePrimaryOptions = false, RecentNavigations? recentNavigations = null)
        {
            try
            {
                var controlItems = new ObservableCollection<TaskControlItem>();
                if (recentNavigations != null)
                {
                    UpdateRecentNavigations(controlItems, recentNavigations);
                }

                var orderedControlItems = FileTypeUIInfoList.OrderBy(fti => fti.NavigationName);
                foreach (var fileTypeInfo in orderedControlItems)
                {
                    // All three conditions must hold. A visible type that the user may open but
                    // that lacks the current database mode is still left out.
                    if (fileTypeInfo.IsNavigationVisible && fileTypeInfo.CanNavigate(this.CurrentSession.CurrentUser) && fileTypeInfo.SupportedDatabaseModes.Contains(this.CurrentSession.ClientSummary!.DatabaseMode))
                    {
                        controlItems.Add(GetTaskControlItem(fileTypeInfo.FileTypeName, usePrimaryOptions)!);
                    }
                }

                // The built-in tasks go last, and each is skipped when GetTaskControlItem returns
                // null because the user lacks the needed rights.
                var operationsTask = GetTaskControlItem(ClientPlugins.OperationsTaskID, usePrimaryOptions);
                if (operationsTask != null)
                {
                    controlItems.Add(operationsTask);
                }

                var adminTask = GetTaskControlItem(ClientPlugins.AdminTaskID, usePrimaryOptions);
                if (adminTask != null)
                {
                    controlItems.Add(adminTask);
                }

                return controlItems;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToReturnListOfCommonTaskControlItems(ex);
            }
        }

        /// <summary>
        /// The two reserved IDs build built-in tasks gated by permissions, and any other ID is
        /// looked up in FileTypeUIInfoList. It returns null when the user fails the gate for a
        /// reserved task or when no descriptor has that navigation ID.
        /// </summary>
        public TaskControlItem? GetTaskControlItem(Guid fileTypeNavigationID, bool usePrimaryOptions)
        {
            if (fileTypeNavigationID == ClientPlugins.AdminTaskID)
            {
                // The configuration task requires some admin access through PermissionHelper. It
                // shares its CategoryName string with the operations task, so both fall into the
                // same group.
                if (Helpers.PermissionHelper.HasUserAnyAdminAccess(CurrentSession.CurrentUser))
                {
                    var adminTask = new TaskControlItem()
                    {
                        ID = ClientPlugins.AdminTaskID,
                        KeyTypeName = "Administration",
                        Name = AppSharedGlobalization.Configuration,
                        Description = AppSharedGlobalization.PerformConfigurationTasks,
                        IconSource = "/PelneRex.Client;component/images/configuration_64.png",
                        AltIconSource = "/PelneRex.Client;component/images/altimages/config_128.png",
                        CategoryName = "99:" + AppSharedGlobalization.Management
                    };

                    // The option key "Configuration" is the key GetTaskControlOption matches,
                    // ignoring case. It becomes the primary option or a regular one depending on
                    // usePrimaryOptions.
                    if (usePrimaryOptions)
                    {
                        adminTask.SetPrimaryOption("Configuration", AppSharedGlobalization.OpenConfigurationWorkbench, "/PelneRex.Client;component/images/configuration_64.png");
                    }
                    else
                    {
                        adminTask.AddOption("Configuration", AppSharedGlobalization.OpenConfigurationWorkbench, "/PelneRex.Client;component/images/configuration_64.png");
                    }
                    return adminTask;
                }
            }
            else if (fileTypeNavigationID == ClientPlugins.OperationsTaskID)
            {
                // Cluster admins always qualify. Any other user needs at least one permission from
                // this list, since HasAnyPermissions is used rather than HasAllPermissions.
                if (this.CurrentSession.CurrentUser.IsClusterAdmin ||
                    this.CurrentSession.CurrentUser.HasAnyPermissions(new List<string>
                    {
                        PulsePermissions.OperationsApprovalSummary,
                        PulsePermissions.OperationsAudienceInstances,
                        PulsePermissions.OperationsAudienceSnapshots,
                        PulsePermissions.OperationsAuditLog,
                        PulsePermissions.OperationsHousekeeping,
                        PulsePermissions.OperationsQueryTraceLog,
                        PulsePermissions.OperationsDatabaseQueryLog,
                        PulsePermissions.OperationsServerAndClientLog,
                        PulsePermissions.OperationsSystemHealth,
                        PulsePermissions.OperationsSystemTasks,
                        PulsePermissions.OperationsWorkflowFoundation,
                        PulsePermissions.OperationsWorkflowInstances,
                        PulsePermissions.OperationsWorkflowSummaries,
                        PulsePermissions.OperationsExecutionServices,
                        PulsePermissions.OperationsTelemetry
                    }))
                {
                    var operationsTask = new TaskControlItem()
                    {
                        ID = ClientPlugins.OperationsTaskID,
                        KeyTypeName = "Operations",
                        Name = AppSharedGlobalization.Operations,
                        Description = AppSharedGlobalization.ViewSystemOperationalInformation,
                        IconSource = "/PelneRex.Client;component/images/operations_64.png",
                        AltIconSource = "/PelneRex.Client;component/images/altimages/operations_128.png",
                        CategoryName = "99:" + AppSharedGlobalization.Management
                    };

                    // The option key "Operations" follows the same primary-or-regular rule as the
                    // configuration task. Its option image differs from the task's own icon.
                    if (usePrimaryOptions)
                    {
                        operationsTask.SetPrimaryOption("Operations", AppSharedGlobalization.OpenOperationsInterface, "/PelneRex.Client;component/images/server_64.png");
                    }
                    else
                    {
                        operationsTask.AddOption("Operations", AppSharedGlobalization.OpenOperationsInterface, "/PelneRex.Client;component/images/server_64.png");
                    }
                    return operationsTask;
                }
            }
            else
            {
                // A lookup with no match passes null to the descriptor overload, which returns
                // null.
                var fileTypeInfo = GetFileTypeUIInfo(fileTypeNavigationID);
                return this.GetTaskControlItem(fileTypeInfo, usePrimaryOptions);
            }
            return null;
        }

        /// <summary>
        /// Resolves the descriptor by FileTypeName, ignoring case, and returns null when nothing
        /// matches.
        /// </summary>
        public TaskControlItem? GetTaskControlItem(string fileTypeName, bool usePrimaryOptions)
        {
            var fileTypeInfo = GetFileTypeUIInfo(fileTypeName);
            if (fileTypeInfo != null)
            {
                return this.GetTaskControlItem(fileTypeInfo, usePrimaryOptions);
            }
            return null;
        }

        /// <summary>
        /// Copies the descriptor's navigation fields into a new item, then may set a primary
        /// option, then adds every other visible option the user may use in the current database
        /// mode. It returns null for a null descriptor.
        /// </summary>
        public TaskControlItem? GetTaskControlItem(FileTypeUIInfo? fileTypeInfo, bool usePrimaryOptions)
        {
            if (fileTypeInfo != null)
            {
                TaskControlItem controlItem = new TaskControlItem()
                {
                    ID = fileTypeInfo.NavigationID,
                    KeyTypeName = fileTypeInfo.FileTypeName,
                    Name = fileTypeInfo.NavigationName,
                    Description = fileTypeInfo.NavigationDescription,
                    IconSource = fileTypeInfo.NavigationIconImage,
                    AltIconSource = fileTypeInfo.AltIconImage,
                    CategoryName = fileTypeInfo.LocalizedCategory
                };

                // A primary option is set only when usePrimaryOptions is true, a primary name is
                // configured, that option exists, the user holds all its permissions and it
                // supports the current mode. If any check fails, there is no primary and that
                // option may still appear among the regular ones.
                if (usePrimaryOptions && !string.IsNullOrEmpty(fileTypeInfo.PrimaryNavigationOptionName))
                {
                    var primaryNavOption = fileTypeInfo.GetNavigationOption(fileTypeInfo.PrimaryNavigationOptionName);
                    if (primaryNavOption != null &&
                        this.CurrentSession.CurrentUser.HasAllPermissions(primaryNavOption.Permissions) &&
                        primaryNavOption.SupportedDatabaseModes.Contains(this.CurrentSession.ClientSummary!.DatabaseMode))
                    {
                        controlItem.SetPrimaryOption(primaryNavOption);
                    }
                }

                foreach (var navigationOption in fileTypeInfo.NavigationOptions)
                {
                    if (navigationOption.IsVisible)
                    {
                        // An option with no permissions is open to every user. Otherwise the user
                        // must hold every listed permission.
                        if (navigationOption.Permissions.Any() == false || (navigationOption.Permissions.Any() && this.CurrentSession.CurrentUser.HasAllPermissions(navigationOption.Permissions)))
                        {
                            if (navigationOption.SupportedDatabaseModes.Contains(this.CurrentSession.ClientSummary!.DatabaseMode))
                            {
                                // The primary option is skipped here by name so it is not listed
                                // twice. For example, with primary "Open" set, an option named
                                // "Open" is skipped and "Design" is added; with no primary, both
                                // are added.
                                if (controlItem.PrimaryOption == null || (controlItem.PrimaryOption != null && controlItem.PrimaryOption.NavigationOption.Name != navigationOption.Name))
                                {
                                    controlItem.AddOption(navigationOption);
                                }
                            }
                        }
                    }
                }

                return controlItem;
            }
            return null;
        }

        /// <summary>
        /// First removes every item whose CategoryName equals the recent-items category, then
        /// re-adds items for the recent navigations, newest first by DateAdded, each relabeled to
        /// that category. Repeated calls on the same collection replace the recents instead of
        /// piling them up. New items go at the end; GetTaskControlItems calls this on an empty
        /// collection, so recents lead there.
        /// </summary>
        public void UpdateRecentNavigations(ObservableCollection<TaskControlItem> taskControlItems, RecentNavigations? recentNavigations)
        {
            if (taskControlItems != null)
            {
                // The matches are copied with ToList before removal, because removing from the
                // collection while enumerating it would throw.
                var recents = taskControlItems.Where(item => item.CategoryName.Equals(RecentNavigations.LocalizedCategoryName)).ToList();
                foreach (var recentItem in recents)
                {
                    taskControlItems.Remove(recentItem);
                }
                if (recentNavigations != null)
                {
                    var orderedNavigations = recentNavigations.OrderByDescending(rN => rN.DateAdded);
                    foreach (RecentNavigation recentNavigation in orderedNavigations)
                    {
                        var fileTypeUIInfo = GetFileTypeUIInfo(recentNavigation.NavigationID);

                        // Reserved IDs skip the file-type checks here, because GetTaskControlItem
                        // applies their own permission tests and returns null when those fail.
                        if (recentNavigation.NavigationID == ClientPlugins.AdminTaskID || recentNavigation.NavigationID == ClientPlugins.OperationsTaskID || 
                            (fileTypeUIInfo != null && fileTypeUIInfo.IsNavigationVisible && fileTypeUIInfo.CanNavigate(this.CurrentSession.CurrentUser) && fileTypeUIInfo.SupportedDatabaseModes.Contains(this.CurrentSession.ClientSummary!.DatabaseMode)))
                        {
                            // Recent items are always built with primary options, whatever the
                            // caller passed to GetTaskControlItems.
                            var controlItem = this.GetTaskControlItem(recentNavigation.NavigationID, true);
                            if (controlItem != null)
                            {
                                controlItem.CategoryName = RecentNavigations.LocalizedCategoryName;
                                taskControlItems.Add(controlItem);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first item whose KeyTypeName equals the name, ignoring case under the
        /// invariant culture. A null collection or no match gives null, and other exceptions are
        /// wrapped.
        /// </summary>
        public static TaskControlItem? GetTaskControlItem(ObservableCollection<TaskControlItem> allControlItems, string taskControlName)
        {
            try
            {
                if (allControlItems != null)
                {
                    var taskControlItem = allControlItems.Where(taskControl => taskControl.KeyTypeName.Equals(taskControlName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    return taskControlItem;
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToReturnTaskControlItemFromTaskControlName(ex);
            }
        }
        /// <summary>
        /// Finds the item by KeyTypeName, then its option by Key, both ignoring case. It returns
        /// null when the collection is null or either lookup misses.
        /// </summary>
        public static TaskControlOption? GetTaskControlOption(ObservableCollection<TaskControlItem> allControlItems, string taskControlName, string taskOptionName)
        {
            try
            {
                if (allControlItems != null)
                {
                    var taskControlItem = allControlItems.Where(taskControl => taskControl.KeyTypeName.Equals(taskControlName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    if (taskControlItem != null)
                    {
                        return taskControlItem.Options.Where(taskOption => taskOption.Key.Equals(taskOptionName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    }
                    return null;
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToReturnTheTaskControlOptionFromTheTaskControlNameAndOptionProvided(ex);
            }
        }

        /// <summary>
        /// Returns the first descriptor with this NavigationID, or null. Exceptions are wrapped
        /// with the ID attached.
        /// </summary>
        public static FileTypeUIInfo? GetFileTypeUIInfo(Guid navigationID)
        {
            try
            {
                var fileTypeUIInfo = FileTypeUIInfoList.Where(fileTypeUiInfo => fileTypeUiInfo.NavigationID == navigationID).FirstOrDefault();

                return fileTypeUIInfo;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.ErrorOccurredWhileFindingFileTypeUIInfo(ex, navigationID);
            }
        }

        /// <summary>
        /// Matching ignores case under the invariant culture, so "OFFER" finds an entry named
        /// "Offer". The first match wins when names repeat.
        /// </summary>
        public static FileTypeUIInfo? GetFileTypeUIInfo(string typeName)
        {
            try
            {
                var fileTypeUIInfo = FileTypeUIInfoList.Where(fileTypeUiInfo => fileTypeUiInfo.FileTypeName.Equals(typeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                return fileTypeUIInfo;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToFindFileTypeUiInfoForFileType(ex, typeName);
            }
        }

        /// <summary>
        /// Returns false for a type with no descriptor. Otherwise the descriptor decides through
        /// CanNavigate for the session user.
        /// </summary>
        public bool CanNavigateToFileType(string typeName)
        {
            try
            {
                var fileTypeInfo = GetFileTypeUIInfo(typeName);
                if (fileTypeInfo != null)
                {
                    return fileTypeInfo.CanNavigate(this.CurrentSession.CurrentUser);
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedDetermineCurrentUserAccessFileType(ex, typeName);
            }
        }

        /// <summary>
        /// Returns false for an empty name or an unknown type. Otherwise it returns the
        /// descriptor's CanOpenFromFileSystemDialog flag.
        /// </summary>
        public static bool CanBeOpenedFromFileSystemDialog(string typeName)
        {
            try
            {
                if (!string.IsNullOrEmpty(typeName))
                {
                    var fileInfo = GetFileTypeUIInfo(typeName);

                    if (fileInfo != null)
                    {
                        return fileInfo.CanOpenFromFileSystemDialog;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToDetermineIfFileTypeCanBeOpenedFromFileSystemDialog(ex, typeName);
            }
        }

        /// <summary>
        /// Returns false for an empty name or an unknown type. Otherwise it returns the
        /// descriptor's CanOpenPreviousVersion flag.
        /// </summary>
        public static bool CanPreviousVersionBeOpened(string typeName)
        {
            try
            {
                if (!string.IsNullOrEmpty(typeName))
                {
                    var fileInfo = GetFileTypeUIInfo(typeName);

                    if (fileInfo != null)
                    {
                        return fileInfo.CanOpenPreviousVersion;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToDetermineIfPreviousVersionOfFileTypeCanBeOpened(ex, typeName);
            }
        }

        /// <summary>
        /// Same pattern as its neighbours. Its exception is built here, with the type name in the
        /// message, instead of through a factory method.
        /// </summary>
        public static bool CanPopOut(string typeName)
        {
            try
            {
                if (!string.IsNullOrEmpty(typeName))
                {
                    var fileInfo = GetFileTypeUIInfo(typeName);

                    if (fileInfo != null)
                    {
                        return fileInfo.CanPopOut;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                var clientEx = new ClientPelneRexException($"Failed to determine if an object with the '{typeName}' file type can be popped out", ex);
                throw clientEx;
            }
        }
        /// <summary>
        /// Returns false for an empty name or an unknown type. Otherwise it returns the
        /// descriptor's DesignerSupportsCreateAndLinkItem flag.
        /// </summary>
        public static bool IsCreateAndLinkSupported(string typeName)
        {
            try
            {
                if (!string.IsNullOrEmpty(typeName))
                {
                    var fileInfo = GetFileTypeUIInfo(typeName);
                    if (fileInfo != null)
                    {
                        return fileInfo.DesignerSupportsCreateAndLinkItem;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToDetermineIfFileTypeSupportsCreateAndLinkOption(ex, typeName);
            }
        }
        /// <summary>
        /// Requires the placeholder flag plus at least one placeholder option. For example, a flag
        /// of true with an empty or null option list returns false.
        /// </summary>
        public static bool IsCreateAndLinkPlaceholderSupported(string typeName)
        {
            try
            {
                if (!string.IsNullOrEmpty(typeName))
                {
                    var fileInfo = GetFileTypeUIInfo(typeName);
                    if (fileInfo != null)
                    {
                        return fileInfo.IsCreatePlaceholderSupported && fileInfo.PlaceholderOptions != null && fileInfo.PlaceholderOptions.Any();
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToDetermineIfThe0FileTypeSupportsTheCreatePlaceholderAndLinkOption(ex, typeName);
            }
        }
        /// <summary>
        /// Returns false for an empty name or an unknown type. Otherwise it returns the
        /// descriptor's CanHaveAssociatedJobs flag.
        /// </summary>
        public static bool CanHaveAssociatedJobs(string typeName)
        {
            try
            {
                if (!string.IsNullOrEmpty(typeName))
                {
                    var fileInfo = GetFileTypeUIInfo(typeName);
                    if (fileInfo != null)
                    {
                        return fileInfo.CanHaveAssociatedJobs;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToDetermineIfFileTypeCanHaveJobsAssociatedWithIt(ex, typeName);
            }
        }
        /// <summary>
        /// Resolves a named navigation option's destination page. When fsdOpenRequired is true,
        /// only types that can be opened from the file system dialog resolve. An empty name,
        /// unknown type, failed dialog check or missing option gives null.
        /// </summary>
        public static string? GetDestinationPage(string typeName, string navOptionName, bool fsdOpenRequired = false)
        {
            try
            {
                if (!string.IsNullOrEmpty(typeName))
                {
                    var fileTypeUIInfo = GetFileTypeUIInfo(typeName);
                    if (fileTypeUIInfo != null)
                    {
                        if (fsdOpenRequired == false || (fsdOpenRequired && fileTypeUIInfo.CanOpenFromFileSystemDialog))
                        {
                            var navOption = fileTypeUIInfo.GetNavigationOption(navOptionName);
                            if (navOption != null)
                            {                                
                                return navOption.DestinationPage;
                            }
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToFindDestinationPageForFileProvided(ex);
            }
        }

        /// <summary>
        /// Forwards the item's TypeName to the string overload that takes a designer override. A
        /// null item or empty TypeName gives null.
        /// </summary>
        public static string? GetDestinationPage(FileStorageItem? file, bool? useDesigner = null, bool fsdOpenRequired = false)
        {
            if (!string.IsNullOrEmpty(file?.TypeName))
            {
                return GetDestinationPage(file.TypeName, useDesigner, fsdOpenRequired);
            }
            return null;
        }

        /// <summary>
        /// Same as the storage-item overload, taking the type name from the serialized object.
        /// </summary>
        public static string? GetDestinationPage(ISerializor? obj, bool? useDesigner = null, bool fsdOpenRequired = false)
        {
            if (!string.IsNullOrEmpty(obj?.TypeName))
            {
                return GetDestinationPage(obj.TypeName, useDesigner, fsdOpenRequired);
            }
            return null;
        }

        /// <summary>
        /// Forwards the item's TypeName to the string overload that resolves by option name. A null
        /// item or empty TypeName gives null.
        /// </summary>
        public static string? GetDestinationPage(FileStorageItem? file, string navOptionName, bool fsdOpenRequired = false)
        {
            if (!string.IsNullOrEmpty(file?.TypeName))
            {
                return GetDestinationPage(file.TypeName, navOptionName, fsdOpenRequired);
            }
            return null;
        }

        /// <summary>
        /// Same as the storage-item overload by option name, taking the type name from the
        /// serialized object.
        /// </summary>
        public static string? GetDestinationPage(ISerializor? obj, string navOptionName, bool fsdOpenRequired = false)
        {
            if (!string.IsNullOrEmpty(obj?.TypeName))
            {
                return GetDestinationPage(obj.TypeName, navOptionName, fsdOpenRequired);
            }
            return null;
        }

        /// <summary>
        /// With no override, it returns the default option's page. With true, it returns the design
        /// option's page when present, otherwise the open option's page. With false, it returns the
        /// open option's page. For example, true with no design option but an open option returns
        /// the open page, and with neither option it returns null.
        /// </summary>
        public static string? GetDestinationPage(string typeName, bool? useDesignerOverride = null, bool fsdOpenRequired = false)
        {
            try
            {
                if (!string.IsNullOrEmpty(typeName))
                {
                    var fileTypeUIInfo = GetFileTypeUIInfo(typeName);
                    if (fileTypeUIInfo != null)
                    {
                        if (fsdOpenRequired == false || fileTypeUIInfo.CanOpenFromFileSystemDialog)
                        {
                            if (useDesignerOverride.HasValue)
                            {
                                if (useDesignerOverride.Value == true && fileTypeUIInfo.DesignNavigationOption != null)
                                {
                                    return fileTypeUIInfo.DesignNavigationOption.DestinationPage;
                                }
                                else if (fileTypeUIInfo.OpenNavigationOption != null)
                                {
                                    return fileTypeUIInfo.OpenNavigationOption.DestinationPage;
                                }
                            }
                            else
                            {
                                return fileTypeUIInfo.DefaultNavigationOption.DestinationPage;
                            }
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToFindDestinationPageForFileProvided(ex);
            }
        }

        /// <summary>
        /// Returns null for an empty name or a name with no stored display name.
        /// </summary>
        public static string? GetPluginDisplayName(string pluginTypeName)
        {
            if (!string.IsNullOrEmpty(pluginTypeName) && ClientPlugins.PluginDisplayNames != null && ClientPlugins.PluginDisplayNames.ContainsKey(pluginTypeName))
            {
                return ClientPlugins.PluginDisplayNames[pluginTypeName];
            }
            return null;
        }

        /// <summary>
        /// Guid.ToString() uses the same format as the connector ID keys written by
        /// RefreshPluginLookups, so connector IDs resolve here.
        /// </summary>
        public static string? GetPluginDisplayName(Guid pluginID)
        {
            if (ClientPlugins.PluginDisplayNames != null && ClientPlugins.PluginDisplayNames.ContainsKey(pluginID.ToString()))
            {
                return ClientPlugins.PluginDisplayNames[pluginID.ToString()];
            }
            return null;
        }

        /// <summary>
        /// Returns null when the connector had no name at the last refresh or was not loaded.
        /// </summary>
        public static string? GetContentConnectorName(Guid connectorID)
        {
            if (ClientPlugins.ContentConnectorNames != null && ClientPlugins.ContentConnectorNames.ContainsKey(connectorID))
            {
                return ClientPlugins.ContentConnectorNames[connectorID];
            }
            return null;
        }

        /// <summary>
        /// A file-type descriptor's icon wins. PluginImages is checked only when no descriptor
        /// matches, and null is returned when neither has the name.
        /// </summary>
        public static string? GetIconImageSource(string fileTypeName)
        {
            if (!string.IsNullOrEmpty(fileTypeName) && ClientPlugins.FileTypeUIInfoList != null)
            {
                var fileInfo = GetFileTypeUIInfo(fileTypeName);
                if (fileInfo != null)
                {
                    return fileInfo.IconImage;
                }
                else if (ClientPlugins.PluginImages.ContainsKey(fileTypeName))
                {
                    return ClientPlugins.PluginImages[fileTypeName];
                }
            }
            return null;
        }

        /// <summary>
        /// Checks in order: the template icon for template items when one is set, then a subtype
        /// icon when the subtype has one, then the default icon. PluginImages is not consulted, so
        /// names without a descriptor return null.
        /// </summary>
        public static string? GetIconImageSource(FileStorageItem? file)
        {
            if (!string.IsNullOrEmpty(file?.TypeName) && ClientPlugins.FileTypeUIInfoList != null)
            {
                var fileInfo = GetFileTypeUIInfo(file.TypeName);
                if (fileInfo != null)
                {
                    if (file.IsFileTemplate && !string.IsNullOrEmpty(fileInfo.TemplateIconImage))
                    {
                        return fileInfo.TemplateIconImage;
                    }
                    if (!string.IsNullOrEmpty(file.SubTypeName) && fileInfo.SubTypeIconImages.ContainsKey(file.SubTypeName))
                    {
                        return fileInfo.SubTypeIconImages[file.SubTypeName];
                    }
                    else
                    {
                        return fileInfo.IconImage;
                    }                    
                }
            }            

            return null;
        }

        /// <summary>
        /// Looks up by the channel's runtime type full name, the key written by the designer plugin
        /// loop in RefreshPluginLookups.
        /// </summary>
        public static string? GetIconImageSource(IChannel? channel)
        {
            if (channel != null && ClientPlugins.PluginImages != null && ClientPlugins.PluginImages.ContainsKey(channel.GetType().ToString()))
            {
                return ClientPlugins.PluginImages[channel.GetType().ToString()];
            }
            return null;
        }

        /// <summary>
        /// An empty Guid returns null without a lookup. Other IDs match the channel and connector
        /// entries keyed by ID string.
        /// </summary>
        public static string? GetIconImageSource(Guid id)
        {
            if(id != System.Guid.Empty && ClientPlugins.PluginImages != null && ClientPlugins.PluginImages.ContainsKey(id.ToString()))
            {
                return ClientPlugins.PluginImages[id.ToString()];
            }
            return null;
        }

        /// <summary>
        /// Looks up by the connector's runtime type full name. It returns null for a null connector
        /// or an unregistered type.
        /// </summary>
        public static string? GetIconImageSource(IContentManagementConnector? connector)
        {
            if (connector != null && ClientPlugins.PluginImages != null && ClientPlugins.PluginImages.ContainsKey(connector.GetType().ToString()))
            {
                return ClientPlugins.PluginImages[connector.GetType().ToString()];
            }
            return null;
        }

        /// <summary>
        /// Same rule as the content connector overload, keyed by the queue connector's runtime type
        /// name.
        /// </summary>
        public static string? GetIconImageSource(IQueueConnector? connector)
        {
            if (connector != null && ClientPlugins.PluginImages != null && ClientPlugins.PluginImages.ContainsKey(connector.GetType().ToString()))
            {
                return ClientPlugins.PluginImages[connector.GetType().ToString()];
            }
            return null;
        }
        /// <summary>
        /// Same rule again, keyed by the content creation connector's runtime type name.
        /// </summary>
        public static string? GetIconImageSource(IContentCreationConnector? connector)
        {
            if (connector != null && ClientPlugins.PluginImages != null && ClientPlugins.PluginImages.ContainsKey(connector.GetType().ToString()))
            {
                return ClientPlugins.PluginImages[connector.GetType().ToString()];
            }
            return null;
        }

        /// <summary>
        /// Uses the global current session rather than a parameter. The table is cleared first, so
        /// with no session or no database collection it stays empty. A repeated database ID keeps
        /// the last name seen.
        /// </summary>
        public static void RefreshDatabaseNameLookup()
        {
            ClientPlugins.DatabaseDisplayNames.Clear();

            var session = ClientSessionHelper.CurrentSession;
            var databases = (Databases?)session?.GetObjectCollection(typeof(Databases), false);
            if (databases != null)
            {
                foreach (var database in databases)
                {
                    DatabaseDisplayNames[database.ID] = database.Name;
                }
            }
        }

        /// <summary>
        /// Replaces every entry with one per table, in list order. The clear happens before the
        /// loop, so a failure partway leaves only the tables already added. Exceptions, including a
        /// null list, are rethrown wrapped.
        /// </summary>
        internal static void UpdateCommonTableIcons(List<DatabaseTable> databaseTables)
        {
            try
            {
                lock (ClientPlugins.CommonTableIcons)
                {
                    ClientPlugins.CommonTableIcons.Clear();

                    foreach (var table in databaseTables)
                    {
                        ClientPlugins.CommonTableIcons.Add(new CommonTable()
                        {
                            DatabaseID = table.DatabaseID,
                            TableName = table.TableName,
                            IconName = table.Icon
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToUpdateCommonTableIcons(ex);
            }
        }
        /// <summary>
        /// Returns the first approver whose FileType equals the name, ignoring case under the
        /// current culture. Unlike the file-type lookups above, this comparison does not use the
        /// invariant culture.
        /// </summary>
        public static FileTypeApprover? GetFileTypeApprover(string fileTypeName)
        {
            if (ClientPlugins.FileTypeApprovers != null && !string.IsNullOrEmpty(fileTypeName))
            {
                return ClientPlugins.FileTypeApprovers.Where(approver => approver.FileType != null && approver.FileType.Equals(fileTypeName, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
            }
            return null;
        }
        /// <summary>
        /// Returns true exactly when GetFileTypeApprover finds an approver, so an empty name, or a
        /// failed approver load that left an empty collection, gives false.
        /// </summary>
        public static bool IsApprovalSupported(string fileTypeName)
        {
            return ClientPlugins.GetFileTypeApprover(fileTypeName) != null;
        }
    }
}
