/*
 * Holds string constants for Customer Match data: field names, a tracking table name and a
 * collection name. Most values come from nameof, so each equals its own constant's name, and
 * renaming a constant also changes the stored text.
 */
namespace PelneRex.Google.Shared.GoogleAds;

public static class CommonNames
{
    public const string AudienceListID = nameof(AudienceListID);

    public const string TrackingTableName = "OfferHistory_GoogleAdsCustomerMatchTracking";

    public const string ChannelExecutionID = nameof(ChannelExecutionID);

    public const string DateSent = nameof(DateSent);

    public const string ChannelID = nameof(ChannelID);

    public const string ContactInfo = nameof(ContactInfo);

    public const string FirstName = nameof(FirstName);

    public const string LastName = nameof(LastName);

    public const string CountryCode = nameof(CountryCode);

    public const string PostalCode = nameof(PostalCode);

    public const string City = nameof(City);

    public const string State = nameof(State);

    public const string CustomerMatchCollectionName = "PelneRexGoogleAdsCustomerMatch";
}
