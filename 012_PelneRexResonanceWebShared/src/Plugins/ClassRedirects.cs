/*
 * Indexes redirect entries by OriginalClass, so PluginClassCreator can check for and fetch a
 * redirect by the requested class name.
 */
using System.Collections.Concurrent;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
	public class ClassRedirects : KeyedCollection<string, ClassRedirect>
	{
		#region Protected Methods

		/// <summary>
		/// The default string comparer makes lookups exact and case-sensitive, and adding a second
		/// entry with the same OriginalClass throws.
		/// </summary>
		protected override string GetKeyForItem(ClassRedirect item)
		{
			return item.OriginalClass;
		}

		#endregion Protected Methods
	}
}
