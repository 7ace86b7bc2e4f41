/*
 * Pauses a dataflow for a configured number of seconds and passes its parent's output attributes
 * and filter through unchanged. Execute starts a one-shot System.Timers.Timer whose Elapsed
 * handler sets a flag. Meanwhile the calling thread sleeps in one-second steps until it sees that
 * flag, so the block finishes on the first poll after the timer fires.
 */
using System;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Attribute;
using System.Threading;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;

using PelneRex.Shared.Configuration;
using System.Timers;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public class BlockInstanceDelay : BlockInstanceDataflowBase
    {
        /// <summary>
        /// Lives only for one Execute call; it fires once because AutoReset is off.
        /// </summary>
        private System.Timers.Timer _timer;
        /// <summary>
        /// Written by the timer's thread and read by the polling loop in Execute.
        /// </summary>
        private bool _CanContinue;

        #region Constructors
        public BlockInstanceDelay()
        {

        }

        public BlockInstanceDelay(BlockDelay block, DataflowInstance procInst)
            : base(block, procInst)
        {
        }

        #endregion

        protected override bool AutoAddDataflowTableIndex
        {
            get
            {
                return true;
            }
        }

        #region Run
        /// <summary>
        /// Waits for the configured delay before the block completes
        /// </summary>
        protected override void Execute()
        {
            var blockdelay = (BlockDelay)ProcessBlock;

            // Cleared at the start so a repeated Execute waits again instead of returning at once.
            _CanContinue = false;

            _timer = new System.Timers.Timer();
            _timer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
            // SleepTime is in seconds, e.g. 30 becomes 30000 ms. A value of zero or less makes the
            // Interval setter throw an ArgumentException.
            _timer.Interval = blockdelay.SleepTime * 1000;
            _timer.AutoReset = false;  //use non recurring behaviour
            _timer.Enabled = true;     //this starts the timer
            // Polling in whole seconds rounds the wait up, e.g. a 2.5 s delay returns after about
            // 3 s.
            do
            {
                System.Threading.Thread.Sleep(1000);
            } while (!_CanContinue);
        }

        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            _CanContinue = true;
        }
        #endregion

        /// <summary>
        /// Gets the output attributes of the parent block, or the dataflow's field list when there is no parent
        /// </summary>
        /// <returns></returns>
        public override AttributeGroup GetOutputAttributeGroup()
        {
            try
            {
                // A parent that is not an IBlockInstanceDataflow makes this cast throw; the
                // exception is logged and rethrown.
                var parent = (IBlockInstanceDataflow)this.ParentInstanceBlock;
                if (parent == null)
                {
                    return ((DataflowInstance)ProcessInstance).GetCampaignFieldList();
                }
                return parent.GetOutputAttributeGroup();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Mirrors GetOutputAttributeGroup but yields null rather than a fallback filter when there
        /// is no parent.
        /// </summary>
        public override SelectionRule GetOutputFilter()
        {
            try
            {
                var parent = (IBlockInstanceDataflow)this.ParentInstanceBlock;
                if (parent == null)
                {
                    return null;
                }
                return parent.GetOutputFilter();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
