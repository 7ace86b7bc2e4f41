using System;
using System.Linq.Expressions;
using System.Reflection;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// The column setters that WorkflowHelper's row updates chain: each one writes its value to
    /// the data workflow row.
    /// </summary>
    public sealed class DataWorkflowRowSetters
    {
        private readonly op_DataWorkflow row;

        internal DataWorkflowRowSetters(op_DataWorkflow row)
        {
            this.row = row;
        }

        public DataWorkflowRowSetters SetProperty<TProperty>(Expression<Func<op_DataWorkflow, TProperty>> property, TProperty value)
        {
            var member = (property.Body as MemberExpression)?.Member as PropertyInfo
                ?? throw new ArgumentException("The setter must name a column of the row.", nameof(property));
            member.SetValue(row, value);
            return this;
        }
    }

    public static class DataWorkflowRowUpdate
    {
        /// <summary>
        /// Writes the chained column values to the row in one call.
        /// </summary>
        public static void ExecuteUpdate(this op_DataWorkflow row, Func<DataWorkflowRowSetters, DataWorkflowRowSetters> setters)
        {
            setters(new DataWorkflowRowSetters(row));
        }
    }
}
