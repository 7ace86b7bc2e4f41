/*
 * Reports whether a fixed registry key exists under HKEY_LOCAL_MACHINE in the WOW6432Node branch;
 * true means only that the key opened, and no values are read.
 */
using Microsoft.Win32;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    public class WebView2Helper
    {
        const string MicrosoftEdgeWebview2RegistryString = @"SOFTWARE\WOW6432Node\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}";

        public static bool HasWebViewRuntimeEntry()
        {
            RegistryKey localMachine = Registry.LocalMachine;
            RegistryKey view2RuntimeKey = localMachine.OpenSubKey(MicrosoftEdgeWebview2RegistryString);
            return null != view2RuntimeKey;
        }
    }
}
