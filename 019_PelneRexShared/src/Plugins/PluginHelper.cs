using System.Collections.Generic;
using System.ComponentModel;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Exceptions;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Text.Json;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using Microsoft.EntityFrameworkCore;
using File = System.IO.File;

namespace PelneRex.Shared.Plugins
{
    /// <summary>
    /// This class provides methods to deal with plugins
    /// </summary>
    [System.ComponentModel.Localizable(false)]  // There is no text displayed to the user here
    public static class PluginHelper
    {
        /// <summary>
        /// Get all plugins of a plugin type
        /// </summary>
        /// <param name="clientAccessConnectionString"></param>
        /// <param name="clientOpsConnection"></param>
        /// <param name="plugInType"></param>
        /// <param name="isDocDBClient">Used for designer to indicate if it's docDB</param>
        /// <returns></returns>
        public static List<PluginInfo> GetPlugins(string clientAccessConnectionString, string clientOpsConnection, string plugInType, bool isDocDBClient)
        {
            // A single type is wrapped in a one-item list, so an empty or null type still filters
            // and never means "all types" as an empty list does in the list overload.
            return GetPlugins(clientAccessConnectionString, clientOpsConnection, new List<string>() { plugInType }, isDocDBClient);
        }

        /// <summary>
        /// Turns a "&lt;resource class&gt;.&lt;key&gt;" reference into text from one of three
        /// resource classes. Input that is null, empty or whitespace gives an empty string. An
        /// unknown prefix, or a key the resource class lacks, falls back to the input itself, so
        /// the result is never null for non-blank input.
        /// </summary>
        static string LocalizedStringValue(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return string.Empty;

            string retVal = string.Empty;

            if (value.StartsWith("PelneRex.Shared.Globalization.Shared", StringComparison.InvariantCultureIgnoreCase))
            {
                // The +1 skips the separator after the prefix, so
                // "PelneRex.Shared.Globalization.Shared.Title" looks up "Title". A value that is
                // exactly the prefix makes Substring throw.
                string keyValue = value.Substring("PelneRex.Shared.Globalization.Shared".Length + 1);
                retVal = PelneRex.Shared.Globalization.Shared.ResourceManager.GetString(keyValue, PelneRex.Shared.Globalization.Shared.Culture);
            }
            else if (value.StartsWith("PelneRex.Plugins.Globalization.Shared", StringComparison.CurrentCultureIgnoreCase))
            {
                string keyValue = value.Substring("PelneRex.Plugins.Globalization.Shared".Length + 1);
                retVal = PelneRex.Plugins.Globalization.Shared.ResourceManager.GetString(keyValue, PelneRex.Plugins.Globalization.Shared.Culture);
            }
            else if (value.StartsWith("PelneRex.Client.Globalization.Shared", StringComparison.InvariantCultureIgnoreCase))
            {
                string keyValue = value.Substring("PelneRex.Client.Globalization.Shared".Length + 1);
                retVal = PelneRex.Client.Globalization.Shared.ResourceManager.GetString(keyValue, PelneRex.Client.Globalization.Shared.Culture);
            }

            // A missing key or an empty resource entry keeps the raw reference, so callers always
            // get visible text.
            if (string.IsNullOrWhiteSpace(retVal))
            {
                retVal = value;
            }

            return retVal;

        }


