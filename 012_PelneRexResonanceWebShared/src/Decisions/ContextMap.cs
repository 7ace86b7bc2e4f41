using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.Decisions
{
    /// <summary>
    /// SubContexts and SmartAssets start null, so a tree walk must handle missing lists.
    /// </summary>
    public class ContextMap
    {
        /// <summary>
        /// The name of the context (not full path)
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Sub-contexts of this context.
        /// </summary>
        public List<ContextMap> SubContexts { get; set; }

        /// <summary>
        /// Assets in this context.
        /// </summary>
        public List<SmartAssetMap> SmartAssets { get; set; }
    }

    public class SmartAssetMap
    {
        public string     Tag      { get; set; }
        public Guid PublishID { get; set; }
    }

    public class ContextResult
    {
        public string ContextName { get; set; }
        /// <summary>
        /// Holds the context's path, while ContextName holds only its own name.
        /// </summary>
        public string FullPath    { get; set; }
        public string Tag         { get; set; }
        public Guid   PublishID   { get; set; }
    }
}
