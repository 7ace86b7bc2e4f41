using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.SelectionRules.Criterion
{
    /// <summary>
    /// A condition written by the user as SQL on one table; "{alias}" in it stands for the
    /// table's alias in the generated query.
    /// </summary>
    [Serializable]
    public class CriterionFreeQuery : CriterionBase
    {
        public const string AliasPlaceholder = "{alias}";

        [SerializorProperty("t")]
        public DatabaseTable QueryTable { get; set; } = null!;

        [SerializorProperty("q")]
        public string Query { get; set; } = string.Empty;

        public override DatabaseTable DatabaseTable => QueryTable;

        public override IAttribute PrincipalAttribute => null!;

        public override DatabaseTable AdditionalTableReference => null!;

        /// <summary>The query with the placeholder replaced by <paramref name="alias"/>.</summary>
        public string ReplaceAlias(string alias) => (Query ?? string.Empty).Replace(AliasPlaceholder, alias ?? string.Empty);

        protected override IEnumerable<IAttribute?> CriterionAttributes => Enumerable.Empty<IAttribute?>();

        protected override void MapAttributes(Func<IAttribute, IAttribute> map)
        {
        }
    }
}