        /// <summary>
        /// Adds or updates one row per plugin in the assembly description, then deletes rows of the
        /// same assembly that the description no longer lists. Changes are only tracked here, and
        /// the caller saves them.
        /// </summary>
        internal static void AddAssemblyPluginRecords(this PulseContext dataContext, NORTALIAPluginAssembly nortaLiaPluginAssembly)
        {
            try
            {
                List<Guid> plugIns = new List<Guid>();
                foreach (NORTALIAPlugin piInfo in nortaLiaPluginAssembly.Plugins)
                {
                    try
                    {
                        // SingleOrDefault throws if two rows share the ID. The inner catch then
                        // logs it and the plugin is skipped.
                        OpPlugin? plugIn = dataContext.OpPlugins.SingleOrDefault(pi => pi.ID == piInfo.ID);

                        if (plugIn == null)
                        {
                            // IsActive is set from the default only when the row is created, so a
                            // later reload keeps an admin's server-side choice.
                            plugIn = new OpPlugin() { ID = piInfo.ID, IsActive = piInfo.IsEnabledByDefault };
                            dataContext.OpPlugins.Add(plugIn);
                        }

                        plugIn.Name = piInfo.Name;
                        // A non-blank resource key takes precedence over the literal text.
                        plugIn.Description = string.IsNullOrWhiteSpace(piInfo.DescriptionKey) ? piInfo.Description : LocalizedStringValue(piInfo.DescriptionKey);
                        plugIn.Title = string.IsNullOrWhiteSpace(piInfo.TitleKey) ? piInfo.Title : LocalizedStringValue(piInfo.TitleKey);
                        plugIn.PluginType = piInfo.PluginType;
                        plugIn.XamlFileName = piInfo.XamlFileName;
                        plugIn.QualifiedName = piInfo.QualifiedName;
                        plugIn.AssemblyID = nortaLiaPluginAssembly.AssemblyID;
                        plugIn.Icon = piInfo.Icon;
                        plugIn.UserInterfaceObjectType = piInfo.UserInterfaceObjectType;
                        plugIn.IsDocDBEnabled = GetIsDocDBEnabledFlag(piInfo);

                        // Only plugins that were handled without error are recorded. A plugin
                        // whose update failed is absent from this list, so the delete below
                        // removes its existing row too.
                        plugIns.Add(piInfo.ID);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex);
                    }
                }

                // The delete is limited to this AssemblyID, so plugins of other assemblies are
                // never touched.
                dataContext.OpPlugins.RemoveRange(dataContext.OpPlugins.Where(pi => pi.AssemblyID == nortaLiaPluginAssembly.AssemblyID && !plugIns.Contains(pi.ID)));
            }
            catch (Exception dbEx)
            {
                LoggerHelper.HandleException(dbEx);
                throw;
            }
        }


        /// <summary>
        /// Only the four designer and widget types keep the flag from the description. Every other
        /// type is always marked as usable by docDB clients.
        /// </summary>
        static bool GetIsDocDBEnabledFlag(NORTALIAPlugin piInfo)
        {
            switch (piInfo.PluginType)
            {
                case "ChannelAdminDesigner":
                case "SubscriptionGroupDesigner":
                case "OfferTemplateDesigner":
                case "Widget":
                    return piInfo.IsDocDBEnabled;
                default:
                    return true;
            }

        }


        /// <summary>
        /// Set a specific plugin to active
        /// </summary>
        /// <param name="pluginID"></param>
        /// <param name="isActive"></param>
        /// <param name="operationalConnectionString"></param>
        public static void SetClientPluginActiveFlag(string operationalConnectionString, Guid pluginID, bool isActive)
        {
            // Upserts the client override. Keyed by plugin ID only, so there is at most one row
            // per plugin in this client database, and it wins over the server flag in GetPlugins.
            using (ClientOpsContext dataContext = ContextHelper.GetClientOpsContext(operationalConnectionString))
            {
                OpPluginsClientOverride? overrideRow = dataContext.OpPluginsClientOverride.Where(pI => pI.PluginID == pluginID).FirstOrDefault();
                if (overrideRow != null)
                {
                    overrideRow.IsActive = isActive;
                }
                else
                {
                    dataContext.OpPluginsClientOverride.Add(new OpPluginsClientOverride { PluginID = pluginID, IsActive = isActive });
                }
                dataContext.SaveChanges();
            }
        }


        /// <summary>
        /// Get list of plugin overrides
        /// </summary>
        /// <param name="operationalConnectionString"></param>
        /// <returns></returns>
        public static List<Guid> GetClientPluginActiveOverrides(string operationalConnectionString)
        {
            using (ClientOpsContext dataContext = ContextHelper.GetClientOpsContext(operationalConnectionString))
            {
                // Only overrides that switch a plugin on are returned. Overrides that switch one
                // off are left out.
                return dataContext.OpPluginsClientOverride.Where(p => p.IsActive).Select(p => p.PluginID).ToList();
            }
        }


