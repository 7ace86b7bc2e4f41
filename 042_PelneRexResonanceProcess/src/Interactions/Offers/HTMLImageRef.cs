/*
 * Holds an image file path together with its relative folder path split into parts.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class HTMLImageRef
    {
        public string FilePath { get; set; }
        public List<string> RelativeFolderPathParts { get; set; }
    }
}
