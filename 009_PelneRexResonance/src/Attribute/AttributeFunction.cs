/*
 * Renders a database function call as SQL text by filling the function's format string with the
 * rendered SQL of each positional argument. Arguments are held in a list that can contain gaps,
 * and a gap renders as NULL. Embedded selection rules and aggregate attributes are collected from
 * every argument that is present.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// A database function (<see cref="QueryFunction"/>) applied to attributes: its
    /// <see cref="QueryFunction.FunctionFormat"/> with {0}, {1}, ... replaced by the arguments' syntax.
    /// </summary>
    [Serializable]
    public class AttributeFunction : AttributeBase
    {
        /// <summary>
        /// Positions can hold null placeholders left by AddArgument; every consumer below treats
        /// null as an absent argument.
        /// </summary>
        private List<IAttribute> _attributeList = new List<IAttribute>();

        public AttributeFunction()
        {
        }

        public AttributeFunction(DatabaseTable table, QueryFunction function)
            : base(function.Name, table, function.OutputDataType)
        {
            Function = function;
        }

        [SerializorProperty("fn")]
        public QueryFunction Function { get; set; } = null!;

        /// <summary>The arguments, by position.</summary>
        [SerializorProperty("args")]
        public List<IAttribute> AttributeList
        {
            get { return _attributeList; }
            // A null assignment, for example from deserialization, is replaced by an empty list,
            // so the field is never null.
            set { _attributeList = value ?? new List<IAttribute>(); }
        }

        /// <summary>Sets the argument at <paramref name="index"/>, growing the list when needed.</summary>
        public void AddArgument(int index, IAttribute attribute)
        {
            // The list is padded with nulls up to the index. For example, with Count 1 and index
            // 3, nulls are added at positions 1, 2 and 3, and position 3 is then overwritten.
            while (_attributeList.Count <= index)
            {
                _attributeList.Add(null!);
            }
            _attributeList[index] = attribute;
        }

        public override string DatabaseName(string alias, IQueryGenerator queryGenerator, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter)
        {
            // An argument slot that was never filled renders as the literal NULL, so the
            // placeholder numbering still lines up with positions.
            object[] arguments = _attributeList
                .Select(a => (object)(a == null ? "NULL" : a.DatabaseName(alias, queryGenerator, preSamplerQueries, tidyUpQueries, tempTableFilter)))
                .ToArray();
            // string.Format throws FormatException if the format refers to a placeholder beyond
            // the number of arguments in the list.
            return string.Format(Function.FunctionFormat, arguments);
        }

        /// <summary>
        /// Null slots are skipped here and in GetEmbeddedAggregateAttributes, because they
        /// contribute nothing.
        /// </summary>
        public override List<SelectionRule> EmbeddedRules => _attributeList.Where(a => a != null).SelectMany(a => a.EmbeddedRules).ToList();

        public override List<AttributeAggregate> GetEmbeddedAggregateAttributes(DatabaseTable table) =>
            _attributeList.Where(a => a != null).SelectMany(a => a.GetEmbeddedAggregateAttributes(table)).ToList();
    }
}
