/*
 * Bundles a page name, a PageNavigationMode and a name-keyed parameter dictionary for one
 * navigation request.
 */
namespace PelneRex.Resonance.ClientFramework
{
    using System.Collections.Generic;

    public class NavigationParam
    {
        public string PageName { get; set; }

        public Dictionary<string, object> Parameters { get; set; }

        public PageNavigationMode PageNavigationMode { get; set; }
    }
}
