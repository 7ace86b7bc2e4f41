/*
 * Plain record of one dObj entry read by GetDynamicObjectIDs: the object's Guid, its name and type
 * text, load-option flags taken from attribute presence, and an optional version-control Guid.
 */
using System;

namespace PelneRex.Shared.Serialization
{
    public class DynamicObject
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public bool IsLoose { get; set; }
        public bool IsLoadOnDemand { get; set; }
        public bool IsLoadDependenciesDisabled { get; set; }
        public Guid? VersionControlID { get; set; }
        public bool IsLoadSeperateDependancy { get; set; }
        public bool IsPartiallyLoadedDependency { get; set; }
        public bool IgnoreIfPartial { get; set; }
    }
}
