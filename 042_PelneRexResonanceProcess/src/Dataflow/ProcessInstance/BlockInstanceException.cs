/*
 * A dataflow block instance whose Execute throws on its first run and succeeds on a retry, with
 * its state carried across rollback and serialization. Execute changes a status string and counts
 * its own calls. StoreRollbackSettings takes a copy of the status and Rollback puts it back, so a
 * retry after rollback starts from the saved status. Output columns and the output filter come
 * from the parent block, or from the campaign field list when there is no parent.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public class BlockInstanceException : BlockInstanceDataflowBase
    {
        /// <summary>
        /// Count of Execute calls. Rollback does not restore it, so it keeps rising across retries.
        /// </summary>
        private int i = 0;
        private string _OKToProceed = "";
        private string _Store = "";

        public BlockInstanceException()
        {
            _OKToProceed = "OK to proceed";
        }

        public BlockInstanceException(BlockException block, DataflowInstance procInst)
          : base(block, procInst)
        {
            _OKToProceed = "OK to proceed";
        }

        protected override bool AutoAddDataflowTableIndex => true;

        /// <summary>
        /// Trace: the first call sees "OK to proceed", sets "Need to rollback", raises i to 1 and
        /// throws. If Rollback then restores a stored "OK to proceed", the next call raises i to 2
        /// and returns normally. Without a rollback the status is still "Need to rollback", so
        /// RollbackFailed is thrown.
        /// </summary>
        protected override void Execute()
        {
            try
            {
                if (_OKToProceed == "Need to rollback")
                    throw DataflowException.RollbackFailed();
                _OKToProceed = "Need to rollback";
                ++i;
                if (i > 1)
                    return;
                throw DataflowException.TestingExceptionHandling();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override void StoreRollbackSettings()
        {
            base.StoreRollbackSettings();
            _Store = _OKToProceed;
        }

        public override void Rollback()
        {
            base.Rollback();
            _OKToProceed = _Store;
        }

        public override AttributeGroup GetOutputAttributeGroup()
        {
            try
            {
                IBlockInstanceDataflow parentBlockInstance = (IBlockInstanceDataflow)this.ParentInstanceBlock;
                // Pass-through: with no parent block the campaign field list is the output.
                return parentBlockInstance == null ? ((DataflowInstance)this.ProcessInstance).GetCampaignFieldList() : parentBlockInstance.GetOutputAttributeGroup();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override PelneRex.Resonance.SelectionRules.SelectionRule GetOutputFilter()
        {
            try
            {
                IBlockInstanceDataflow parentBlockInstance = (IBlockInstanceDataflow)this.ParentInstanceBlock;
                return parentBlockInstance == null ? null : parentBlockInstance.GetOutputFilter();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override XElement PropertiesXML
        {
            get
            {
                // The call count and the status are saved as attributes "i" and "r", so a reloaded
                // instance resumes at the same step. On load, a missing attribute leaves that
                // field unchanged.
                XElement propertiesXml = base.PropertiesXML;
                propertiesXml.SetAttributeValue((XName)"i", this.i.ToString());
                propertiesXml.SetAttributeValue((XName)"r", this._OKToProceed);
                return propertiesXml;
            }
            set
            {
                base.PropertiesXML = value;
                if (value.Attribute((XName)"i") != null)
                    this.i = Convert.ToInt32(value.Attribute((XName)"i").Value);
                if (value.Attribute((XName)"r") == null)
                    return;
                this._OKToProceed = value.Attribute((XName)"r").Value;
            }
        }
    }
}
