using static PelneRex.Plugins.Globalization.Shared;
using PelneRex.Shared;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.Serialization;
using System.Globalization;

namespace PelneRex.Azure.Execution.AzureSQLDatabase
{
    /// <summary>
    /// Mechanism to generate various types of SQL code based for Azure SQL Database
    /// </summary>
    [Serializable()]
    public class QueryGeneratorAzureSQLDatabase
        : QueryGeneratorSQLBase
    {
        /// <inheritdoc />
        public override QueryFunctionCollection GetFunctions(System.Globalization.CultureInfo cultureInfo)
        {
            try
            {
                // Each template numbers its placeholders in the order of the arguments' Index
                // values, so an argument's Index must match its placeholder number.
                var queryTransformFunctions = new QueryFunctionCollection();
                // LEN ignores trailing blanks, so LEN('ab  ') returns 2. Leading blanks are still
                // counted.
                queryTransformFunctions.Add(new QueryFunction(Length, "LEN({0})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.String, Description = StringToBeEvaluated } }, ColumnDataType.Int32, QueryFunction.FunctionType.Text) { Description = ReturnsNumberOfCharactersRatherThanNumberOfBytesOfGivenStringExpressionExcludingTrailingBlanks });
                queryTransformFunctions.Add(new QueryFunction(Left, "LEFT({0},{1})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.String, Description = StringToTruncate }, new QueryFunction.FunctionArgument() { Index = 1, DataType = ColumnDataType.Int32, Description = NumberOfCharactersToReturn, IsDefaultAttribute = false } }, ColumnDataType.String, QueryFunction.FunctionType.Text) { Description = ReturnsTheLeftPartOfACharacterStringWithTheSpecifiedNumberOfCharacters });
                queryTransformFunctions.Add(new QueryFunction(Right, "RIGHT({0},{1})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.String, Description = StringToTruncate }, new QueryFunction.FunctionArgument() { Index = 1, DataType = ColumnDataType.Int32, Description = NumberOfCharactersToReturn, IsDefaultAttribute = false } }, ColumnDataType.String, QueryFunction.FunctionType.Text) { Description = ReturnsTheRightPartOfACharacterStringWithTheSpecifiedNumberOfCharacters });
                queryTransformFunctions.Add(new QueryFunction(LowerCase, "LOWER({0})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.String, Description = StringToBeLowerCased } }, ColumnDataType.String, QueryFunction.FunctionType.Text) { Description = ReturnsCharacterExpressionAfterConvertingUpperCaseCharacterDataToLowerCase });
                queryTransformFunctions.Add(new QueryFunction(UpperCase, "UPPER({0})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.String, Description = StringToBeLowerCased } }, ColumnDataType.String, QueryFunction.FunctionType.Text) { Description = ReturnsCharacterExpressionAfterConvertingLowerCaseCharacterDataToUpperCase });
                queryTransformFunctions.Add(new QueryFunction(ReverseString, "REVERSE({0})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.String, Description = StringToBeReversed } }, ColumnDataType.String, QueryFunction.FunctionType.Text) { Description = StringReverserDescription });
                // DIFFERENCE compares the SOUNDEX codes of the two strings and returns 0 to 4,
                // where 4 means the codes match most closely.
                queryTransformFunctions.Add(new QueryFunction(Difference, "DIFFERENCE({0},{1})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.String, Description = TheFirstStringToCompare }, new QueryFunction.FunctionArgument() { Index = 1, DataType = ColumnDataType.String, Description = TheSecondStringToCompare } }, ColumnDataType.Int32, QueryFunction.FunctionType.Text) { Description = ReturnsTheDifferenceBetweenTheSOUNDEXValuesOfTwoCharacterExpressionsAsAnInteger });
                queryTransformFunctions.Add(new QueryFunction(LeftTrim, "LTRIM({0})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.String, Description = StringToBeTrimmed } }, ColumnDataType.String, QueryFunction.FunctionType.Text) { Description = ReturnsCharacterExpressionAfterRemovingLeadingBlanks });
                queryTransformFunctions.Add(new QueryFunction(RightTrim, "RTRIM({0})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.String, Description = StringToBeTrimmed } }, ColumnDataType.String, QueryFunction.FunctionType.Text) { Description = ReturnsCharacterStringAfterTruncatingAllTrailingBlanks });
                // The start position is 1-based in T-SQL, so SUBSTRING('abcdef',2,3) returns
                // 'bcd'.
                queryTransformFunctions.Add(new QueryFunction(Substring, "SUBSTRING({0},{1},{2})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.String, Description = StringToReturnPartOf }, new QueryFunction.FunctionArgument() { Index = 1, DataType = ColumnDataType.Int32, Description = StartPositionWithinString, IsDefaultAttribute = false }, new QueryFunction.FunctionArgument() { Index = 2, DataType = ColumnDataType.Int32, Description = NumberOfCharactersToReturn, IsDefaultAttribute = false } }, ColumnDataType.String, QueryFunction.FunctionType.Text) { Description = ReturnsPartOfCharacterBinaryTextOrImageExpression });
                // STUFF deletes characters from a 1-based start position and inserts the new text
                // in their place. For example, STUFF('abcdef',2,3,'XY') returns 'aXYef'. It is
                // offered under the Replace name because it replaces characters by position rather
                // than by searching for a substring.
                queryTransformFunctions.Add(new QueryFunction(Replace, "STUFF({0},{1},{2},{3})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.String, Description = StringToReplacePartOf }, new QueryFunction.FunctionArgument() { Index = 1, DataType = ColumnDataType.Int32, Description = StartPositionForTheDeletionAndInsertion, IsDefaultAttribute = false }, new QueryFunction.FunctionArgument() { Index = 2, DataType = ColumnDataType.Int32, Description = NumberOfCharactersToDelete, IsDefaultAttribute = false }, new QueryFunction.FunctionArgument() { Index = 3, DataType = ColumnDataType.String, Description = StringToInsert } }, ColumnDataType.String, QueryFunction.FunctionType.Text) { Description = DeletesSpecifiedLengthOfCharactersAndInsertsAnotherSetOfCharactersAtASpecifiedStartingPoint });
                // The T-SQL + operator joins strings, and with the usual session settings the
                // whole result is NULL if any operand is NULL. The 3-, 4- and 5-string entries
                // below follow the same pattern, with one extra placeholder each.
                queryTransformFunctions.Add(new QueryFunction(StringConcatenation2Strings, "{0}+{1}", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.String, Description = String1, IsDefaultAttribute = true }, new QueryFunction.FunctionArgument() { Index = 1, DataType = ColumnDataType.String, Description = String2, IsDefaultAttribute = true } }, ColumnDataType.String, QueryFunction.FunctionType.Text) { Description = ConcatenatesTwoStringValues });
                queryTransformFunctions.Add(new QueryFunction(StringConcatenation3Strings, "{0}+{1}+{2}", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.String, Description = String1, IsDefaultAttribute = true }, new QueryFunction.FunctionArgument() { Index = 1, DataType = ColumnDataType.String, Description = String2, IsDefaultAttribute = true }, new QueryFunction.FunctionArgument() { Index = 2, DataType = ColumnDataType.String, Description = String3, IsDefaultAttribute = true } }, ColumnDataType.String, QueryFunction.FunctionType.Text) { Description = ConcatenatesThreeStringValues });
                queryTransformFunctions.Add(new QueryFunction(StringConcatenation4Strings, "{0}+{1}+{2}+{3}", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.String, Description = String1, IsDefaultAttribute = true }, new QueryFunction.FunctionArgument() { Index = 1, DataType = ColumnDataType.String, Description = String2, IsDefaultAttribute = true }, new QueryFunction.FunctionArgument() { Index = 2, DataType = ColumnDataType.String, Description = String3, IsDefaultAttribute = true }, new QueryFunction.FunctionArgument() { Index = 3, DataType = ColumnDataType.String, Description = String4, IsDefaultAttribute = true } }, ColumnDataType.String, QueryFunction.FunctionType.Text) { Description = ConcatenatesFourStringValues });
                queryTransformFunctions.Add(new QueryFunction(StringConcatenation5Strings, "{0}+{1}+{2}+{3}+{4}", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.String, Description = String1, IsDefaultAttribute = true }, new QueryFunction.FunctionArgument() { Index = 1, DataType = ColumnDataType.String, Description = String2, IsDefaultAttribute = true }, new QueryFunction.FunctionArgument() { Index = 2, DataType = ColumnDataType.String, Description = String3, IsDefaultAttribute = true }, new QueryFunction.FunctionArgument() { Index = 3, DataType = ColumnDataType.String, Description = String4, IsDefaultAttribute = true }, new QueryFunction.FunctionArgument() { Index = 4, DataType = ColumnDataType.String, Description = String5, IsDefaultAttribute = true } }, ColumnDataType.String, QueryFunction.FunctionType.Text) { Description = ConcatenatesFiveStringValues });
                // Argument 0 is flagged as an SQL keyword and offers only the preset date-part
                // keywords, so the chosen keyword fills {0} rather than a typed value. The fixed
                // ID gives this entry the same identity on every call, so keep it unchanged.
                queryTransformFunctions.Add(new QueryFunction(DateAdd, "DATEADD({0},{1},{2})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, IsSQLKeyWord = true, DataType = ColumnDataType.Time, Description = PartOfDateToWhichAnIntegerNumberIsAdded, IsDefaultAttribute = false, PredefinedValues = QueryGeneratorSQLBase.TSQLDatePartKeywords, PredefinedValueDisplayNames = QueryGeneratorSQLBase.TSQLDatePartDisplayNames }, new QueryFunction.FunctionArgument() { Index = 1, DataType = ColumnDataType.Int32, Description = IntegerThatIsAddedToADatepartOfDate, IsDefaultAttribute = false }, new QueryFunction.FunctionArgument() { Index = 2, DataType = ColumnDataType.DateTime, Description = AValidDate } }, ColumnDataType.DateTime, QueryFunction.FunctionType.DateAndTime) { ID = new Guid("9E418D58-EA5E-4667-9F54-51A93A00C3AF"), Description = ReturnsNewDatetimeValueBasedOnAddingAnIntervalToTheSpecifiedDate });
                // DATEDIFF counts boundaries crossed, not elapsed time. With the year date part,
                // two dates one day apart on either side of New Year give 1, while two dates
                // almost a year apart inside the same year give 0. Like DATEADD, the entry has a
                // fixed ID and a keyword-only first argument, taken from the DATEDIFF keyword list
                // rather than the DATEPART one.
                queryTransformFunctions.Add(new QueryFunction(DateDifference, "DATEDIFF({0},{1},{2})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, IsSQLKeyWord = true, DataType = ColumnDataType.Time, Description = PartOfTheStartDateAndEndDateThatSpecifiesTheTypeOfBoundaryCrossed, IsDefaultAttribute = false, PredefinedValues = QueryGeneratorSQLBase.TSQLDateDiffKeywords, PredefinedValueDisplayNames = QueryGeneratorSQLBase.TSQLDateDiffDisplayNames }, new QueryFunction.FunctionArgument() { Index = 1, DataType = ColumnDataType.DateTime, Description = StartDate }, new QueryFunction.FunctionArgument() { Index = 2, DataType = ColumnDataType.DateTime, Description = EndDate } }, ColumnDataType.Int32, QueryFunction.FunctionType.DateAndTime) { ID = new Guid("5BD5960F-17FE-486E-A4F7-230BAB15080C"), Description = ReturnsTheNumberOfDateAndTimeBoundariesCrossedBetweenTwoSpecifiedDates });
                // This entry reuses the DATEADD keyword list for its date part. Unlike DATEADD and
                // DATEDIFF, it has no fixed ID.
                queryTransformFunctions.Add(new QueryFunction(DatePartLowerCase, "DATEPART({0},{1})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, IsSQLKeyWord = true, DataType = ColumnDataType.String, Description = PartOfDateADateOrTimeValueForWhichAnIntegerWillBeReturned, IsDefaultAttribute = false, PredefinedValues = QueryGeneratorSQLBase.TSQLDatePartKeywords, PredefinedValueDisplayNames = QueryGeneratorSQLBase.TSQLDatePartDisplayNames }, new QueryFunction.FunctionArgument() { Index = 1, DataType = ColumnDataType.DateTime, Description = AValidDate } }, ColumnDataType.Int32, QueryFunction.FunctionType.DateAndTime) { Description = ReturnsAnIntegerRepresentingSpecifiedDatepartOfSpecifiedDate });
                queryTransformFunctions.Add(new QueryFunction(Day, "DAY({0})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.DateTime, Description = AValidDate } }, ColumnDataType.Int32, QueryFunction.FunctionType.DateAndTime) { Description = ReturnsAnIntegerRepresentingDayDatepartOfSpecifiedDate });
                queryTransformFunctions.Add(new QueryFunction(Month, "MONTH({0})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.DateTime, Description = AValidDate } }, ColumnDataType.Int32, QueryFunction.FunctionType.DateAndTime) { Description = ReturnsIntegerRepresentingMonthDatepartOfSpecifiedDate });
                queryTransformFunctions.Add(new QueryFunction(Year, "YEAR({0})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.DateTime, Description = AValidDate } }, ColumnDataType.Int32, QueryFunction.FunctionType.DateAndTime) { Description = ReturnsIntegerRepresentingTheYearDatepartOfSpecifiedDate });
                // CONVERT to NVARCHAR without a length uses the T-SQL default length of 30
                // characters. The style code in argument 1 is a keyword chosen from the preset
                // style codes and sets the text layout of the date.
                queryTransformFunctions.Add(new QueryFunction(ConvertToString, "CONVERT(NVARCHAR,{0},{1})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.DateTime, Description = ValueToBeConvertedToString, IsDefaultAttribute = true }, new QueryFunction.FunctionArgument() { Index = 1, IsSQLKeyWord = true, DataType = ColumnDataType.Int32, Description = SQLServerFormatCodeToBeApplied, IsDefaultAttribute = false, PredefinedValues = QueryGeneratorSQLBase.TSQLConvertDateStyleCodes, PredefinedValueDisplayNames = QueryGeneratorSQLBase.TSQLConvertDateStyleDisplayNames } }, ColumnDataType.String, QueryFunction.FunctionType.DateAndTime) { Description = ConvertsDateOrDatetimeValueIntoAStringInAccordanceWithSpecifiedFormat });
                queryTransformFunctions.Add(new QueryFunction(Absolute, "ABS({0})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.Float, Description = ANumericalValue } }, ColumnDataType.Float, QueryFunction.FunctionType.Maths) { Description = ReturnsAbsolutePositiveValueOfGivenNumericExpression });
                queryTransformFunctions.Add(new QueryFunction(Exponential, "EXP({0})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.Float, Description = ANumericalValue } }, ColumnDataType.Float, QueryFunction.FunctionType.Maths) { Description = ReturnsExponentialValueOfGivenFloatExpression });
                queryTransformFunctions.Add(new QueryFunction(Ceiling, "CEILING({0})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.Float, Description = ANumericalValue } }, ColumnDataType.Int32, QueryFunction.FunctionType.Maths) { Description = ReturnsSmallestIntegerGreaterThanOrEqualToTheGivenNumericExpression });
                queryTransformFunctions.Add(new QueryFunction(Floor, "FLOOR({0})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.Float, Description = ANumericalValue } }, ColumnDataType.Int32, QueryFunction.FunctionType.Maths) { Description = ReturnsLargestIntegerLessThanOrEqualToGivenNumericExpression });
                // The generated expression yields a floating-point value from the minimum up to,
                // but not including, minimum plus range, because RAND() returns a value from 0 up
                // to, but not including, 1. For example, minimum 10 and range 5 give values from
                // 10.0 up to just under 15.0. The parentheses keep the sum together when the
                // expression is embedded in a larger one.
                queryTransformFunctions.Add(new QueryFunction(PelneRex.Plugins.Globalization.Shared.Random, "({0} + RAND() * {1})", new List<QueryFunction.FunctionArgument> { new QueryFunction.FunctionArgument() { Index = 0, DataType = ColumnDataType.Int32, Description = MinimumValue, IsDefaultAttribute = false }, new QueryFunction.FunctionArgument() { Index = 1, DataType = ColumnDataType.Int32, Description = PelneRex.Plugins.Globalization.Shared.Range, IsDefaultAttribute = false } }, ColumnDataType.Float, QueryFunction.FunctionType.Maths) { Description = ReturnsRandomIntegerValue });
                // The collection carries a fixed timestamp rather than the build time, so it stays
                // the same on every call.
                queryTransformFunctions.LastUpdated = new DateTime(2026, 8, 4, 23, 0, 0);
                return queryTransformFunctions;
            }
            catch (Exception ex)
            {
                // The exception is logged here, and the bare throw then rethrows it with its
                // original stack trace, so callers still see the failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