        /// <summary>
        /// Deactivate a set of plugins
        /// </summary>
        /// <param name="operationalConnectionString"></param>
        /// <param name="pluginIDs"></param>
        public static void DecativateClientPlugins(string operationalConnectionString, List<Guid> pluginIDs)
        {
            using (ClientOpsContext dataContext = ContextHelper.GetClientOpsContext(operationalConnectionString))
            {
                // Only existing override rows are changed. IDs with no override get no row, so
                // those plugins keep following the server flag.
                List<OpPluginsClientOverride> overrides = dataContext.OpPluginsClientOverride.Where(pI => pluginIDs.Contains(pI.PluginID)).ToList();
                foreach (OpPluginsClientOverride overrideRow in overrides)
                {
                    overrideRow.IsActive = false;
                }

                dataContext.SaveChanges();
            }
        }


        /// <summary>
        /// Get all plugins of a list of plugin types
        /// </summary>
        /// <param name="pluginTypes">Get all plugins of a list of plugin types, if empty return all plugins</param>
        /// <returns>A list of plugins</returns>
        public static List<PluginInfo> GetPlugins(string clientAccessConnectionString, string clientOpsConnection, List<string> pluginTypes, bool isDocDBClient)
        {
            try
            {
                List<OpPluginsClientOverride> overridePlugins;
                using (ClientOpsContext opsContext = ContextHelper.GetClientOpsContext(clientOpsConnection))
                {
                    // Overrides come from the client ops database and the plugins from the cluster
                    // database. They are read through separate contexts and matched in memory.
                    overridePlugins = opsContext.OpPluginsClientOverride.AsNoTracking().ToList();
                }

                List<PluginInfo> plugIns = new List<PluginInfo>();
                using (PulseContextSpecialized dataContext = ContextHelper.GetSpecializedPulseContext(clientAccessConnectionString))
                {
                    IQueryable<OpPluginNoBinary> plugInsLinq = null;

                    // An empty type list means no type filter. A null list throws here, and the
                    // error is wrapped below.
                    if (pluginTypes.Count == 0)
                    {
                        plugInsLinq = dataContext.OpPlugins.AsNoTracking().Include(p => p.OpPlugInAssembly);
                    }
                    else
                    {
                        plugInsLinq = dataContext.OpPlugins.AsNoTracking().Include(p => p.OpPlugInAssembly).Where(pi => pluginTypes.Contains(pi.PluginType));
                    }

                    if (isDocDBClient)
                    {
                        // docDB clients see only plugins flagged as docDB-enabled. Other clients
                        // see every plugin regardless of the flag.
                        plugInsLinq = plugInsLinq.Where(pi => pi.IsDocDBEnabled);
                    }

                    foreach (OpPluginNoBinary pi in plugInsLinq)
                    {
                        bool isPluginIsActive = false;

                        //Check if there is a client side override for this plug in. If there is an override this takes precedence over the server side setting
                        OpPluginsClientOverride plugInClientOverride = overridePlugins.Where(plugIn => plugIn.PluginID == pi.ID).FirstOrDefault();
                        if (plugInClientOverride != null)
                        {
                            isPluginIsActive = plugInClientOverride.IsActive;
                        }
                        else
                        {
                            //if there is no plugIn override, let is use the active flag in the server database
                            isPluginIsActive = pi.IsActive;
                        }

                        if (isPluginIsActive == true)
                        {
                            string assemblyName = null;
                            string pluginVersion = null;
                            string sourceAssemblyFile = null;

                            // A plugin without a loaded assembly row is still listed, with null
                            // assembly name, file and version.
                            if (pi.OpPlugInAssembly != null)
                            {
                                assemblyName = pi.OpPlugInAssembly.AssemblyName;
                                pluginVersion = pi.OpPlugInAssembly.Version;
                                sourceAssemblyFile = pi.OpPlugInAssembly.FileName;
                            }

                            plugIns.Add(new PluginInfo()
                            {
                                ID = pi.ID,
                                Name = pi.Name,
                                Description = pi.Description,
                                Title = pi.Title,
                                Type = pi.PluginType,
                                XAMLFileName = pi.XamlFileName,
                                Icon = pi.Icon,
                                QualifiedName = pi.QualifiedName,
                                AssemblyName = assemblyName,
                                AssemblyFileName = sourceAssemblyFile,
                                Version = pluginVersion,
                                IsEnabled = true,
                                UserInterfaceObjectType = pi.UserInterfaceObjectType,
                                IsDocDBEnabled = pi.IsDocDBEnabled
                            });
                        }
                    }

                    return plugIns;
                }
            }
            catch (Exception ex)
            {
                throw PelneRexMiscellaneousException.FailedToGetTheSpecifiedPlugins(ex);
            }
        }


