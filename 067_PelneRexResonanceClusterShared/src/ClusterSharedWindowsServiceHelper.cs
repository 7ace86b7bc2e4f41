using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceProcess;

namespace PelneRex.Resonance.ClusterShared
{
    /// <summary>
    /// Installs, removes, starts, stops and inspects the Windows services of this machine, through
    /// the service control manager and the services' registry keys. Windows only.
    /// </summary>
    [Localizable(false)]
    public static class ClusterSharedWindowsServiceHelper
    {
        private const string ServicesRegistryKey = @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\";

        private static readonly TimeSpan StatusTimeout = TimeSpan.FromMinutes(2);

        private const uint SC_MANAGER_ALL_ACCESS = 0xF003F;
        private const uint SERVICE_ALL_ACCESS = 0xF01FF;
        private const uint SERVICE_WIN32_OWN_PROCESS = 0x00000010;
        private const uint SERVICE_AUTO_START = 0x00000002;
        private const uint SERVICE_DEMAND_START = 0x00000003;
        private const uint SERVICE_ERROR_NORMAL = 0x00000001;
        private const uint SERVICE_CONFIG_DESCRIPTION = 1;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SERVICE_DESCRIPTION
        {
            public string Description;
        }

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr OpenSCManager(string machineName, string databaseName, uint desiredAccess);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr CreateService(IntPtr scManager, string serviceName, string displayName, uint desiredAccess, uint serviceType, uint startType, uint errorControl, string binaryPathName, string loadOrderGroup, IntPtr tagId, string dependencies, string serviceStartName, string password);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr OpenService(IntPtr scManager, string serviceName, uint desiredAccess);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool ChangeServiceConfig2(IntPtr service, uint infoLevel, ref SERVICE_DESCRIPTION info);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool DeleteService(IntPtr service);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool CloseServiceHandle(IntPtr handle);

        /// <summary>
        /// True when a service of this name (case-insensitive) is installed.
        /// </summary>
        public static bool ServiceIsInstalled(string serviceName)
        {
            return ServiceController.GetServices().Any(service => string.Equals(service.ServiceName, serviceName, StringComparison.OrdinalIgnoreCase));
        }

        public static ServiceControllerStatus GetServiceStatus(string serviceName)
        {
            using (var controller = new ServiceController(serviceName))
            {
                return controller.Status;
            }
        }

        /// <summary>
        /// Starts the service unless it is running, and waits for it to run. False when it does
        /// not reach Running in time.
        /// </summary>
        public static bool StartService(string serviceName)
        {
            return ChangeStatus(serviceName, ServiceControllerStatus.Running, controller => controller.Start());
        }

        /// <summary>
        /// Stops the service unless it is stopped, and waits for it to stop. False when it does
        /// not reach Stopped in time.
        /// </summary>
        public static bool StopService(string serviceName)
        {
            return ChangeStatus(serviceName, ServiceControllerStatus.Stopped, controller => controller.Stop());
        }

        private static bool ChangeStatus(string serviceName, ServiceControllerStatus target, Action<ServiceController> change)
        {
            using (var controller = new ServiceController(serviceName))
            {
                if (controller.Status != target)
                {
                    change(controller);
                }

                try
                {
                    controller.WaitForStatus(target, StatusTimeout);
                }
                catch (System.ServiceProcess.TimeoutException)
                {
                    return false;
                }

                return controller.Status == target;
            }
        }

        /// <summary>
        /// Installs the service to run as the given account (password null for built-in
        /// accounts), started automatically or on demand, after the services it depends on.
        /// </summary>
        public static void InstallService(string serviceName, string executablePath, string displayName, string description, bool startAutomatically, string logOnAs, string logonAsPassword, List<string> dependencies)
        {
            // The dependency list is double-null-terminated: names separated by '\0'.
            var dependencyList = dependencies == null || dependencies.Count == 0
                ? null
                : string.Join("\0", dependencies) + "\0";

            var scManager = OpenSCManager(null, null, SC_MANAGER_ALL_ACCESS);
            if (scManager == IntPtr.Zero)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }

            try
            {
                var service = CreateService(scManager, serviceName, displayName, SERVICE_ALL_ACCESS, SERVICE_WIN32_OWN_PROCESS,
                    startAutomatically ? SERVICE_AUTO_START : SERVICE_DEMAND_START, SERVICE_ERROR_NORMAL,
                    "\"" + executablePath + "\"", null, IntPtr.Zero, dependencyList, logOnAs, logonAsPassword);
                if (service == IntPtr.Zero)
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }

                try
                {
                    var serviceDescription = new SERVICE_DESCRIPTION { Description = description };
                    ChangeServiceConfig2(service, SERVICE_CONFIG_DESCRIPTION, ref serviceDescription);
                }
                finally
                {
                    CloseServiceHandle(service);
                }
            }
            finally
            {
                CloseServiceHandle(scManager);
            }
        }

        /// <summary>
        /// Marks the service for deletion; Windows removes it once it is stopped.
        /// </summary>
        public static void UninstallService(string serviceName)
        {
            var scManager = OpenSCManager(null, null, SC_MANAGER_ALL_ACCESS);
            if (scManager == IntPtr.Zero)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }

            try
            {
                var service = OpenService(scManager, serviceName, SERVICE_ALL_ACCESS);
                if (service == IntPtr.Zero)
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }

                try
                {
                    if (!DeleteService(service))
                    {
                        throw new Win32Exception(Marshal.GetLastWin32Error());
                    }
                }
                finally
                {
                    CloseServiceHandle(service);
                }
            }
            finally
            {
                CloseServiceHandle(scManager);
            }
        }

        /// <summary>
        /// The executable of the service, from its ImagePath without the quotes and arguments;
        /// null when the service is not installed.
        /// </summary>
        public static string GetServiceExecutablePath(string serviceName)
        {
            var imagePath = Registry.GetValue(ServicesRegistryKey + serviceName, "ImagePath", null) as string;
            if (string.IsNullOrWhiteSpace(imagePath))
            {
                return null;
            }

            imagePath = Environment.ExpandEnvironmentVariables(imagePath.Trim());
            if (imagePath.StartsWith("\""))
            {
                var closingQuote = imagePath.IndexOf('"', 1);
                return closingQuote > 0 ? imagePath.Substring(1, closingQuote - 1) : imagePath.Trim('"');
            }

            return imagePath;
        }

        /// <summary>
        /// The account the service logs on as (its ObjectName); null when the service is not
        /// installed.
        /// </summary>
        public static string GetServiceStartName(string serviceName)
        {
            return Registry.GetValue(ServicesRegistryKey + serviceName, "ObjectName", null) as string;
        }
    }
}
