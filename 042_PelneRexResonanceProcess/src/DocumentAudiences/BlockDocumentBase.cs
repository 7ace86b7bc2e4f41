/*
 * Abstract base for document-audience design blocks. It exposes the audience's document
 * definition, which is null unless the audience is a DocumentAudience with an offer-history
 * definition. It also builds output summaries depth-first: each block adds one summary per output
 * before recursing into its children in order. The flag passed with each summary is true when the
 * block has no children. With a single output and any child, the flag is false. With several
 * outputs, it is false only for outputs whose sample name matches some child's input sample name.
 */
#nullable disable
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.DocumentAudiences
{
    public abstract class BlockDocumentBase : AudienceBlockBase
    {
        protected DocumentDatabaseDefinition DocumentDefinition
        {
            get
            {
                if (!(Audience is DocumentAudience))
                {
                    return null;
                }

                if ((Audience as DocumentAudience).OfferHistoryDefinition == null)
                {
                    return null;
                }

                return (Audience as DocumentAudience).OfferHistoryDefinition.DocumentDefinition;
            }
        }

        public override void BuildOutputSummary(List<DataflowOutputSummary> outputSummaries)
        {
            try
            {
                foreach (var output in BlockOutputs)
                {
                    var displayNames = true;
                    // A block with no children shows every output name.
                    if (Children.Count != 0)
                    {
                        if (BlockOutputs.Count == 1)
                        {
                            displayNames = false; //one output max
                        }
                        else if (BlockOutputs.Count > 1)
                        {
                            // Example: outputs A and B with one child whose input is B gives A
                            // true and B false.
                            foreach (var c in Children)
                            {
                                // Every child is cast to IAudienceBlock, so a child of any other
                                // type throws here.
                                if (((IAudienceBlock)c).BlockInput.SampleName == output.SampleName)
                                {
                                    displayNames = false; //has output on one or more children
                                    break;
                                }
                            }
                        }
                    }

                    outputSummaries.Add(new DataflowOutputSummary(output, displayNames, BlockInput));
                }

                // Children are summarised after all of this block's outputs, so a parent's entries
                // always come before its descendants'.
                foreach (var child in Children)
                {
                    ((IAudienceBlock)child).BuildOutputSummary(outputSummaries);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown unchanged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
