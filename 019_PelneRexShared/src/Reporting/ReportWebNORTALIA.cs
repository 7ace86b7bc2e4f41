/*
 * A ReportStorageItem subtype whose only addition is a fixed SubTypeName of "Built-in Report".
 */
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.Reporting
{
    public class ReportWebNORTALIA : ReportStorageItem
    {
        public ReportWebNORTALIA() : base()
        {
        }

        public override string SubTypeName
        {
            get
            {
                return "Built-in Report";
            }
        }
    }
}
