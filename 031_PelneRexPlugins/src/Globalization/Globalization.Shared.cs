namespace PelneRex.Plugins.Globalization
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Shared {
        
        /// <summary>
        ///   Looks up a localized string similar to Returns position of the first occurence of substring in given string. .
        /// </summary>
        public static string ReturnsPositionOfTheFirstOccurenceOfSubstrInString {
            get {
                // The key string must match the resource entry name exactly, including case.
                // ResourceManager.GetString returns null for a key it cannot find, so a renamed
                // entry shows up as a null help text rather than a compile error.
                return ResourceManager.GetString("ReturnsPositionOfTheFirstOccurenceOfSubstrInString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns raised to power of B..
        /// </summary>
        public static string ReturnsRaisedToPowerOfB {
            get {
                // Each get performs a fresh lookup and caches nothing here. If resourceCulture
                // changes between two reads, the two reads can return texts in different
                // languages.
                return ResourceManager.GetString("ReturnsRaisedToPowerOfB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns raised to the power of the specified number..
        /// </summary>
        public static string ReturnsRaisedToThePowerOfTheSpecifiedNumber {
            get {
                // This entry and ReturnsRaisedToPowerOfB are separate keys. Each function's help
                // can be translated on its own even when the English wording is close.
                return ResourceManager.GetString("ReturnsRaisedToThePowerOfTheSpecifiedNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns random integer value..
        /// </summary>
        public static string ReturnsRandomIntegerValue {
            get {
                // When resourceCulture is null, GetString resolves the text against the current
                // thread's UI culture. A culture with no matching entry falls back through its
                // parent cultures to the neutral resources.
                return ResourceManager.GetString("ReturnsRandomIntegerValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns random number based on the specified seed..
        /// </summary>
        public static string ReturnsRandomNumberBasedOnTheSpecifiedSeed {
            get {
                // The seeded and unseeded random-number texts live under different keys, so
                // removing one leaves the other's help intact.
                return ResourceManager.GetString("ReturnsRandomNumberBasedOnTheSpecifiedSeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns random number x bigger or equal to 0 and smaller than 1..
        /// </summary>
        public static string ReturnsRandomNumberXBiggerOrEqualTo0AndSmallerThan1 {
            get {
                // The range wording, 0 inclusive and 1 exclusive, lives only in the resource text.
                // Changing the text changes no behaviour.
                return ResourceManager.GetString("ReturnsRandomNumberXBiggerOrEqualTo0AndSmallerThan1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns replaced equivalent string..
        /// </summary>
        public static string ReturnsReplacedEquivalentString {
            get {
                return ResourceManager.GetString("ReturnsReplacedEquivalentString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns reversed text..
        /// </summary>
        public static string ReturnsReversedText {
            get {
                return ResourceManager.GetString("ReturnsReversedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns rightmost characters.
        /// </summary>
        public static string ReturnsRightmostCharacters {
            get {
                return ResourceManager.GetString("ReturnsRightmostCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns right padded string..
        /// </summary>
        public static string ReturnsRightPaddedString {
            get {
                return ResourceManager.GetString("ReturnsRightPaddedString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns smallest integer greater than or equal to the given numeric expression..
        /// </summary>
        public static string ReturnsSmallestIntegerGreaterThanOrEqualToTheGivenNumericExpression {
            get {
                return ResourceManager.GetString("ReturnsSmallestIntegerGreaterThanOrEqualToTheGivenNumericExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns smallest integer that is not less than value..
        /// </summary>
        public static string ReturnsSmallestIntegerThatIsNotLessThanValue {
            get {
                return ResourceManager.GetString("ReturnsSmallestIntegerThatIsNotLessThanValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns string in lowercase format..
        /// </summary>
        public static string ReturnsStringInLowercaseFormat {
            get {
                return ResourceManager.GetString("ReturnsStringInLowercaseFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns string in proper case format..
        /// </summary>
        public static string ReturnsStringInProperCaseFormat {
            get {
                return ResourceManager.GetString("ReturnsStringInProperCaseFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns string in uppercase format.
        /// </summary>
        public static string ReturnsStringInUppercaseFormat {
            get {
                return ResourceManager.GetString("ReturnsStringInUppercaseFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns string N with the characters in reverse order..
        /// </summary>
        public static string ReturnsStringNWithTheCharactersInReverseOrder {
            get {
                return ResourceManager.GetString("ReturnsStringNWithTheCharactersInReverseOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns string representing timestamp in the current system time zone..
        /// </summary>
        public static string ReturnsStringRepresentingTimestampInTheCurrentSystemTimeZone {
            get {
                // "Current system time zone" describes the documented function. This getter does
                // no time-zone work itself.
                return ResourceManager.GetString("ReturnsStringRepresentingTimestampInTheCurrentSystemTimeZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns string resulting from trimming spaces from left hand side..
        /// </summary>
        public static string ReturnsStringResultingFromTrimmingSpacesFromLeftHandSide {
            get {
                return ResourceManager.GetString("ReturnsStringResultingFromTrimmingSpacesFromLeftHandSide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns string resulting from trimming spaces from right hand side..
        /// </summary>
        public static string ReturnsStringResultingFromTrimmingSpacesFromRightHandSide {
            get {
                return ResourceManager.GetString("ReturnsStringResultingFromTrimmingSpacesFromRightHandSide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns string that is the concatenation of two string values..
        /// </summary>
        public static string ReturnsStringThatIsTheConcatenationOfTwoStringValues {
            get {
                return ResourceManager.GetString("ReturnsStringThatIsTheConcatenationOfTwoStringValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns string trimmed of all leading spaces..
        /// </summary>
        public static string ReturnsStringTrimmedOfAllLeadingSpaces {
            get {
                return ResourceManager.GetString("ReturnsStringTrimmedOfAllLeadingSpaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns string trimmed of all trailing spaces..
        /// </summary>
        public static string ReturnsStringTrimmedOfAllTrailingSpaces {
            get {
                return ResourceManager.GetString("ReturnsStringTrimmedOfAllTrailingSpaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns string value representing a specific length filled on the left with specific characters..
        /// </summary>
        public static string ReturnsStringValueRepresentingASpecificLengthFilledOnTheLeftWithSpecificCharacters {
            get {
                // The key is built from two literals joined at compile time. The trailing empty
                // literal adds nothing, so the lookup key equals the property name.
                return ResourceManager.GetString("ReturnsStringValueRepresentingASpecificLengthFilledOnTheLeftWithSpecificCharacters" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns string value representing specific length filled on the right with specific characters..
        /// </summary>
        public static string ReturnsStringValueRepresentingSpecificLengthFilledOnTheRightWithSpecificCharacters {
            get {
                // As with the left-padding entry, the key is split across two constant literals.
                // The concatenation happens at compile time and yields the single name stored in
                // the resources.
                return ResourceManager.GetString("ReturnsStringValueRepresentingSpecificLengthFilledOnTheRightWithSpecificCharacters" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns substring of supplied value.
        /// </summary>
        public static string ReturnsSubstringOfSuppliedValue {
            get {
                return ResourceManager.GetString("ReturnsSubstringOfSuppliedValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns substring of supplied value of position and length.
        /// </summary>
        public static string ReturnsSubstringOfSuppliedValueOfPositionAndLength {
            get {
                return ResourceManager.GetString("ReturnsSubstringOfSuppliedValueOfPositionAndLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the absolute positive value.
        /// </summary>
        public static string ReturnsTheAbsolutePositiveValue {
            get {
                return ResourceManager.GetString("ReturnsTheAbsolutePositiveValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the absolute positive value of the specified numeric expression..
        /// </summary>
        public static string ReturnsTheAbsolutePositiveValueOfTheSpecifiedNumericExpression {
            get {
                return ResourceManager.GetString("ReturnsTheAbsolutePositiveValueOfTheSpecifiedNumericExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the absolute value of an argument..
        /// </summary>
        public static string ReturnsTheAbsoluteValueOfAnArgument {
            get {
                return ResourceManager.GetString("ReturnsTheAbsoluteValueOfAnArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the absolute value of the numeric argument N..
        /// </summary>
        public static string ReturnsTheAbsoluteValueOfTheNumericArgumentN {
            get {
                return ResourceManager.GetString("ReturnsTheAbsoluteValueOfTheNumericArgumentN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the added date and time..
        /// </summary>
        public static string ReturnsTheAddedDateAndTime {
            get {
                return ResourceManager.GetString("ReturnsTheAddedDateAndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the added date or timestamp..
        /// </summary>
        public static string ReturnsTheAddedDateOrTimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheAddedDateOrTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the affected string of replacement..
        /// </summary>
        public static string ReturnsTheAffectedStringOfReplacement {
            get {
                return ResourceManager.GetString("ReturnsTheAffectedStringOfReplacement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the base 10 logarithm of an argument..
        /// </summary>
        public static string ReturnsTheBase10LogarithmOfAnArgument {
            get {
                return ResourceManager.GetString("ReturnsTheBase10LogarithmOfAnArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the ceiling value of an argument..
        /// </summary>
        public static string ReturnsTheCeilingValueOfAnArgument {
            get {
                return ResourceManager.GetString("ReturnsTheCeilingValueOfAnArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the character expression with the lowercase character data converted to uppercase..
        /// </summary>
        public static string ReturnsTheCharacterExpressionWithTheLowercaseCharacterDataConvertedToUppercase {
            get {
                return ResourceManager.GetString("ReturnsTheCharacterExpressionWithTheLowercaseCharacterDataConvertedToUppercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the character expression with the uppercase character data converted to lowercase..
        /// </summary>
        public static string ReturnsTheCharacterExpressionWithTheUppercaseCharacterDataConvertedToLowercase {
            get {
                return ResourceManager.GetString("ReturnsTheCharacterExpressionWithTheUppercaseCharacterDataConvertedToLowercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the count of units of time elapsed from start date to end date..
        /// </summary>
        public static string ReturnsTheCountOfUnitsOfTimeElapsedFromStartDateToEndDate {
            get {
                return ResourceManager.GetString("ReturnsTheCountOfUnitsOfTimeElapsedFromStartDateToEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the current date..
        /// </summary>
        public static string ReturnsTheCurrentDate {
            get {
                return ResourceManager.GetString("ReturnsTheCurrentDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the current time..
        /// </summary>
        public static string ReturnsTheCurrentTime {
            get {
                return ResourceManager.GetString("ReturnsTheCurrentTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the current timestamp..
        /// </summary>
        public static string ReturnsTheCurrentTimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheCurrentTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the date of the last day of the month..
        /// </summary>
        public static string ReturnsTheDateOfTheLastDayOfTheMonth {
            get {
                return ResourceManager.GetString("ReturnsTheDateOfTheLastDayOfTheMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the date of the next specified day of the week..
        /// </summary>
        public static string ReturnsTheDateOfTheNextSpecifiedDayOfTheWeek {
            get {
                return ResourceManager.GetString("ReturnsTheDateOfTheNextSpecifiedDayOfTheWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the datepart.
        /// </summary>
        public static string ReturnsTheDatepart {
            get {
                return ResourceManager.GetString("ReturnsTheDatepart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the date part of the given date and time expression..
        /// </summary>
        public static string ReturnsTheDatePartOfTheGivenDateAndTimeExpression {
            get {
                return ResourceManager.GetString("ReturnsTheDatePartOfTheGivenDateAndTimeExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the date part of timestamp string to date.
        /// </summary>
        public static string ReturnsTheDatePartOfTimestampStringToDate {
            get {
                return ResourceManager.GetString("ReturnsTheDatePartOfTimestampStringToDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the datetime.
        /// </summary>
        public static string ReturnsTheDatetime {
            get {
                return ResourceManager.GetString("ReturnsTheDatetime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the datetime value that results from adding the specified number (a signed integer) to the specified datepart of the date..
        /// </summary>
        public static string ReturnsTheDatetimeValueThatResultsFromAddingTheSpecifiedNumberASignedIntegerToTheSpecifiedDatePartOfTheDate {
            get {
                // The split falls inside the word "Specified". Both halves must be kept verbatim,
                // or the joined key will no longer match the stored entry and the lookup returns
                // null.
                return ResourceManager.GetString("ReturnsTheDatetimeValueThatResultsFromAddingTheSpecifiedNumberASignedIntegerToTheSpeci" +
                        "fiedDatePartOfTheDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the day of the month.
        /// </summary>
        public static string ReturnsTheDayOfTheMonth {
            get {
                return ResourceManager.GetString("ReturnsTheDayOfTheMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the day of the week..
        /// </summary>
        public static string ReturnsTheDayOfTheWeek {
            get {
                return ResourceManager.GetString("ReturnsTheDayOfTheWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the day of the year.
        /// </summary>
        public static string ReturnsTheDayOfTheYear {
            get {
                return ResourceManager.GetString("ReturnsTheDayOfTheYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the day part of a date or timestamp..
        /// </summary>
        public static string ReturnsTheDayPartOfADateOrTimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheDayPartOfADateOrTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the day part of date..
        /// </summary>
        public static string ReturnsTheDayPartOfDate {
            get {
                return ResourceManager.GetString("ReturnsTheDayPartOfDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the day part of date and time expression..
        /// </summary>
        public static string ReturnsTheDayPartOfDateAndTimeExpression {
            get {
                return ResourceManager.GetString("ReturnsTheDayPartOfDateAndTimeExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the day part of the given date and time expression..
        /// </summary>
        public static string ReturnsTheDayPartOfTheGivenDateAndTimeExpression {
            get {
                return ResourceManager.GetString("ReturnsTheDayPartOfTheGivenDateAndTimeExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the day part of the given date value..
        /// </summary>
        public static string ReturnsTheDayPartOfTheGivenDateValue {
            get {
                return ResourceManager.GetString("ReturnsTheDayPartOfTheGivenDateValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the difference between datetime expressions..
        /// </summary>
        public static string ReturnsTheDifferenceBetweenDatetimeExpressions {
            get {
                return ResourceManager.GetString("ReturnsTheDifferenceBetweenDatetimeExpressions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the difference between the SOUNDEX values of two character expressions as an integer..
        /// </summary>
        public static string ReturnsTheDifferenceBetweenTheSOUNDEXValuesOfTwoCharacterExpressionsAsAnInteger {
            get {
                return ResourceManager.GetString("ReturnsTheDifferenceBetweenTheSOUNDEXValuesOfTwoCharacterExpressionsAsAnInteger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the difference between two dates..
        /// </summary>
        public static string ReturnsTheDifferenceBetweenTwoDates {
            get {
                return ResourceManager.GetString("ReturnsTheDifferenceBetweenTwoDates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the difference between two timestamps..
        /// </summary>
        public static string ReturnsTheDifferenceBetweenTwoTimestamps {
            get {
                return ResourceManager.GetString("ReturnsTheDifferenceBetweenTwoTimestamps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the difference between two timestamps in terms of the specified interval..
        /// </summary>
        public static string ReturnsTheDifferenceBetweenTwoTimestampsInTermsOfTheSpecifiedInterval {
            get {
                return ResourceManager.GetString("ReturnsTheDifferenceBetweenTwoTimestampsInTermsOfTheSpecifiedInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the difference of startTime and endTime.
        /// </summary>
        public static string ReturnsTheDifferenceOfStartTimeAndEndTime {
            get {
                return ResourceManager.GetString("ReturnsTheDifferenceOfStartTimeAndEndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the difference of the two date time.
        /// </summary>
        public static string ReturnsTheDifferenceOfTheTwoDateTime {
            get {
                return ResourceManager.GetString("ReturnsTheDifferenceOfTheTwoDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the difference (a signed integer) of the specified interval (that is, number of time interval) between the specified start date and end date..
        /// </summary>
        public static string ReturnsTheDifferenceSignedIntegerOfTheSpecifiedTimeIntervalBetweenTheSpecifiedStartDateAndEndDate {
            get {
                // The split falls inside "StartDate". Editing either half without the other breaks
                // the match with the resource entry.
                return ResourceManager.GetString("ReturnsTheDifferenceSignedIntegerOfTheSpecifiedTimeIntervalBetweenTheSpecifiedStartDa" +
                        "teAndEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the double rounded numeric value to decimal places..
        /// </summary>
        public static string ReturnsTheDoubleRoundedNumericValueToDecimalPlaces {
            get {
                return ResourceManager.GetString("ReturnsTheDoubleRoundedNumericValueToDecimalPlaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the Euler&rsquo;s number raised to the power of N..
        /// </summary>
        public static string ReturnsTheEulerSNumberRaisedToThePowerOfN {
            get {
                return ResourceManager.GetString("ReturnsTheEulerSNumberRaisedToThePowerOfN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the exponential value..
        /// </summary>
        public static string ReturnsTheExponentialValue {
            get {
                return ResourceManager.GetString("ReturnsTheExponentialValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the exponential value of a numeric expression raised to the specified power..
        /// </summary>
        public static string ReturnsTheExponentialValueOfANumericExpressionRaisedToTheSpecifiedPower {
            get {
                return ResourceManager.GetString("ReturnsTheExponentialValueOfANumericExpressionRaisedToTheSpecifiedPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the exponential value of the specified float expression..
        /// </summary>
        public static string ReturnsTheExponentialValueOfTheSpecifiedFloatExpression {
            get {
                return ResourceManager.GetString("ReturnsTheExponentialValueOfTheSpecifiedFloatExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the exponential value of the specified numeric expression..
        /// </summary>
        public static string ReturnsTheExponentialValueOfTheSpecifiedNumericExpression {
            get {
                return ResourceManager.GetString("ReturnsTheExponentialValueOfTheSpecifiedNumericExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the extracted field portion of the source timestamp..
        /// </summary>
        public static string ReturnsTheExtractedFieldPortionOfTheSourceTimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheExtractedFieldPortionOfTheSourceTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the extracted text from input text based on position..
        /// </summary>
        public static string ReturnsTheExtractedTextFromInputTextBasedOnPosition {
            get {
                return ResourceManager.GetString("ReturnsTheExtractedTextFromInputTextBasedOnPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the extracted timestamp..
        /// </summary>
        public static string ReturnsTheExtractedTimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheExtractedTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the first integer that is greater than or equal to the value of N..
        /// </summary>
        public static string ReturnsTheFirstIntegerThatIsGreaterThanOrEqualToTheValueOfN {
            get {
                return ResourceManager.GetString("ReturnsTheFirstIntegerThatIsGreaterThanOrEqualToTheValueOfN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the hour of the timestamp.
        /// </summary>
        public static string ReturnsTheHourOfTheTimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheHourOfTheTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the hour part of a timestamp..
        /// </summary>
        public static string ReturnsTheHourPartOfATimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheHourPartOfATimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the hour portion of the timestamp..
        /// </summary>
        public static string ReturnsTheHourPortionOfTheTimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheHourPortionOfTheTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the index of the first occurrence of a substring in a string..
        /// </summary>
        public static string ReturnsTheIndexOfTheFirstOccurrenceOfASubstringInAString {
            get {
                return ResourceManager.GetString("ReturnsTheIndexOfTheFirstOccurrenceOfASubstringInAString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the inserted string..
        /// </summary>
        public static string ReturnsTheInsertedString {
            get {
                return ResourceManager.GetString("ReturnsTheInsertedString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the integer that specifies the day component of the specified date..
        /// </summary>
        public static string ReturnsTheIntegerThatSpecifiesTheDayComponentOfTheSpecifiedDate {
            get {
                return ResourceManager.GetString("ReturnsTheIntegerThatSpecifiesTheDayComponentOfTheSpecifiedDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the integer that specifies the year of the specified date..
        /// </summary>
        public static string ReturnsTheIntegerThatSpecifiesTheYearOfTheSpecifiedDate {
            get {
                return ResourceManager.GetString("ReturnsTheIntegerThatSpecifiesTheYearOfTheSpecifiedDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the largest integer less than or equal to the numeric expression..
        /// </summary>
        public static string ReturnsTheLargestIntegerLessThanOrEqualToTheNumericExpression {
            get {
                return ResourceManager.GetString("ReturnsTheLargestIntegerLessThanOrEqualToTheNumericExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the largest integer not greater than given argument..
        /// </summary>
        public static string ReturnsTheLargestIntegerNotGreaterThanGivenArgument {
            get {
                return ResourceManager.GetString("ReturnsTheLargestIntegerNotGreaterThanGivenArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the largest integer smaller than the given numeric expression..
        /// </summary>
        public static string ReturnsTheLargestIntegerSmallerThanTheGivenNumericExpression {
            get {
                return ResourceManager.GetString("ReturnsTheLargestIntegerSmallerThanTheGivenNumericExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the largest integer that is not greater than the numeric argument N..
        /// </summary>
        public static string ReturnsTheLargestIntegerThatIsNotGreaterThanTheNumericArgumentN {
            get {
                return ResourceManager.GetString("ReturnsTheLargestIntegerThatIsNotGreaterThanTheNumericArgumentN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the largest integer that is not greater than the value..
        /// </summary>
        public static string ReturnsTheLargestIntegerThatIsNotGreaterThanTheValue {
            get {
                return ResourceManager.GetString("ReturnsTheLargestIntegerThatIsNotGreaterThanTheValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the largest integral value not greater than to the numeric value evaluated..
        /// </summary>
        public static string ReturnsTheLargestIntegralValueNotGreaterThanToTheNumericValueEvaluated {
            get {
                return ResourceManager.GetString("ReturnsTheLargestIntegralValueNotGreaterThanToTheNumericValueEvaluated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the largest number that is less than or equal to the specified number..
        /// </summary>
        public static string ReturnsTheLargestNumberThatIsLessThanOrEqualToTheSpecifiedNumber {
            get {
                return ResourceManager.GetString("ReturnsTheLargestNumberThatIsLessThanOrEqualToTheSpecifiedNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the leftmost characters.
        /// </summary>
        public static string ReturnsTheLeftmostCharacters {
            get {
                return ResourceManager.GetString("ReturnsTheLeftmostCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the leftmost count of characters of the string..
        /// </summary>
        public static string ReturnsTheLeftmostCountOfCharactersOfTheString {
            get {
                return ResourceManager.GetString("ReturnsTheLeftmostCountOfCharactersOfTheString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the leftmost count of characters of the string. If the string requires double quoting, use SUBSTRING instead..
        /// </summary>
        public static string ReturnsTheLeftmostCountOfCharactersOfTheStringIfTheStringRequiresDoubleQuotingUseSUBSTRINGInstead {
            get {
                // The split falls inside "SUBSTRING". The joined constant must stay identical to
                // the property name used as the resource key.
                return ResourceManager.GetString("ReturnsTheLeftmostCountOfCharactersOfTheStringIfTheStringRequiresDoubleQuotingUseSUBST" +
                        "RINGInstead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the left padded string.
        /// </summary>
        public static string ReturnsTheLeftPaddedString {
            get {
                return ResourceManager.GetString("ReturnsTheLeftPaddedString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the left part of a character string with the specified number of characters..
        /// </summary>
        public static string ReturnsTheLeftPartOfACharacterStringWithTheSpecifiedNumberOfCharacters {
            get {
                return ResourceManager.GetString("ReturnsTheLeftPartOfACharacterStringWithTheSpecifiedNumberOfCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the length of input text.
        /// </summary>
        public static string ReturnsTheLengthOfInputText {
            get {
                return ResourceManager.GetString("ReturnsTheLengthOfInputText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the length of string N in characters..
        /// </summary>
        public static string ReturnsTheLengthOfStringNInCharacters {
            get {
                return ResourceManager.GetString("ReturnsTheLengthOfStringNInCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the length of the character..
        /// </summary>
        public static string ReturnsTheLengthOfTheCharacter {
            get {
                return ResourceManager.GetString("ReturnsTheLengthOfTheCharacter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the lowercase characters..
        /// </summary>
        public static string ReturnsTheLowercaseCharacters {
            get {
                return ResourceManager.GetString("ReturnsTheLowercaseCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the minute of the timestamp.
        /// </summary>
        public static string ReturnsTheMinuteOfTheTimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheMinuteOfTheTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the minute part.
        /// </summary>
        public static string ReturnsTheMinutePart {
            get {
                return ResourceManager.GetString("ReturnsTheMinutePart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the minute part of a timestamp..
        /// </summary>
        public static string ReturnsTheMinutePartOfATimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheMinutePartOfATimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the minute portion of the timestamp..
        /// </summary>
        public static string ReturnsTheMinutePortionOfTheTimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheMinutePortionOfTheTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the month name of the timestamp.
        /// </summary>
        public static string ReturnsTheMonthNameOfTheTimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheMonthNameOfTheTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the month part.
        /// </summary>
        public static string ReturnsTheMonthPart {
            get {
                return ResourceManager.GetString("ReturnsTheMonthPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the month part of a date or timestamp..
        /// </summary>
        public static string ReturnsTheMonthPartOfADateOrTimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheMonthPartOfADateOrTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the month part of a date or timestamp string..
        /// </summary>
        public static string ReturnsTheMonthPartOfADateOrTimestampString {
            get {
                return ResourceManager.GetString("ReturnsTheMonthPartOfADateOrTimestampString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the month part of date and time expression..
        /// </summary>
        public static string ReturnsTheMonthPartOfDateAndTimeExpression {
            get {
                return ResourceManager.GetString("ReturnsTheMonthPartOfDateAndTimeExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the month part of the date expression..
        /// </summary>
        public static string ReturnsTheMonthPartOfTheDateExpression {
            get {
                return ResourceManager.GetString("ReturnsTheMonthPartOfTheDateExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the month part of the given date and time expression..
        /// </summary>
        public static string ReturnsTheMonthPartOfTheGivenDateAndTimeExpression {
            get {
                return ResourceManager.GetString("ReturnsTheMonthPartOfTheGivenDateAndTimeExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the month portion of the timestamp..
        /// </summary>
        public static string ReturnsTheMonthPortionOfTheTimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheMonthPortionOfTheTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the name of the day.
        /// </summary>
        public static string ReturnsTheNameOfTheDay {
            get {
                return ResourceManager.GetString("ReturnsTheNameOfTheDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the natural logarithm of an argument..
        /// </summary>
        public static string ReturnsTheNaturalLogarithmOfAnArgument {
            get {
                return ResourceManager.GetString("ReturnsTheNaturalLogarithmOfAnArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the number of characters in string (trailing white space characters are included in the length returned)..
        /// </summary>
        public static string ReturnsTheNumberOfCharactersInStringTrailingWhiteSpaceCharactersAreIncludedInTheLengthReturned {
            get {
                // The split falls inside "Returned". As elsewhere, only the compile-time
                // concatenation of both parts is looked up.
                return ResourceManager.GetString("ReturnsTheNumberOfCharactersInStringTrailingWhiteSpaceCharactersAreIncludedInTheLengthR" +
                        "eturned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the number of characters in the string..
        /// </summary>
        public static string ReturnsTheNumberOfCharactersInTheString {
            get {
                return ResourceManager.GetString("ReturnsTheNumberOfCharactersInTheString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the number of date and time boundaries crossed between two specified dates..
        /// </summary>
        public static string ReturnsTheNumberOfDateAndTimeBoundariesCrossedBetweenTwoSpecifiedDates {
            get {
                return ResourceManager.GetString("ReturnsTheNumberOfDateAndTimeBoundariesCrossedBetweenTwoSpecifiedDates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the number of date boundaries crossed between two specified dates..
        /// </summary>
        public static string ReturnsTheNumberOfDateBoundariesCrossedBetweenTwoSpecifiedDates {
            get {
                return ResourceManager.GetString("ReturnsTheNumberOfDateBoundariesCrossedBetweenTwoSpecifiedDates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the number of day (day of month) interval between two specified dates..
        /// </summary>
        public static string ReturnsTheNumberOfDayIntervalBetweenTwoSpecifiedDates {
            get {
                return ResourceManager.GetString("ReturnsTheNumberOfDayIntervalBetweenTwoSpecifiedDates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the number of spaces generated..
        /// </summary>
        public static string ReturnsTheNumberOfSpacesGenerated {
            get {
                return ResourceManager.GetString("ReturnsTheNumberOfSpacesGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the numeric argument N rounded down to the nearest integer..
        /// </summary>
        public static string ReturnsTheNumericArgumentNRoundedDownToTheNearestInteger {
            get {
                return ResourceManager.GetString("ReturnsTheNumericArgumentNRoundedDownToTheNearestInteger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the part of the given date..
        /// </summary>
        public static string ReturnsThePartOfTheGivenDate {
            get {
                return ResourceManager.GetString("ReturnsThePartOfTheGivenDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the part of the string with the specified length that starts at the specified index..
        /// </summary>
        public static string ReturnsThePartOfTheStringWithTheSpecifiedLengthStartsAtTheSpecifiedIndex {
            get {
                // The key equals the property name even though the English text in the summary
                // says "that starts". The lookup depends on the key, never on the summary wording.
                return ResourceManager.GetString("ReturnsThePartOfTheStringWithTheSpecifiedLengthStartsAtTheSpecifiedIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the position in the source text where searched text starts..
        /// </summary>
        public static string ReturnsThePositionInTheSourceTextWhereSearchedTextStarts {
            get {
                return ResourceManager.GetString("ReturnsThePositionInTheSourceTextWhereSearchedTextStarts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the position of character expression..
        /// </summary>
        public static string ReturnsThePositionOfCharacterExpression {
            get {
                return ResourceManager.GetString("ReturnsThePositionOfCharacterExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the position of substring..
        /// </summary>
        public static string ReturnsThePositionOfSubstring {
            get {
                return ResourceManager.GetString("ReturnsThePositionOfSubstring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the position of the searched string..
        /// </summary>
        public static string ReturnsThePositionOfTheSearchedString {
            get {
                return ResourceManager.GetString("ReturnsThePositionOfTheSearchedString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the power of the base value..
        /// </summary>
        public static string ReturnsThePowerOfTheBaseValue {
            get {
                return ResourceManager.GetString("ReturnsThePowerOfTheBaseValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the power of the value evaluated..
        /// </summary>
        public static string ReturnsThePowerOfTheValueEvaluated {
            get {
                return ResourceManager.GetString("ReturnsThePowerOfTheValueEvaluated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the power value of an argument..
        /// </summary>
        public static string ReturnsThePowerValueOfAnArgument {
            get {
                return ResourceManager.GetString("ReturnsThePowerValueOfAnArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the quarter number of the timestamp.
        /// </summary>
        public static string ReturnsTheQuarterNumberOfTheTimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheQuarterNumberOfTheTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the remainder (modulus).
        /// </summary>
        public static string ReturnsTheRemainderModulus {
            get {
                return ResourceManager.GetString("ReturnsTheRemainderModulus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the remainder of a division operation..
        /// </summary>
        public static string ReturnsTheRemainderOfADivisionOperation {
            get {
                return ResourceManager.GetString("ReturnsTheRemainderOfADivisionOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the repeated string.
        /// </summary>
        public static string ReturnsTheRepeatedString {
            get {
                return ResourceManager.GetString("ReturnsTheRepeatedString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the repeat string value the specified number of times..
        /// </summary>
        public static string ReturnsTheRepeatStringValueTheSpecifiedNumberOfTimes {
            get {
                return ResourceManager.GetString("ReturnsTheRepeatStringValueTheSpecifiedNumberOfTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the result of a number raised to a power..
        /// </summary>
        public static string ReturnsTheResultOfANumberRaisedToAPower {
            get {
                return ResourceManager.GetString("ReturnsTheResultOfANumberRaisedToAPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the reversed string.
        /// </summary>
        public static string ReturnsTheReversedString {
            get {
                return ResourceManager.GetString("ReturnsTheReversedString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the right most count of characters of the string..
        /// </summary>
        public static string ReturnsTheRightMostCountOfCharactersOfTheString {
            get {
                return ResourceManager.GetString("ReturnsTheRightMostCountOfCharactersOfTheString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the right padded string.
        /// </summary>
        public static string ReturnsTheRightPaddedString {
            get {
                return ResourceManager.GetString("ReturnsTheRightPaddedString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the right part of a character string with the specified number of characters..
        /// </summary>
        public static string ReturnsTheRightPartOfACharacterStringWithTheSpecifiedNumberOfCharacters {
            get {
                return ResourceManager.GetString("ReturnsTheRightPartOfACharacterStringWithTheSpecifiedNumberOfCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the rounded numeric value (rounded to double).
        /// </summary>
        public static string ReturnsTheRoundedNumericValueRoundedToDouble {
            get {
                return ResourceManager.GetString("ReturnsTheRoundedNumericValueRoundedToDouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the rounded value.
        /// </summary>
        public static string ReturnsTheRoundedValue {
            get {
                return ResourceManager.GetString("ReturnsTheRoundedValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the rounding value of an argument..
        /// </summary>
        public static string ReturnsTheRoundingValueOfAnArgument {
            get {
                return ResourceManager.GetString("ReturnsTheRoundingValueOfAnArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the second of the timestamp.
        /// </summary>
        public static string ReturnsTheSecondOfTheTimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheSecondOfTheTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the second part of a timestamp..
        /// </summary>
        public static string ReturnsTheSecondPartOfATimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheSecondPartOfATimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the second portion of the timestamp..
        /// </summary>
        public static string ReturnsTheSecondPortionOfTheTimestamp {
            get {
                return ResourceManager.GetString("ReturnsTheSecondPortionOfTheTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the smallest integer greater than or equal to the specified numeric expression..
        /// </summary>
        public static string ReturnsTheSmallestIntegerGreaterThanOrEqualToTheSpecifiedNumericExpression {
            get {
                // This key differs from
                // ReturnsTheSmallestIntegerGreaterThatOrEqualToTheGivenNumericExpression by a
                // single word. The two are distinct entries, so each needs its own translation.
                return ResourceManager.GetString("ReturnsTheSmallestIntegerGreaterThanOrEqualToTheSpecifiedNumericExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the smallest integer greater that or equal to the given numeric expression..
        /// </summary>
        public static string ReturnsTheSmallestIntegerGreaterThatOrEqualToTheGivenNumericExpression {
            get {
                // The key spelling "GreaterThat" must stay as stored in the resources. Correcting
                // it here alone would make the lookup return null.
                return ResourceManager.GetString("ReturnsTheSmallestIntegerGreaterThatOrEqualToTheGivenNumericExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the smallest integer not less than the given argument..
        /// </summary>
        public static string ReturnsTheSmallestIntegerNotLessThanTheGivenArgument {
            get {
                return ResourceManager.GetString("ReturnsTheSmallestIntegerNotLessThanTheGivenArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the smallest integral value not less than to the numeric value evaluated..
        /// </summary>
        public static string ReturnsTheSmallestIntegralValueNotLessThanToTheNumericValueEvaluated {
            get {
                return ResourceManager.GetString("ReturnsTheSmallestIntegralValueNotLessThanToTheNumericValueEvaluated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the smallest number that is greater than or equal to the specified number..
        /// </summary>
        public static string ReturnsTheSmallestNumberThatIsGreaterThanOrEqualToTheSpecifiedNumber {
            get {
                return ResourceManager.GetString("ReturnsTheSmallestNumberThatIsGreaterThanOrEqualToTheSpecifiedNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the specified characters from the left side of the string..
        /// </summary>
        public static string ReturnsTheSpecifiedCharactersFromTheLeftSideOfTheString {
            get {
                // This is the last lookup in this part of the class. The other parts share the
                // same ResourceManager and resourceCulture, so a culture set once affects every
                // help text.
                return ResourceManager.GetString("ReturnsTheSpecifiedCharactersFromTheLeftSideOfTheString", resourceCulture);
            }
        }
    }
}
