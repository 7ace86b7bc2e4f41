/*
 * Pairs an arbitrary object with a default XML configuration element.
 */
using System;
using System.Xml.Linq;

namespace PelneRex.Shared.Plugins
{
    public class PlugInObject
    {
        public object Object { get; set; }
        public XElement DefaultConfiguration { get; set; }
    }
}
