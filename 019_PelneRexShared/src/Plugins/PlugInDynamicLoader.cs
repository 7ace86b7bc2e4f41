/*
 * Stores each prepared upload entry in the database through a caller-supplied PulseContext, in
 * ascending Order, and offers the entries' assemblies to the runtime when it cannot resolve one.
 * The file name chooses one of three paths. The two configuration files are saved under fixed row
 * IDs. Licence files are checked for age and validated remotely before they are saved. Every other
 * file goes through PluginHelper.DeserialiseAssembly, using a buffer from the caller's
 * BufferManager. A failure is written onto the entry's Result and does not stop the loop, and each
 * source file can be deleted once its entry is handled.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Linq;
using System.IO;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using System.ServiceModel.Channels;
using PelneRex.Shared.Security;
using System.Diagnostics;

namespace PelneRex.Shared.Plugins
{
    using Shared = PelneRex.Shared.Globalization.Shared;

    /// <summary>
    /// Built once per upload batch by PluginUpdateProcessor; it keeps references to the caller's
    /// list and context, so Result changes made here reach the caller's objects.
    /// </summary>
    public class PlugInDynamicLoader
    {
        #region Constructor

        private List<PluginAssemblyInfo> _assemblyInfos;
        /// <summary>
        /// Owned by the caller, which also disposes it; every SaveChanges below commits through it.
        /// </summary>
        private PulseContext _plugInDataContext;

        public PlugInDynamicLoader(List<PluginAssemblyInfo> assemblyInfos, PulseContext plugInDataContext)
        {
            this._assemblyInfos = assemblyInfos;
            this._plugInDataContext = plugInDataContext;
            // From construction onward, any assembly load the runtime cannot satisfy is offered to
            // the assemblies held by the entries.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// This will handle any assemblies loaded via the plugin loader. This 
        /// handler must remain in scope so that it can be called did a .Net assembly loader fail.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return _assemblyInfos
                .Where(piInfo => piInfo.PluginAssembly != null && piInfo.PluginAssembly.FullName == args.Name)
                .Select(piInfo => piInfo.PluginAssembly)
                .FirstOrDefault();
        }

        /// <summary>
        /// Loads all plugins based on attempting to attach a newly uploaded plugin.
        /// </summary>
        /// <param name="bufferManager"></param>
        /// <param name="deleteAfterLoad"></param>
        /// <param name="clusterConnection"></param>
        public void LoadPlugins
        (
            BufferManager bufferManager,
            bool deleteAfterLoad,
            string clusterConnection
        )
        {
            //First we need to work out the order upon which the plugins should be loaded.
            List<PluginAssemblyInfo> orderedPluginAssemblyInfos = _assemblyInfos.OrderBy(piInfo => piInfo.Order).ToList();

            //Now we loop through each of them.
            foreach (PluginAssemblyInfo pluginAssemblyInfo in orderedPluginAssemblyInfos)
            {
                // Entries run in ascending Order, and because OrderBy is stable, equal orders keep
                // their list order. Each entry has its own try, so a failure is recorded on that
                // entry's Result and the loop moves on to the next one.
                try
                {
                    //If its meant to be the interaction config file we're going to replace the .Net assembly version. This shouldn't cause much problem.
                    if (pluginAssemblyInfo.File.Name.ToLower() == "interaction.exe.config" || pluginAssemblyInfo.File.Name.ToLower() == PluginHelper.InstallerName.ToLower() + ".config")
                    {
                        // Config files get their own try so a bad file is logged with its own
                        // message; because the error is swallowed here, the delete step further
                        // down still runs.
                        try
                        {
                            string version = string.Empty;
                            Guid configID = Guid.Empty;
                            string configName = string.Empty;
                            string configDescription = string.Empty;
                            //Have to do this a different way since the installer config wont show up here.
                            if (pluginAssemblyInfo.File.Name.ToLower() == "interaction.exe.config")
                            {
                                // The version is the value of the setting named
                                // ConfigurationVersion. If applicationSettings, the settings
                                // section, that setting or its value element is missing, the
                                // resulting NullReferenceException lands in the catch below.
                                XElement elem = XElement.Load(pluginAssemblyInfo.File.FullName);
                                XElement appElem = elem.Element("applicationSettings");
                                XElement resElem = appElem.Element("PelneRex.Client.Properties.Settings");
                                XElement setElem = resElem.Elements("setting").Where(setting => setting.Attribute("name").Value == "ConfigurationVersion").FirstOrDefault();
                                XElement valueElem = setElem.Element("value");
                                version = valueElem.Value;
                                // Each config file has a fixed row ID, so every upload overwrites
                                // the same row rather than adding a new one.
                                configID = PluginHelper.ConfigurationFileID;
                                configName = Shared.PelneRexInteractionConfiguration;
                                configDescription = Shared.PelneRexInteractionClientConfigurationFile;
                            }
                            else
                            {
                                // For the installer config, the recorded version is the file
                                // version of the assembly that called LoadPlugins, not anything
                                // read from the file.
                                FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(Assembly.GetCallingAssembly().Location);
                                version = fileVersion.FileVersion;
                                configID = PluginHelper.InstallerConfigurationFileID;
                                configName = "Pelnerex Interaction Installer Configuration";
                                configDescription = "Pelnerex Interaction installer configuration file";
                            }
                            // SingleOrDefault yields null when no row has this ID and throws if
                            // more than one does; the catch records that as a failure.
                            OpPlugInAssembly opPlugInAssembly = (from pA in _plugInDataContext.OpPlugInAssemblies
                                                                 where pA.ID == configID
                                                                 select pA).SingleOrDefault();
                            if (opPlugInAssembly == null)
                            {
                                // A new row starts with a blank AssemblyName and both flags false;
                                // an existing row keeps its flags, because only the fields below
                                // are rewritten.
                                opPlugInAssembly = new OpPlugInAssembly()
                                {
                                    ID = configID,
                                    AssemblyName = "",
                                    IsInstaller = false,
                                    IsServerOnly = false
                                };
                                _plugInDataContext.OpPlugInAssemblies.Add(opPlugInAssembly);
                            }
                            opPlugInAssembly.FileName = pluginAssemblyInfo.File.Name;
                            opPlugInAssembly.SerializedAssembly = PluginHelper.LoadPluginFile(pluginAssemblyInfo.File);
                            opPlugInAssembly.Version = version;
                            opPlugInAssembly.Name = configName;
                            opPlugInAssembly.Description = configDescription;
                            opPlugInAssembly.FileLength = (int)pluginAssemblyInfo.File.Length;
                            // Saved at once, so this row stays committed even if a later entry
                            // fails.
                            _plugInDataContext.SaveChanges();
                        }
                        catch (Exception ex)
                        {
                            // Result is optional on an entry, so it is checked before the failure
                            // is marked.
                            if (pluginAssemblyInfo.Result != null)
                            {
                                pluginAssemblyInfo.Result.IsLoaded = false;
                                pluginAssemblyInfo.Result.ErrorMessage = ex.Message;
                            }
                            LoggerHelper.Log(Shared.UnableToLoadConfigFileToPluginAssemblyTable);
                            LoggerHelper.HandleException(ex, "Business Exception Policy");
                        }
                    }
                    else if (pluginAssemblyInfo.File.Extension.ToLower() == ".rpl")
                    {
                        try
                        {
                            //Load up the new license
                            XElement elem = XElement.Load(pluginAssemblyInfo.File.FullName);

                            // dateIssued is required: a missing attribute or unparsable text
                            // throws into the catch, and the licence is not stored.
                            DateTime issued = DateTime.Parse(elem.Attribute("dateIssued").Value);

                            //By default when we load a license we will override the previous one.
                            //We should never assume we are allowed to replace it even if its a higher value though.
                            bool shouldLoad = true;

                            // There is one licence row under a fixed ID; a new upload replaces it
                            // only when it passes the checks below.
                            OpPlugInAssembly opPlugInAssembly = (from pA in _plugInDataContext.OpPlugInAssemblies
                                                                 where pA.ID == PluginHelper.LicenseFileID
                                                                 select pA).FirstOrDefault();
                            if (opPlugInAssembly == null)
                            {
                                opPlugInAssembly = new OpPlugInAssembly();
                                opPlugInAssembly.ID = PluginHelper.LicenseFileID;
                                _plugInDataContext.OpPlugInAssemblies.Add(opPlugInAssembly);
                            }
                            else
                            {
                                // Version holds the stored licence's dateIssued text, which is
                                // written further down. A stored issue date equal to or later than
                                // the new one therefore rejects the upload, while a stored value
                                // that does not parse lets the new licence through.
                                string previousVersion = opPlugInAssembly.Version;
                                DateTime previousDate = DateTime.Now;
                                if ((DateTime.TryParse(previousVersion, out previousDate))
                                    && (previousDate >= issued))
                                {
                                    if (pluginAssemblyInfo.Result != null)
                                    {
                                        pluginAssemblyInfo.Result.IsLoaded = false;
                                        pluginAssemblyInfo.Result.ErrorMessage = Shared.LicenseFileIsOlderThanExistingLicense;
                                    }
                                    shouldLoad = false;
                                }
                            }
                            //We potentially will ignore the load here if its not valid.
                            if (shouldLoad == true)
                            {
                                // Remote validation runs only for licences that passed the age
                                // check. A null result skips both the rejection and the update
                                // below, so the licence is still stored.
                                var remoteValidationResult = LicenseHelper.GetRemoteValidationResult(elem, false);
                                if (remoteValidationResult != null)
                                {
                                    // A result that has no XML, or is not marked valid, rejects
                                    // the licence and appends the remote message to the error
                                    // text.
                                    if ((remoteValidationResult.XML == null) || (!remoteValidationResult.IsValid))
                                    {
                                        if (pluginAssemblyInfo.Result != null)
                                        {
                                            pluginAssemblyInfo.Result.IsLoaded = false;
                                            pluginAssemblyInfo.Result.ErrorMessage = Shared.RemoteValidationOfLicenseFailed + ". " + remoteValidationResult.Message;
                                        }
                                        shouldLoad = false;
                                    }
                                }
                                // The validation XML is written through a separate, short-lived
                                // context opened on the cluster connection rather than the shared
                                // one, and that write completes before the licence row is saved.
                                if ((shouldLoad == true) && (remoteValidationResult != null) && (remoteValidationResult.XML != null))
                                {
                                    using (PulseContext pulseContext = ContextHelper.GetPulseContext(clusterConnection, false))
                                    {
                                        PelneRex.Shared.ClientAccess.ClientAccessHelper.UpdateLicenseValidation(pulseContext, remoteValidationResult.XML);
                                    }
                                }
                            }
                            //We are ready to load the license file.
                            if (shouldLoad == true)
                            {
                                opPlugInAssembly.FileName = pluginAssemblyInfo.File.Name;
                                opPlugInAssembly.SerializedAssembly = PluginHelper.LoadPluginFile(pluginAssemblyInfo.File);
                                opPlugInAssembly.Version = elem.Attribute("dateIssued").Value;
                                opPlugInAssembly.Name = Shared.PelneRexInteractionLicense;
                                opPlugInAssembly.Description = Shared.PelneRexInteractionLicenseFile;
                                // Licence rows are always marked server-only and never as
                                // installers, whatever the row held before.
                                opPlugInAssembly.IsServerOnly = true;
                                opPlugInAssembly.IsInstaller = false;
                                opPlugInAssembly.AssemblyName = "";
                                opPlugInAssembly.FileLength = (int)pluginAssemblyInfo.File.Length;
                                _plugInDataContext.SaveChanges();
                            }
                        }
                        catch (Exception ex)
                        {
                            if (pluginAssemblyInfo.Result != null)
                            {
                                pluginAssemblyInfo.Result.IsLoaded = false;
                                pluginAssemblyInfo.Result.ErrorMessage = ex.Message;
                            }
                            LoggerHelper.Log(Shared.UnableToLoadLicenseFileToPluginAssemblyTable);
                            LoggerHelper.HandleException(ex, "Business Exception Policy");
                        }
                    }
                    else
                    {
                        // Reading happens outside the inner try, so a read failure leaves no
                        // buffer to return and goes straight to the outer catch.
                        byte[] buffer = null;

                        PluginHelper.LoadPluginFileToBuffer(bufferManager, pluginAssemblyInfo.File, out buffer);

                        try
                        {
                            //Next we just do the normal deserialisation.
                            bool assemblyCreated;

                            // assemblyCreated reports whether a new row was produced. The entry's
                            // PluginAttribute supplies the icon and the server-only flag; every
                            // entry the upload processor builds sets it.
                            Guid pluginID = PluginHelper.DeserialiseAssembly(
                                _plugInDataContext,
                                pluginAssemblyInfo.PluginAssembly,
                                pluginAssemblyInfo.PluginAttribute.Icon,
                                buffer,
                                pluginAssemblyInfo.File,
                                false,
                                pluginAssemblyInfo.PluginAttribute.IsServerOnly,
                                pluginAssemblyInfo.Culture,
                                (int)pluginAssemblyInfo.File.Length,
                                pluginAssemblyInfo.IsExternal,
                                out assemblyCreated
                            );

                            if (assemblyCreated == true)
                            {
                                // The assembly row is saved first, and the plugin records for
                                // pluginID are then added and saved in a second step.
                                _plugInDataContext.SaveChanges();

                                PluginHelper.AddAssemblyPluginRecords(_plugInDataContext, pluginAssemblyInfo.PluginAssembly, pluginID);

                                _plugInDataContext.SaveChanges();
                            }
                            else
                            {
                                // No new row is not treated as an exception: the entry is marked
                                // failed with the
                                // AssemblyVersionIsNotGreaterThanCurrentAssemblyVersion text.
                                if (pluginAssemblyInfo.Result != null)
                                {
                                    pluginAssemblyInfo.Result.IsLoaded = false;
                                    pluginAssemblyInfo.Result.ErrorMessage = Shared.AssemblyVersionIsNotGreaterThanCurrentAssemblyVersion;
                                }
                            }
                        }
                        finally
                        {
                            // The buffer goes back to the pool whether or not deserialisation
                            // threw; an error from ReturnBuffer itself is ignored so that it
                            // cannot replace the outcome of the try.
                            try
                            {
                                if (buffer != null)
                                {
                                    bufferManager.ReturnBuffer(buffer);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    // Config and licence failures are swallowed inside their branches, so those
                    // files are still deleted; an escaping deserialisation error skips the delete.
                    if (deleteAfterLoad)
                    {
                        pluginAssemblyInfo.File.Delete();
                    }
                }
                catch (Exception ex)
                {
                    // Catches whatever a branch let escape, including a failed delete, and records
                    // it on that entry only.
                    if (pluginAssemblyInfo.Result != null)
                    {
                        pluginAssemblyInfo.Result.IsLoaded = false;
                        pluginAssemblyInfo.Result.ErrorMessage = ex.Message;
                    }
                    LoggerHelper.HandleException(ex, "Business Exception Policy");
                }
            }
        }

        #endregion Methods
    }
}
