/*
 * Handles large IsInList criteria by splitting each list of more than 500 entries into chunks of
 * at most 500, running one SearchAuditItems query for each combination of chunks and merging the
 * results in memory. Each combination holds every criterion that was not split plus one chunk from
 * each split criterion, so lists of 1200 and 700 entries give 3 × 2 = 6 queries. The merged rows
 * are ordered and paged again with LINQ to Objects, and numberOfPages then only shows whether a
 * further page exists. When no list is over the limit the call goes straight to SearchAuditItems.
 */
using System.Linq.Expressions;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Shared;

public static partial class TableSearchHelper
{
	public static IQueryable<T> SearchItemsWithLargeInLists<T>(IQueryable<T> tableSearch,
		List<SearchCriteria> searches, SearchField orderByField,
		bool orderAscending, int pageSize, int pageNumber, out int numberOfPages) where T : class
	{
		try
		{
			List<List<SearchCriteria>> collectionOfCriteria = [];
			numberOfPages = 1;
			// The largest list sent in a single query; twice this value also caps the rows fetched
			// by each sub-query.
			int contSplitSize = 500;

			List<SearchCriteria> remainingSearches = [];

			///Manage restriction on too many IsInList Operations, when they are not of the same set.
			foreach (var search in searches)
			{
				// Only IsInList criteria with a value and a field can be split, and only when the
				// list is a List<Guid>, List<int> or List<string> matching the field's data type;
				// other lists, such as List<Guid?>, are kept whole.
				if ((search.Operator == ExpressionOperator.IsInList) && search.Value != null && search.Field != null)
				{
					if (search.Field.FieldDataType == FieldDataType.Guid && search.Value is List<Guid> guids)
					{
						if (guids.Count > contSplitSize)
						{
							// continue keeps the split criterion out of remainingSearches, because
							// its chunks take its place in every combination.
							SplitListCriteria<Guid>(collectionOfCriteria, search, contSplitSize);
							continue;
						}
					}
					else if (search.Field.FieldDataType == FieldDataType.Integer && search.Value is List<int> ints)
					{
						if (ints.Count > contSplitSize)
						{
							SplitListCriteria<int>(collectionOfCriteria, search, contSplitSize);
							continue;
						}
					}
					else if (search.Field.FieldDataType == FieldDataType.String && search.Value is List<string> strings)
					{
						if (strings.Count > contSplitSize)
						{
							SplitListCriteria<string>(collectionOfCriteria, search, contSplitSize);
							continue;
						}
					}

					// Lists of 500 entries or fewer stay as normal criteria.
					remainingSearches.Add(search);
				}
				else
				{
					remainingSearches.Add(search);
				}
			}

			if (collectionOfCriteria.Any())
			{
				//The new search criteria that will be performed
				List<List<SearchCriteria>> searchCriteria = [];

				//Get All Possible Combinations of the search
				foreach (var critList in collectionOfCriteria)
				{
					// The first split criterion seeds the combinations: one list per chunk, each
					// starting with all the criteria that were not split.
					if (!searchCriteria.Any())
					{
						foreach (var critToInject in critList)
						{
							List<SearchCriteria> rListCriteria = new();
							rListCriteria.AddRange(remainingSearches);
							rListCriteria.Add(critToInject);

							searchCriteria.Add(rListCriteria);
						}

						continue;
					}

					// Each further split criterion multiplies the number of combinations by its
					// chunk count, adding one of its chunks to a copy of every existing
					// combination.
					List<List<SearchCriteria>> llch = searchCriteria;
					searchCriteria = [];

					foreach (var crList in llch)
					{
						foreach (var critToInject in critList)
						{
							List<SearchCriteria> rListCriteria = new();
							rListCriteria.AddRange(crList);
							rListCriteria.Add(critToInject);

							searchCriteria.Add(rListCriteria);
						}
					}
				}

				// Each sub-query is read from its first page with enough rows to cover the
				// requested page plus one, because it is not known which sub-query supplies the
				// rows of that page; pageNumber 3 with pageSize 20 fetches 61 rows per sub-query.
				int newPageSize = pageSize;
				if (pageSize > 0)
				{
					///An arbitrary high number, because we will not know which dataset the lines come from.
					newPageSize = (pageNumber * pageSize) + 1;

					///We don't want the page size to go above 1000, as we can be combining multiple searches,
					///which might have the same IDs, otherwise we will return too many records.
					if (newPageSize > contSplitSize * 2)
					{
						// For example, pageNumber 60 with pageSize 20 would ask for 1201 rows and
						// is held to 1000.
						newPageSize = contSplitSize * 2;
					}
				}

				List<T> totalResults = new();

				foreach (var critList in searchCriteria)
				{
					// Each ToList runs its query at once and the rows of all combinations are
					// concatenated; the numberOfPages set by the sub-queries is overwritten below
					// when paging applies.
					totalResults.AddRange(SearchAuditItems(tableSearch,
						critList, orderByField, orderAscending, newPageSize, 1, out numberOfPages).ToList());
				}

				// From here on the results are an in-memory sequence, so ordering and paging run
				// in LINQ to Objects.
				IQueryable<T> retQ = totalResults.AsQueryable();

				///Create expression for ordering
				ParameterExpression pe = Expression.Parameter(typeof(T), "expr");
				var propertyOrFieldOrder = Expression.PropertyOrField(pe, orderByField.FieldName);

				Expression propertyOrFieldOrderConv;
				switch (orderByField.FieldDataType)
				{
					case FieldDataType.DateTime:
						propertyOrFieldOrderConv = Expression.Convert(propertyOrFieldOrder, typeof(DateTime));
						if (orderAscending)
						{
							retQ = retQ.OrderBy(Expression.Lambda<Func<T, DateTime>>(propertyOrFieldOrderConv, pe));
						}
						else
						{
							retQ = retQ.OrderByDescending(Expression.Lambda<Func<T, DateTime>>(propertyOrFieldOrderConv, pe));
						}
						break;
					case FieldDataType.Integer:
						propertyOrFieldOrderConv = Expression.Convert(propertyOrFieldOrder, typeof(int));
						if (orderAscending)
						{
							retQ = retQ.OrderBy(Expression.Lambda<Func<T, int>>(propertyOrFieldOrderConv, pe));
						}
						else
						{
							retQ = retQ.OrderByDescending(Expression.Lambda<Func<T, int>>(propertyOrFieldOrderConv, pe));
						}
						break;
					// Other field types, including Guid and string, are ordered through an object lambda.
					default:
						// Boxing to object lets one lambda type cover every remaining member type,
						// and the default object comparer then orders the boxed values through
						// their IComparable implementation.
						propertyOrFieldOrderConv = Expression.Convert(propertyOrFieldOrder, typeof(object));
						if (orderAscending)
						{
							retQ = retQ.OrderBy(Expression.Lambda<Func<T, object>>(propertyOrFieldOrderConv, pe));
						}
						else
						{
							retQ = retQ.OrderByDescending(Expression.Lambda<Func<T, object>>(propertyOrFieldOrderConv, pe));
						}
						break;
				}

				//Create Expression for paging
				if (pageSize > 0)
				{
					double retCount = retQ.Count();
					// Reports at most one page past the current one: 41 rows with pageNumber 2 and
					// pageSize 20 give 3, while exactly 40 rows give 2.
					if (retCount > (pageNumber * pageSize))
					{
						numberOfPages = pageNumber + 1;
					}
					else
					{
						numberOfPages = pageNumber;
					}

					if (pageNumber <= 1)
					{
						retQ = retQ.Take(pageSize);
					}
					else
					{
						// Uses the same 1-based paging as SearchAuditItems, applied to the merged
						// list.
						retQ = retQ.Skip((pageNumber - 1) * pageSize).Take(pageSize);
					}
				}

				return retQ;
			}
			else
			{
				///Normal search.

				return SearchAuditItems(tableSearch,
					searches, orderByField, orderAscending, pageSize, pageNumber, out numberOfPages);
			}
		}
		catch (Exception ex)
		{
			LoggerHelper.HandleException(ex, "Business Error");
			throw;
		}
	}

