/*
 * Defines the Google Ads user exception with only its default identity: resource file "GoogleAds",
 * group "Plugins", key DynamicMessage and code Plugins-GoogleAds-0000000. The constructors set
 * these values, and both WithMessage overloads wrap caller text in them and return the result of
 * AddMetadata.
 */
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;

namespace PelneRex.Plugins.Exceptions;

public class GoogleAdsUserException : UserException
{
    public GoogleAdsUserException()
    {
        ResourceFileName = "GoogleAds";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-GoogleAds-0000000";
    }

    public GoogleAdsUserException(string message) : base(message)
    {
        ResourceFileName = "GoogleAds";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-GoogleAds-0000000";
    }

    /// <summary>
    /// Keeps inner attached as the cause, and the identity values match those of the other
    /// constructors.
    /// </summary>
    public GoogleAdsUserException(string message, System.Exception inner) : base(message, inner)
    {
        ResourceFileName = "GoogleAds";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-GoogleAds-0000000";
    }

    [ExceptionDisplay(
        "Plugins-GoogleAds-0000000",
        "0000000",
        "Plugins",
        "GoogleAds",
        nameof(WithMessage),
        "GoogleAdsUserException")]
    public static GoogleAdsUserException WithMessage(
        string message)
    {
        return new GoogleAdsUserException(
            message).AddMetadata();
    }

    public static GoogleAdsUserException WithMessage(string message, System.Exception exception)
    {
        return new GoogleAdsUserException(message, exception).AddMetadata();
    }
}
