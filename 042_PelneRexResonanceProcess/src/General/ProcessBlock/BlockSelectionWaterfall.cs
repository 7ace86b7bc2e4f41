/*
 * Holds the settings for a general-process block that reports a selection rule as a waterfall. The
 * settings cover export mode, filler and trailing column counts, header rows and indent,
 * resolution count options, and an Excel stylesheet builder. GetInstance creates a
 * BlockInstanceSelectionWaterfall to run it. HeaderRows starts empty, and ResolutionCountsOnly and
 * NestSubCounts both start true.
 */
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.General.ProcessInstance;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared.ExcelReporting;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.General.ProcessBlock
{
    public class BlockSelectionWaterfall : BlockBase
    {
        public enum eExportMode
        {
            LocalFile,
            Stream
        }

        public SelectionRule SelectionRule { get; set; }
        public eExportMode ExportMode { get; set; }
        public int NumberOfFillerColumns { get; set; }
        public int NumberOfTrailingColumns { get; set; }
        public bool HideDefaultHeader { get; set; }
        public int? DefaultIndent { get; set; }
        public bool HideResolutionCounts { get; set; }
        public List<string> HeaderRows { get; set; } = new List<string>();
        public bool ResolutionCountsOnly { get; set; } = true;
        public bool NestSubCounts { get; set; } = true;
        public ExcelStylesheetBuilder StylesheetBuilder { get; set; }

        public BlockSelectionWaterfall()
        {
        }

        public override IBlockInstance GetInstance(IProcessInstance processInstance)
        {
            // The cast requires a ProcessGeneralInstance; any other process instance type throws.
            return new BlockInstanceSelectionWaterfall(this, (ProcessGeneralInstance)processInstance);
        }
    }
}
