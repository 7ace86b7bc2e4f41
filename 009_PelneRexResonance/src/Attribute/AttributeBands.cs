/*
 * Wraps another attribute and maps its values onto named bands, building a SQL CASE expression
 * whose result is always a string. The inner attribute's SQL comes first, from temp-table strings,
 * multi-table syntax or its plain database name. That SQL is then passed to GetQueryString_Case
 * along with the band list and the default band name. The band collection is watched: added bands
 * get this object as parent, removed ones are detached, and every change propagates edit status.
 * Replacing the inner attribute empties the bands, so bands must be added after Attribute is set.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Attribute
{
    public class AttributeBands : AttributeBase
    {
        /// <summary>
        /// Source attribute whose values are banded. Every SQL-building method below reads its
        /// members, so it must be set before they are called.
        /// </summary>
        private IAttribute _attribute;
        private string _defaultBandName;
        /// <summary>
        /// Backing store for Bands. The Bands setter moves the CollectionChanged handler from one
        /// collection to the next.
        /// </summary>
        private OrderedCollection<IAttributeBand> _valueBands;

        public AttributeBands()
        {
            // Goes through the Bands setter, not the field, so the change handler is hooked to the
            // first collection from the start.
            Bands = new OrderedCollection<IAttributeBand>();
            DefaultBandName = "Default";
        }

        [SerializorProperty("attr", IsDynamic = true, Order = 1)]
        public IAttribute Attribute
        {
            get
            {
                return _attribute;
            }
            set
            {
                // The identity check comes first, so reassigning the same attribute neither raises
                // a change nor wipes the bands.
                if (_attribute == value)
                {
                    return;
                }

                // An attribute with this object's own ID would make the CASE wrap itself, so it is
                // refused before any state changes.
                if (value != null && value.ID == ID)
                {
                    throw QueryComponentUserException.AttributeContainsCircularReferenceItself(this.Name);
                }

                _attribute = value;
                RaisePropertyChanged("Attribute");

                // Bands describe the previous source's values, so they are discarded; this is why
                // Copy sets Attribute before adding bands.
                if (Bands != null)
                {
                    Bands.Clear();
                }
            }
        }

        [SerializorProperty("dVal")]
        public string DefaultBandName
        {
            get 
            {
                return _defaultBandName;
            }
            set 
            {
                if (_defaultBandName == value)
                {
                    return;
                }
                _defaultBandName = value;
                RaisePropertyChanged("DefaultBandName");
            }
        }

        [SerializorProperty("vBnd", PropogateSaveStatus = true, Order = 2)]
        public OrderedCollection<IAttributeBand> Bands
        {
            get 
            {
                return _valueBands;
            }
            set 
            {
                if (_valueBands == value)
                {
                    return;
                }

                // Unsubscribe from the old collection so it no longer reparents bands or
                // propagates edits for this object.
                if (_valueBands != null)
                {
                    _valueBands.CollectionChanged -= _ValueBands_CollectionChanged;
                }

                _valueBands = value;

                if (_valueBands != null)
                {
                    _valueBands.CollectionChanged += _ValueBands_CollectionChanged;
                }
                RaisePropertyChanged("Bands");
            }
        }

        /// <summary>
        /// Keeps each band's Parent in step with membership: added bands point here and removed
        /// bands are detached. Other actions, such as Move or Reset, touch no parents but still
        /// propagate edit status, so a reorder also marks the object as edited.
        /// </summary>
        void _ValueBands_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (IAttributeBand band in e.NewItems)
                {
                    band.Parent = this;
                }

            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (IAttributeBand band in e.OldItems)
                {
                    band.Parent = null;
                }
            }

            PropogateEditStatus();
        }

        /// <summary>
        /// Returns a new list and leaves the input unchanged. Values whose text matches a band name
        /// come first in band order, then the default band's value, then the leftovers in their
        /// original order. Only the first match per band is moved. Example: bands High and Low,
        /// default Default, values [Low, Other, Default, High] gives [High, Low, Default, Other].
        /// </summary>
        public override List<ValueAttribute> ReorderValueList(List<ValueAttribute> values)
        {
            // sort by the list of valuebands first (and remove from the return set)
            var orderedValues = new List<ValueAttribute>();
            var returnValues = new List<ValueAttribute>(values);

            foreach (var band in _valueBands)
            {
                // Null values and nameless bands are skipped rather than throwing. Quotes are
                // removed from the band name, so a band named 'Gold' matches the raw value Gold.
                var value = returnValues.Where(rawItem => rawItem != null && rawItem.Value != null && band.Name != null && rawItem.Value.ToString() == band.Name.Replace("'", "")).FirstOrDefault();
                if (value != null)
                {
                    returnValues.Remove(value);
                    orderedValues.Add(value);
                }
            }

            // the default value goes after the bands
            if (!string.IsNullOrEmpty(DefaultBandName))
            {
                var value = returnValues.Where(rawItem => rawItem != null && rawItem.Value != null && rawItem.Value.ToString() == DefaultBandName.Replace("'", "")).FirstOrDefault();
                if (value != null)
                {
                    returnValues.Remove(value);
                    orderedValues.Add(value);
                }
            }

            // put any remaining values on the end
            foreach(var value in returnValues)
            {
                orderedValues.Add(value);
            }

            // return sorted values
            return orderedValues;
        }
        
        #region IAttribute Implementatie
        /// <summary>
        /// Delegates to the source attribute, so the banded attribute belongs to whatever table its
        /// source uses; null while no source is set.
        /// </summary>
        public override DatabaseObjects.DatabaseTable DatabaseTable
        {
            get 
            {
                if (_attribute == null)
                {
                    return null;
                }
                return _attribute.DatabaseTable;
            }
        }

        /// <summary>
        /// Passes the table swap on to the source attribute; with no source set there is nothing to
        /// rewrite.
        /// </summary>
        public override void SwapTable(DatabaseTable oldTable, DatabaseTable newTable)
        {
            if(_attribute != null)
            {
                _attribute.SwapTable(oldTable, newTable);
            }
        }

        /// <summary>
        /// Merges the base list with the aggregates reachable through the source attribute, adding
        /// each one only if it is not already present.
        /// </summary>
        public override List<AttributeAggregate> GetEmbeddedAggregateAttributes(DatabaseTable table)
        {
            try
            {
                var attsToReturn = base.GetEmbeddedAggregateAttributes(table);

                // it is possible for a banded attribute to refer to a calculation attribute that refers
                // to an aggregate (number of children). in this case, we need to ensure that the select sampler
                // gets built. so check for embedded aggregates in the banded attribute, too.
                if (_attribute != null)
                {
                    // If the source is itself an aggregate on the requested table (matched by
                    // table name), it is added directly. Otherwise its own embedded aggregates are
                    // collected instead. An aggregate on a different table therefore adds only
                    // what it embeds, not itself.
                    if (table != null && _attribute is AttributeAggregate && !attsToReturn.Contains(_attribute) && _attribute.DatabaseTable != null && table.TableName == _attribute.DatabaseTable.TableName)
                    {
                        attsToReturn.Add((AttributeAggregate)_attribute);
                    }
                    else
                    {
                        foreach (var res in _attribute.GetEmbeddedAggregateAttributes(table))
                        {
                            if (!attsToReturn.Contains(res))
                            {
                                attsToReturn.Add(res);
                            }
                        }
                    }
                }

                return attsToReturn;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // Logs the error and rethrows it with its original stack trace intact.
                throw;
            }
        }

        public override bool HasMultipleTableReferences
        {
            get 
            {
                return true;  // always true since banded attributes use a case statement
            }
        }

        /// <summary>
        /// Generates the SELECT syntax with respect to multiple tables
        /// </summary>
        public override void GetMultipleTableSelectSyntax(string alias, string parentAlias, IQueryGenerator queryGenerator, ActiveJoins activeJoins, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule tempTableFilter, bool isInQueryFunction, out string selectSyntax, out string fromSyntax)
        {
            // The inner SQL is chosen in priority order: temp-table creation, then multi-table
            // syntax, then the plain column name. Any FROM fragment produced along the way is
            // appended to fromSyntax, and the CASE is built around subSyntax.
            try
            {
                fromSyntax = "";
                string subSyntax = "";

                string thisAlias = alias;

                if (_attribute.IsTempTableCreationRequired)
                {
                    string tempTableFromSyntax;
                    _attribute.GetTempTableCreationStrings(thisAlias, queryGenerator.GetNextAlias(), queryGenerator, _attribute.DefaultResolution, isInQueryFunction, preSamplerQueries, tidyUpQueries, tempTableFilter, out subSyntax, out tempTableFromSyntax);
                    // Inside a query function the temp table's select must stand alone, so it is
                    // wrapped as a subquery instead of adding its FROM to the outer query.
                    // Example: select x and from T1 give (SELECT x FROM T1).
                    if (isInQueryFunction && !string.IsNullOrEmpty(tempTableFromSyntax))
                    {
                        subSyntax = string.Format("(SELECT {0} FROM {1})", subSyntax, tempTableFromSyntax);
                    }
                    else
                    {
                        fromSyntax += tempTableFromSyntax;
                    }
                }
                else if (_attribute.HasMultipleTableReferences)
                {
                    string fsyntax;
                    _attribute.GetMultipleTableSelectSyntax(thisAlias, parentAlias, queryGenerator, activeJoins, preSamplerQueries, tidyUpQueries, tempTableFilter, isInQueryFunction, out subSyntax, out fsyntax);
                    fromSyntax += fsyntax;
                }
                else
                {
                    subSyntax = _attribute.DatabaseName(thisAlias, queryGenerator, preSamplerQueries, tidyUpQueries, tempTableFilter);
                }

                // The source attribute's data type, not this attribute's String result type, is
                // passed along with the bands and the default name.
                selectSyntax = queryGenerator.GetQueryString_Case(subSyntax, _valueBands.ToList(), _defaultBandName, alias, _attribute.DataType);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Single-expression form of the method above. The temp-table path always runs in
        /// query-function mode and is wrapped as a subquery whenever it has a FROM part, because
        /// there is no fromSyntax output to append it to. Multi-table sources are not branched on
        /// here; they go through their own DatabaseName.
        /// </summary>
        public override string DatabaseName(string alias, IQueryGenerator QG, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule tempTableFilter)
        {
            try
            {
                string subSyntax = string.Empty;

                if (_attribute.IsTempTableCreationRequired)
                {
                    string tempTableSelectSyntax;
                    string tempTableFromSyntax;
                    _attribute.GetTempTableCreationStrings(alias, QG.GetNextAlias(), QG, _attribute.DefaultResolution, true, preSamplerQueries, tidyUpQueries, tempTableFilter, out tempTableSelectSyntax, out tempTableFromSyntax);

                    if (!string.IsNullOrEmpty(tempTableFromSyntax))
                    {
                        subSyntax = string.Format("(SELECT {0} FROM {1})", tempTableSelectSyntax, tempTableFromSyntax);
                    }
                    else
                    {
                        subSyntax = tempTableSelectSyntax;
                    }
                }
                else
                {
                    subSyntax = _attribute.DatabaseName(alias, QG, preSamplerQueries, tidyUpQueries, tempTableFilter);
                }

                return QG.GetQueryString_Case(subSyntax, _valueBands.ToList(), _defaultBandName, alias, _attribute.DataType);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override DatabaseObjects.ColumnDataType DataType
        {
            get 
            {
                // Band labels are text, so the result is a string whatever the source column type
                // is.
                return DatabaseObjects.ColumnDataType.String;
            }
        }

        /// <summary>
        /// Shares the same source attribute reference but copies each band. Attribute is set in the
        /// initializer before any band is added, because setting it clears the band list.
        /// </summary>
        public override IAttribute Copy()
        {
            var newBands = new AttributeBands()
            {
                Attribute = _attribute,
                DefaultBandName = _defaultBandName
            };

            foreach (var band in _valueBands)
            {
                newBands.Bands.Add(band.Copy());
            }

            return CopyBase(newBands);
        }

        /// <summary>
        /// Gives the length of the longest label among the band names and the default name,
        /// ignoring null or empty ones, and 255 when there is none. Example: bands A and Gold with
        /// default Other give 5.
        /// </summary>
        public override int Length           
        {
            get 
            {
                var strings = new List<string>();
                if (_valueBands != null)
                {
                    strings.AddRange(_valueBands.Select(val => val.Name).ToList());
                }
                strings.Add(_defaultBandName);
                if (!strings.Where(val => !string.IsNullOrEmpty(val)).Any())
                {
                    return 255;
                }
                return strings.Where(val => !string.IsNullOrEmpty(val)).Select(val => val.Length).Max();
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Adds band-specific issues to the base list. The source-type checks and the
                // per-band checks run only when at least one band exists.
                var issues = base.ValidationIssues;

                if (_valueBands.Count == 0)
                {
                    issues.Add(ValidationIssue.NoBandsHaveBeenConfigured());
                }
                else
                {
                    // ensure the target attribute doesn't have issues
                    if (_attribute != null && _attribute is AttributeParameter)
                    {
                        issues.Add(ValidationIssue.ParameterAttributesCannotBeUsedWithBandingAttributes());
                    }
                    else if (_attribute != null && _attribute is AttributeModelProject)
                    {
                        issues.Add("Model Project attributes cannot be used with banding attributes");
                    }

                    // validation issues associated with band settings
                    AttributeBands.AddBandValidationIssues(issues, _valueBands);
                }
                return issues;
            }
        }

        /// <summary>
        /// Each check adds at most one issue, however many bands fail it, so the messages summarise
        /// the whole collection rather than naming single bands.
        /// </summary>
        public static void AddBandValidationIssues(List<string> issues, OrderedCollection<IAttributeBand> bands)
        {
            try
            {
                if (bands.Where(band => string.IsNullOrEmpty(band.Name)).Any())
                {
                    issues.Add(ValidationIssue.AllBandsRequireAName());
                }

                if (bands.Where(band => !string.IsNullOrEmpty(band.Name) && band.Name.Length > 100).Any())
                {
                    issues.Add(ValidationIssue.MaximumLengthOfABandNameIs100Characters());
                }

                if (bands.Where(band => band is DiscreteValueBand && ((DiscreteValueBand)band).DiscreteValues.Count == 0).Any())
                {
                    issues.Add(ValidationIssue.AllDiscreteBandsRequireAtLeastOneValue());
                }

                // A range band with both ends set to no limit is rejected.
                if (bands.Where(band => band is ValueRangeBand && ((ValueRangeBand)band).LowerRangeLimitMode == LowerRangeLimit.NoLowerLimit &&
                    ((ValueRangeBand)band).HigherRangeLimitMode == HigherRangeLimit.NoHigherLimit).Any())
                {
                    issues.Add(ValidationIssue.AllRangeBandsMustHaveALowerLimitOrAHigherLimitOrBoth());
                }

                if (bands.Where(band => band is RelativeDateBand && ((RelativeDateBand)band).LowerRangeLimitMode == RelativeDateOperator.NoLimit &&
                    ((RelativeDateBand)band).HigherRangeLimitMode == RelativeDateOperator.NoLimit).Any())
                {
                    issues.Add(ValidationIssue.AllRelativeDateBandsMustHaveALowerLimitOrAHigherLimitOrBoth());
                }

                // A relative date band with both limits at Now is reported with the same
                // missing-limit message.
                if (bands.Where(band => band is RelativeDateBand && ((RelativeDateBand)band).LowerRangeLimitMode == RelativeDateOperator.Now &&
                    ((RelativeDateBand)band).HigherRangeLimitMode == RelativeDateOperator.Now).Any())
                {
                    issues.Add(ValidationIssue.AllRelativeDateBandsMustHaveALowerLimitOrAHigherLimitOrBoth());
                }

                // A limit mode other than no-limit needs a matching value; a null lower or higher
                // value on an enabled end is reported once.
                if (bands.Where(band => band is ValueRangeBand && (
                    (((ValueRangeBand)band).LowerRangeLimitMode != LowerRangeLimit.NoLowerLimit && ((ValueRangeBand)band).LowerRangeValue == null) ||
                    (((ValueRangeBand)band).HigherRangeLimitMode != HigherRangeLimit.NoHigherLimit && ((ValueRangeBand)band).HigherRangeValue == null)
                )).Any())
                {
                    issues.Add(ValidationIssue.EnsureAllRangeBandsAreConfiguredWithLowerAndOrHigherValueLimits());
                }

                // These flags are gathered over all relative date bands and each is reported once
                // after the loop. Once a flag is set, its test is skipped for the remaining bands.
                var missingRelativeDateLowerInterval = false;
                var missingRelativeDateHigherInterval = false;
                foreach (var band in bands)
                {
                    if (band is RelativeDateBand)
                    {
                        var relBand = band as RelativeDateBand;
                        if (!missingRelativeDateHigherInterval)
                        {
                            missingRelativeDateHigherInterval = relBand.LowerRangeLimitMode == RelativeDateOperator.NoLimit &&
                                relBand.HigherRangeLimitMode == RelativeDateOperator.NoLimit;
                        }
                        if (!missingRelativeDateLowerInterval)
                        {
                            // Flags bands whose To limit is not later than the From limit. This
                            // covers From at Now or after now with no To limit, From after now
                            // with To at Now, and both after now with more From intervals than To
                            // intervals (for example From 5, To 3). The last branch also flags
                            // both limits before now with fewer lower than higher intervals.
                            if ((relBand.LowerRangeLimitMode == RelativeDateOperator.Now || relBand.LowerRangeLimitMode == RelativeDateOperator.AfterNow) && 
                                relBand.HigherRangeLimitMode == RelativeDateOperator.NoLimit)
                            {
                                missingRelativeDateLowerInterval = true;
                            }
                            else if (relBand.LowerRangeLimitMode == RelativeDateOperator.AfterNow && relBand.HigherRangeLimitMode == RelativeDateOperator.Now)
                            {
                                missingRelativeDateLowerInterval = true;
                            }
                            else if (relBand.LowerRangeLimitMode == RelativeDateOperator.AfterNow && relBand.HigherRangeLimitMode == RelativeDateOperator.AfterNow
                                && relBand.LowerNumberOfIntervals > relBand.HigherNumberOfIntervals)
                            {
                                missingRelativeDateLowerInterval = true;
                            }
                            else if (relBand.LowerRangeLimitMode == RelativeDateOperator.BeforeNow && relBand.HigherRangeLimitMode == RelativeDateOperator.BeforeNow
                                && relBand.LowerNumberOfIntervals < relBand.HigherNumberOfIntervals)
                            {
                                missingRelativeDateLowerInterval = true;
                            }
                        }
                    }
                }
                if (missingRelativeDateHigherInterval)
                {
                    issues.Add(ValidationIssue.AllRelativeDateBandsMustHaveALowerLimitOrAHigherLimitOrBoth());
                }
                if (missingRelativeDateLowerInterval)
                {
                    issues.Add(ValidationIssue.RelativeDateBandSToConstraintMustBeLaterThanTheFromConstraint());
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion
    }
}
