namespace PelneRex.Plugins.Globalization {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Shared {
        
        /// <summary>
        ///   Looks up a localized string similar to Number of average view duration.
        /// </summary>
        public static string NumberOfAverageViewDuration {
            get {
                return ResourceManager.GetString("NumberOfAverageViewDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of average view percentage.
        /// </summary>
        public static string NumberOfAverageViewPercentage {
            get {
                return ResourceManager.GetString("NumberOfAverageViewPercentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of cares.
        /// </summary>
        public static string NumberOfCares {
            get {
                return ResourceManager.GetString("NumberOfCares", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of characters.
        /// </summary>
        public static string NumberOfCharacters {
            get {
                return ResourceManager.GetString("NumberOfCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of characters needed.
        /// </summary>
        public static string NumberOfCharactersNeeded {
            get {
                return ResourceManager.GetString("NumberOfCharactersNeeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of characters to delete.
        /// </summary>
        public static string NumberOfCharactersToDelete {
            get {
                return ResourceManager.GetString("NumberOfCharactersToDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of characters to return.
        /// </summary>
        public static string NumberOfCharactersToReturn {
            get {
                return ResourceManager.GetString("NumberOfCharactersToReturn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of clicks.
        /// </summary>
        public static string NumberOfClicks {
            get {
                return ResourceManager.GetString("NumberOfClicks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of comments.
        /// </summary>
        public static string NumberOfComments {
            get {
                return ResourceManager.GetString("NumberOfComments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of comments to show by default.
        /// </summary>
        public static string NumberOfCommentsToShowByDefault {
            get {
                return ResourceManager.GetString("NumberOfCommentsToShowByDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of date parts to the date.
        /// </summary>
        public static string NumberOfDatePartsToTheDate {
            get {
                return ResourceManager.GetString("NumberOfDatePartsToTheDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of days.
        /// </summary>
        public static string NumberOfDays {
            get {
                return ResourceManager.GetString("NumberOfDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of Days Before SendGrid Processed Files Will Be Deleted.
        /// </summary>
        public static string NumberOfDaysBeforeSendGridProcessedFilesWillBeDeleted {
            get {
                return ResourceManager.GetString("NumberOfDaysBeforeSendGridProcessedFilesWillBeDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of days.
        /// </summary>
        public static string NumberOfDaysBeforeSendGridProcessedFilesWillBeDeleted_Duplicate_1_ {
            get {
                return ResourceManager.GetString("NumberOfDaysBeforeSendGridProcessedFilesWillBeDeleted_Duplicate[1]", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of days to add.
        /// </summary>
        public static string NumberOfDaysToAdd {
            get {
                return ResourceManager.GetString("NumberOfDaysToAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of days to be added.
        /// </summary>
        public static string NumberOfDaysToBeAdded {
            get {
                return ResourceManager.GetString("NumberOfDaysToBeAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of decimal places.
        /// </summary>
        public static string NumberOfDecimalPlaces {
            get {
                return ResourceManager.GetString("NumberOfDecimalPlaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of dislikes.
        /// </summary>
        public static string NumberOfDislikes {
            get {
                return ResourceManager.GetString("NumberOfDislikes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Estimated Minutes Watched.
        /// </summary>
        public static string NumberOfEstimatedMinutesWatched {
            get {
                return ResourceManager.GetString("NumberOfEstimatedMinutesWatched", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of gets.
        /// </summary>
        public static string NumberOfGets {
            get {
                return ResourceManager.GetString("NumberOfGets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of hahas.
        /// </summary>
        public static string NumberOfHahas {
            get {
                return ResourceManager.GetString("NumberOfHahas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of Identities.
        /// </summary>
        public static string NumberOfIdentities {
            get {
                return ResourceManager.GetString("NumberOfIdentities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of impressions.
        /// </summary>
        public static string NumberOfImpressions {
            get {
                return ResourceManager.GetString("NumberOfImpressions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of invalid seeds:.
        /// </summary>
        public static string NumberOfInvalidSeedsWithColon {
            get {
                return ResourceManager.GetString("NumberOfInvalidSeedsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of likes.
        /// </summary>
        public static string NumberOfLikes {
            get {
                return ResourceManager.GetString("NumberOfLikes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of loves.
        /// </summary>
        public static string NumberOfLoves {
            get {
                return ResourceManager.GetString("NumberOfLoves", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of months to add.
        /// </summary>
        public static string NumberOfMonthsToAdd {
            get {
                return ResourceManager.GetString("NumberOfMonthsToAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of months to be added.
        /// </summary>
        public static string NumberOfMonthsToBeAdded {
            get {
                return ResourceManager.GetString("NumberOfMonthsToBeAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of notes.
        /// </summary>
        public static string NumberOfNotes {
            get {
                return ResourceManager.GetString("NumberOfNotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number.
        /// </summary>
        public static string NumberOfNumber {
            get {
                return ResourceManager.GetString("NumberOfNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of occurrences must be a positive integer.
        /// </summary>
        public static string NumberOfOccurrencesMustBeAPositiveInteger {
            get {
                return ResourceManager.GetString("NumberOfOccurrencesMustBeAPositiveInteger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of posts:.
        /// </summary>
        public static string NumberOfPostsWithColon {
            get {
                return ResourceManager.GetString("NumberOfPostsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of promoted impressions.
        /// </summary>
        public static string NumberOfPromotedImpressions {
            get {
                return ResourceManager.GetString("NumberOfPromotedImpressions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of Promoted Likes.
        /// </summary>
        public static string NumberOfPromotedLikes {
            get {
                return ResourceManager.GetString("NumberOfPromotedLikes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of Promoted Replies.
        /// </summary>
        public static string NumberOfPromotedReplies {
            get {
                return ResourceManager.GetString("NumberOfPromotedReplies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of Promoted Retweets.
        /// </summary>
        public static string NumberOfPromotedRetweets {
            get {
                return ResourceManager.GetString("NumberOfPromotedRetweets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of promoted url link clicks.
        /// </summary>
        public static string NumberOfPromotedUrlLinkClicks {
            get {
                return ResourceManager.GetString("NumberOfPromotedUrlLinkClicks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of Promoted User Profile Clicks.
        /// </summary>
        public static string NumberOfPromotedUserProfileClicks {
            get {
                return ResourceManager.GetString("NumberOfPromotedUserProfileClicks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of Quote Tweets.
        /// </summary>
        public static string NumberOfQuoteTweets {
            get {
                return ResourceManager.GetString("NumberOfQuoteTweets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of Reach.
        /// </summary>
        public static string NumberOfReach {
            get {
                return ResourceManager.GetString("NumberOfReach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of reads.
        /// </summary>
        public static string NumberOfReads {
            get {
                return ResourceManager.GetString("NumberOfReads", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of Replies.
        /// </summary>
        public static string NumberOfReplies {
            get {
                return ResourceManager.GetString("NumberOfReplies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of retweets.
        /// </summary>
        public static string NumberOfRetweets {
            get {
                return ResourceManager.GetString("NumberOfRetweets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of rows.
        /// </summary>
        public static string NumberOfRows {
            get {
                return ResourceManager.GetString("NumberOfRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of sads.
        /// </summary>
        public static string NumberOfSads {
            get {
                return ResourceManager.GetString("NumberOfSads", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of sets.
        /// </summary>
        public static string NumberOfSets {
            get {
                return ResourceManager.GetString("NumberOfSets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of shares.
        /// </summary>
        public static string NumberOfShares {
            get {
                return ResourceManager.GetString("NumberOfShares", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of social clicks.
        /// </summary>
        public static string NumberOfSocialClicks {
            get {
                return ResourceManager.GetString("NumberOfSocialClicks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of social impressions.
        /// </summary>
        public static string NumberOfSocialImpressions {
            get {
                return ResourceManager.GetString("NumberOfSocialImpressions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of social reach.
        /// </summary>
        public static string NumberOfSocialReach {
            get {
                return ResourceManager.GetString("NumberOfSocialReach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of Social Spent.
        /// </summary>
        public static string NumberOfSocialSpent {
            get {
                return ResourceManager.GetString("NumberOfSocialSpent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of social unique clicks.
        /// </summary>
        public static string NumberOfSocialUniqueClicks {
            get {
                return ResourceManager.GetString("NumberOfSocialUniqueClicks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of spaces.
        /// </summary>
        public static string NumberOfSpaces {
            get {
                return ResourceManager.GetString("NumberOfSpaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of spent.
        /// </summary>
        public static string NumberOfSpent {
            get {
                return ResourceManager.GetString("NumberOfSpent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of subscribers.
        /// </summary>
        public static string NumberOfSubscribers {
            get {
                return ResourceManager.GetString("NumberOfSubscribers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of Subscribers Gained.
        /// </summary>
        public static string NumberOfSubscribersGained {
            get {
                return ResourceManager.GetString("NumberOfSubscribersGained", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of Subscribers Lost.
        /// </summary>
        public static string NumberOfSubscribersLost {
            get {
                return ResourceManager.GetString("NumberOfSubscribersLost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of Tags.
        /// </summary>
        public static string NumberOfTags {
            get {
                return ResourceManager.GetString("NumberOfTags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of times.
        /// </summary>
        public static string NumberOfTimes {
            get {
                return ResourceManager.GetString("NumberOfTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of times that the string to be repeated.
        /// </summary>
        public static string NumberOfTimesThatTheStringToBeRepeated {
            get {
                return ResourceManager.GetString("NumberOfTimesThatTheStringToBeRepeated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of times the string to be repeated.
        /// </summary>
        public static string NumberOfTimesTheStringToBeRepeated {
            get {
                return ResourceManager.GetString("NumberOfTimesTheStringToBeRepeated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of Times To Be Added To The Timestamp Based On The Specified Interval.
        /// </summary>
        public static string NumberOfTimesToBeAddedToTheTimestampBasedOnTheSpecifiedInterval {
            get {
                return ResourceManager.GetString("NumberOfTimesToBeAddedToTheTimestampBasedOnTheSpecifiedInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of unique clicks.
        /// </summary>
        public static string NumberOfUniqueClicks {
            get {
                return ResourceManager.GetString("NumberOfUniqueClicks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of URL Link Clicks.
        /// </summary>
        public static string NumberOfUrlLinkClicks {
            get {
                return ResourceManager.GetString("NumberOfUrlLinkClicks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of User Profile Clicks.
        /// </summary>
        public static string NumberOfUserProfileClicks {
            get {
                return ResourceManager.GetString("NumberOfUserProfileClicks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of views.
        /// </summary>
        public static string NumberOfViews {
            get {
                return ResourceManager.GetString("NumberOfViews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of wows.
        /// </summary>
        public static string NumberOfWows {
            get {
                return ResourceManager.GetString("NumberOfWows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number that represents decimal places.
        /// </summary>
        public static string NumberThatRepresentsDecimalPlaces {
            get {
                return ResourceManager.GetString("NumberThatRepresentsDecimalPlaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numeric or double precision expression.
        /// </summary>
        public static string NumericOrDoublePrecisionExpression {
            get {
                return ResourceManager.GetString("NumericOrDoublePrecisionExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numeric precision.
        /// </summary>
        public static string NumericPrecision {
            get {
                return ResourceManager.GetString("NumericPrecision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numeric scale.
        /// </summary>
        public static string NumericScale {
            get {
                return ResourceManager.GetString("NumericScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numeric value.
        /// </summary>
        public static string NumericValue {
            get {
                return ResourceManager.GetString("NumericValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numeric value that represents the power.
        /// </summary>
        public static string NumericValueThatRepresentsThePower {
            get {
                return ResourceManager.GetString("NumericValueThatRepresentsThePower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numeric value to be evaluated.
        /// </summary>
        public static string NumericValueToBeEvaluated {
            get {
                return ResourceManager.GetString("NumericValueToBeEvaluated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objective:.
        /// </summary>
        public static string ObjectiveWithColon {
            get {
                return ResourceManager.GetString("ObjectiveWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object:.
        /// </summary>
        public static string ObjectWithColon {
            get {
                return ResourceManager.GetString("ObjectWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to occurrences.
        /// </summary>
        public static string OccurrencesLowerCase {
            get {
                return ResourceManager.GetString("OccurrencesLowerCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ODAX.
        /// </summary>
        public static string ODAX {
            get {
                return ResourceManager.GetString("ODAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to of.
        /// </summary>
        public static string Of {
            get {
                return ResourceManager.GetString("Of", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer activity contains Facebook like button which supported with selected channel.
        /// </summary>
        public static string OfferActivityContainsFacebookLikeButtonWhichSupportedWithSelectedChannel {
            get {
                return ResourceManager.GetString("OfferActivityContainsFacebookLikeButtonWhichSupportedWithSelectedChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer Channel Name.
        /// </summary>
        public static string OfferChannelName {
            get {
                return ResourceManager.GetString("OfferChannelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer details.
        /// </summary>
        public static string OfferDetails {
            get {
                return ResourceManager.GetString("OfferDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer for Business Details.
        /// </summary>
        public static string OfferForBusinessDetails {
            get {
                return ResourceManager.GetString("OfferForBusinessDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Post discount or promotion for your Facebook Page.
        /// </summary>
        public static string OfferForBusinessPostDiscountOrPromotionForYourFacebookPage {
            get {
                return ResourceManager.GetString("OfferForBusinessPostDiscountOrPromotionForYourFacebookPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer name.
        /// </summary>
        public static string OfferName {
            get {
                return ResourceManager.GetString("OfferName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer type:.
        /// </summary>
        public static string OfferTypeWithColon {
            get {
                return ResourceManager.GetString("OfferTypeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer:.
        /// </summary>
        public static string OfferWithColon {
            get {
                return ResourceManager.GetString("OfferWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offline event.
        /// </summary>
        public static string OfflineEvent {
            get {
                return ResourceManager.GetString("OfflineEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offline event name:.
        /// </summary>
        public static string OfflineEventNameWithColon {
            get {
                return ResourceManager.GetString("OfflineEventNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offline event:.
        /// </summary>
        public static string OfflineEventWithColon {
            get {
                return ResourceManager.GetString("OfflineEventWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Onboarding.
        /// </summary>
        public static string Onboarding {
            get {
                return ResourceManager.GetString("Onboarding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Onboarding Audience Created.
        /// </summary>
        public static string OnboardingAudienceCreated {
            get {
                return ResourceManager.GetString("OnboardingAudienceCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Onboarding Order - Completed.
        /// </summary>
        public static string OnboardingOrderComplete {
            get {
                return ResourceManager.GetString("OnboardingOrderComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is over the limit of {0} character..
        /// </summary>
        public static string OneCharacterOver {
            get {
                return ResourceManager.GetString("OneCharacterOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have {0} character remaining..
        /// </summary>
        public static string OneCharacterRemaining {
            get {
                return ResourceManager.GetString("OneCharacterRemaining", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Microsoft OneDrive.
        /// </summary>
        public static string OneDrive {
            get {
                return ResourceManager.GetString("OneDrive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more Database Attributes require Data Field Mapping..
        /// </summary>
        public static string OneMoreDatabaseAttributesRequireDataFieldMapping {
            get {
                return ResourceManager.GetString("OneMoreDatabaseAttributesRequireDataFieldMapping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more copies of mail merge json files will be saved at.
        /// </summary>
        public static string OneOrMoreCopiesOfMailMergeJsonFilesWillBeSavedAt {
            get {
                return ResourceManager.GetString("OneOrMoreCopiesOfMailMergeJsonFilesWillBeSavedAt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more copies of XML files (XML files will be saved at.
        /// </summary>
        public static string OneOrMoreCopiesOfXmlFilesXmlFilesWillBeSavedAt {
            get {
                return ResourceManager.GetString("OneOrMoreCopiesOfXmlFilesXmlFilesWillBeSavedAt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of query attributes specified does not belong to the specified Document database definition.
        /// </summary>
        public static string OneOrMoreOfQueryAttributesSpecifiedDoesNotBelongToTheSpecifiedDocumentDatabaseDefinition {
            get {
                return ResourceManager.GetString("OneOrMoreOfQueryAttributesSpecifiedDoesNotBelongToTheSpecifiedDocumentDatabaseDefinit" +
                        "ion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the Row, Column or Hidden Attributes specified does not belong to the specified Document database definition.
        /// </summary>
        public static string OneOrMoreOfTheRowColumnOrHiddenAttributesSpecifiedDoesNotBelongToTheSpecifiedDocumentDatabaseDefinition {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheRowColumnOrHiddenAttributesSpecifiedDoesNotBelongToTheSpecifiedDocumen" +
                        "tDatabaseDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the selected attributes cannot be used as they does not expose any values..
        /// </summary>
        public static string OneOrMoreOfTheSelectedAttributesCannotBeUsedAsTheyDoesNotExposeAnyValues {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheSelectedAttributesCannotBeUsedAsTheyDoesNotExposeAnyValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more required database attributes is not embedded in the offer. Please review the offer and redo the mapping..
        /// </summary>
        public static string OneOrMoreRequiredDatabaseAttributesIsNotEmbeddedInTheOffer {
            get {
                return ResourceManager.GetString("OneOrMoreRequiredDatabaseAttributesIsNotEmbeddedInTheOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online Only.
        /// </summary>
        public static string OnlineOnly {
            get {
                return ResourceManager.GetString("OnlineOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online promo code :.
        /// </summary>
        public static string OnlinePromoCodeWithColon {
            get {
                return ResourceManager.GetString("OnlinePromoCodeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only attributes from Database Column Attribute can be used because this Landing Page Step an upload type is set to External ID..
        /// </summary>
        public static string OnlyDatabaseColumnAttributeCanBeUsed {
            get {
                return ResourceManager.GetString("OnlyDatabaseColumnAttributeCanBeUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only html-based content is supported to upload embedded images found in the HTML source..
        /// </summary>
        public static string OnlyHTMLBasedContentIsSupportedToUploadEmbeddedImages {
            get {
                return ResourceManager.GetString("OnlyHTMLBasedContentIsSupportedToUploadEmbeddedImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only text-based assets are allowed.
        /// </summary>
        public static string OnlyTextBasedAssetIsAllowed {
            get {
                return ResourceManager.GetString("OnlyTextBasedAssetIsAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open.
        /// </summary>
        public static string Open {
            get {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opened.
        /// </summary>
        public static string Opened {
            get {
                return ResourceManager.GetString("Opened", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opened not clicked through.
        /// </summary>
        public static string OpenedNotClickedThrough {
            get {
                return ResourceManager.GetString("OpenedNotClickedThrough", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open post.
        /// </summary>
        public static string OpenPost {
            get {
                return ResourceManager.GetString("OpenPost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open public key file.
        /// </summary>
        public static string OpenPublicKeyFile {
            get {
                return ResourceManager.GetString("OpenPublicKeyFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open rate.
        /// </summary>
        public static string OpenRate {
            get {
                return ResourceManager.GetString("OpenRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens a configured screen within your app or on the web.
        /// </summary>
        public static string OpensAConfiguredScreenWithinYourAppOrOnTheWeb {
            get {
                return ResourceManager.GetString("OpensAConfiguredScreenWithinYourAppOrOnTheWeb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens an HTML landing page within your app.
        /// </summary>
        public static string OpensAnHTMLLandingPageWithinYourApp {
            get {
                return ResourceManager.GetString("OpensAnHTMLLandingPageWithinYourApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens a web page in a browser.
        /// </summary>
        public static string OpensAWebPageInABrowser {
            get {
                return ResourceManager.GetString("OpensAWebPageInABrowser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open tweet.
        /// </summary>
        public static string OpenTweet {
            get {
                return ResourceManager.GetString("OpenTweet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open tweet in browser.
        /// </summary>
        public static string OpenTweetInBrowser {
            get {
                return ResourceManager.GetString("OpenTweetInBrowser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operational activity config file is missing..
        /// </summary>
        public static string OperationalActivityConfigFileIsMissing {
            get {
                return ResourceManager.GetString("OperationalActivityConfigFileIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ops send profile:.
        /// </summary>
        public static string OpsSendProfileWithColon {
            get {
                return ResourceManager.GetString("OpsSendProfileWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opt back in.
        /// </summary>
        public static string OptBackIn {
            get {
                return ResourceManager.GetString("OptBackIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opted out.
        /// </summary>
        public static string OptedOut {
            get {
                return ResourceManager.GetString("OptedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimization goal.
        /// </summary>
        public static string OptimizationGoal {
            get {
                return ResourceManager.GetString("OptimizationGoal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimization goal:.
        /// </summary>
        public static string OptimizationGoalWithColon {
            get {
                return ResourceManager.GetString("OptimizationGoalWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opt in message:.
        /// </summary>
        public static string OptInMessageWithColon {
            get {
                return ResourceManager.GetString("OptInMessageWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opt in type:.
        /// </summary>
        public static string OptInTypeWithColon {
            get {
                return ResourceManager.GetString("OptInTypeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optional promo code.
        /// </summary>
        public static string OptionalPromoCode {
            get {
                return ResourceManager.GetString("OptionalPromoCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optional Settings.
        /// </summary>
        public static string OptionalSettings {
            get {
                return ResourceManager.GetString("OptionalSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optional states that can be reported as channel results and acted on by downstream activities.
        /// </summary>
        public static string OptionalStatesThatCanBeReportedAsChannelResultsAndActedOnByDownstreamActivities {
            get {
                return ResourceManager.GetString("OptionalStatesThatCanBeReportedAsChannelResultsAndActedOnByDownstreamActivities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optional suffix to be applied to import table to handle multiple channels sharing same import job.
        /// </summary>
        public static string OptionalSuffixToBeAppliedToImportTableToHandleMultipleChannelsSharingSameImportJob {
            get {
                return ResourceManager.GetString("OptionalSuffixToBeAppliedToImportTableToHandleMultipleChannelsSharingSameImportJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optional. Used to track visits across all subdomains..
        /// </summary>
        public static string OptionalUsedToTrackVisitsAcrossAllSubdomains {
            get {
                return ResourceManager.GetString("OptionalUsedToTrackVisitsAcrossAllSubdomains", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opt out.
        /// </summary>
        public static string OptOut {
            get {
                return ResourceManager.GetString("OptOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opt Out Acoustic Site URL.
        /// </summary>
        public static string OptOutAcousticSiteURL {
            get {
                return ResourceManager.GetString("OptOutAcousticSiteURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opt out confirmation message:.
        /// </summary>
        public static string OptOutConfirmationMessageWithColon {
            get {
                return ResourceManager.GetString("OptOutConfirmationMessageWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opt out IBM marketing cloud site url.
        /// </summary>
        public static string OptOutIbmMarketingCloudSiteUrl {
            get {
                return ResourceManager.GetString("OptOutIbmMarketingCloudSiteUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opt out message ID:.
        /// </summary>
        public static string OptOutMessageIDWithColon {
            get {
                return ResourceManager.GetString("OptOutMessageIDWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opt out message:.
        /// </summary>
        public static string OptOutMessageWithColon {
            get {
                return ResourceManager.GetString("OptOutMessageWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opt out URL:.
        /// </summary>
        public static string OptOutUrlWithColon {
            get {
                return ResourceManager.GetString("OptOutUrlWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to or.
        /// </summary>
        public static string Or {
            get {
                return ResourceManager.GetString("Or", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oracle data adapter.
        /// </summary>
        public static string OracleDataAdapter {
            get {
                return ResourceManager.GetString("OracleDataAdapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oracle TNSADMIN root folder path successfully set..
        /// </summary>
        public static string OracleTNSAdminRootFolderPathHasBeenSet {
            get {
                return ResourceManager.GetString("OracleTNSAdminRootFolderPathHasBeenSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order.
        /// </summary>
        public static string Order {
            get {
                return ResourceManager.GetString("Order", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order by:.
        /// </summary>
        public static string OrderByWithColon {
            get {
                return ResourceManager.GetString("OrderByWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order to use when displaying comments.
        /// </summary>
        public static string OrderToUseWhenDisplayingComments {
            get {
                return ResourceManager.GetString("OrderToUseWhenDisplayingComments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order videos by:.
        /// </summary>
        public static string OrderVideosByWithColon {
            get {
                return ResourceManager.GetString("OrderVideosByWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Organization Name do not match with the authenticated account..
        /// </summary>
        public static string OrganizationNameDoNotMatchWithAuthenticatedAccount {
            get {
                return ResourceManager.GetString("OrganizationNameDoNotMatchWithAuthenticatedAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organization name:.
        /// </summary>
        public static string OrganizationNameWithColon {
            get {
                return ResourceManager.GetString("OrganizationNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Origination identity:.
        /// </summary>
        public static string OriginationIdentityWithColon {
            get {
                return ResourceManager.GetString("OriginationIdentityWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Origination phone number:.
        /// </summary>
        public static string OriginationPhoneNumberWithColon {
            get {
                return ResourceManager.GetString("OriginationPhoneNumberWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Other.
        /// </summary>
        public static string Other {
            get {
                return ResourceManager.GetString("Other", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Other bounce.
        /// </summary>
        public static string OtherBounce {
            get {
                return ResourceManager.GetString("OtherBounce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Other bounces.
        /// </summary>
        public static string OtherBounces {
            get {
                return ResourceManager.GetString("OtherBounces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Other json files.
        /// </summary>
        public static string OtherJsonFiles {
            get {
                return ResourceManager.GetString("OtherJsonFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to other.
        /// </summary>
        public static string OtherLowercase {
            get {
                return ResourceManager.GetString("OtherLowercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to others.
        /// </summary>
        public static string OthersLowercase {
            get {
                return ResourceManager.GetString("OthersLowercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outbound delivery.
        /// </summary>
        public static string OutboundDelivery {
            get {
                return ResourceManager.GetString("OutboundDelivery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to outboundDelivery channel admin.
        /// </summary>
        public static string OutboundDeliveryChannelAdmin {
            get {
                return ResourceManager.GetString("OutboundDeliveryChannelAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to outboundDelivery channel attempted to recover file: {0}.
        /// </summary>
        public static string OutboundDeliveryChannelAttemptRecoverFile0 {
            get {
                return ResourceManager.GetString("OutboundDeliveryChannelAttemptRecoverFile0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to outboundDelivery channel moved file: {0} -&gt; Failed Directory.
        /// </summary>
        public static string OutboundDeliveryChannelFile0MovedFailedDirectory {
            get {
                return ResourceManager.GetString("OutboundDeliveryChannelFile0MovedFailedDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to outboundDelivery channel moved file: {0} -&gt; Processed Directory.
        /// </summary>
        public static string OutboundDeliveryChannelFile0MovedProcessedDirectory {
            get {
                return ResourceManager.GetString("OutboundDeliveryChannelFile0MovedProcessedDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to outboundDelivery channel file with name {0} invalid content, will moved Failed Directory -&gt; Processed Directory.
        /// </summary>
        public static string OutboundDeliveryChannelFileWithName0InvalidContentWillMovedFailedDirectory {
            get {
                return ResourceManager.GetString("OutboundDeliveryChannelFileWithName0InvalidContentWillMovedFailedDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to outboundDelivery channel file with name {0} successfully recovered.
        /// </summary>
        public static string OutboundDeliveryChannelFileWithName0RecoveredSuccessully {
            get {
                return ResourceManager.GetString("OutboundDeliveryChannelFileWithName0RecoveredSuccessully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to outboundDelivery channel file with name {0} will moved Processed Directory.
        /// </summary>
        public static string OutboundDeliveryChannelFileWithName0WillMovedProcessedDirectory {
            get {
                return ResourceManager.GetString("OutboundDeliveryChannelFileWithName0WillMovedProcessedDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outbound delivery export channel data.
        /// </summary>
        public static string OutboundDeliveryExportChannelData {
            get {
                return ResourceManager.GetString("OutboundDeliveryExportChannelData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prism 8 cannot import Outbound delivery services, because this outbound delivery service are not exported..
        /// </summary>
        public static string OutboundDeliveryServiceWasNotExported {
            get {
                return ResourceManager.GetString("OutboundDeliveryServiceWasNotExported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to outbound Message created message id {0}.
        /// </summary>
        public static string OutboundMessageCreatedMessageID {
            get {
                return ResourceManager.GetString("OutboundMessageCreatedMessageID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Out of band.
        /// </summary>
        public static string OutOfBand {
            get {
                return ResourceManager.GetString("OutOfBand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overall status:.
        /// </summary>
        public static string OverallStatus {
            get {
                return ResourceManager.GetString("OverallStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overall status code:.
        /// </summary>
        public static string OverallStatusCode {
            get {
                return ResourceManager.GetString("OverallStatusCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Override default Facebook post action.
        /// </summary>
        public static string OverrideDefaultFacebookPostAction {
            get {
                return ResourceManager.GetString("OverrideDefaultFacebookPostAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Override filename format:.
        /// </summary>
        public static string OverrideFilenameFormatWithColon {
            get {
                return ResourceManager.GetString("OverrideFilenameFormatWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Override Message JSON.
        /// </summary>
        public static string OverrideMessageJSON {
            get {
                return ResourceManager.GetString("OverrideMessageJSON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Override processed event files location:.
        /// </summary>
        public static string OverrideProcessedEventFilesLocationWithColon {
            get {
                return ResourceManager.GetString("OverrideProcessedEventFilesLocationWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Override Processed Event Files Location:.
        /// </summary>
        public static string OverrideProcessedEventFilesLocationWithColon_Duplicate_1_ {
            get {
                return ResourceManager.GetString("OverrideProcessedEventFilesLocationWithColon_Duplicate[1]", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overrides default synchronization frequency values when retrieving campaign metrics.
        /// </summary>
        public static string OverridesDefaultSynchronizationFrequencyValuesWhenRetrievingCampaignMetrics {
            get {
                return ResourceManager.GetString("OverridesDefaultSynchronizationFrequencyValuesWhenRetrievingCampaignMetrics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overrides system default suppression table with custom suppression table.
        /// </summary>
        public static string OverridesSystemDefaultSuppressionTableWithCustomSuppressionTable {
            get {
                return ResourceManager.GetString("OverridesSystemDefaultSuppressionTableWithCustomSuppressionTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Override sync frequency:.
        /// </summary>
        public static string OverrideSyncFrequencyWithColon {
            get {
                return ResourceManager.GetString("OverrideSyncFrequencyWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overrides the system default suppression table with custom suppression table.
        /// </summary>
        public static string OverrideSystemDefaultSuppressionTableWithCustomSuppressionTable {
            get {
                return ResourceManager.GetString("OverrideSystemDefaultSuppressionTableWithCustomSuppressionTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Override UTM Parameters:.
        /// </summary>
        public static string OverrideUtmParametersWithColon {
            get {
                return ResourceManager.GetString("OverrideUtmParametersWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overwrite.
        /// </summary>
        public static string Overwrite {
            get {
                return ResourceManager.GetString("Overwrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Padding.
        /// </summary>
        public static string Padding {
            get {
                return ResourceManager.GetString("Padding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Padding char.
        /// </summary>
        public static string PaddingChar {
            get {
                return ResourceManager.GetString("PaddingChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facebook Page ID.
        /// </summary>
        public static string PageIdDescription {
            get {
                return ResourceManager.GetString("PageIdDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page IDs.
        /// </summary>
        public static string PageIDs {
            get {
                return ResourceManager.GetString("PageIDs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page name:.
        /// </summary>
        public static string PageNameWithColon {
            get {
                return ResourceManager.GetString("PageNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page post:.
        /// </summary>
        public static string PagePostWithColon {
            get {
                return ResourceManager.GetString("PagePostWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paraguay.
        /// </summary>
        public static string Paraguay {
            get {
                return ResourceManager.GetString("Paraguay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter.
        /// </summary>
        public static string Parameter {
            get {
                return ResourceManager.GetString("Parameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter name.
        /// </summary>
        public static string ParameterName {
            get {
                return ResourceManager.GetString("ParameterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter names must match parameter names associated with template or content..
        /// </summary>
        public static string ParameterNamesMustMatchParameterNamesAssociatedWithTemplateOrContent {
            get {
                return ResourceManager.GetString("ParameterNamesMustMatchParameterNamesAssociatedWithTemplateOrContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameters:.
        /// </summary>
        public static string Parameters {
            get {
                return ResourceManager.GetString("Parameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameters are wrong or missing. Check that all required parameters are present..
        /// </summary>
        public static string ParametersAreWrongOrMissingCheckThatAllRequiredParametersArePresent {
            get {
                return ResourceManager.GetString("ParametersAreWrongOrMissingCheckThatAllRequiredParametersArePresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameters to send to Purl.
        /// </summary>
        public static string ParametersToSendToPurl {
            get {
                return ResourceManager.GetString("ParametersToSendToPurl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected panel and/or sub-panel is not under the allowed panel..
        /// </summary>
        public static string ParentFolderNotFound {
            get {
                return ResourceManager.GetString("ParentFolderNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partner provided only.
        /// </summary>
        public static string PartnerProvidedOnly {
            get {
                return ResourceManager.GetString("PartnerProvidedOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partner User ID.
        /// </summary>
        public static string PartnerUserID {
            get {
                return ResourceManager.GetString("PartnerUserID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Part of the date. A date or time value for which an integer will be returned..
        /// </summary>
        public static string PartOfDateADateOrTimeValueForWhichAnIntegerWillBeReturned {
            get {
                return ResourceManager.GetString("PartOfDateADateOrTimeValueForWhichAnIntegerWillBeReturned", resourceCulture);
            }
        }
    }
}
