/*
 * Builds the user-facing exceptions for the Twitter Tailored Audience plugin. Each resource-backed
 * factory reads one entry from UserExceptions.TwitterTailoredAudience and creates the exception
 * with that text as its message. It then replaces the constructor defaults for ExceptionCode and
 * the resource coordinates, fills InvariantMessage when the resource culture is not invariant, and
 * finishes with AddMetadata. The factories only build and return the exception, so callers throw
 * it themselves. The ExceptionDisplay attribute on a factory repeats the code, group, file name,
 * method name and class name that the factory assigns in its body.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Every constructor sets the same four defaults, so an instance created directly is tagged
    /// with the "DynamicMessage" key and the code ending in "0000000". The factories override these
    /// through object initializers, which run after the constructor body, so the initializer values
    /// win.
    /// </summary>
    public class TwitterTailoredAudienceUserException : UserException
    {
        /// <summary>
        /// Passes no message to the base class, so only these four assignments identify an instance
        /// created this way.
        /// </summary>
        public TwitterTailoredAudienceUserException()
        {
            this.ResourceFileName = "TwitterTailoredAudience";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-TwitterTailoredAudience-0000000";
        }

        /// <summary>
        /// The text given here becomes the message unchanged. The factories pass either the
        /// localized resource string or the caller's own text.
        /// </summary>
        public TwitterTailoredAudienceUserException(string message) : base(message)
        {
            this.ResourceFileName = "TwitterTailoredAudience";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-TwitterTailoredAudience-0000000";
        }

        /// <summary>
        /// Hands inner to the base constructor together with the message.
        /// FailedToSynchronizeWithTwitterAds and the two-argument WithMessage rely on this to
        /// attach the underlying failure.
        /// </summary>
        public TwitterTailoredAudienceUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "TwitterTailoredAudience";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-TwitterTailoredAudience-0000000";
        }

        /// <summary>
        /// WithMessage keeps the "DynamicMessage" key and the zero-suffix code from the
        /// constructor. The text comes from the caller rather than from a resource entry, so there
        /// is no specific key or code to assign.
        /// </summary>
        [ExceptionDisplay("Plugins-TwitterTailoredAudience-0000000", "0000000", "Plugins", "TwitterTailoredAudience", "WithMessage", "TwitterTailoredAudienceUserException")]
        public static TwitterTailoredAudienceUserException WithMessage(string message)
        {
            // Goes straight to AddMetadata with no culture check, so InvariantMessage is never
            // assigned here for caller-supplied text.
            return new TwitterTailoredAudienceUserException(message).AddMetadata<TwitterTailoredAudienceUserException>();
        }

        /// <summary>
        /// Works like the one-argument overload but also chains exception as the inner exception.
        /// Unlike that overload, it carries no ExceptionDisplay attribute.
        /// </summary>
        public static TwitterTailoredAudienceUserException WithMessage(string message, Exception exception)
        {
            return new TwitterTailoredAudienceUserException(message, exception).AddMetadata<TwitterTailoredAudienceUserException>();
        }

        /// <summary>
        /// The attribute's first argument equals the ExceptionCode assigned in the initializer
        /// below, and its fifth argument is this method's name. Renaming the method or changing the
        /// code means editing both places.
        /// </summary>
        [ExceptionDisplay("Plugins-TwitterTailoredAudience-E8CFED31", "E8CFED31", "Plugins", "TwitterTailoredAudience", "AccessTokenIsMissing", "TwitterTailoredAudienceUserException")]
        public static TwitterTailoredAudienceUserException AccessTokenIsMissing()
        {
            // The property access is checked by the compiler. The same entry is named again later
            // as a plain string, which is not checked.
            string resourceValue = UserExceptions.TwitterTailoredAudience.AccessTokenIsMissing;
            // This initializer runs after the one-argument constructor, so its values replace the
            // "DynamicMessage" defaults. ResourceKey names the entry the property above reads.
            TwitterTailoredAudienceUserException ret = new TwitterTailoredAudienceUserException(resourceValue)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-E8CFED31", 
ResourceKey = "AccessTokenIsMissing", 
ResourceFileName = "TwitterTailoredAudience", 
ResourceGroupName = "Plugins"
            };
            // The second lookup runs only when the resource class's Culture is not the invariant
            // UI culture, as judged by IsInvariantUICulture. Otherwise InvariantMessage is not
            // assigned here and keeps whatever UserException gives it.
            if (!UserExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture reads the neutral resources. The key string
                // must stay identical to the ResourceKey above, or the lookup returns null.
                ret.InvariantMessage = UserExceptions.TwitterTailoredAudience.ResourceManager.GetString("AccessTokenIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs only after every field is set, so anything it takes from the
            // exception reflects the final code, key and invariant text. Its type argument matches
            // the factory's declared return type.
            return ret.AddMetadata<TwitterTailoredAudienceUserException>();
        }

        /// <summary>
        /// Same shape as AccessTokenIsMissing. The property name, ResourceKey and GetString key in
        /// the body all say "AccessTokenSecretIsMissing" and must keep naming one entry.
        /// </summary>
        [ExceptionDisplay("Plugins-TwitterTailoredAudience-A65CF9AF", "A65CF9AF", "Plugins", "TwitterTailoredAudience", "AccessTokenSecretIsMissing", "TwitterTailoredAudienceUserException")]
        public static TwitterTailoredAudienceUserException AccessTokenSecretIsMissing()
        {
            string resourceValue = UserExceptions.TwitterTailoredAudience.AccessTokenSecretIsMissing;
            TwitterTailoredAudienceUserException ret = new TwitterTailoredAudienceUserException(resourceValue)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-A65CF9AF", 
ResourceKey = "AccessTokenSecretIsMissing", 
ResourceFileName = "TwitterTailoredAudience", 
ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                // A typo in this literal key still compiles, while a wrong property name above
                // would not. Check this string by hand whenever the entry is renamed.
                ret.InvariantMessage = UserExceptions.TwitterTailoredAudience.ResourceManager.GetString("AccessTokenSecretIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<TwitterTailoredAudienceUserException>();
        }

        /// <summary>
        /// Adding another factory follows the same steps: read the property, build with the
        /// initializer, fill InvariantMessage conditionally, then call AddMetadata. A matching
        /// entry must exist in UserExceptions.TwitterTailoredAudience, because both the property
        /// and the literal key point to it.
        /// </summary>
        [ExceptionDisplay("Plugins-TwitterTailoredAudience-83F0D03", "83F0D03", "Plugins", "TwitterTailoredAudience", "APIConsumerKeyIsMissing", "TwitterTailoredAudienceUserException")]
        public static TwitterTailoredAudienceUserException APIConsumerKeyIsMissing()
        {
            string resourceValue = UserExceptions.TwitterTailoredAudience.APIConsumerKeyIsMissing;
            TwitterTailoredAudienceUserException ret = new TwitterTailoredAudienceUserException(resourceValue)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-83F0D03", 
ResourceKey = "APIConsumerKeyIsMissing", 
ResourceFileName = "TwitterTailoredAudience", 
ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.TwitterTailoredAudience.ResourceManager.GetString("APIConsumerKeyIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<TwitterTailoredAudienceUserException>();
        }

        /// <summary>
        /// Differs from APIConsumerKeyIsMissing only in its resource entry and code. Each factory
        /// in this class assigns a different ExceptionCode, so a new one needs its own code in both
        /// the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Plugins-TwitterTailoredAudience-C5AF89BE", "C5AF89BE", "Plugins", "TwitterTailoredAudience", "APIConsumerSecretIsMissing", "TwitterTailoredAudienceUserException")]
        public static TwitterTailoredAudienceUserException APIConsumerSecretIsMissing()
        {
            string resourceValue = UserExceptions.TwitterTailoredAudience.APIConsumerSecretIsMissing;
            TwitterTailoredAudienceUserException ret = new TwitterTailoredAudienceUserException(resourceValue)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-C5AF89BE", 
ResourceKey = "APIConsumerSecretIsMissing", 
ResourceFileName = "TwitterTailoredAudience", 
ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.TwitterTailoredAudience.ResourceManager.GetString("APIConsumerSecretIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<TwitterTailoredAudienceUserException>();
        }

        /// <summary>
        /// This is the only factory in this class that takes a value. It inserts that value into
        /// the resource text, so the entry is used as a composite format template.
        /// </summary>
        [ExceptionDisplay("Plugins-TwitterTailoredAudience-A0C36C85", "A0C36C85", "Plugins", "TwitterTailoredAudience", "AttributeCannotBeUsedMoreThanOnceWithArgs", "TwitterTailoredAudienceUserException")]
        public static TwitterTailoredAudienceUserException AttributeCannotBeUsedMoreThanOnceWithArgs(object arg0)
        {
            // string.Format replaces {0} with arg0's string form, and a null arg0 is formatted as
            // an empty string. For example, a template such as "Attribute {0} repeated" with arg0
            // "Email" gives "Attribute Email repeated". A placeholder index above 0 throws
            // FormatException, because only one argument is supplied.
            string resourceValue = string.Format(UserExceptions.TwitterTailoredAudience.AttributeCannotBeUsedMoreThanOnceWithArgs, arg0);
            TwitterTailoredAudienceUserException ret = new TwitterTailoredAudienceUserException(resourceValue)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-A0C36C85", 
ResourceKey = "AttributeCannotBeUsedMoreThanOnceWithArgs", 
ResourceFileName = "TwitterTailoredAudience", 
ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                // The same arg0 goes into the invariant template, so both messages carry the same
                // value. If GetString returned null, string.Format would throw
                // ArgumentNullException instead of the factory returning an exception.
                ret.InvariantMessage = string.Format(UserExceptions.TwitterTailoredAudience.ResourceManager.GetString("AttributeCannotBeUsedMoreThanOnceWithArgs", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ret.AddMetadata<TwitterTailoredAudienceUserException>();
        }

        /// <summary>
        /// Takes no arguments and chains no inner exception. The message comes entirely from the
        /// resource entry, so every call in a given culture produces the same text.
        /// </summary>
        [ExceptionDisplay("Plugins-TwitterTailoredAudience-89A8F466", "89A8F466", "Plugins", "TwitterTailoredAudience", "AuthorizationCodeIsMissing", "TwitterTailoredAudienceUserException")]
        public static TwitterTailoredAudienceUserException AuthorizationCodeIsMissing()
        {
            string resourceValue = UserExceptions.TwitterTailoredAudience.AuthorizationCodeIsMissing;
            TwitterTailoredAudienceUserException ret = new TwitterTailoredAudienceUserException(resourceValue)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-89A8F466", 
ResourceKey = "AuthorizationCodeIsMissing", 
ResourceFileName = "TwitterTailoredAudience", 
ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.TwitterTailoredAudience.ResourceManager.GetString("AuthorizationCodeIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<TwitterTailoredAudienceUserException>();
        }

        /// <summary>
        /// Each call builds a separate new instance, and nothing is cached between calls, as with
        /// the other parameterless factories.
        /// </summary>
        [ExceptionDisplay("Plugins-TwitterTailoredAudience-F155E6F4", "F155E6F4", "Plugins", "TwitterTailoredAudience", "AuthorizationTokenIsMissing", "TwitterTailoredAudienceUserException")]
        public static TwitterTailoredAudienceUserException AuthorizationTokenIsMissing()
        {
            string resourceValue = UserExceptions.TwitterTailoredAudience.AuthorizationTokenIsMissing;
            TwitterTailoredAudienceUserException ret = new TwitterTailoredAudienceUserException(resourceValue)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-F155E6F4", 
ResourceKey = "AuthorizationTokenIsMissing", 
ResourceFileName = "TwitterTailoredAudience", 
ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.TwitterTailoredAudience.ResourceManager.GetString("AuthorizationTokenIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<TwitterTailoredAudienceUserException>();
        }

        /// <summary>
        /// This is the only resource-backed factory here that accepts an exception. It is attached
        /// as the inner exception, while the message shows only the fixed resource text.
        /// </summary>
        [ExceptionDisplay("Plugins-TwitterTailoredAudience-CADF1827", "CADF1827", "Plugins", "TwitterTailoredAudience", "FailedToSynchronizeWithTwitterAds", "TwitterTailoredAudienceUserException")]
        public static TwitterTailoredAudienceUserException FailedToSynchronizeWithTwitterAds(Exception  exception)
        {
            string resourceValue = UserExceptions.TwitterTailoredAudience.FailedToSynchronizeWithTwitterAds;
            // Uses the two-argument constructor, so exception reaches the base class as the inner
            // exception before the initializer overrides the code and resource fields.
            TwitterTailoredAudienceUserException ret = new TwitterTailoredAudienceUserException(resourceValue, exception)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-CADF1827", 
ResourceKey = "FailedToSynchronizeWithTwitterAds", 
ResourceFileName = "TwitterTailoredAudience", 
ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                // InvariantMessage holds only the resource text. Nothing from the inner exception
                // is merged into either message; it stays available only through the chained
                // exception.
                ret.InvariantMessage = UserExceptions.TwitterTailoredAudience.ResourceManager.GetString("FailedToSynchronizeWithTwitterAds", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<TwitterTailoredAudienceUserException>();
        }

        /// <summary>
        /// Built the same way as AccessTokenIsMissing; only the resource entry, code and attribute
        /// values differ.
        /// </summary>
        [ExceptionDisplay("Plugins-TwitterTailoredAudience-E89253BF", "E89253BF", "Plugins", "TwitterTailoredAudience", "PleaseSelectValidAdvertisingAccount", "TwitterTailoredAudienceUserException")]
        public static TwitterTailoredAudienceUserException PleaseSelectValidAdvertisingAccount()
        {
            string resourceValue = UserExceptions.TwitterTailoredAudience.PleaseSelectValidAdvertisingAccount;
            TwitterTailoredAudienceUserException ret = new TwitterTailoredAudienceUserException(resourceValue)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-E89253BF", 
ResourceKey = "PleaseSelectValidAdvertisingAccount", 
ResourceFileName = "TwitterTailoredAudience", 
ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.TwitterTailoredAudience.ResourceManager.GetString("PleaseSelectValidAdvertisingAccount", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<TwitterTailoredAudienceUserException>();
        }

        /// <summary>
        /// Also a plain lookup with no arguments, so its message cannot include details of the
        /// failed request.
        /// </summary>
        [ExceptionDisplay("Plugins-TwitterTailoredAudience-E3A6EF6E", "E3A6EF6E", "Plugins", "TwitterTailoredAudience", "RequestForAccessTokenHasFailed", "TwitterTailoredAudienceUserException")]
        public static TwitterTailoredAudienceUserException RequestForAccessTokenHasFailed()
        {
            string resourceValue = UserExceptions.TwitterTailoredAudience.RequestForAccessTokenHasFailed;
            TwitterTailoredAudienceUserException ret = new TwitterTailoredAudienceUserException(resourceValue)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-E3A6EF6E", 
ResourceKey = "RequestForAccessTokenHasFailed", 
ResourceFileName = "TwitterTailoredAudience", 
ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.TwitterTailoredAudience.ResourceManager.GetString("RequestForAccessTokenHasFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<TwitterTailoredAudienceUserException>();
        }

        /// <summary>
        /// The code suffix in the attribute and in the initializer must match exactly, as in the
        /// factories above.
        /// </summary>
        [ExceptionDisplay("Plugins-TwitterTailoredAudience-1E3945", "1E3945", "Plugins", "TwitterTailoredAudience", "SelectedChannelNotFound", "TwitterTailoredAudienceUserException")]
        public static TwitterTailoredAudienceUserException SelectedChannelNotFound()
        {
            string resourceValue = UserExceptions.TwitterTailoredAudience.SelectedChannelNotFound;
            TwitterTailoredAudienceUserException ret = new TwitterTailoredAudienceUserException(resourceValue)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-1E3945", 
ResourceKey = "SelectedChannelNotFound", 
ResourceFileName = "TwitterTailoredAudience", 
ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.TwitterTailoredAudience.ResourceManager.GetString("SelectedChannelNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<TwitterTailoredAudienceUserException>();
        }

        /// <summary>
        /// This is the last factory in the class. It follows the same read, initialize, conditional
        /// invariant lookup, AddMetadata order.
        /// </summary>
        [ExceptionDisplay("Plugins-TwitterTailoredAudience-ECD2C7B1", "ECD2C7B1", "Plugins", "TwitterTailoredAudience", "UnableToGenerateAuthorizationURL", "TwitterTailoredAudienceUserException")]
        public static TwitterTailoredAudienceUserException UnableToGenerateAuthorizationURL()
        {
            string resourceValue = UserExceptions.TwitterTailoredAudience.UnableToGenerateAuthorizationURL;
            TwitterTailoredAudienceUserException ret = new TwitterTailoredAudienceUserException(resourceValue)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-ECD2C7B1", 
ResourceKey = "UnableToGenerateAuthorizationURL", 
ResourceFileName = "TwitterTailoredAudience", 
ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.TwitterTailoredAudience.ResourceManager.GetString("UnableToGenerateAuthorizationURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns through AddMetadata like every other factory here, never the bare instance.
            return ret.AddMetadata<TwitterTailoredAudienceUserException>();
        }
    }
}
