/*
 * Declares an attribute that can be placed only on an assembly, carrying an icon, a server-only
 * flag, an order number and a version-match flag.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Plugins
{



    [AttributeUsage(AttributeTargets.Assembly)]
	public class ResonancePluginAssembly : Attribute
    {
        /// <summary>
        /// Defaults: not server-only, order 1, version not matched; Icon stays null unless the
        /// attribute usage sets it.
        /// </summary>
        public ResonancePluginAssembly()
        {
            this.IsServerOnly = false;
            this.Order = 1;
            IsAssemblyVersionMatched = false;
        }



        public string Icon { get; set; }

        public bool IsServerOnly { get; set; }
        public int Order { get; set; }

        [DataMember()]
        public bool IsAssemblyVersionMatched { get; set; }

    }
}