        /// <summary>
        /// Get all active external content tool plugins
        /// </summary>
        /// <param name="clientAccessConnectionString"></param>
        /// <returns>A list of plugins</returns>
        public static List<PluginInfo> GetExternalContentToolPlugins(string clientAccessConnectionString, string clientOpsConnection)
        {
            try
            {
                List<OpPluginsClientOverride> overridePlugins;
                using (ClientOpsContext opsContext = ContextHelper.GetClientOpsContext(clientOpsConnection))
                    overridePlugins = opsContext.OpPluginsClientOverride.AsNoTracking().ToList();

                var plugIns = new List<PluginInfo>();
                using (PulseContextSpecialized dataContext = ContextHelper.GetSpecializedPulseContext(clientAccessConnectionString))
                {
                    // Same active rules as GetPlugins, fixed to the external content type and
                    // without the docDB filter.
                    var plugInsLinq = dataContext.OpPlugins.AsNoTracking().Include(p => p.OpPlugInAssembly).
                      Where(pi => pi.PluginType == "ContentCreationConnectorAdminDesigner");

                    foreach (OpPluginNoBinary pi in plugInsLinq)
                    {
                        bool isPluginIsActive = false;

                        //Check if there is a client side override for this plug in. If there is an override this takes precedence over the server side setting
                        OpPluginsClientOverride plugInClientOverride = overridePlugins.Where(plugIn => plugIn.PluginID == pi.ID).FirstOrDefault();
                        if (plugInClientOverride != null)
                        {
                            isPluginIsActive = plugInClientOverride.IsActive;
                        }
                        else
                        {
                            //if there is no plugIn override, let is use the active flag in the server database
                            isPluginIsActive = pi.IsActive;
                        }

                        if (isPluginIsActive == true)
                        {
                            string assemblyName = null;
                            string pluginVersion = null;
                            string sourceAssemblyFile = null;

                            if (pi.OpPlugInAssembly != null)
                            {
                                assemblyName = pi.OpPlugInAssembly.AssemblyName;
                                pluginVersion = pi.OpPlugInAssembly.Version;
                                sourceAssemblyFile = pi.OpPlugInAssembly.FileName;
                            }

                            plugIns.Add(new PluginInfo()
                            {
                                ID = pi.ID,
                                Name = pi.Name,
                                Description = pi.Description,
                                Title = pi.Title,
                                Type = pi.PluginType,
                                XAMLFileName = pi.XamlFileName,
                                Icon = pi.Icon,
                                QualifiedName = pi.QualifiedName,
                                AssemblyName = assemblyName,
                                AssemblyFileName = sourceAssemblyFile,
                                Version = pluginVersion,
                                IsEnabled = true,
                                UserInterfaceObjectType = pi.UserInterfaceObjectType,
                                IsDocDBEnabled = pi.IsDocDBEnabled
                            });
                        }
                    }
                    return plugIns;
                }
            }
            catch (Exception ex)
            {
                //Do not attempt to log failure to get plugin for External Publishingtype. Client may not have enabled this yet. Error is expected
                throw new PelneRexMiscellaneousException("Failed to get external content tool plugins", ex);
            }
        }

        /// <summary>
        /// Get a plugin from the cluster
        /// </summary>
        /// <param name="clientAccessConnectionString"></param>
        /// <param name="pluginID"></param>
        /// <returns></returns>
        public static PluginInfo GetPlugin(string clientAccessConnectionString, Guid pluginID)
        {
            try
            {
                using (PulseContextSpecialized dataContext = ContextHelper.GetSpecializedPulseContext(clientAccessConnectionString))
                {
                    var plugIn = dataContext.OpPlugins.AsNoTracking().Include(p => p.OpPlugInAssembly).
                        Where(pi => pi.ID == pluginID).
                        SingleOrDefault();

                    // An unknown ID returns null instead of throwing. The client active flag is
                    // not checked here.
                    if (plugIn == null)
                        return null;

                    string assemblyName = null;
                    string pluginVersion = null;
                    string sourceAssemblyFile = null;

                    if (plugIn.OpPlugInAssembly != null)
                    {
                        assemblyName = plugIn.OpPlugInAssembly.AssemblyName;
                        pluginVersion = plugIn.OpPlugInAssembly.Version;
                        sourceAssemblyFile = plugIn.OpPlugInAssembly.FileName;
                    }

                    var plugInInfo = new PluginInfo()
                    {
                        ID = plugIn.ID,
                        Name = plugIn.Name,
                        Description = plugIn.Description,
                        Title = plugIn.Title,
                        Type = plugIn.PluginType,
                        XAMLFileName = plugIn.XamlFileName,
                        Icon = plugIn.Icon,
                        QualifiedName = plugIn.QualifiedName,
                        AssemblyName = assemblyName,
                        AssemblyFileName = sourceAssemblyFile,
                        Version = pluginVersion,
                        IsEnabled = true,
                        UserInterfaceObjectType = plugIn.UserInterfaceObjectType,
                        IsDocDBEnabled = plugIn.IsDocDBEnabled
                    };

                    return plugInInfo;
                }
            }
            catch (Exception ex)
            {
                throw PelneRexMiscellaneousException.FailedToGetTheSpecifiedPlugins(ex);
            }
        }


