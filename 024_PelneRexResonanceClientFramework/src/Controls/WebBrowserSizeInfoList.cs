/*
 * Empty List of WebBrowserSizeInfo presets with a parameterless constructor.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class WebBrowserSizeInfoList : List<WebBrowserSizeInfo>
    {
        public WebBrowserSizeInfoList() : base()
        {
            ;
        }
    }
}
