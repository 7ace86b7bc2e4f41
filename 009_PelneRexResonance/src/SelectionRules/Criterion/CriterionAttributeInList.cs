using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.SelectionRules.Criterion
{
    /// <summary>
    /// Tests an attribute against a list of constants (<c>a IN (1, 2)</c>); a NULL in the list
    /// also matches the rows where the attribute is NULL.
    /// </summary>
    [Serializable]
    public class CriterionAttributeInList : CriterionBase
    {
        private List<AttributeConstant> _constantList = new List<AttributeConstant>();

        public CriterionAttributeInList()
        {
        }

        public CriterionAttributeInList(IAttribute attribute)
        {
            Attribute = attribute;
        }

        [SerializorProperty("a")]
        public IAttribute Attribute { get; set; } = null!;

        [SerializorProperty("cl")]
        public List<AttributeConstant> ConstantList
        {
            get { return _constantList; }
            set { _constantList = value ?? new List<AttributeConstant>(); }
        }

        /// <summary>True when one of the constants is NULL.</summary>
        public bool HasNullInList => _constantList.Any(c => c.Value == null);

        /// <summary>Adds a value as a constant of the attribute's data type.</summary>
        public AttributeConstant AddConstant(object? value)
        {
            var constant = new AttributeConstant(value, Attribute != null ? Attribute.DataType : DatabaseObjects.ColumnDataType.String);
            _constantList.Add(constant);
            return constant;
        }

        /// <summary>Adds a constant; with <paramref name="allowDuplicates"/> false a value already listed is not added again.</summary>
        public void AddConstant(AttributeConstant constant, bool allowDuplicates)
        {
            if (!allowDuplicates && _constantList.Any(c => Equals(c.Value, constant.Value)))
            {
                return;
            }
            _constantList.Add(constant);
        }

        public override IAttribute PrincipalAttribute => Attribute;

        protected override IEnumerable<IAttribute?> CriterionAttributes => new IAttribute?[] { Attribute }.Concat(_constantList);

        protected override void MapAttributes(Func<IAttribute, IAttribute> map)
        {
            Attribute = map(Attribute);
        }

        protected override void CopyMembers()
        {
            _constantList = new List<AttributeConstant>(_constantList);
        }
    }
}
