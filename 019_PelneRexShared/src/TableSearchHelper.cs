/*
 * Turns a list of SearchCriteria into a filter, sort and page over any IQueryable<T> by building
 * expression trees against the member named in each criterion's SearchField. SearchAuditItems
 * makes one comparison per criterion, joins them with AndAlso, orders by orderByField and then,
 * when pageSize is positive, counts and pages the result. The criterion's Value getter has already
 * shifted stored UTC DateTimes to local time, so they are converted back when the field uses UTC
 * conversion. SearchItemsWithLargeInLists calls SearchAuditItems once per split set of criteria.
 */
using System.Linq.Expressions;

namespace PelneRex.Shared;

public static partial class TableSearchHelper
{
    /// <summary>
    /// The returned query is not run, apart from the Count used for numberOfPages. Each criterion
    /// needs a Field whose FieldName names a property or field of T, otherwise
    /// Expression.PropertyOrField throws, and the exception is logged and rethrown.
    /// </summary>
    public static IQueryable<T> SearchAuditItems<T>(IQueryable<T> tableSearch,
        List<SearchCriteria> searches, SearchField orderByField,
        bool orderAscending, int pageSize, int pageNumber, out int numberOfPages) where T : class
    {
        try
        {
            // Stays 1 when pageSize is zero or negative, because no paging is applied then.
            numberOfPages = 1;
            Expression? predExpr = null;

            // One parameter is shared by every comparison, the filter lambda and the ordering
            // lambda, so they all refer to the same row.
            ParameterExpression pe = Expression.Parameter(typeof(T), "expr");

            foreach (var crit in searches)
            {
                Expression? propertyOrField = null;
                Expression? constant = null;
                Expression? optionCompare = null;
                Expression? propertyOrFieldConv = null;
                propertyOrField = Expression.PropertyOrField(pe, crit.Field.FieldName);

                // The Value getter returns a UTC-stored DateTime converted to local time, so
                // ToUniversalTime restores the stored UTC instant before the comparison is built.
                if (crit.Value is DateTime && crit.Field.PerformUTCDataConversion)
                {
                    constant = GenerateDateTimeConstantExpression(((DateTime)crit.Value).ToUniversalTime());
                }
                else if (crit.Value is DateTime)
                {
                    // With UTC conversion turned off the DateTime is used exactly as it was set.
                    constant = GenerateDateTimeConstantExpression((DateTime)crit.Value);
                }
                else if(crit.Value != null && crit.Field.FieldDataType == FieldDataType.Guid 
                    && crit.Value is not Guid && crit.Value is not List<Guid> && crit.Value is not List<Guid?>)
                {
                    //If we are searching by guid, check that the value being passed in is in Guid format, otherwise search on new unique guid. This is needed atm for op_auditconfigproducedtasks.src_id endorsement field
                    if (!Guid.TryParse(crit.Value.ToString()!, out Guid guidSearch))
                    {
                        // Text that does not parse as a Guid is replaced by a new random Guid,
                        // which in practice matches no row, so a value such as "abc" on a Guid
                        // field gives an empty result instead of an error.
                        guidSearch = Guid.NewGuid();
                    };

                    // The parsed Guid becomes the constant, so a Guid given as text is compared
                    // with the member as a real Guid.
                    constant = Expression.Constant(guidSearch);
                }
                else if(crit is { Value: { }, Field.FieldDataType: FieldDataType.Integer, Value: long })
                {
                    // A long on an Integer field is narrowed to int to match the member, which is
                    // converted to int below; a value outside the int range throws
                    // OverflowException, which is logged and rethrown.
                    constant = Expression.Constant(Convert.ToInt32(crit.Value));
                }
                else
                {
                    // Everything else, including strings and the lists used by IsInList, becomes a
                    // constant of its runtime type; a null Value gives an object-typed null
                    // constant.
                    constant = Expression.Constant(crit.Value);
                }

                // The member is converted to the constant's type, because Expression.Equal and the
                // other binary factories throw when the two operand types differ.
                switch (crit.Field.FieldDataType)
                {
                    case FieldDataType.DateTime:
                        propertyOrFieldConv = Expression.Convert(propertyOrField, typeof(DateTime));
                        break;
                    case FieldDataType.Integer:
                        propertyOrFieldConv = Expression.Convert(propertyOrField, typeof(int));
                        break;
                    case FieldDataType.Guid:
                        // A null value or a List<Guid?> needs the member as Guid?, so that it can
                        // be compared with null or passed to List<Guid?>.Contains.
                        if(crit.Value == null || crit.Value is List<Guid?>)
                        {
                            //this is needed when checking if the value is empty
                            //Must be nullable in case it throws an error on conversion
                            propertyOrFieldConv = Expression.Convert(propertyOrField, typeof(Guid?));
                            if (crit.Value == null)
                            {
                                // Replaces the object-typed null built above with a Guid?-typed
                                // null, so EqualTo or NotEqualTo against an empty Guid builds with
                                // matching types.
                                constant = Expression.Constant(null, typeof(Guid?));
                            }
                        }
                        else
                        {
                            propertyOrFieldConv = Expression.Convert(propertyOrField, typeof(Guid));
                        }

                        break;
                    default:
                        // Strings and other types are not converted, so the member's own type has
                        // to match the constant's type.
                        propertyOrFieldConv = propertyOrField;
                        break;
                }

                switch (crit.Operator)
                {
                    case ExpressionOperator.EqualTo:
                        optionCompare = Expression.Equal(propertyOrFieldConv, constant);
                        break;
                    case ExpressionOperator.LessThan:
                        optionCompare = Expression.LessThan(propertyOrFieldConv, constant);
                        break;
                    case ExpressionOperator.LessThanOrEqualTo:
                        optionCompare = Expression.LessThanOrEqual(propertyOrFieldConv, constant);
                        break;
                    case ExpressionOperator.MoreThan:
                        optionCompare = Expression.GreaterThan(propertyOrFieldConv, constant);
                        break;
                    case ExpressionOperator.MoreThanOrEqualTo:
                        optionCompare = Expression.GreaterThanOrEqual(propertyOrFieldConv, constant);
                        break;
                    case ExpressionOperator.NotEqualTo:
                        optionCompare = Expression.NotEqual(propertyOrFieldConv, constant);
                        break;
                    case ExpressionOperator.Contains:
                        Expression[] argsContains = [constant];
                        // Builds member.Contains(value) through string.Contains(string), so the
                        // member and the value must both be strings.
                        optionCompare = Expression.Call(propertyOrFieldConv, typeof(string).GetMethod("Contains", [typeof(string)])!, argsContains);
                        break;
                    case ExpressionOperator.IsInList:
                        // For IsInList the list is the call target and the member is the argument,
                        // giving list.Contains(member).
                        Expression[] argsIsInList = [propertyOrFieldConv];
                        if (crit.Field.FieldDataType == FieldDataType.String)
                        {
                            // A List<string> set as Value is held in separate list storage and
                            // returned as is by the getter, matching List<string>.Contains.
                            optionCompare = Expression.Call(constant, typeof(List<string>).GetMethod("Contains")!, argsIsInList);
                        }
                        else if (crit.Field.FieldDataType == FieldDataType.Integer)
                        {
                            optionCompare = Expression.Call(constant, typeof(List<int>).GetMethod("Contains")!, argsIsInList);
                        }
                        else if (crit.Field.FieldDataType == FieldDataType.Guid)
                        {
                            // The Contains overload must match the list's element type: a
                            // List<Guid?> pairs with the Guid? conversion chosen above, and a
                            // List<Guid> with the plain Guid one.
                            if (crit.Value is List<Guid?>)
                            {
                                optionCompare = Expression.Call(constant, typeof(List<Guid?>).GetMethod("Contains")!, argsIsInList);
                            }
                            else
                            {
                                optionCompare = Expression.Call(constant, typeof(List<Guid>).GetMethod("Contains")!, argsIsInList);
                            }
                        }
                        else
                        {
                            optionCompare = null;
                        }

                        break;

                    default:
                        optionCompare = null;
                        break;
                }

                if (predExpr == null)
                {
                    predExpr = optionCompare;
                }
                else
                {
                    // Each further comparison is joined with AndAlso, so a row must meet every
                    // criterion; criteria A, B and C give (A && B) && C.
                    predExpr = Expression.AndAlso(predExpr, optionCompare);
                }
            }

            IQueryable<T>? ret = null;
            if (predExpr == null)
            {
                // With no criteria every row is returned unfiltered.
                ret = tableSearch.Select(expr => expr);
            }
            else
            {
                // Wraps the combined predicate in a lambda over the shared parameter so that Where
                // can take it.
                Expression<Func<T, bool>> finalExpr = Expression.Lambda<Func<T, bool>>(predExpr, pe);
                ret = tableSearch.Where(finalExpr);
            }

            ///Create expression for ordering
            var propertyOrFieldOrder = Expression.PropertyOrField(pe, orderByField.FieldName);

            Expression propertyOrFieldOrderConv = null!;
            // The key type of the ordering lambda must equal the member's converted type, so each
            // data type gets its own OrderBy branch.
            switch (orderByField.FieldDataType)
            {
                case FieldDataType.DateTime:
                    propertyOrFieldOrderConv = Expression.Convert(propertyOrFieldOrder, typeof(DateTime));
                    if (orderAscending)
                    {
                        ret = ret.OrderBy(Expression.Lambda<Func<T, DateTime>>(propertyOrFieldOrderConv, pe));
                    }
                    else
                    {
                        ret = ret.OrderByDescending(Expression.Lambda<Func<T, DateTime>>(propertyOrFieldOrderConv, pe));
                    }
                    break;
                case FieldDataType.Integer:
                    propertyOrFieldOrderConv = Expression.Convert(propertyOrFieldOrder, typeof(int));
                    if (orderAscending)
                    {
                        ret = ret.OrderBy(Expression.Lambda<Func<T, int>>(propertyOrFieldOrderConv, pe));
                    }
                    else
                    {
                        ret = ret.OrderByDescending(Expression.Lambda<Func<T, int>>(propertyOrFieldOrderConv, pe));
                    }
                    break;
                case FieldDataType.Guid:
                    //Guid Key's are database generated and therefore should never be null
                    propertyOrFieldOrderConv = Expression.Convert(propertyOrFieldOrder, typeof(Guid));
                    if (orderAscending)
                    {
                        ret = ret.OrderBy(Expression.Lambda<Func<T, Guid>>(propertyOrFieldOrderConv, pe));
                    }
                    else
                    {
                        ret = ret.OrderByDescending(Expression.Lambda<Func<T, Guid>>(propertyOrFieldOrderConv, pe));
                    }
                    break;
                default:
                    // All other data types, string included, are ordered through a Func<T,
                    // string>, so the member must be a string.
                    propertyOrFieldOrderConv = propertyOrFieldOrder;
                    if (orderAscending)
                    {
                        ret = ret.OrderBy(Expression.Lambda<Func<T, string>>(propertyOrFieldOrderConv, pe));
                    }
                    else
                    {
                        ret = ret.OrderByDescending(Expression.Lambda<Func<T, string>>(propertyOrFieldOrderConv, pe));
                    }
                    break;
            }

            //Create Expression for paging
            if (pageSize > 0)
            {
                // Count runs the filtered query before Skip and Take are added, so it covers every
                // matching row; it is held as a double so that the division below is not integer
                // division.
                double retCount = ret.Count();
                // For example, 45 matching rows with pageSize 20 give Ceiling(2.25) = 3 pages.
                numberOfPages = (int)Math.Ceiling(retCount / pageSize);

                if (pageNumber > 1)
                {
                    // Pages are 1-based: pageNumber 3 with pageSize 20 skips 40 rows, and a
                    // pageNumber of 1 or less skips none.
                    ret = ret.Skip((pageNumber - 1) * pageSize);
                }
                ret = ret.Take(pageSize);
            }

            return ret;
        }
        catch (Exception ex)
        {
            // The exception is logged and then rethrown with its original stack trace.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Returns the body of a lambda that returns date, which reads the captured variable instead of
    /// being a ConstantExpression; this is the same shape a local DateTime referenced in a
    /// hand-written query lambda has.
    /// </summary>
    private static Expression GenerateDateTimeConstantExpression(DateTime date)
    {
        Expression<Func<DateTime>> lambda = () => date;
        var body = lambda.Body;
        return body;
    }
}
