/*
 * Collection of queue connectors. It adds two role rules to the base validation and picks a
 * connector for the web and callback roles with a fallback chain: callback connector, then web
 * connector, then the first connector in the collection.
 */
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Linq;

namespace PelneRex.Shared.Queues
{
    public class QueueConnectors : BaseSerializationCollection<IQueueConnector>
    {
        public QueueConnectors()
            : base()
        {

        }

        public override System.Collections.Generic.List<string> ValidationIssues
        {
            get
            {
                var res = base.ValidationIssues;
                // Items marked Deleted are excluded from the count. Two web connectors where one
                // is deleted raise no issue, but two live ones do.
                if (this.Where(o => o.IsWebQueue && o.PersistanceState != ePersistanceState.Deleted).Count() > 1)
                {
                    res.Add("Only one realtime queue provider can be used");
                }
                if (this.Where(o => o.IsCallbackServiceQueue && o.PersistanceState != ePersistanceState.Deleted).Count() > 1)
                {
                    res.Add("Only one Callback Service queue provider can be used");
                }
                return res;
            }
        }

        public IQueueConnector GetWebQueueConnector()
        {
            try
            {
                // This lookup does not exclude deleted items. When several connectors are marked,
                // the first in collection order wins.
                var conn = this.Where(l => l.IsWebQueue).FirstOrDefault();

                if (conn == null)
                {
                    //If no design value set return the first queue
                    conn = this.FirstOrDefault();
                }
                // An empty collection returns null.
                return conn;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public IQueueConnector GetCallBackServiceConnector()
        {
            try
            {
                // With no callback connector, the web lookup and its first-item fallback decide
                // the result.
                var conn = this.FirstOrDefault(l => l.IsCallbackServiceQueue);
                if (conn == null)
                {
                    conn = this.GetWebQueueConnector();
                }
                return conn;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
