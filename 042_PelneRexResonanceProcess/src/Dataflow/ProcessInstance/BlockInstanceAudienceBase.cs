/*
 * Shared base for audience-style block instances: it tracks a total record count, decides from
 * zero counts whether the block may start or continue, and reads per-sample counts from the
 * "Output counts" result set. Excluded outputs are kept in a list that is written to XML as "excl"
 * elements carrying the sample name and source block ID, and read back the same way. After a run,
 * summary results and reporting rows are built for this block and then, recursively, for each
 * child block that has an instance, so one call on the top block covers the whole tree. Subclasses
 * supply GenerateSampleCounts and may add extra reporting rows.
 */
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// This is the base class for any audience block that "includes" an audience, like a sorter, auxiliary filter, etc.
    /// </summary>
    public abstract class BlockInstanceAudienceBase : BlockInstanceBase, IBlockInstanceAudience
    {
        /// <summary>
        /// Total record count for the block; CanContinue stops the flow when it is zero, and it is
        /// serialised through TotalCount.
        /// </summary>
        protected long _totalCount = 0;

        // Abstract functions

        protected abstract void GenerateSampleCounts();

        // Initialisation functions

        protected BlockInstanceAudienceBase()
        {
            // The exclusions list starts empty and is tied to the current ProcessBlock cast as an
            // audience block; a non-null block of another type makes the cast throw.
            ExclusionsApplied = new BlockOutputList((IAudienceBlock)ProcessBlock);
        }

        protected BlockInstanceAudienceBase(IBlock newProcessBlock, IProcessInstance procInst) : base(newProcessBlock, procInst)
        {
            // Same setup as the parameterless constructor, but it runs after the base constructor
            // has taken the block and process instance.
            ExclusionsApplied = new BlockOutputList((IAudienceBlock)ProcessBlock);
        }

        // Attributes

        /// <summary>
        /// List of output sets from previous audience exclusions to start this block.
        /// </summary>
        public BlockOutputList ExclusionsApplied
        {
            get;
            set;
        }

        // Behaviours

        protected override bool CanContinue
        {
            get
            {
                // Only an exact zero ends the flow at this block and logs why; any other value,
                // including a negative one, lets it continue.
                if (_totalCount == 0)
                {
                    LogCurrentActivity("Block has resulted in a count of zero");
                    return false;
                }
                return true;
            }
        }

        public override bool CanStart
        {
            get
            {
                // A block with no parent instance has no input count to check, so it always
                // starts.
                if (ParentInstanceBlock == null)
                {
                    return true;
                }

                // The parent is assumed to be an audience instance; its count for this block's
                // input sample decides whether this block starts.
                IBlockInstanceAudience abi = (IBlockInstanceAudience)ParentInstanceBlock;
                IBlockOutput iin = ((IAudienceBlock)ProcessBlock).BlockInput;
                if (iin == null)
                {
                    return true;
                }
                // Only an exact zero blocks the start: a missing count comes back as -1 from
                // GetOutputCount, so a block whose input sample was never counted still runs.
                if (abi.GetOutputCount(iin.SampleName) == 0)
                {
                    LogCurrentActivity("Block input has a count of zero, this block will not start");
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Determine the record count of a particular sample, for use in other blocks' results reports.
        /// </summary>        
        public long GetOutputCount(string sampleName)
        {
            try
            {
                // Returns -1 rather than zero when either the "Output counts" set or the row for
                // the sample is absent, keeping "not counted" distinct from "empty".
                ResultSet sp = Results.GetResultSet("Output counts");
                if (sp == null)
                {
                    return -1;
                }
                ResultRow row = sp.GetRow(sampleName);
                if (row == null)
                {
                    return -1;
                }
                return row.Value;
            }
            catch (Exception ex)
            {
                // Logs and rethrows with the original stack trace; nothing is swallowed here.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        // Serialisation functions

        /// <summary>
        /// Total counts
        /// </summary>
        [SerializorProperty("tCont")]
        public long TotalCount
        {
            get
            {
                return _totalCount;
            }
            set
            {
                // Equal values leave the field untouched; any new value changes what CanContinue
                // sees.
                if (_totalCount == value)
                {
                    return;
                }
                _totalCount = value;
            }
        }

        /// <summary>
        /// Reports for audience blocks consist only of the subclass's sample counts.
        /// </summary>
        protected override void GenerateReports()
        {
            GenerateSampleCounts();
        }

        /// <summary>
        /// Overriding base function to specifically add in attributes needed. 
        /// </summary>        
        public override XElement GetXML(Dictionary<string, object> param, SharedSerializedObjectList SharedObjects)
        {
            // When the base serialiser signals that attributes should not be added, the element is
            // returned without exclusions.
            XElement x = GetBaseXML(param, SharedObjects, out bool AddToll);
            if (!AddToll)
            {
                return x;
            }

            // Each exclusion becomes an excl element whose text is the sample name and whose
            // procID attribute is the source block's ID, the shape LoadXML reads back.
            foreach (IBlockOutput exl in ExclusionsApplied)
            {
                XElement elemExl = new XElement("excl")
                {
                    Value = exl.SampleName
                };
                elemExl.SetAttributeValue("procID", exl.ProcessBlock.ID.ToString());
                x.Add(elemExl);
            }
            return x;
        }

        /// <summary>
        /// Loads XML
        /// </summary>        
        public override void LoadXML(XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList SharedObjects)
        {
            try
            {
                // Base fields are loaded before the exclusions are rebuilt.
                base.LoadXML(elemRoot, param, SharedObjects);

                var qExcl = elemRoot.Elements("excl");
                foreach (XElement elemExcl in qExcl)
                {
                    // procID is parsed as a Guid and resolved among the process's child blocks; a
                    // missing attribute or malformed value throws, which is logged and rethrown
                    // below.
                    BlockOutput ex = new BlockOutput(elemExcl.Value, (IAudienceBlock)ProcessInstance.Process.GetChildBlock(new Guid(elemExcl.Attribute("procID").Value)));
                    // Loaded exclusions are appended to the existing list rather than replacing
                    // it.
                    ExclusionsApplied.Add(ex);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        // Statistic collection

        /// <summary>
        /// Builds up summary results for this block and child blocks. 
        /// </summary>        
        public void BuildSummaryResults(SummaryResultDataflow summaryDataflowResult)
        {
            try
            {
                string inputName = "";

                IAudienceBlock abl = this.ProcessBlock as IAudienceBlock;
                if (abl.BlockInput != null)
                {
                    inputName = abl.BlockInput.SampleName;
                }

                ResultSet resultOutputCounts = Results.GetResultSet("Output counts");
                if (resultOutputCounts != null)
                {
                    // One summary entry is added per output row, all sharing the same input name.
                    foreach (ResultRow resultRow in resultOutputCounts.Rows)
                    {
                        SummaryResultBlockOutput b_result = new SummaryResultBlockOutput
                        {
                            InputName = inputName,
                            OutputName = resultRow.Label,
                            OutputCount = resultRow.Value,
                        };

                        // The same suppression counts are attached to every output entry: two
                        // output rows and three suppression rows give two entries, each with the
                        // same three sub-counts.
                        ResultSet resultSuppressionCounts = Results.GetResultSet("Suppression Counts");
                        if (resultSuppressionCounts != null)
                        {
                            b_result.SubCounts = new Dictionary<string, long>();
                            foreach (ResultRow resultSuppressionData in resultSuppressionCounts.Rows)
                            {
                                // When suppression labels repeat, the first row's value is kept
                                // and later ones are ignored.
                                if (b_result.SubCounts.ContainsKey(resultSuppressionData.Label) == false)
                                {
                                    b_result.SubCounts.Add(resultSuppressionData.Label, resultSuppressionData.Value);
                                }
                            }
                        }
                        summaryDataflowResult.Blocks.Add(b_result);
                    }
                }

                // Children are summarised after this block, so entries appear in depth-first
                // order.
                foreach (IBlock childBlock in abl.Children)
                {
                    IInstance iChild = ProcessInstance.GetInstanceByTemplateID(childBlock.ID);
                    //Not all blocks are now outputted into the results xml, so not all block will have proper instances.
                    if (iChild != null)
                    {
                        (iChild as IBlockInstanceAudience).BuildSummaryResults(summaryDataflowResult);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Populates reporting tables for this block and child blocks.
        /// </summary>        
        public void PopulateReportTables(rep_WorkflowActivity repActivity)
        {
            try
            {
                // One reporting row per block instance, linked to the activity and workflow
                // association, with start and end taken from the instance's initialisation and
                // last-event timestamps.
                rep_DataflowBlock repBlock = new rep_DataflowBlock
                {
                    ActivityID = repActivity.ActivityID,
                    ActivityInstanceID = ProcessInstance.ID,
                    BlockDescription = this.ProcessBlock.Description,
                    BlockInstanceID = this.ID,
                    BlockName = this.ProcessBlock.Name,
                    BlockType = this.ProcessBlock.SubTypeName,
                    WorkflowAssociationInstanceID = repActivity.WorkflowAssociationInstanceID,
                    DateStarted = this.InitialisedTimeStamp,
                    DateCompleted = this.LastEventTimeStamp,
                };

                // The parent link is left unset for blocks without a parent instance.
                if (ParentInstanceBlock != null)
                {
                    repBlock.ParentBlockInstanceID = ParentInstanceBlock.ID;
                }

                repActivity.DataflowBlocks.Add(repBlock);

                // Each output count becomes a split row under this block's reporting row.
                ResultSet resultOutputCounts = Results.GetResultSet("Output counts");
                if (resultOutputCounts != null)
                {
                    foreach (ResultRow resultRow in resultOutputCounts.Rows)
                    {
                        rep_DataflowBlockSplit repBlockOutput = new rep_DataflowBlockSplit
                        {
                            BlockInstanceID = this.ID,
                            OutputName = resultRow.Label,
                            OutputCount = resultRow.Value,
                        };

                        repBlock.DataflowBlockSplits.Add(repBlockOutput);
                    }
                }

                // Failures in the subclass hook are logged but do not stop reporting of this block
                // or its children.
                try
                {
                    PopulateAdditionalReportingTables(repActivity, repBlock);
                }
                catch (Exception ex)
                {
                    LoggerHelper.Log("Error populating audience block additional reporting tables", System.Diagnostics.TraceEventType.Error);
                    LoggerHelper.HandleException(ex);
                }

                // Each child is guarded separately, so one failing child does not prevent its
                // siblings from being reported.
                foreach (IBlock childBlock in ProcessBlock.Children)
                {
                    try
                    {
                        IInstance iChild = ProcessInstance.GetInstanceByTemplateID(childBlock.ID);
                        //Not all blocks are now outputted into the results xml, so not all block will have proper instances.
                        if (iChild != null)
                        {
                            (iChild as IBlockInstanceAudience).PopulateReportTables(repActivity);
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Error populating audience block reporting tables", System.Diagnostics.TraceEventType.Error);
                        LoggerHelper.HandleException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only errors outside the inner guards, such as building the block row itself,
                // reach here and are rethrown.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Hook for subclasses to add rows linked to repBlock; the base adds nothing.
        /// </summary>
        protected virtual void PopulateAdditionalReportingTables(rep_WorkflowActivity repActivity, rep_DataflowBlock repBlock)
        {
        }
    }
}
