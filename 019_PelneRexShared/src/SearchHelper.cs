/*
 * Finds a SearchField by a case-insensitive match on FieldName and returns null when none matches;
 * any exception, such as one from a null list, is wrapped in a PelneRexException.
 */
using PelneRex.Shared.Exceptions;

namespace PelneRex.Shared;

public static class SearchHelper
{
    public static SearchField GetSearchField(this List<SearchField> fields, string fieldName)
    {
        try
        {
            var result = fields.Where(
                field => string.Equals(field.FieldName, fieldName, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();

            return result!;
        }
        catch (Exception ex)
        {
            throw PelneRexException.FailedToGetTheFieldFromTheListOfFieldsProvided(ex, fieldName);
        }
    }
}
