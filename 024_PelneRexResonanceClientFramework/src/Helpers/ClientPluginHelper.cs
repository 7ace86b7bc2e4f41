/*
 * Finds and loads plugin-supplied UI and objects, opens tasks from the task list, and runs the
 * client self-update. Plugin objects come either from a relative XAML component or from an
 * assembly path resolved against the application directory. Anything that fails to load is wrapped
 * in a plugin exception or logged and skipped. The update follows a fixed order.
 * DownloadPluginUpdates clears the download folder and fetches the installer, which is extracted
 * there, and then the client zip. CreateDeletionFile can record files to remove.
 * ShutdownAndInstallUpdates starts the installer with the zip and the running executable's path,
 * and then closes the application.
 */
using PelneRex.Resonance.ClientFramework.PageParts;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.FileIO;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace PelneRex.Resonance.ClientFramework.Helpers;
using Client = global::PelneRex.Client;

/// <summary>
/// Plugin management helper methods for the client
/// </summary>
public class ClientPluginHelper
{
    /// <summary>
    /// IsItemPluginDeprecated only judges assemblies whose names start with this prefix; the match
    /// ignores case.
    /// </summary>
    const string PluginAssemblyNamespacePrefix = "PelneRex.Plugins.";
    /// <summary>
    /// Records relative assembly paths already warned about, ignoring case, so each fallback is
    /// logged once per process. Only the keys matter; the byte value is a placeholder.
    /// </summary>
    private static readonly ConcurrentDictionary<string, byte> ReportedAssemblyPathFallbacks = new ConcurrentDictionary<string, byte>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Built with backslashes under the roaming application data folder. It is both the extraction
    /// target for the installer archive and the folder the zip is saved in.
    /// </summary>
    public static string DownloadDirectory => System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\PelneRex\\Resonance\\PlugIns";

    /// <summary>
    /// Written into DownloadDirectory by CreateDeletionFile.
    /// </summary>
    public static string DeletionFilename => "rpifilestodelete.txt";

    #region OPEN PLUGIN FUNCTIONS