        /// <summary>
        /// Get all plugins stored in the cluster.
        /// </summary>
        /// <returns></returns>
        public static List<PluginInfo> GetClusterPlugins(string clientAccessConnectionString)
        {
            try
            {
                List<PluginInfo> pluginInfoCollection = new List<PluginInfo>();

                using (PulseContextSpecialized dataContext = ContextHelper.GetSpecializedPulseContext(clientAccessConnectionString))
                {
                    foreach (OpPluginNoBinary plugIn in dataContext.OpPlugins.AsNoTracking().Include(p => p.OpPlugInAssembly))
                    {
                        pluginInfoCollection.Add(new PluginInfo()
                        {
                            ID = plugIn.ID,
                            Name = plugIn.Name,
                            Description = plugIn.Description,
                            Title = plugIn.Title,
                            Type = plugIn.PluginType,
                            XAMLFileName = plugIn.XamlFileName,
                            Icon = plugIn.Icon,
                            QualifiedName = plugIn.QualifiedName,
                            AssemblyName = plugIn.OpPlugInAssembly.AssemblyName,
                            AssemblyFileName = plugIn.OpPlugInAssembly.FileName,
                            Version = plugIn.OpPlugInAssembly.Version,
                            IsEnabled = plugIn.IsActive,
                            UserInterfaceObjectType = plugIn.UserInterfaceObjectType,
                            IsDocDBEnabled = plugIn.IsDocDBEnabled
                        });
                    }
                    return pluginInfoCollection;
                }
            }
            catch (Exception ex)
            {
                throw PelneRexMiscellaneousException.FailedToGetTheSpecifiedPlugins(ex);
            }
        }


