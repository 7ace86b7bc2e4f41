/*
 * Registers a file type UI plugin that supplies no file type UI entries.
 */
using PelneRex.Resonance.ClientFramework;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Utilities;
using System;
using System.Collections.Generic;
using System.Windows.Interop;

namespace PelneRex.Resonance.Analysis
{
    [ResonancePlugin("92d4681d-0738-4273-b477-133c211321fc", IsAdministrationRequired = false, Type = "FileTypeUI")]
    public class AnalysisFileTypeUI : IFileTypeUIPlugin
    {
        public List<FileTypeUIInfo> FileTypeUIInfoList
        {
            // Each read builds a new empty list, so items a caller adds are not seen on the next
            // read.
            get { return new List<FileTypeUIInfo>(); }
        }
    }
}
