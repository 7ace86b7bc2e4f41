/*
 * Resolves assemblies the runtime could not find, first from the application's bin folder and then
 * from the database by simple name, and caches database answers by the full requested name. The
 * handler is subscribed on construction and removed on Dispose. Failed database lookups are cached
 * as null entries, and those entries are dropped when ConnectionString changes, so those names are
 * retried against the new database.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using PelneRex.Shared.DataModels.Cluster;

namespace PelneRex.Shared.Plugins
{
    public sealed class PluginCache : IDisposable
    {
        #region private properties

        /// <summary>
        /// Keyed by the full requested name, and a null value marks a name the database could not
        /// supply. Locking on this dictionary also serialises the connection-string change.
        /// </summary>
        private readonly Dictionary<string, Assembly> _assemblies;

        private string _clientAccessConnectionString;

        /// <summary>
        /// Constructor to create a new instance.
        /// </summary>
        /// <param name="connectionString">Connection string to the database.</param>
        public PluginCache(string connectionString)
        {
            this._clientAccessConnectionString = connectionString;
            _assemblies = new Dictionary<string, Assembly>();
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        /// <summary>
        /// Retrieve or set the connection string.
        /// </summary>
        public string ConnectionString
        {
            get { return _clientAccessConnectionString; }
            set
            {
                // Assigning the same string leaves the cache untouched; a new string keeps the
                // assemblies that loaded and forgets only the failures.
                if (_clientAccessConnectionString == value) return;
                lock (_assemblies)
                {
                    _clientAccessConnectionString = value;
                    var failed = new List<string>();
                    foreach (var entry in _assemblies)
                    {
                        if (entry.Value == null) failed.Add(entry.Key);
                    }
                    foreach (var key in failed)
                    {
                        _assemblies.Remove(key);
                    }
                }
            }
        }

        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            var origName = args.Name;
            if (String.IsNullOrWhiteSpace(origName))
            {
                return null;
            }

            var domain = (AppDomain)sender;

            var assemblyName = new AssemblyName(origName);
            var name = assemblyName.Name;

            // Satellite resource requests, serializer assemblies and one fixed assembly name are
            // declined at once, so they never reach the disk probe or the database.
            if(name.EndsWith(".resources", StringComparison.InvariantCultureIgnoreCase))
            {
                return null;
            }

            if (name.EndsWith("XmlSerializers", StringComparison.InvariantCultureIgnoreCase))
            {
                return null;
            }

            if (name.Equals("Infragistics3.Wpf.Editors.v10.1.Aero2"))
            {
                return null;
            }

            var binPath = domain.SetupInformation.PrivateBinPath != null
                            ? AppDomain.CurrentDomain.SetupInformation.PrivateBinPath + "\\"
                            : AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            //  Try to resolve .NET assemblies.
            var path = binPath + name + ".dll";
            // A file on disk always takes precedence. A failed LoadFrom is traced and returns null
            // without being cached, so the next request tries the disk again.
            if (File.Exists(path))
            {
                Assembly assemblyFromLoad = null;
                try
                {
                    assemblyFromLoad = Assembly.LoadFrom(path);
                }
                catch (Exception e)
                {
                    Trace.TraceError(e.Message + Environment.NewLine + e.ToString());
                }

                return assemblyFromLoad;
            }

            lock (_assemblies)
            {
                // Cache hits, including cached failures, return without a database call.
                if (_assemblies.ContainsKey(args.Name))
                {
                    return _assemblies[args.Name];
                }

                //  Try to resolve via the plugins list.
                Assembly assemblyFromCache = null;

                try
                {
                    // The database is queried by simple name while the lock is held, so concurrent
                    // resolutions wait for one another.
                    assemblyFromCache = PluginHelper.GetAssembly(_clientAccessConnectionString, name);
                }
                catch (Exception e)
                {
                    Trace.TraceError(e.Message + Environment.NewLine + e.ToString());
                }

                // A failed lookup is cached as null, so that name is not retried until
                // ConnectionString changes.
                _assemblies.Add(args.Name, assemblyFromCache);

                return assemblyFromCache;
            }
        }

        /// <summary>
        /// Only unsubscribes the handler, ignoring any error from the removal; the cached entries
        /// are left as they are.
        /// </summary>
        public void Dispose()
        {
            try
            {
                AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