        /// <summary>
        /// Returns null when the file is missing or has no file version, or when the version cannot
        /// be parsed in any of the three ways.
        /// </summary>
        public static Version GetFileVersion(string filePath)
        {
            if (File.Exists(filePath))
            {
                FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(filePath);
                if (!string.IsNullOrWhiteSpace(fileInfo?.FileVersion))
                {
                    if (Version.TryParse(fileInfo.FileVersion, out Version version))
                        return version;

                    // The correct value is usually enough, but just to be safe, remove anything after a space
                    string resultWithoutDescriptor = fileInfo.FileVersion.Split(' ')[0];
                    if (Version.TryParse(resultWithoutDescriptor, out version))
                        return version;

                    // If the above didn't work, assume that the file version is formatted with commas
                    // and try to build a version number out of it.
                    string[] parts = fileInfo.FileVersion.Split(' ')[0].Split(',');
                    // Exactly four numeric parts are needed, so "1,2,3" gives null while "1,2,3,4
                    // beta" gives 1.2.3.4.
                    if (parts.Length == 4 &&
                        int.TryParse(parts[0], out int a) &&
                        int.TryParse(parts[1], out int b) &&
                        int.TryParse(parts[2], out int c) &&
                        int.TryParse(parts[3], out int d))
                    {
                        return new Version(a, b, c, d);
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Creates the plug in assembly record in the cluster.  It will update the record if the assembly record exists and the new version of the assembly is greater. Note: the plug in records are not updated
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="nortaliaAssembly"></param>
        /// <returns>True if the plug in record as udpated, false if the existing record is newer</returns>
        internal static bool UpdateNORTALIAAssembly(this PelneRex.Shared.DataModels.Cluster.PulseContext dc, NORTALIAPluginAssembly nortaliaAssembly, bool forceUpgrade)
        {
            try
            {
                Version newAssemblyVersion = null;
                _ = Version.TryParse(nortaliaAssembly.AssemblyVersion, out newAssemblyVersion);

                OpPlugInAssembly pluginAssembly = dc.OpPlugInAssemblies.SingleOrDefault(pia => pia.ID == nortaliaAssembly.AssemblyID);
                if (pluginAssembly == null)
                {
                    pluginAssembly = new OpPlugInAssembly() { ID = nortaliaAssembly.AssemblyID };
                    dc.OpPlugInAssemblies.Add(pluginAssembly);
                }
                else if (newAssemblyVersion != null)
                {
                    //Check if the assembly record is newer
                    var oldVersion = new Version(pluginAssembly.Version);
                    if (forceUpgrade == false && oldVersion.CompareTo(newAssemblyVersion) >= 0)
                        return false;
                }

                //Update the assembly record
                pluginAssembly.Name = string.IsNullOrWhiteSpace(nortaliaAssembly.AssemblyTitle) ? nortaliaAssembly.AssemblyName : nortaliaAssembly.AssemblyTitle;
                pluginAssembly.Description = nortaliaAssembly.AssemblyDescription;
                pluginAssembly.Icon = nortaliaAssembly.Icon;
                pluginAssembly.Version = nortaliaAssembly.AssemblyVersion;
                pluginAssembly.FileName = nortaliaAssembly.FileName;
                pluginAssembly.AssemblyName = nortaliaAssembly.AssemblyName;
                pluginAssembly.IsServerOnly = nortaliaAssembly.IsServerOnly;
                // The binary column is cleared. Assemblies are loaded from files, not from the
                // database.
                pluginAssembly.SerializedAssembly = new byte[0];

                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }

        }


        /// <summary>
        /// Returns the path under baseDirectory only if fileExists confirms it. Blank input, rooted
        /// paths, a null check or a missing file give back the name unchanged.
        /// </summary>
        public static string ResolvePluginAssemblyPath(string assemblyFileName, string baseDirectory, Func<string, bool> fileExists)
        {
            if (string.IsNullOrWhiteSpace(assemblyFileName) ||
                string.IsNullOrWhiteSpace(baseDirectory) ||
                Path.IsPathRooted(assemblyFileName))
            {
                return assemblyFileName;
            }

            string resolvedPath = Path.Combine(baseDirectory, assemblyFileName);

            if (fileExists == null || !fileExists(resolvedPath))
            {
                return assemblyFileName;
            }

            return resolvedPath;
        }


        /// <summary>
        /// Get an assembly from the specific assembly name, looking for the assembly file in the directory of the entry assembly. Returns null if it cannot be loaded
        /// </summary>
        /// <param name="assemblyName"></param>
        /// <returns></returns>
        public static Assembly GetAssembly(string clientAccessConnectionString, string assemblyName)
        {
            // Serializer assemblies are never loaded by this lookup and always return null.
            if (assemblyName != null && assemblyName.EndsWith("XmlSerializers", StringComparison.InvariantCultureIgnoreCase))
                return null;

            // Looks only beside the entry assembly as "<name>.dll". Load failures are traced and
            // give null.
            string assemblyLocation = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            string fileName = Path.Combine(assemblyLocation, assemblyName + ".dll");

            if (File.Exists(fileName))
            {
                try
                {
                    Assembly result = Assembly.LoadFrom(fileName);
                    return result;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.TraceError(ex.Message + Environment.NewLine + ex.ToString());
                }
            }

            return null;
        }


        /// <summary>
        /// Get an assembly from the specific assembly name
        /// </summary>
        /// <param name="assemblyName"></param>
        /// <returns></returns>
        public static Assembly GetAssembly(string assemblyName)
        {
            try
            {
                Assembly o = null;

                try
                {
                    //Force the check for the right version of the assembly
                    o = Assembly.Load(assemblyName);
                }
                catch (Exception er)
                {
                    // o is always null here, so every load failure becomes UnableToLoadAssembly.
                    if (o == null)
                        throw PelneRexMiscellaneousException.UnableToLoadAssembly(er, assemblyName);
                }

                return o;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }



        public static object GetClass(string assemblyName, string className)
        {
            try
            {
                Assembly o = null;

                try
                {
                    o = Assembly.Load(assemblyName);
                }
                catch (Exception er)
                {
                    // The parts are built into one library, so a class whose own assembly is not there is taken from it.
                    if (typeof(PluginHelper).Assembly.GetType(className) != null)
                        o = typeof(PluginHelper).Assembly;
                    if (o == null)
                        throw PelneRexMiscellaneousException.UnableToLoadAssembly(er, assemblyName);
                }

                // CreateInstance returns null if the class is not found in the assembly.
                object value = o.CreateInstance(className);

                return value;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }



        /// <summary>
        /// Loads a bunch of plugins into the cluster from a json file, updates records in the plugin data context from the json content of a plugin json file.
        /// </summary>
        /// <param name="plugInDataContext">Plugin data context</param>
        /// <param name="jsonFilePath">full path of the pluginInfo json file</param>
        /// <param name="forceUpgrade">true to ignore version comparison to force plugin upgrade</param>
        /// <returns>True if the file contains an assembly list</returns>
        public static bool LoadPluginsFromJson(PelneRex.Shared.DataModels.Cluster.PulseContext plugInDataContext, string jsonFilePath, bool forceUpgrade = false)
        {
            try
            {
                if (!File.Exists(jsonFilePath))
                    return false;

                string json = File.ReadAllText(jsonFilePath);

                // A file containing only "null" deserializes to null and throws at the next line.
                NORTALIAPluginAssemblyCollection nortaliaPluginCollection = JsonSerializer.Deserialize<NORTALIAPluginAssemblyCollection>(json);
                if(nortaliaPluginCollection.Assemblies != null)
                {
                    foreach (var assembyInfo in nortaliaPluginCollection.Assemblies)
                    {
                        // Save the assembly metadata record before saving the plug in records to avoid a forgeign key constraint issue
                        if (UpdateNORTALIAAssembly(plugInDataContext, assembyInfo, forceUpgrade))
                        {
                            // The first save makes the assembly row exist before plugin rows
                            // reference it, which avoids a foreign key failure.
                            plugInDataContext.SaveChanges();
                            plugInDataContext.AddAssemblyPluginRecords(assembyInfo);
                            plugInDataContext.SaveChanges();
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    
        #region Plugin files

        /// <summary>
        /// Fixed op_PlugInAssemblies IDs of the files that are stored once and replaced on upload:
        /// the client's configuration file, the installer's configuration file and the licence.
        /// </summary>
        public static readonly Guid ConfigurationFileID = new Guid("6f1c2a4e-8d3b-4c57-9e21-3a7b5d0c9f14");
        public static readonly Guid InstallerConfigurationFileID = new Guid("b2e47d19-5a60-4f8c-a3d2-7c19e4f05b68");
        public static readonly Guid LicenseFileID = new Guid("d8a93c57-1e24-4b6f-8f0a-5c62b7e3d491");

        /// <summary>
        /// The client installer's file name (its configuration file is this name + ".config").
        /// </summary>
        public const string InstallerName = "PelneRex.ClientInstaller.exe";

        /// <summary>
        /// The icon stored for files that carry none of their own (configuration files, the
        /// installer, resources, external libraries).
        /// </summary>
        public const string WindowsIcon = "pack://application:,,,/PelneRex.Client;component/images/logo/pelnerex_logo_dark_new.png";

        /// <summary>
        /// File names of outside libraries that are stored as server-only (never sent to clients).
        /// </summary>
        public static readonly List<string> ServerSideOnlyExternalDependencies = new List<string>();

        /// <summary>
        /// The stored bytes of an op_PlugInAssemblies row, or null when there is no such row.
        /// </summary>
        public static byte[] GetAssemblyArray(PulseContext context, Guid assemblyID)
        {
            return context.OpPlugInAssemblies.AsNoTracking().Where(pa => pa.ID == assemblyID).Select(pa => pa.SerializedAssembly).SingleOrDefault();
        }

        public static byte[] LoadPluginFile(FileInfo file)
        {
            return File.ReadAllBytes(file.FullName);
        }

        /// <summary>
        /// Reads the file into a buffer taken from the pool (it may be longer than the file; the
        /// caller returns it to the pool).
        /// </summary>
        public static void LoadPluginFileToBuffer(System.ServiceModel.Channels.BufferManager bufferManager, FileInfo file, out byte[] buffer)
        {
            buffer = bufferManager.TakeBuffer((int)file.Length);
            using (var stream = file.OpenRead())
            {
                int read = 0;
                while (read < file.Length)
                {
                    int count = stream.Read(buffer, read, (int)file.Length - read);
                    if (count == 0)
                    {
                        break;
                    }
                    read += count;
                }
            }
        }

        /// <summary>
        /// Stores an uploaded file as an op_PlugInAssemblies row, found by file name (with the
        /// culture folder for resource assemblies). A stored row whose version is not older keeps
        /// its content and assemblyCreated is false. Changes are only tracked; the caller saves.
        /// </summary>
        public static Guid DeserialiseAssembly(PulseContext context, Assembly assembly, string icon, byte[] buffer, FileInfo file, bool isInstaller, bool isServerOnly, string culture, int fileLength, bool isExternal, out bool assemblyCreated)
        {
            try
            {
                string fileName = string.IsNullOrEmpty(culture) ? file.Name : Path.Combine(culture, file.Name);
                Version newVersion = assembly?.GetName().Version ?? GetFileVersion(file.FullName);

                OpPlugInAssembly pluginAssembly = context.OpPlugInAssemblies.FirstOrDefault(pa => pa.FileName == fileName);
                if (pluginAssembly == null)
                {
                    pluginAssembly = new OpPlugInAssembly() { ID = Guid.NewGuid() };
                    context.OpPlugInAssemblies.Add(pluginAssembly);
                }
                else if (newVersion != null && Version.TryParse(pluginAssembly.Version, out Version oldVersion) && oldVersion.CompareTo(newVersion) >= 0)
                {
                    assemblyCreated = false;
                    return pluginAssembly.ID;
                }

                string title = assembly?.GetCustomAttribute<AssemblyTitleAttribute>()?.Title;
                pluginAssembly.Name = string.IsNullOrWhiteSpace(title) ? Path.GetFileNameWithoutExtension(file.Name) : title;
                pluginAssembly.Description = assembly?.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description ?? string.Empty;
                pluginAssembly.Icon = icon;
                pluginAssembly.Version = newVersion?.ToString() ?? string.Empty;
                pluginAssembly.FileName = fileName;
                pluginAssembly.AssemblyName = isExternal ? string.Empty : (assembly?.GetName().Name ?? string.Empty);
                pluginAssembly.IsInstaller = isInstaller;
                pluginAssembly.IsServerOnly = isServerOnly;
                pluginAssembly.FileLength = fileLength;
                pluginAssembly.SerializedAssembly = buffer.Take(fileLength).ToArray();

                assemblyCreated = true;
                return pluginAssembly.ID;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Adds or updates the plugin rows of the assembly's types marked [ResonancePlugin], under
        /// the given assembly row. Changes are only tracked; the caller saves.
        /// </summary>
        public static void AddAssemblyPluginRecords(PulseContext dataContext, Assembly assembly, Guid assemblyID)
        {
            var description = new NORTALIAPluginAssembly
            {
                AssemblyID = assemblyID,
                AssemblyName = assembly.GetName().Name
            };
            foreach (Type type in assembly.GetTypes())
            {
                foreach (ResonancePlugin plugin in type.GetCustomAttributes(typeof(ResonancePlugin), false))
                {
                    description.Plugins.Add(new NORTALIAPlugin
                    {
                        ID = new Guid(plugin.ID),
                        Name = type.Name,
                        Title = plugin.Title,
                        TitleKey = plugin.TitleKey,
                        Description = plugin.Description,
                        DescriptionKey = plugin.DescriptionKey,
                        PluginType = plugin.Type,
                        XamlFileName = plugin.XAMLFileName,
                        Icon = plugin.Icon ?? string.Empty,
                        IsEnabledByDefault = plugin.IsEnabledByDefault,
                        QualifiedName = type.FullName,
                        UserInterfaceObjectType = plugin.UserInterfaceObjectType,
                        IsDocDBEnabled = plugin.IsDocumentDatabaseEnabled
                    });
                }
            }
            dataContext.AddAssemblyPluginRecords(description);
        }

        #endregion
}
}
