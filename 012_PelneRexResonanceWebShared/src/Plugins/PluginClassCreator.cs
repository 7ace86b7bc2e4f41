/*
 * Creates plugin objects from assembly and class names, first swapping in any matching redirect
 * from a JSON resource. The redirect list is parsed on first use and kept in a static field. If
 * parsing fails, an empty list is kept instead, so no redirects apply and parsing is not retried.
 * CreateObject loads the resolved assembly by name. When that load fails but the class is defined
 * in this library's own assembly, it uses that assembly instead.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
	public static class PluginClassCreator
	{
		private static ClassRedirects _ClassRedirects;

		private static ClassRedirects ClassRedirectList
		{
			get
			{
				try
				{
					if (_ClassRedirects == null)
					{
						_ClassRedirects = JsonSerializer.Deserialize<ClassRedirects>(
							PelneRex.Resonance.Web.Shared.Plugins.ClassRedirectResources.ClassRedirects,
							(JsonSerializerOptions)null);
					}
				}
				catch (Exception)
				{
					_ClassRedirects = new ClassRedirects();
				}

				return _ClassRedirects;
			}
		}

		#region Public Methods

		public static AssemblyChangeItem GetAssemblyItem(string assemblyName, string className)
		{
			try
			{
				if (ClassRedirectList.Contains(className) == true)
				{
					// Both names are replaced together, so a redirect always moves a class to the
					// assembly named in the same entry.
					var classRedItem = ClassRedirectList[className];
					assemblyName = classRedItem.NewAssembly;
					className = classRedItem.NewClass;
				}

				return new AssemblyChangeItem() { NewAssembly = assemblyName, NewClass = className };
			}
			catch (Exception)
			{
				throw;
			}
		}

		public static T CreateObject<T>(string assemblyName, string className)
		{
			try
			{
				return (T)CreateObject(assemblyName, className);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public static object CreateObject(string assemblyName, string className)
		{
			try
			{
				var polyfill = GetAssemblyItem(assemblyName, className);
				Assembly assembly;
				try
				{
					assembly = Assembly.Load(polyfill.NewAssembly);
				}
				catch (Exception) when (typeof(PluginClassCreator).Assembly.GetType(polyfill.NewClass) != null)
				{
					// The parts are built into one library, so a class whose own assembly is not there is taken from it.
					assembly = typeof(PluginClassCreator).Assembly;
				}
				// Returns null rather than throwing when the assembly has no such class; the
				// generic overload then yields null for reference types.
				return assembly.CreateInstance(polyfill.NewClass);
			}
			catch (Exception)
			{
				throw;
			}
		}

		#endregion Public Methods
	}
}
