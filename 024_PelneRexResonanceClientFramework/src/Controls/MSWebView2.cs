/*
 * Subclass of the WPF WebView2 control with only an empty parameterless constructor and no added
 * behavior.
 */
using Microsoft.Web.WebView2.Wpf;
using Microsoft.Win32;

namespace PelneRex.Resonance.ClientFramework.Controls
{
	public class MSWebView2 : WebView2
	{
		public MSWebView2()
		{
		}
	}
}
