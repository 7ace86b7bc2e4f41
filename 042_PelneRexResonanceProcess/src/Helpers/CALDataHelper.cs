/*
 * Turns the CAL values that DatabaseDecisionHelper returns for a request's lookup value into
 * preview parameters, copying each value's attribute, first value and name. A null attributes
 * object yields an empty list. Any exception is logged and not rethrown.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Shared;

namespace PelneRex.Resonance.Process.Helpers
{
    public static class CALDataHelper
    {
        public static List<PreviewParameter> GetCALData(CALLookupRequest request, DatabaseDecisionCachedAttributes attributes, DatabaseAdapterObjects dao, string connString)
        {
            List<PreviewParameter> previewParameters = new List<PreviewParameter>();
            try
            {
                if (attributes == null)
                {
                    return previewParameters;
                }

                foreach (CALValue calValue in DatabaseDecisionHelper.GetCALValues(connString, attributes, request.LookupValue, dao, out _, null, false, null))
                {
                    previewParameters.Add(new PreviewParameter
                    {
                        Attribute = calValue.Attribute,
                        PreviewValue = calValue.FirstValue,
                        AttributeName = calValue.Name
                    });
                }

                return previewParameters;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // Returns whatever was added before the failure, so a caller gets an empty or
                // partial list and cannot tell it apart from a lookup that found fewer values.
                return previewParameters;
            }
        }
    }
}