    /// <summary>
    /// Opens the specified task
    /// </summary>
    /// <param name="pageHost"><see cref="IClientPageHost"/> page hosting the Interaction client</param>
    /// <param name="fileTypeName">Key for the task's fileTypeName</param>
    /// <param name="optionName">Key for the task's Option Name</param>
    public static void OpenTask(IClientPageHost pageHost, string fileTypeName, string optionName)
    {
        try
        {
            // Both the task type and the option key are matched ignoring case. An unknown task
            // type does nothing. An unknown option throws, and the catch below shows that as a UI
            // message.
            ObservableCollection<TaskControlItem> allTasks = pageHost.CurrentSession.ClientPlugins.GetTaskControlItems();
            TaskControlItem task = allTasks.Where(taskControl => taskControl.KeyTypeName.Equals(fileTypeName, System.StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
            if (task != null)
            {
                TaskControlOption taskOption = task.Options.Where(taskOption => taskOption.Key.Equals(optionName, System.StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                if (taskOption != null)
                {
                    OpenTask(pageHost, taskOption);
                }
                else
                {
                    throw Client.Exceptions.HelperPelneRexException.TaskSpecifiedCouldNotBeFoundAndMayNoLongerExist(fileTypeName, optionName);
                }
            }
        }
        catch (System.Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex);
        }
    }

    /// <summary>
    /// Opens the specified task
    /// </summary>
    /// <param name="option">Option to execute</param>
    public static void OpenTask(IClientPageHost pageHost, TaskControlOption option)
    {
        try
        {
            // The check order matters. An explicit NavigationOption always wins, and the built-in
            // "Configuration" and "Operations" keys are matched by ordinal comparison. Any other
            // option only gets a status bar message.
            if (option.NavigationOption != null)
            {
                if (option.ParentItem != null)
                {
                    // The parent task's ID is recorded in recent navigations before navigating, so
                    // it is kept even if the navigation then fails.
                    pageHost.CurrentSession.RecentNavigations.Add(option.ParentItem.ID);
                }
                if (option.NavigationOption.NavigationMode == PageNavigationMode.ExecuteNavigationCommand)
                {
                    // The page host is cast to IInputElement as the command target. A host that is
                    // not one throws, and the catch below handles it as a UI exception.
                    option.NavigationOption.NavigationCommand?.Execute(option.NavigationOption.NavigationCommandParameter, (System.Windows.IInputElement)pageHost);
                }
                else
                {
                    pageHost.NavigateToPage(option.NavigationOption.DestinationPage, option.NavigationOption.DefaultParameters, option.NavigationOption.NavigationMode);
                }
            }
            else if (option.Key == "Configuration")
            {
                pageHost.CurrentSession.RecentNavigations.Add(ClientPlugins.AdminTaskID);
                pageHost.NavigateToPage("pack://application:,,,/PelneRex.Client;component/Pages/AdministrationPage.xaml", PageNavigationMode.FindExistingTab);
            }
            else if (option.Key == "Operations")
            {
                pageHost.CurrentSession.RecentNavigations.Add(ClientPlugins.OperationsTaskID);
                pageHost.NavigateToPage("pack://application:,,,/PelneRex.Client;component/Pages/OperationsPage.xaml", PageNavigationMode.FindExistingTab);
            }
            else
            {
                pageHost.SetStatusBarText(Client.Globalization.Shared.ThisTaskIsYetToBeImplemented);
            }
        }
        catch (System.Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex);
        }
    }

    #endregion

    /// <summary>
    /// Returns a list of the <see cref="PluginInfo"/> from the plugin service
    /// </summary>
    /// <returns>List of PlugInInfo objects</returns>
    public static List<PluginInfo> GetAllPlugins(ClientSession session)
    {
        // Queries the plugin service with an empty type filter. The page and file type lookups
        // below read from the session's object store instead.
        return PluginAPIService.GetPlugins(new List<string>());
    }

    /// <summary>
    /// Returns the list of external content tool <see cref="PluginInfo"/> from the plugin service.
    /// </summary>
    /// <returns>List of PlugInInfo objects</returns>
    public static List<PluginInfo> GetExternalContentToolPlugins(ClientSession session)
    {
        return PluginAPIService.GetExternalContentToolPlugins();
    }

    /// <summary>
    /// Returns a list of all the <see cref="PluginInfo"/> with HomePage and ClientPage from the plugin service
    /// </summary>
    /// <returns>List of PlugInInfo objects</returns>
    public static List<PluginInfo> GetAllPagePlugins(ClientSession session)
    {
        return session.SessionObjects.GetPlugins(new List<string>() { "HomePage", "ClientPage" });
    }

    /// <summary>
    /// Returns a list of all the <see cref="PluginInfo"/> with FileTypeUI from the plugin service
    /// </summary>
    /// <returns>List of PlugInInfo objects</returns>
    public static List<PluginInfo> GetAllFileTypePlugins(ClientSession session)
    {
        return session.SessionObjects.GetPlugins(new List<string>() { "FileTypeUI" });
    }

    public static List<PluginInfo> GetPlugins(ClientSession session, string plugInType)
    {
        return session.SessionObjects.GetPlugins(new List<string>() { plugInType });
    }

    /// <summary>
    /// Determines whether the runtime type of an item comes from a registered UI plugin
    /// that is no longer supported and can no longer be loaded.
    /// </summary>
    public static bool IsItemPluginDeprecated(ClientSession session, Type itemType)
    {
        // Any case that cannot be judged returns false, so items are only called deprecated when
        // there is evidence for it.
        if (session == null || itemType == null)
        {
            return false;
        }

        // Judge only the runtime type's own defining assembly.
        string assemblyName = itemType.Assembly.GetName().Name;
        if (string.IsNullOrEmpty(assemblyName))
        {
            return false;
        }

        // Only assemblies recognised as plugins (the "PelneRex.Plugins." prefix) may be reported deprecated.
        if (!assemblyName.StartsWith(PluginAssemblyNamespacePrefix, StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        List<PluginInfo> loadedPlugins = session.SessionObjects?.PlugIns;
        if (loadedPlugins == null || loadedPlugins.Count == 0)
        {
            // The plugins manifest hasn't been populated yet; don't declare anything deprecated.
            return false;
        }

        // Deprecated means a plugin-named assembly that is missing from the session's plugin list.
        // For example, an assembly in that namespace whose name matches no AssemblyName in the
        // list returns true.
        return !loadedPlugins.Any(p => string.Equals(p.AssemblyName, assemblyName, StringComparison.OrdinalIgnoreCase));
    }


    /// <summary>
    /// Loads a list of objects of a specified type based on the types provided and the plugins available
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="plugins">List of Plugins</param>
    /// <returns>List of T</returns>
    public static List<T> LoadPluginObjects<T>(List<PluginInfo> plugins)
    {
        try
        {
            List<T> loadedPlugins = new List<T>();
            // Each plugin is loaded on its own. A failure is logged and skipped, so the result can
            // be shorter than the input and is never partial for one entry.
            foreach (PluginInfo plugin in plugins)
            {
                try
                {
                    loadedPlugins.Add(LoadPlugin<T>(plugin));
                }
                catch (System.Exception ex)
                {
                    LoggerHelper.Log(Client.Globalization.Shared.OneOfPluginObjectsCouldNotBeLoaded + ", " + ex.Message, TraceEventType.Error);
                }
            }

            return loadedPlugins;
        }
        catch (System.Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    public static T LoadPlugin<T>(PluginInfo plugin)
    {
        try
        {
            object plugingObject = null;
            // An absolute XAML URI is not loaded as a component, and the code falls through to the
            // assembly path.
            if (!string.IsNullOrEmpty(plugin.XAMLFileName))
            {
                Uri xamlUri = new Uri(plugin.XAMLFileName, UriKind.RelativeOrAbsolute);
                if (!xamlUri.IsAbsoluteUri)
                {
                    plugingObject = System.Windows.Application.LoadComponent(new Uri(plugin.XAMLFileName, UriKind.Relative));
                }
            }
            if (plugingObject == null)
            {
                // File.Exists is passed as the probe, so the resolver can check candidates under
                // the application directory.
                string assemblyPath = PluginHelper.ResolvePluginAssemblyPath(plugin.AssemblyFileName, AppContext.BaseDirectory, File.Exists);
                // A path that is still relative means it was not found under the application
                // directory. The warning is logged only the first time TryAdd succeeds for that
                // path.
                if (!string.IsNullOrWhiteSpace(assemblyPath) &&
                    !Path.IsPathRooted(assemblyPath) &&
                    ReportedAssemblyPathFallbacks.TryAdd(assemblyPath, 0))
                {
                    LoggerHelper.Log($"Plugin assembly '{assemblyPath}' for plugin '{plugin.Name}' was not found in the application directory '{AppContext.BaseDirectory}'. Loading it relative to the working directory '{Environment.CurrentDirectory}' instead.", TraceEventType.Warning);
                }

                // A shipped plugin assembly that is not beside the program is built into this program's assemblies:
                // its name is resolved as the other shipped names are (ShippedAssemblyNames).
                if (!string.IsNullOrWhiteSpace(assemblyPath) && !File.Exists(assemblyPath))
                {
                    // When the file is not on disk, the name without extension is loaded as an
                    // assembly that is already available, and its Location is used for LoadFrom.
                    assemblyPath = Assembly.Load(Path.GetFileNameWithoutExtension(assemblyPath)).Location;
                }

                Assembly newPlugInAssembly = Assembly.LoadFrom(assemblyPath);
                if (newPlugInAssembly != null)
                {
                    // The type name is matched ignoring case. A missing type gives null, which
                    // fails the type check below.
                    plugingObject = newPlugInAssembly.CreateInstance(plugin.QualifiedName, true);
                }
                else
                {
                    throw Client.Exceptions.HelperPelneRexException.AssemblyForThePluginCouldNotBeLoaded(plugin.AssemblyFileName);
                }
            }
            if (plugingObject is T)
            {
                return (T)plugingObject;
            }
            else
            {
                throw Client.Exceptions.HelperPelneRexException.PluginRequestedDoesNotMatchTheTypeProvided();
            }
        }
        catch (System.ArgumentException)
        {
            // Re-throw the ArgumentException
            throw;
        }
        catch (System.Exception ex)
        {
            throw Client.Exceptions.HelperPelneRexException.FailedToLoadTheSpecifiedPlugin(ex, plugin.Name);
        }
    }

    /// <summary>
    /// Downloads the zip containing the required plugin updates and extracts them to the plugin Download directory
    /// </summary>
    /// <returns><c>True</c> if the updates were downloaded otherwise, <c>False</c></returns>
    public static bool DownloadPluginUpdates(ClientSession session, List<PlugInAssembly> requiredAssemblies)
    {
        try
        {
            // Returns true when either part is missing from requiredAssemblies, or when
            // DownloadClientUpdateFiles fails. Only the first installer and the first
            // non-installer entry are used.
            bool hasErrors = true;
            // The folder is cleared before anything is downloaded, so files from an earlier update
            // are not left behind.
            DeletePluginDirectory();
            PlugInAssembly installer = requiredAssemblies.FirstOrDefault(a => a.IsInstaller);
            PlugInAssembly clientZip = requiredAssemblies.FirstOrDefault(a => !a.IsInstaller);
            if (installer != null && clientZip != null)
            {
                hasErrors = !DownloadClientUpdateFiles(installer, clientZip);
            }
            return hasErrors;
        }
        catch (System.Exception ex)
        {
            throw Client.Exceptions.HelperPelneRexException.FailedToDownloadPlugInUpdates(ex);
        }
    }

    public static void CreateDeletionFile(List<string> filesToDelete)
    {
        try
        {
            DirectoryInfo directory = new DirectoryInfo(DownloadDirectory);
            if (!directory.Exists)
            {
                directory.Create();
            }
            string fileToWrite = Path.Combine(directory.FullName, DeletionFilename);
            // The StreamWriter overwrites any existing file, writing one path per line.
            using (StreamWriter deletionFile = new StreamWriter(fileToWrite))
            {
                foreach (string file in filesToDelete)
                {
                    deletionFile.WriteLine(file);
                }
            }
        }
        catch (System.Exception ex)
        {
            throw Client.Exceptions.HelperPelneRexException.FailedToCreateFileToStoreListOfFilesToRemoveDuringClientUpgrade(ex);
        }
    }

    /// <summary>
    /// Shutdown the current client, run the installer that is in the Download directory and specifies the
    /// location of the new files to copy to the client location
    /// </summary>
    /// <param name="clientZipName">Name of the file containing the updated client files</param>
    public static void ShutdownAndInstallUpdates(string clientZipName)
    {
        try
        {
            string installerFilename = "PelneRex.ClientInstaller.exe";

            string installerPath = Path.Combine(DownloadDirectory, installerFilename);
            if (!File.Exists(installerPath))
            {
                // The installer is expected to be in the download folder, where the extracted
                // installer archive was placed.
                throw new UserException("Installer not found at " + installerPath);
            }
            // A logging failure is swallowed so that it cannot stop the install.
            try
            {
                LoggerHelper.Log(Client.Globalization.Shared.UpdatingPluginsFromDownloadDirectory + ": " + installerPath);
            }
            catch { }

            System.Diagnostics.Process PluginInstaller = new System.Diagnostics.Process();
            PluginInstaller.StartInfo.FileName = installerPath;
            // The installer gets two quoted arguments: the full zip path in the download folder,
            // and the running executable's path.
            string currentProcessArguments = $"\"{Path.Combine(DownloadDirectory, clientZipName)}\" \"{System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName}\"";
            PluginInstaller.StartInfo.Arguments = currentProcessArguments;
            PluginInstaller.StartInfo.UseShellExecute = true;
            PluginInstaller.Start();
            // The client shuts down right after starting the installer, so no further code should
            // depend on this call returning.
            System.Windows.Application.Current.Shutdown();
        }
        catch (System.Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Asks the plugin service whether the running client needs to be upgraded
    /// </summary>
    public static ClientUpgradeCheckResult IsUpgradeRequired()
    {
        try
        {
            // The file version must parse as a Version; a malformed value throws, is logged and is
            // rethrown.
            Version clientVersion = Version.Parse(AssemblyMetadataHelper.GetAssemblyFileVersion(Assembly.GetExecutingAssembly()));
            return PluginAPIService.IsUpgradeRequired(clientVersion.ToString());
        }
        catch (System.Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// List of files to ignore when checking whether the client requires an upgrade
    /// </summary>
    [System.ComponentModel.Localizable(false)]
    private static List<string> DebugIgnoreFileList()
    {
        return new List<string>()
        {
          "Interaction.dll",
          "Interaction.exe",
          "PelneRex.Client.ErrorCodes.dll",
          "PelneRex.Plugins.ErrorCodes.dll",
          "PelneRex.Resonance.Client.dll",
          "PelneRex.Resonance.ClientFramework.dll",
          "PelneRex.Resonance.Common.dll",
          "PelneRex.Resonance.Process.dll",
          "PelneRex.Resonance.Web.Shared.dll",
          "PelneRex.Shared.dll",
          "PelneRex.Shared.ErrorCodes.dll",
          "System.",
          "Telerik."
        };
    }

    /// <summary>
    /// Deletes the existing Plugin Download Directory if it exists
    /// </summary>
    private static void DeletePluginDirectory()
    {
        try
        {
            DirectoryInfo directory = new DirectoryInfo(DownloadDirectory);
            if (directory.Exists)
            {
                // Deletes the folder recursively. Failures are only traced, so a locked folder
                // does not abort the update that follows.
                directory.Delete(true);
            }
        }
        catch (System.Exception ex)
        {
            System.Diagnostics.Trace.TraceError(typeof(ClientPluginHelper).FullName + System.Environment.NewLine + ex.ToString());
        }
    }

    /// <summary>
    /// Downloads the zip file given and exracts it to the Download directory given
    /// </summary>
    /// <param name="installer"><see cref="PluginInfo"/> for the Plugin Installer application</param>
    /// <param name="clientZip"><see cref="PluginInfo"/> for the Client Zip archive containing updated client files</param>
    private static bool DownloadClientUpdateFiles(PlugInAssembly installer, PlugInAssembly clientZip)
    {
        try
        {
            // The two downloads run in order. If the installer phase fails, it marks the installer
            // as failed with its message and returns false before the client zip is tried.
            installer.DownloadState = AssemblyDownloadState.Downloading;
            Thread.Sleep(50);

            DirectoryInfo directory = new DirectoryInfo(DownloadDirectory);

            //Troubleshooting removal of existing download directory
            if (directory.Exists)
            {
                try
                {
                    directory.Delete(true);
                }
                catch (System.Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                }
            }
            else
            {
                directory.Create();
            }

            string fileLocation;
            //DownLoad files to the Resonance AppData Directory under Plugins
            using (Stream fileStream = FileStreamAPIService.DownloadClientInstaller(out RemoteFileInfoRequest fileInfo))
            {
                // The file name given by the service decides the saved file's name inside the
                // download folder.
                fileLocation = Path.Combine(directory.FullName, fileInfo.FileName);
                using (FileStream file = new FileStream(fileLocation, FileMode.Create, FileAccess.Write))
                {
                    fileStream.Position = 0;
                    fileStream.CopyTo(file);
                }
            }

            FileInfo existing = new FileInfo(fileLocation);

            try
            {
                // Unblock failures are ignored, and extraction goes ahead anyway.
                existing.Unblock();
            }
            catch (System.Exception)
            {
            }

            //Extract the Archive into the Plugins Directory
            ZipFile.ExtractToDirectory(fileLocation, DownloadDirectory, true);

            installer.DownloadState = AssemblyDownloadState.Downloaded;
        }
        catch (System.Exception ex)
        {
            installer.DownloadState = AssemblyDownloadState.FailedToDownload;
            installer.DownloadFailureMessage = ex.Message;
            LoggerHelper.HandleException(ex);
            return false;
        }
        //Download the Client Zip
        try
        {
            clientZip.DownloadState = AssemblyDownloadState.Downloading;
            Thread.Sleep(50);

            DirectoryInfo directory = new DirectoryInfo(Path.Combine(DownloadDirectory, "Client"));
            if (!directory.Exists)
            {
                directory.Create();
            }
            string fileLocation;
            //DownLoad files to the Resonance AppData Directory under Plugins

            using (Stream fileStream = FileStreamAPIService.DownloadClientZip(out RemoteFileInfoRequest fileInfo))
            {
                // The zip is saved in the download folder itself and is not extracted.
                // ShutdownAndInstallUpdates later finds it there by joining the folder with its
                // name.
                fileLocation = Path.Combine(DownloadDirectory, fileInfo.FileName);
                using (FileStream file = new FileStream(fileLocation, FileMode.Create, FileAccess.Write))
                {
                    fileStream.Position = 0;
                    fileStream.CopyTo(file);
                }
            }
            FileInfo existing = new FileInfo(fileLocation);

            try
            {
                existing.Unblock();
            }
            catch (System.Exception)
            {
            }

            clientZip.DownloadState = AssemblyDownloadState.Downloaded;
            return true;
        }
        catch (System.Exception ex)
        {
            clientZip.DownloadState = AssemblyDownloadState.FailedToDownload;
            clientZip.DownloadFailureMessage = ex.Message;
            LoggerHelper.HandleException(ex);
            return false;
        }
    }

    public static PagePart LoadPagePartUI(List<PluginInfo> plugins, string pluginType, IClientPageHost pageHost)
    {
        try
        {
            // The plugin type is matched exactly, including case, against XAMLFileName. No match
            // returns null and does not throw.
            PluginInfo plugIn = plugins.Where(plugin => plugin.XAMLFileName == pluginType).FirstOrDefault();
            if (plugIn == null)
            {
                return null;
            }
            PagePart part = LoadPlugin<PagePart>(plugIn);
            if (part != null)
            {
                // The host is assigned after construction, so a part cannot use PageHost inside
                // its constructor.
                part.PageHost = pageHost;
            }
            return part;
        }
        catch (System.Exception ex)
        {
            throw Client.Exceptions.HelperPelneRexException.FailedToLoadThePagePartFromPluginType(ex, pluginType);
        }
    }
}
