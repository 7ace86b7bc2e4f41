/*
 * Gathers upload files from a folder and stores them in the database with the help of
 * PlugInDynamicLoader. The public UploadPlugins selects the files, splits them into two batches
 * and runs each batch through the private overload. That overload opens one PulseContext and one
 * BufferManager and classifies every file into a PluginAssemblyInfo, loading files with the two
 * name prefixes from their bytes to read their plugin attribute. It stores the installer
 * executable straight away and passes every other entry to the loader. Each file's
 * PluginUploadResult is created as loaded and shared with its entry, so failures found during
 * classification or later in the loader both appear in the returned list.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using PelneRex.Shared.DataModels.Cluster;
using System.Data;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.IO;
using System.Reflection;
using PelneRex.Shared.DataModels;

namespace PelneRex.Shared.Plugins
{
    using Shared = PelneRex.Shared.Globalization.Shared;

    [System.ComponentModel.Localizable(false)]
    public class PluginUpdateProcessor
    {
        #region Methods
        /// <summary>
        /// Same upload, but the source files are left in place.
        /// </summary>
        public List<PluginUploadResult> UploadPlugins(string clientAccessConnection, string pluginDirectory, List<string> typeFilters)
        {
            return UploadPlugins(clientAccessConnection, pluginDirectory, typeFilters, false);
        }

        /// <summary>
        /// Returns an empty list for a missing folder; I/O errors are logged and rethrown.
        /// </summary>
        public static List<FileInfo> GetPluginFiles(string pluginDirectory, List<string> typeFilters)
        {
            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(pluginDirectory);

                List<FileInfo> fileList = new List<FileInfo>();

                if (!dInfo.Exists)
                {
                    return fileList;
                }

                // With no filters, a fixed set is gathered: top-level dlls, every dll at any depth
                // under a LanguagePacks subfolder, top-level executables, the two configuration
                // files, and licence files matching the fixed .rpl name pattern.
                if (typeFilters == null || typeFilters.Count == 0)
                {
                    fileList.AddRange(dInfo.GetFiles("*.dll").ToList());

                    DirectoryInfo langPackFolder = dInfo.GetDirectories("LanguagePacks").FirstOrDefault();
                    if (langPackFolder != null)
                    {
                        fileList.AddRange(langPackFolder.GetFiles("*.dll", SearchOption.AllDirectories).ToList());
                    }

                    List<FileInfo> l_files = dInfo.GetFiles("*.exe").ToList();
                    fileList.AddRange(l_files);
                    fileList.AddRange(dInfo.GetFiles("interaction.exe.config").ToList());
                    fileList.AddRange(dInfo.GetFiles(PluginHelper.InstallerName + ".config").ToList());
                    fileList.AddRange(dInfo.GetFiles("NORTALIALicense*.rpl").ToList());
                }
                else
                {
                    // Each filter is searched recursively and the results are concatenated, so a
                    // file that matches two filters appears twice.
                    foreach (string typeFilter in typeFilters)
                    {
                        fileList.AddRange(dInfo.GetFiles(typeFilter, SearchOption.AllDirectories).ToList());
                    }
                }

                return fileList;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Third-party dlls are uploaded in a batch of their own before the PelneRex dlls and other
        /// files, and each batch uses its own database context and buffer pool.
        /// </summary>
        public List<PluginUploadResult> UploadPlugins(string clientAccessConnection, string pluginDirectory, List<string> typeFilters, bool deleteOnCompletion)
        {
            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(pluginDirectory);

                List<PluginUploadResult> results = new List<PluginUploadResult>();

                // A missing folder is logged here and yields an empty result, whereas
                // GetPluginFiles returns without logging.
                if (!dInfo.Exists)
                {
                    LoggerHelper.Log(Shared.PluginFolderNotFound + " " + pluginDirectory);
                    return results;
                }

                List<FileInfo> files = GetPluginFiles(pluginDirectory, typeFilters);
                // The split is on extension and prefix: dlls without the prefix tested here form
                // the first batch, and everything else, including prefixed dlls, executables,
                // config and licence files, forms the second.
                List<FileInfo> resourceLibraries = files.Where(file => file.Extension.Equals(".dll", StringComparison.InvariantCultureIgnoreCase) && !file.Name.StartsWith("PelneRex", StringComparison.InvariantCultureIgnoreCase)).ToList();
                List<FileInfo> otherFiles = files.Where(file => !file.Extension.Equals(".dll", StringComparison.InvariantCultureIgnoreCase) || file.Name.StartsWith("PelneRex", StringComparison.InvariantCultureIgnoreCase)).ToList();

                // An empty batch is skipped, so no context or buffer pool is created for it.
                if (resourceLibraries.Any())
                {
                    results.AddRange(this.UploadPlugins(clientAccessConnection, dInfo, resourceLibraries, deleteOnCompletion));
                }

                if (otherFiles.Any())
                {
                    results.AddRange(this.UploadPlugins(clientAccessConnection, dInfo, otherFiles, deleteOnCompletion));
                }

                return results;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Handles one batch: each file is classified into a loader entry, then PlugInDynamicLoader
        /// runs once over all of the entries with the same context and buffer pool.
        /// </summary>
        private List<PluginUploadResult> UploadPlugins(string clientAccessConnection, DirectoryInfo dInfo, List<FileInfo> files, bool deleteOnCompletion)
        {
            try
            {
                List<PluginUploadResult> results = new List<PluginUploadResult>();

                // The context is disposed at the end of the batch, after the loader has saved
                // through it.
                using (PulseContext pulseContext = ContextHelper.GetPulseContext(clientAccessConnection, false))
                {
                    // The buffer size is the largest file plus 10 percent, so a largest file of
                    // 1,000,000 bytes gives 1,100,000, and the pool keeps at most one buffer of
                    // that size. A largest file above about 1.95 GB makes Convert.ToInt32 throw
                    // OverflowException, which is logged and rethrown.
                    if (files != null && files.Count > 0)
                    {
                        //We work out the buffer size for every loaded plugin into our trusted space.
                        int BufferSize = Convert.ToInt32(files.Select(file => file.Length).Max() * 1.1);

                        // create buffer pool
                        BufferManager bufferManager = BufferManager.CreateBufferManager(BufferSize, BufferSize);

                        List<PluginAssemblyInfo> pluginAssemblyInfos = new List<PluginAssemblyInfo>();

                        foreach (FileInfo file in files)
                        {
                            // The result starts out as loaded and is shared with the file's entry,
                            // so later steps only need to touch it on failure.
                            PluginUploadResult result = new PluginUploadResult { FileName = file.Name, IsLoaded = true };
                            results.Add(result);
                            byte[] buffer = null;
                            try
                            {
                                //Do internal config file acros both EXEs first
                                if (file.Name.ToLower() == "interaction.exe.config" || file.Name.ToLower() == PluginHelper.InstallerName.ToLower() + ".config")
                                {
                                    // Config files need no assembly; they are queued with Order 0
                                    // and the loader recognises them by name.
                                    pluginAssemblyInfos.Add(new PluginAssemblyInfo()
                                    {
                                        File = file,
                                        Order = 0,
                                        PluginAssembly = null,
                                        PluginAttribute = new ResonancePluginAssembly() { IsServerOnly = false, Order = 0, Icon = PluginHelper.WindowsIcon },
                                        Result = result
                                    });
                                }
                                else if (file.Extension.ToLower() == ".rpl")
                                {
                                    // Licence files are queued as server-only with no icon; the
                                    // loader checks their age and remote validity.
                                    pluginAssemblyInfos.Add(new PluginAssemblyInfo()
                                    {
                                        File = file,
                                        Order = 0,
                                        PluginAssembly = null,
                                        PluginAttribute = new ResonancePluginAssembly() { IsServerOnly = true, Order = 0, Icon = "" },
                                        Result = result
                                    });
                                }
                                else if (string.Equals(file.Name, "MicrosoftEdgeWebview2Setup.exe", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // This one named setup executable is queued as a plain file
                                    // instead of being read as an assembly.
                                    pluginAssemblyInfos.Add(new PluginAssemblyInfo()
                                    {
                                        File = file,
                                        Order = 0,
                                        PluginAssembly = null,
                                        PluginAttribute = new ResonancePluginAssembly() { IsServerOnly = false, Order = 0, Icon = PluginHelper.WindowsIcon },
                                        Result = result
                                    });
                                }
                                else
                                {
                                    // The bytes come from the shared pool and go back to it in the
                                    // finally below, even when an error occurs.
                                    PluginHelper.LoadPluginFileToBuffer(bufferManager, file, out buffer);

                                    //The PelneRex* .dlls and Interaction executable are designated as plugs-in and will be loaded as assemblies.
                                    string filename = file.Name;
                                    bool isInteractionAssembly = filename.StartsWith("PelneRex", StringComparison.InvariantCultureIgnoreCase)
                                                                || filename.StartsWith("Interaction", StringComparison.InvariantCultureIgnoreCase);
                                    object[] assemblyAttributes = null;
                                    Assembly assembly = null;
                                    // Only files whose names start with PelneRex or Interaction
                                    // are loaded into this AppDomain; other dlls are stored as raw
                                    // files without being loaded.
                                    if (isInteractionAssembly)
                                    {
                                        // Loading from bytes can throw for a prefixed file that is
                                        // not a managed assembly; the catch records that as this
                                        // file's failure.
                                        assembly = Assembly.Load(buffer);
                                        // An assembly the program already runs (the library that holds the parts) is taken as loaded: the copy
                                        // loaded from its bytes has types of its own, whose attributes are not ResonancePluginAssembly and ResonancePlugin.
                                        assembly = System.Runtime.Loader.AssemblyLoadContext.Default.Assemblies.FirstOrDefault(a => a.FullName == assembly.FullName) ?? assembly;
                                        // An inheritable ResonancePluginAssembly attribute decides
                                        // whether the file is a plugin, and the first one found
                                        // supplies the Order and flags.
                                        assemblyAttributes = assembly.GetCustomAttributes(typeof(ResonancePluginAssembly), true);
                                    }

                                    // shared is the plugin host, it is always 0 order.
                                    if (filename.Equals("PelneRex.Shared.dll"))
                                    {
                                        // Any attribute read above is ignored for this file, and a
                                        // new one with server-only off is used instead.
                                        var pluginAssemblyReference = new ResonancePluginAssembly { IsServerOnly = false, Order = 0 };
                                        pluginAssemblyInfos.Add(new PluginAssemblyInfo {
                                            File = file,
                                            Order = pluginAssemblyReference.Order,
                                            PluginAssembly = assembly,
                                            PluginAttribute = pluginAssemblyReference,
                                            Result = result
                                        });
                                    }
                                    else if (assemblyAttributes != null && assemblyAttributes.Length > 0)
                                    {
                                        var pluginAssemblyReference = assemblyAttributes[0] as ResonancePluginAssembly;
                                        pluginAssemblyInfos.Add(new PluginAssemblyInfo {
                                            File = file,
                                            Order = pluginAssemblyReference.Order,
                                            PluginAssembly = assembly,
                                            PluginAttribute = pluginAssemblyReference,
                                            Result = result
                                        });
                                    }
                                    else if (assembly != null && file.Name.ToLower() == PluginHelper.InstallerName.ToLower())
                                    {
                                        // Checked only after the attribute test, so an installer
                                        // that carries ResonancePluginAssembly takes the plugin
                                        // route. Otherwise it is stored right here with the shared
                                        // context and never reaches the loader.
                                        bool assemblyCreated;

                                        //Load it as a raw outside assembly.
                                        PluginHelper.DeserialiseAssembly(
                                            pulseContext,
                                            assembly,
                                            "",
                                            buffer,
                                            file,
                                            true,
                                            false,
                                            null,
                                            (int)file.Length,
                                            false,
                                            out assemblyCreated
                                        );

                                        if (assemblyCreated == true)
                                        {
                                            pulseContext.SaveChanges();
                                        }

                                        //And delete the file if required.
                                        if (deleteOnCompletion)
                                        {
                                            // This delete covers only the installer file; the
                                            // loader deletes the files it handles itself.
                                            file.Delete();
                                        }
                                    }
                                    else if (assembly != null && file.Name.ToLower().EndsWith("resources.dll") && file.Directory.Name != dInfo.Name)
                                    {
                                        // A satellite resource dll in a subfolder gets that
                                        // folder's name as its culture, so
                                        // LanguagePacks/de/X.resources.dll gets de. Only prefixed
                                        // files reach this branch, because assembly is set only
                                        // for them.
                                        pluginAssemblyInfos.Add(new PluginAssemblyInfo
                                        {
                                            File = file,
                                            Order = 0,
                                            PluginAssembly = assembly,
                                            PluginAttribute = new ResonancePluginAssembly { IsServerOnly = false, Order = 0, Icon = PluginHelper.WindowsIcon },
                                            Result = result,
                                            Culture = file.Directory.Name
                                        });
                                    }
                                    else if (file.Extension == ".dll")
                                    {
                                        // A dll is flagged server-only when its name appears in
                                        // PluginHelper's fixed list, compared without regard to
                                        // case; IsExternal is true for names without either
                                        // prefix.
                                        bool serverSideOnly = PluginHelper.ServerSideOnlyExternalDependencies.Where(dep => dep.Equals(file.Name, StringComparison.InvariantCultureIgnoreCase)).Any();
                                        pluginAssemblyInfos.Add(new PluginAssemblyInfo
                                        {
                                            File = file,
                                            Order = 0,
                                            PluginAssembly = null,
                                            PluginAttribute = new ResonancePluginAssembly { IsServerOnly = serverSideOnly, Order = 0, Icon = PluginHelper.WindowsIcon },
                                            Result = result,
                                            IsExternal = !isInteractionAssembly
                                        });
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // In every branch that queues an entry, the Add is the last step,
                                // so an exception always leaves this file without an entry and the
                                // loader never sees it.
                                result.IsLoaded = false;
                                result.ErrorMessage = ex.Message;
                                LoggerHelper.HandleException(ex, "Business Exception Policy");
                            }
                            finally
                            {
                                if (buffer != null)
                                {
                                    bufferManager.ReturnBuffer(buffer);
                                }
                            }
                        }

                        // The loader runs only when something was queued; it reuses this context
                        // and pool and writes its outcomes onto the same result objects.
                        if (pluginAssemblyInfos.Count > 0)
                        {
                            PlugInDynamicLoader pidl = new PlugInDynamicLoader(pluginAssemblyInfos, pulseContext);
                            pidl.LoadPlugins(bufferManager, deleteOnCompletion, clientAccessConnection);
                        }

                        // Releases the pooled buffers once the batch is finished.
                        bufferManager.Clear();
                    }
                }

                return results;
            }
            catch (Exception ex)
            {
                // Errors such as a failure to open the context are logged and rethrown, and this
                // batch's results are not returned.
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }
        #endregion
    }
}
