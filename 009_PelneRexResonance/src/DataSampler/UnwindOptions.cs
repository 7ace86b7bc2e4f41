using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Decisions;
using System;

namespace PelneRex.Resonance.DataSampler
{
    /// <summary>
    /// How a document sampler unwinds an array of a document definition: the array's path, and
    /// optionally a filter that keeps only the array elements whose element compares to Value.
    /// </summary>
    [Serializable]
    public class UnwindOptions
    {
        public Guid Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public Guid DocumentDefinitionID { get; set; }

        public string PathName { get; set; } = string.Empty;

        public DecisionAttributeNumericOperator Operator { get; set; }

        public object? Value { get; set; }

        private DocumentDatabaseObject? _arrayObject;

        /// <summary>The catalog node of the array unwound; setting it takes its id, name and path.</summary>
        public DocumentDatabaseObject? ArrayObject
        {
            get { return _arrayObject; }
            set
            {
                _arrayObject = value;
                if (value != null)
                {
                    Id = value.Id;
                    Name = value.Name ?? string.Empty;
                    PathName = value.PathName ?? string.Empty;
                }
            }
        }

        /// <summary>The element of the array that is compared to Value under Operator; null keeps every element.</summary>
        public DocumentElement? FilterElement { get; set; }
    }
}
