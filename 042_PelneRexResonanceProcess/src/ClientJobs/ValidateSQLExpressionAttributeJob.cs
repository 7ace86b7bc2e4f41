/*
 * Validates a user-entered SQL expression against the job's database connection and packs the
 * verdict into a serializable results object. The expression arrives in ExpressionObject, and its
 * runtime type decides which AttributeValueHelper validator runs: raw SQL attribute, aggregate
 * attribute or free-query criterion. Any exception is logged as a business error and rethrown, so
 * callers still see the failure.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Security;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class ValidateSQLExpressionAttributeJob : ClientJobBase
    {
        public ISerializor ExpressionObject { get; set; }

        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try {
            // Starts empty because only the two attribute validators report an example value. The
            // criterion branch and the unknown-type branch leave it empty, and it is copied into
            // the results as is.
            string exampleValue = string.Empty;
            ValidateSQLExpressionAttributeResults retVal = new ValidateSQLExpressionAttributeResults();
            string errorMessage;
            ISerializor attribute = ExpressionObject;
            if (attribute is AttributeRawSQL attributeRS)
            {
                retVal.IsExpressionValid = AttributeValueHelper.ValidateRawSQLAttribute(attributeRS, connectionDetails, out exampleValue, out errorMessage);
            }
            else
            {
                if (attribute is AttributeAggregate attributeAggregate)
                {
                    retVal.IsExpressionValid = AttributeValueHelper.ValidateAggregateAttribute(attributeAggregate,
                        connectionDetails, out exampleValue, out errorMessage);
                }
                else
                {
                    if (attribute is CriterionFreeQuery criterionRS)
                    {
                        retVal.IsExpressionValid = AttributeValueHelper.ValidateRawSQLCriterion(criterionRS,
                            connectionDetails, out errorMessage);
                    }
                    else
                    {
                        // An unsupported object leaves IsExpressionValid at its default of false.
                        // The caller therefore gets an invalid result with this message rather
                        // than an exception.
                        errorMessage = "Invalid attribute type";
                    }
                }
            }
            retVal.ExampleValue = exampleValue;
            retVal.ErrorMessage = errorMessage;
            return retVal;
            } catch (Exception e) { LoggerHelper.HandleException(e, "Business Error"); throw; }
        }
    }
}
