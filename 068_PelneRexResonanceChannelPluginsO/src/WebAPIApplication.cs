/*
 * Configures the ASP.NET application. It initializes logging, reports unhandled exceptions and
 * resolves assemblies the runtime cannot find, first from the site's bin folder and then from the
 * operational database. The static constructor reads the OperationalDatabase connection string,
 * throwing a configuration error when it is absent, and hooks AssemblyResolve. Application_End
 * removes the hook. Resolved assemblies are kept in a static cache keyed by simple name and
 * guarded by one lock.
 */
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.Configuration;
using System.Web.Hosting;
using PelneRex.Plugins;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;

namespace PelneRex.Resonance.ChannelPlugins.OutboundDelivery
{
    public class WebApiApplication : HttpApplication
    {
        /// <summary>
        /// Lock serializes resolution. Assemblies stores the outcome per simple name, so version
        /// and culture in later requests are ignored once a name is cached.
        /// </summary>
        private static readonly object Lock = new object();
        private static readonly ConcurrentDictionary<string, Assembly> Assemblies = new ConcurrentDictionary<string, Assembly>();

        private static readonly string OperationalDatabaseConnectionString;

        static WebApiApplication()
        {
            var setting = WebConfigurationManager.ConnectionStrings["OperationalDatabase"];
            if (setting == null)
            {
                throw new ConfigurationErrorsException("Connection string 'OperationalDatabase' is missing");
            }
            OperationalDatabaseConnectionString = setting.ConnectionString;

            // add assembly load event handler
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainOnAssemblyResolve;
        }

        /// <summary>
        /// LoggerHelper is initialized first because both the handler and the catch block log
        /// through it.
        /// </summary>
        protected void Application_Start()
        {
            //ensure LoggerHelper is initialized
            LoggerHelper.Initialize();
            try
            {
                AppDomain.CurrentDomain.UnhandledException += (sender, args) =>
                {
                    // ExceptionObject need not be an Exception, so any other thrown object is
                    // written to the trace as text instead.
                    var exception = args.ExceptionObject as Exception;
                    if (exception != null)
                    {
                        LoggerHelper.HandleException(exception, "Business Exception Policy");
                    }
                    else
                    {
                        Trace.TraceError(Environment.NewLine + args.ExceptionObject);
                    }
                };
            }
            catch (Exception exc)
            {
                LoggerHelper.LogException(exc.Message, exc);
                throw;
            }
        }

        protected void Application_Error(object sender, EventArgs e)
        {
            var app = sender as HttpApplication;
            if (app == null)
            {
                return;
            }

            // Senders that are not an HttpApplication are ignored, and all other error handling is
            // left to LoggerHelper.
            LoggerHelper.TryHandleWebApplicationError(app);
        }

        protected void Application_End(object sender, EventArgs e)
        {
            try
            {
                AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomainOnAssemblyResolve;
            }
            catch
            {
                // silently ignore if we cannot remove this handler
            }
        }

        protected static Assembly CurrentDomainOnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (string.IsNullOrWhiteSpace(args.Name))
            {
                return null;
            }

            var name = new AssemblyName(args.Name);
            // Satellite resource and XmlSerializers assemblies are declined at once, without any
            // file or database lookup.
            if (name.Name.EndsWith(".resources", StringComparison.InvariantCultureIgnoreCase))
            {
                return null;
            }

            if (name.Name.EndsWith("XmlSerializers", StringComparison.InvariantCultureIgnoreCase))
            {
                return null;
            }

            if (name.Name.Equals("Infragistics3.Wpf.Editors.v10.1.Aero2"))
            {
                return null;
            }

            // Holding the lock across check, load and store keeps two threads from loading the
            // same name twice.
            lock (Lock)
            {
                Assembly result;
                if (Assemblies.TryGetValue(name.Name, out result))
                {
                    return result;
                }

                // check if the file exists in the host's bin directory				
                result = null;
                var path = HostingEnvironment.MapPath("~/bin/" + name.Name + ".dll");
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                {
                    try
                    {
                        result = Assembly.LoadFrom(path);
                        Assemblies[name.Name] = result;
                    }
                    catch (Exception exc)
                    {
                        Trace.TraceError(exc.Message +
                                         Environment.NewLine + exc.ToString());
                        // A failed load from bin is traced and not cached, so the next request for
                        // that name tries again. The database is not consulted on this attempt.
                        return null;
                    }

                    return result;
                }

                // default to null if we cannot resolve																	
                try
                {
                    result = GetAssembly(name);
                    // Whatever GetAssembly returns is cached, null included, so a name the
                    // database did not supply is not looked up again. A thrown exception leaves
                    // nothing cached.
                    Assemblies[name.Name] = result;
                }
                catch (Exception exc)
                {
                    Trace.TraceError(exc.Message +
                                     Environment.NewLine + exc.ToString());
                }

                return result;
            }
        }

        /// <summary>
        /// Looks up the assembly through PluginHelper against the operational database, by simple
        /// name only.
        /// </summary>
        private static Assembly GetAssembly(AssemblyName assemblyName)
        {
            return PluginHelper.GetAssembly(OperationalDatabaseConnectionString, assemblyName.Name);
        }
    }
}
