/*
 * Turns selection criteria into SQL WHERE-clause fragments and builds EXISTS and INNER JOIN text
 * for table joins. Each criterion translator casts the association's criterion to its concrete
 * type and resolves column text through DatabaseName with the alias and this generator. It then
 * picks an operator from the inclusion rule and adds IS NULL or IS NOT NULL terms depending on
 * whether the fragment sits under a NOT. Null constants route to TranslateCriterion_NullSelection,
 * non-wildcard searches route to attribute comparison, and group translators call
 * TranslateCriterion for each child. Exceptions are logged through LoggerHelper and rethrown.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.QueryGenerator
{
	public abstract partial class QueryGeneratorSQLBase : QueryGeneratorBase
	{
		#region Function Translators

		/// <summary>
		/// Calling the base version always throws, so any generator that needs date-add expressions
		/// must override it.
		/// </summary>
		protected virtual AttributeFunction GetDateAddFunction(IAttribute attribute, DatePart datePartType, int noOfIntervals, ColumnDataType dataType)
		{
			throw PelneRexException.NotImplementedException("GetDateAddFunction - This Date Add function override is not currently supported");
		}

		#endregion

		#region Criterion Translators

		/// <summary>
		/// Builds a range test on the criterion's attribute. For example, IncludeLowerExcludeHigher
		/// on a.X with bounds 1 and 10 gives "(a.X &gt;= 1 AND a.X &lt; 10)". The Exclude rule
		/// gives the complement, "(a.X &lt; 1 OR a.X &gt;= 10 OR a.X IS NULL)", when the fragment
		/// is not under a NOT.
		/// </summary>
		protected virtual string TranslateCriterion_InRange(CriterionAssociation critAssoc, string criterionAlias, bool isUnderNot, ActiveJoins aJoins)
		{
			var eInclusionRule = critAssoc.InclusionRule;

			string databaseName;

			try
			{
				var criterion = (CriterionAttributeInRange)critAssoc.Criterion;

				databaseName = string.Empty;
				// For an attribute spread over several tables, the filter text returned through
				// fullFilter becomes the column expression and fullQuery is not used. When aJoins
				// is null, criterionAlias also serves as the join alias.
				if (criterion.Attribute.HasMultipleTableReferences)
				{
					string fullFilter;
					var fullQuery = "";
					criterion.Attribute.GetMultipleTableSelectSyntax(criterionAlias, aJoins == null ? criterionAlias : aJoins.Alias, this, aJoins, new List<string>(), new List<string>(), null, true, out fullFilter, out fullQuery);
					databaseName = fullFilter;
				}
				else
				{
					databaseName = criterion.Attribute.DatabaseName(criterionAlias, this);
				}

				if (eInclusionRule == InclusionRule.Include)
				{
					string notNullClause = "";
					// Under an outer NOT, adding "IS NOT NULL" makes the negated result true for
					// NULL rows. Without it, NOT applied to a BETWEEN on NULL is unknown, and
					// those rows would be dropped.
					if (isUnderNot)
					{
						notNullClause = " AND " + databaseName + " IS NOT NULL";
					}

					switch (criterion.InclusiveMode)
					{
						case CriterionAttributeInRange.eInclusiveMode.IncludeLowerAndHigher:
							// When the column text carries the marker token, the BETWEEN clause is
							// spliced in where the token sits rather than appended after the
							// column, and no null clause is added.
							if (!databaseName.Contains("***RPIPARAM***"))
							{
								return string.Format("{0} BETWEEN {1} AND {2}{3}",
													databaseName,
													criterion.Lower.DatabaseName(criterionAlias, this),
													criterion.Higher.DatabaseName(criterionAlias, this),
													notNullClause);
							}
							else
							{
								return databaseName.Replace("***RPIPARAM***",
									string.Format("BETWEEN {0} AND {1}",
									criterion.Lower.DatabaseName(criterionAlias, this),
									criterion.Higher.DatabaseName(criterionAlias, this)));
							}
						case CriterionAttributeInRange.eInclusiveMode.IncludeLowerExcludeHigher:
							return "(" + databaseName + " >= " + criterion.Lower.DatabaseName(criterionAlias, this) + " AND " + databaseName + " < " + criterion.Higher.DatabaseName(criterionAlias, this) + notNullClause + ")";
						case CriterionAttributeInRange.eInclusiveMode.ExcludeLowerIncludeHigher:
							return "(" + databaseName + " > " + criterion.Lower.DatabaseName(criterionAlias, this) + " AND " + databaseName + " <= " + criterion.Higher.DatabaseName(criterionAlias, this) + notNullClause + ")";
						case CriterionAttributeInRange.eInclusiveMode.ExcludeLowerAndHigher:
							return "(" + databaseName + " > " + criterion.Lower.DatabaseName(criterionAlias, this) + " AND " + databaseName + " < " + criterion.Higher.DatabaseName(criterionAlias, this) + notNullClause + ")";
					}
				}
				else
				{
					string nullClause = "";
					// Outside the NOT, a NULL value makes every comparison below unknown, so an
					// explicit IS NULL term is needed to keep those rows counted as outside the
					// range.
					if (!isUnderNot)
					{
						nullClause = " OR " + databaseName + " IS NULL";
					}

					switch (criterion.InclusiveMode)
					{
						case CriterionAttributeInRange.eInclusiveMode.IncludeLowerAndHigher:
							if (!databaseName.Contains("***RPIPARAM***"))
							{
								// Excluding an inclusive range means the value lies strictly below
								// the lower bound or strictly above the higher one.
								return "(" + databaseName + " < " + criterion.Lower.DatabaseName(criterionAlias, this) + " OR " + databaseName + " > " + criterion.Higher.DatabaseName(criterionAlias, this) + nullClause + ")";
							}
							else
							{
								return databaseName.Replace("***RPIPARAM***",
									string.Format("NOT BETWEEN {0} AND {1}",
									criterion.Lower.DatabaseName(criterionAlias, this),
									criterion.Higher.DatabaseName(criterionAlias, this)));
							}
						case CriterionAttributeInRange.eInclusiveMode.IncludeLowerExcludeHigher:
							return "(" + databaseName + " < " + criterion.Lower.DatabaseName(criterionAlias, this) + " OR " + databaseName + " >= " + criterion.Higher.DatabaseName(criterionAlias, this) + nullClause + ")";
						case CriterionAttributeInRange.eInclusiveMode.ExcludeLowerIncludeHigher:
							return "(" + databaseName + " <= " + criterion.Lower.DatabaseName(criterionAlias, this) + " OR " + databaseName + " > " + criterion.Higher.DatabaseName(criterionAlias, this) + nullClause + ")";
						case CriterionAttributeInRange.eInclusiveMode.ExcludeLowerAndHigher:
							return "(" + databaseName + " <= " + criterion.Lower.DatabaseName(criterionAlias, this) + " OR " + databaseName + " >= " + criterion.Higher.DatabaseName(criterionAlias, this) + nullClause + ")";
					}
				}
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}

			// Reached only when InclusiveMode matches none of the four cases.
			return null;
		}

		/// <summary>
		/// Builds an = / &lt;&gt; or IN / NOT IN test. For example, Include with constants 1, 2 and
		/// NULL on a.X gives "(a.X IN (1, 2) OR a.X IS NULL)". NULL constants are never placed
		/// inside the IN list itself.
		/// </summary>
		protected virtual string TranslateCriterion_InList(CriterionAssociation critAssoc, string criterionAlias, bool isUnderNot)
		{
			var eInclusionRule = critAssoc.InclusionRule;

			try
			{
				CriterionAttributeInList criterion = (CriterionAttributeInList)critAssoc.Criterion;

				// A list whose single entry is NULL becomes a null selection on a copy of the
				// association, so the inclusion rule carries over.
				if (criterion.ConstantList.Count == 1 && criterion.HasNullInList)
				{
					var nullSelection = new CriterionNullSelection(criterion.Attribute);
					var nullAssociation = critAssoc.Copy();
					nullAssociation.Criterion = nullSelection;
					return this.TranslateCriterion_NullSelection(
						nullAssociation,
						criterionAlias,
						true);
				}

				var returnString = new StringBuilder(128);
				var attributeName = criterion.Attribute.DatabaseName(criterionAlias, this);
				var sNullAppend = " OR " + attributeName + " IS NULL";
				var sNotNullAppend = " AND " + attributeName + " IS NOT NULL";

				// With the marker token present, the column is not written first; the operator
				// text is spliced into the token at the end instead.
				if (!attributeName.Contains("***RPIPARAM***"))
				{
					returnString.Append(attributeName);
				}

				int i;
				// A single non-null constant uses = or <> rather than a one-item IN list.
				if (criterion.ConstantList.Count == 1 && criterion.ConstantList[0].Value != null)
				{
					if (eInclusionRule == InclusionRule.Include)
					{
						returnString.Append(" = ");
					}
					else
					{
						returnString.Append(" <> ");
					}
					returnString.Append(criterion.ConstantList[0].DatabaseName(criterionAlias, this));
				}
				else
				{
					if (critAssoc.InclusionRule == InclusionRule.Exclude)
					{
						returnString.Append(" NOT");
					}
					returnString.Append(" IN (");
					var constantString = "";
					// Separators are added only between non-null constants, so NULL entries leave
					// no stray commas.
					for (i = 0; i < criterion.ConstantList.Count; i++)
					{
						if (criterion.ConstantList[i].Value != null)
						{
							if (constantString != "")
								constantString += ", ";
							constantString += criterion.ConstantList[i].DatabaseName(criterionAlias, this);
						}
					}
					returnString.Append(string.Format("{0})", constantString));
				}

				if (attributeName.Contains("***RPIPARAM***"))
				{
					return attributeName.Replace("***RPIPARAM***", returnString.ToString());
				}

				// With Include, NULL rows match only when NULL is in the list. Under a NOT, the IS
				// NOT NULL term makes the outer negation true for NULL rows.
				if (eInclusionRule == InclusionRule.Include)
				{
					if (criterion.HasNullInList)
					{
						return string.Format("({0}{1})", returnString, sNullAppend);
					}
					else if (isUnderNot)
					{
						return string.Format("({0}{1})", returnString, sNotNullAppend);
					}
					else
					{
						return returnString.ToString();
					}
				}
				else
				{
					// With Exclude, NULL rows count as not in the list unless the list itself
					// holds NULL or an outer NOT already inverts the test.
					if (!criterion.HasNullInList && !isUnderNot)
					{
						return string.Format("({0}{1})", returnString, sNullAppend);
					}
					else
					{
						return returnString.ToString();
					}
				}
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// The base generator does not support this criterion and always throws.
		/// </summary>
		protected virtual string TranslateCriterion_CollectionContains(CriterionAssociation critAssoc, string criterionAlias, bool isUnderNot)
		{
			throw PelneRexException.NotSupportedException("TranslateCriterion_CollectionContains");
		}

		/// <summary>
		/// Swaps the alias into the user-written text and passes the result to IsSQLInjectionRisk
		/// before returning it as the fragment.
		/// </summary>
		protected virtual string TranslateCriterion_FreeQuery(CriterionFreeQuery critFE, string alias)
		{
			try
			{
				var query = critFE.ReplaceAlias(alias);
				this.IsSQLInjectionRisk(query);
				return query;
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// Finds the stored join path between the criterion's table and the table named by its
		/// exists attribute. It builds the EXISTS text under a fresh alias, then removes the "{0}"
		/// slot because no further condition is appended here.
		/// </summary>
		protected virtual string TranslateCriterion_Exists(CriterionExists critEx, string alias)
		{
			string retVal;
			string subAlias;
			try
			{
				var existsInAttribute = critEx.AttributeExists;

				subAlias = this.GetNextAlias();
				var join = this._JoinList.GetJoin(critEx.DatabaseID, critEx.DatabaseTable.TableName, existsInAttribute.ExistsInTable.TableName);
				retVal = this.ExistsJoinsString(join, critEx.DatabaseTable, alias, existsInAttribute.ExistsInTable, subAlias, new List<SelectTempTable>());
				retVal = retVal.Replace("{0}", "");
				return retVal;
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// Builds a binary comparison between two attributes or an attribute and a constant. For
		/// example, Exclude with GreaterThan on a.Age against 30, not under NOT, flips the operator
		/// to &lt;= and gives "(a.Age &lt;= 30 OR a.Age IS NULL)".
		/// </summary>
		protected virtual string TranslateCriterion_AttributeComparison(CriterionAssociation critAssoc, string criterionAlias, bool isUnderNot, ActiveJoins aJoins)
		{
			var eInclusionRule = critAssoc.InclusionRule;

			try
			{
				CriterionAttributeComparison criterion = (CriterionAttributeComparison)critAssoc.Criterion;

				// DontCare sets no condition; the gate, date-part and any-of operators are
				// written as their plain comparison.
				if (criterion.Operator == CriterionOperator.DontCare)
				{
					return "1 = 1";
				}
				// Operators that map to a different plain form are rebuilt as a new comparison and
				// translated again. The recursion ends once AsPlainComparison returns the operator
				// unchanged.
				if (criterion.Operator.AsPlainComparison() != criterion.Operator)
				{
					var plainAssociation = critAssoc.Copy();
					plainAssociation.Criterion = new CriterionAttributeComparison(criterion.Attribute, criterion.ComparisonAttribute, criterion.Operator.AsPlainComparison());
					return TranslateCriterion_AttributeComparison(plainAssociation, criterionAlias, isUnderNot, aJoins);
				}

				// A comparison with a NULL constant becomes a null selection. The flag passed is
				// false only for NotEqualTo.
				if (criterion.ComparisonAttribute is AttributeConstant && ((AttributeConstant)criterion.ComparisonAttribute).Value == null)
				{
					var nullSelection = new CriterionNullSelection(criterion.Attribute);
					var nullAssociation = critAssoc.Copy();
					nullAssociation.Criterion = nullSelection;
					return this.TranslateCriterion_NullSelection(
						nullAssociation,
						criterionAlias,
						!(criterion.Operator == CriterionOperator.NotEqualTo));
				}

				var returnString = new StringBuilder(128);

				var attributeName = criterion.Attribute.DatabaseName(criterionAlias, this);

				if (!attributeName.Contains("***RPIPARAM***"))
				{
					returnString.Append(attributeName);
				}

				// The Exclude rule inverts each operator: = with <>, > with <=, and >= with <.
				// Include uses the operator as written.
				if ((criterion.Operator == CriterionOperator.EqualTo && eInclusionRule == InclusionRule.Include) ||
					(criterion.Operator == CriterionOperator.NotEqualTo && critAssoc.InclusionRule == InclusionRule.Exclude))
				{
					returnString.Append(" = ");
				}
				else if ((criterion.Operator == CriterionOperator.GreaterThan && eInclusionRule == InclusionRule.Include) ||
						 (criterion.Operator == CriterionOperator.LessThanEqualTo && critAssoc.InclusionRule == InclusionRule.Exclude))
				{
					returnString.Append(" > ");
				}
				else if ((criterion.Operator == CriterionOperator.GreaterThanEqualTo && eInclusionRule == InclusionRule.Include) ||
						 (criterion.Operator == CriterionOperator.LessThan && critAssoc.InclusionRule == InclusionRule.Exclude))
				{
					returnString.Append(" >= ");
				}
				else if ((criterion.Operator == CriterionOperator.LessThan && eInclusionRule == InclusionRule.Include) ||
						 (criterion.Operator == CriterionOperator.GreaterThanEqualTo && critAssoc.InclusionRule == InclusionRule.Exclude))
				{
					returnString.Append(" < ");
				}
				else if ((criterion.Operator == CriterionOperator.LessThanEqualTo && eInclusionRule == InclusionRule.Include) ||
						 (criterion.Operator == CriterionOperator.GreaterThan && critAssoc.InclusionRule == InclusionRule.Exclude))
				{
					returnString.Append(" <= ");
				}
				else if ((criterion.Operator == CriterionOperator.NotEqualTo && eInclusionRule == InclusionRule.Include) ||
						 (criterion.Operator == CriterionOperator.EqualTo && critAssoc.InclusionRule == InclusionRule.Exclude))
				{
					returnString.Append(" <> ");
				}

				// The right-hand side uses criterionAlias unless it is a non-constant from a
				// different table. In that case it takes that table's active join alias, or the
				// top table alias, when aJoins knows the table.
				var secondAttrib = criterionAlias;
				if (
					!(criterion.ComparisonAttribute is AttributeConstant) &&
					criterion.ComparisonAttribute.DatabaseTable != null &&
					criterion.Attribute.DatabaseTable != null &&
					criterion.Attribute.DatabaseTable.TableName != criterion.ComparisonAttribute.DatabaseTable.TableName)
				{
					if (aJoins != null && aJoins.ExistsByTable(criterion.ComparisonAttribute.DatabaseTable.TableName))
					{
						secondAttrib = aJoins.GetActiveJoinByTable(criterion.ComparisonAttribute.DatabaseTable.TableName).Alias;
					}
					else if (aJoins != null && aJoins.isTopTable(criterion.ComparisonAttribute.DatabaseTable))
					{
						secondAttrib = aJoins.TopTableAlias;
					}
				}

				var secondAttributeName = criterion.ComparisonAttribute.DatabaseName(secondAttrib, this);

				// Only the left-hand attribute may carry the marker token; a token on the right
				// side raises a user exception.
				if (secondAttributeName.Contains("***RPIPARAM***"))
				{
					throw QueryComponentUserException.ThisAttributeComparisonCurrentlySupported();
				}

				returnString.Append(secondAttributeName);

				if (attributeName.Contains("***RPIPARAM***"))
				{
					return attributeName.Replace("***RPIPARAM***", returnString.ToString());
				}

				// Only the left-hand column gets the NULL term. Exclusions and Include-NotEqualTo
				// count NULL as a match outside a NOT. An Include under a NOT adds IS NOT NULL so
				// the outer negation keeps NULL rows.
				if (critAssoc.InclusionRule == InclusionRule.Exclude && criterion.Operator != CriterionOperator.NotEqualTo && !isUnderNot)
				{
					return string.Format("({0} OR {1} IS NULL)", returnString, attributeName);
				}
				else if (critAssoc.InclusionRule == InclusionRule.Include && criterion.Operator == CriterionOperator.NotEqualTo && !isUnderNot)
				{
					return string.Format("({0} OR {1} IS NULL)", returnString, attributeName);
				}
				else if (critAssoc.InclusionRule == InclusionRule.Include && criterion.Operator != CriterionOperator.NotEqualTo && isUnderNot)
				{
					return string.Format("({0} AND {1} IS NOT NULL)", returnString, attributeName);
				}
				else
				{
					return returnString.ToString();
				}
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// Wildcard operators become a LIKE on the validated constant. For example, Contains with
		/// "abc" on a.Name gives "a.Name LIKE '%abc%'".
		/// </summary>
		protected virtual string TranslateCriterion_SearchString(CriterionAssociation critAssoc, string criterionAlias, bool isUnderNot)
		{
			try
			{
				CriterionStringSearch criterion = (CriterionStringSearch)critAssoc.Criterion;

				string attributeName = criterion.Attribute.DatabaseName(criterionAlias, this);
				var searchConstant = this.ValidateStringConstant(criterion.SearchString);

				this.IsSQLInjectionRisk(searchConstant);

				switch (criterion.Operator)
				{
					case CriterionOperator.StartsWith:
						searchConstant = searchConstant + "%";
						break;
					case CriterionOperator.EndsWith:
						searchConstant = "%" + searchConstant;
						break;
					case CriterionOperator.Contains:
						searchConstant = "%" + searchConstant + "%";
						break;
					default:
						// Other operators are handed to attribute comparison with the raw
						// SearchString as a constant and no active joins.
						var newAttrib = new CriterionAttributeComparison(criterion.Attribute, new AttributeConstant(criterion.SearchString), criterion.Operator);
						var newCriteria = critAssoc.Copy();
						newCriteria.Criterion = newAttrib;
						return TranslateCriterion_AttributeComparison(newCriteria, criterionAlias, isUnderNot, null);
				}

				string retString = attributeName + " LIKE '" + searchConstant + "'";

				// Outside a NOT, an excluded pattern also matches NULL columns, because NOT LIKE
				// on NULL is unknown. Under a NOT, an included pattern gets IS NOT NULL.
				if (critAssoc.InclusionRule == InclusionRule.Exclude && !isUnderNot)
				{
					return "( NOT " + retString + " OR " + attributeName + " IS NULL)";
				}
				else if (critAssoc.InclusionRule == InclusionRule.Include && isUnderNot)
				{
					return "(" + retString + " AND " + attributeName + " IS NOT NULL)";
				}
				return retString;
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// Combines a group's children with OR logic. With subquery support and a primary key on
		/// the group's table, each child becomes its own key-returning SELECT. The SELECTs are
		/// joined with UNION ALL and matched back to tableAlias on the key. Otherwise the children
		/// are ORed inline.
		/// </summary>
		protected virtual string TranslateCriterion_UnionOrs(CriterionAssociation criteriaAssociation, string tableAlias, bool isUnderNot, ActiveJoins joins, bool applyNoLock)
		{
			try
			{
				var criteria = (ICriteria)criteriaAssociation.Criterion;
				var retStr = new StringBuilder(128);

				string primaryKey = null;
				if (!string.IsNullOrEmpty(criteria.DatabaseTable.PrimaryKey))
				{
					primaryKey = criteria.DatabaseTable.PrimaryKey;
				}

				// For example, two children give "EXISTS (SELECT 1 FROM ((SELECT s1.pk FROM …
				// WHERE c1) UNION ALL (SELECT s2.pk FROM … WHERE c2)) AS m WHERE m.pk = t.pk)".
				if (AreSubQueriesSupported && !string.IsNullOrEmpty(primaryKey))
				{
					var mainResultAlias = this.GetNextAlias();

					foreach (var subCriteria in criteria)
					{
						var selectNewAlias = this.GetNextAlias();

						// Each child gets its own alias and ActiveJoins rooted at the group's
						// table, so the joins it needs appear only inside its SELECT.
						var newJoins = new ActiveJoins(criteria.DatabaseTable, selectNewAlias);
						if (subCriteria.Criterion is ICriteria)
						{
							// A child that is itself a group first adds its aggregate temp tables
							// into newJoins through the ref argument.
							this.GetAggregateTempTablesForCriteria(ref newJoins, (ICriteria)subCriteria.Criterion);
						}
						var subQuery = this.TranslateCriterion(criteria, subCriteria, selectNewAlias, isUnderNot, newJoins, applyNoLock);
						// Any child that translates to an empty string makes the whole group
						// translate to an empty string.
						if (string.IsNullOrEmpty(subQuery))
							return "";

						subQuery = string.Format(
							"(SELECT {3}.{1} FROM {0} WHERE {2})",
							newJoins.GetFullJoinQuery(this, criteria.DatabaseTable, selectNewAlias, applyNoLock),
							this.GetDatabaseObjectIndentifier(primaryKey),
							subQuery,
							selectNewAlias);
						if (retStr.Length > 0)
							retStr.Append(" UNION ALL ");
						retStr.Append(subQuery);
					}

					return String.Format("EXISTS (SELECT 1 FROM ({0}) AS {1} WHERE {1}.{2} = {3}.{2})", retStr, mainResultAlias, this.GetDatabaseObjectIndentifier(primaryKey), tableAlias);
				}

				foreach (var subCriteria in criteria)
				{
					string subQuery = "";

					if (AreSubQueriesSupported)
					{
						// With subquery support but no primary key, each child gets a fresh
						// ActiveJoins on the same alias that holds Clone() results of the caller's
						// temp-table selections, rather than the caller's joins object.
						var newJoins = new ActiveJoins(criteria.DatabaseTable, tableAlias);

						foreach (var tempSelect in joins.SelectTempTables)
						{
							newJoins.SelectTempTables.Add(tempSelect.Clone());
						}
						subQuery = this.TranslateCriterion(
							criteria,
							subCriteria,
							tableAlias,
							isUnderNot,
							newJoins,
							applyNoLock);
					}
					else
					{
						subQuery = this.TranslateCriterion(
							criteria,
							subCriteria,
							tableAlias,
							isUnderNot,
							joins,
							applyNoLock);
					}

					if (string.IsNullOrEmpty(subQuery))
						return "";

					if (retStr.Length > 0)
						retStr.Append(" OR ");
					retStr.Append(String.Format("({0})", subQuery));
				}
				// For example, children A and B give "((A) OR (B))".
				return String.Format("({0})", retStr);
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// Joins each child's translation with OR. When there is more than one child, each child
		/// and the whole result are wrapped in parentheses, so A and B give "((A) OR (B))". A
		/// single child is returned bare, and an empty group gives "".
		/// </summary>
		protected virtual string TranslateCriterion_ExcludeORs(CriterionAssociation criteriaAssociation, string tableAlias, bool isUnderNot, ActiveJoins aJoins, bool applyNoLock)
		{
			try
			{
				string retStr = "";
				string excludeProlog = "";
				string excludeFooter = "";

				var criteria = (ICriteria)criteriaAssociation.Criterion;

				if (criteria.Count() > 1)
				{
					excludeProlog = "(";
					excludeFooter = ")";
				}

				foreach (var critAssoc in criteria)
				{
					if (retStr != "")
						retStr = retStr + " OR ";

					retStr = retStr + excludeProlog + this.TranslateCriterion(criteria, critAssoc, tableAlias, isUnderNot, aJoins, applyNoLock) + excludeFooter;
				}
				return excludeProlog + retStr + excludeFooter;
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}

		#endregion

		#region Join Translators

		/// <summary>
		/// A simple join yields one EXISTS. A multiple join yields one EXISTS per hop, each nested
		/// into the previous hop's "{0}" slot with " AND ". The innermost "{0}" is left open for
		/// the caller to fill or strip.
		/// </summary>
		protected virtual string ExistsJoinsString(ITableJoin join, DatabaseTable parentTable, string parentAlias, DatabaseTable childTable, string childAlias, List<SelectTempTable> tempSelectJoins)
		{
			try
			{
				String query = "";

				if (join is TableJoinSimple)
				{
					TableJoinSimple simpleJoin = (TableJoinSimple)join;
					query = this.ExistsSimpleJoinsString(simpleJoin, parentTable, parentAlias, childTable, childAlias, tempSelectJoins);
				}
				else if (join is TableJoinMultiple)
				{
					var sortedJoinList = ((TableJoinMultiple)join).TableJoinList.AsEnumerable();
					// The hop list is reversed when its first entry does not touch parentTable, so
					// the walk always starts from the parent side.
					if (sortedJoinList.First().Table1.TableName != parentTable.TableName && sortedJoinList.First().Table2.TableName != parentTable.TableName)
					{
						sortedJoinList = sortedJoinList.Reverse();
					}

					DatabaseTable currentTable = parentTable;
					foreach (var joins in sortedJoinList)
					{
						DatabaseTable newTable;
						// currentTable takes the hop's own instance of the matching table, and
						// newTable is the other end of that hop.
						if (joins.Table1.TableName == currentTable.TableName)
						{
							currentTable = joins.Table1;
							newTable = joins.Table2;
						}
						else
						{
							currentTable = joins.Table2;
							newTable = joins.Table1;
						}

						List<SelectTempTable> tempList = new List<SelectTempTable>();
						// Temp-table selections are attached only to the hop that reaches
						// childTable; other hops get an empty list.
						if (newTable.TableName == childTable.TableName)
							tempList = tempSelectJoins;

						string sqlJoin = this.ExistsSimpleJoinsString(joins, currentTable, parentAlias, newTable, childAlias, tempList);

						if (query == "")
							query = sqlJoin;
						else
							query = query.Replace("{0}", " AND " + sqlJoin);

						currentTable = newTable;

						// The caller's childAlias serves the first hop. Each later hop uses that
						// alias as its parent and draws a new alias for its child, except after
						// the last entry.
						parentAlias = childAlias;
						if (sortedJoinList.Last() != joins)
							childAlias = this.GetNextAlias();
					}
				}

				return query;
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// Produces "EXISTS (SELECT 1 FROM &lt;child joins&gt; WHERE &lt;join condition&gt;{0})".
		/// The FROM text comes from an ActiveJoins rooted at the child with the given temp
		/// selections, and "{0}" is kept for further conditions.
		/// </summary>
		protected virtual string ExistsSimpleJoinsString(TableJoinSimple simpleJoin, DatabaseTable parentTable, string parentAlias, DatabaseTable childTable, string childAlias, List<SelectTempTable> tempSelectJoins)
		{
			try
			{
				string query = this.AndSimpleJoinsString(simpleJoin, parentTable, parentAlias, childTable, childAlias);

				var childJoinList = new ActiveJoins(childTable, childAlias);
				childJoinList.SelectTempTables = tempSelectJoins;
				var QueryString = childJoinList.GetFullJoinQuery(this, childTable, childAlias);
				query = "EXISTS (SELECT 1 FROM " + QueryString + " WHERE " + query + "{0})";
				return query;
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// The base version returns the query unchanged and ignores the other arguments.
		/// </summary>
		protected virtual string ReformatExistsSimpleJoinString(string query, ICriterion criterion, string criterionAlias, ActiveJoins aJoins, ITableJoin join)
		{
			try
			{
				return query;
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// Joins parentTable under parentAlias, not childTable, using the condition from
		/// AndSimpleJoinsString.
		/// </summary>
		protected virtual string SimpleInnerJoinsString(TableJoinSimple simpleJoin, DatabaseTable parentTable, string parentAlias, DatabaseTable childTable, string childAlias)
		{
			try
			{
				var query = this.AndSimpleJoinsString(simpleJoin, parentTable, parentAlias, childTable, childAlias);
				query = "INNER JOIN " + parentTable.FullDBName(this) + " " + parentAlias + " ON " + query;
				return query;
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}
		#endregion
	}
}
