/*
 * Holds one static flag, SuppressPulseSearch, that any code can read or set; it starts false.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
namespace PelneRex.Resonance.ClientFramework.Helpers
{
    public static class SearchHelperXaml
    {
        public static bool SuppressPulseSearch
        {
            get;
            set;
        }
    }
}