	/// <summary>
	/// Adds to collectionOfCriteria one list of new criteria, each with the original Field and
	/// Operator and a slice of at most contSplit values in their original order; 1200 values with
	/// contSplit 500 give slices of 500, 500 and 200. It returns true whenever it does not throw.
	/// </summary>
	private static bool SplitListCriteria<T>(List<List<SearchCriteria>> collectionOfCriteria, SearchCriteria crit,
		int contSplit)
	{
		try
		{
			List<SearchCriteria> newCriteria = [];

			// Works on a copy, so RemoveRange and Clear do not consume the list held by the
			// original criterion.
			List<T> remainingValues = ((List<T>)crit.Value!).ToList();
			while (remainingValues.Any())
			{
				List<T> newValueList;
				// A remainder smaller than contSplit is taken whole; otherwise the first contSplit
				// values are moved out, so a remainder of exactly contSplit also ends the loop.
				if (remainingValues.Count < contSplit)
				{
					newValueList = remainingValues.ToList();
					remainingValues.Clear();
				}
				else
				{
					newValueList = remainingValues.Take(contSplit).ToList();
					remainingValues.RemoveRange(0, contSplit);
				}

				newCriteria.Add(new SearchCriteria()
				{
					Field = crit.Field,
					Operator = crit.Operator,
					Value = newValueList
				});
			}

			collectionOfCriteria.Add(newCriteria);
		}
		catch (Exception ex)
		{
			LoggerHelper.HandleException(ex, "Business Error");
			throw;
		}

		return true;
	}
}
