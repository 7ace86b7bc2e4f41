/*
 * Reports load-time errors for the audience. A template containing any BlockCascadeRule block
 * yields a single message; otherwise the result is null. Exceptions from the block search are
 * logged and swallowed, so this property returns null instead of throwing. NonMetaValidationIssues
 * appends these messages to the validation list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared;

namespace PelneRex.Resonance.Process.Dataflow
{
    public partial class DataflowTemplate
    {
        #region Load Blocks

        public override List<string> LoadValidationErrors
        {
            get
            {
                try
                {
                    if (this.GetBlocks<BlockCascadeRule>().Any())
                    {
                        return new List<string>()
                        {
                            "The audience contains at least one cascade block. Cascade blocks are no longer supported"
                        };
                    }
                }
                catch (Exception ex)
                {
                    PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                }
                // Null, not an empty list, means no errors; callers must check for both.
                return null;
            }
        }
        #endregion
    }
}
