/*
 * Builds FacebookPelneRexException instances that carry a message, an exception code and resource
 * coordinates (file "Facebook", group "Plugins", key). The constructors set a generic code and the
 * DynamicMessage key, and WithMessage relies on them for text the caller supplies. Each other
 * static factory reads its localized template through Globalization.PelneRexExceptions.Facebook
 * and formats it with any arguments. It then replaces the code and key in an object initializer
 * and, unless that class's Culture counts as invariant, also stores the invariant-culture text in
 * InvariantMessage. Every factory returns the result of AddMetadata<FacebookPelneRexException>()
 * on the configured instance.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Represents an exception for Facebook plugin usage.
    /// </summary>
    public class FacebookPelneRexException : PelneRexException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FacebookPelneRexException"/> class.
        /// </summary>
        public FacebookPelneRexException()
        {
            // Runs after the base parameterless constructor, so a bare instance gets these values:
            // the generic code and the DynamicMessage key, whose template in the resource class is
            // only {0}. The file and group place the entry under Facebook in Plugins.
            ResourceFileName = "Facebook";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Facebook-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FacebookPelneRexException"/> class with a specific message to display to the user.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public FacebookPelneRexException(string message)
            : base(message)
        {
            // The message goes to the base before this body runs, so the defaults below land on an
            // instance that already holds the caller's text. The key still names DynamicMessage,
            // although this constructor does no lookup or formatting.
            ResourceFileName = "Facebook";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Facebook-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FacebookPelneRexException"/> class with a specific message to display to the user,
        /// and an exception that led to this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception.</param>
        public FacebookPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            // The inner exception goes to the base together with the message. All three
            // constructors write out these four defaults, so changing the generic code or key
            // means editing all three, plus the first attribute argument on WithMessage, to keep
            // them equal.
            ResourceFileName = "Facebook";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Facebook-0000000";
        }


        /// <summary>
        /// The first attribute argument repeats the code the constructors assign. The fifth names
        /// this method, not the DynamicMessage key the instance carries. WithMessage does no
        /// resource lookup, so the caller's text is used verbatim and InvariantMessage is not set
        /// here whatever the culture.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-0000000", "0000000", "Plugins", "Facebook", "WithMessage", "FacebookPelneRexException")]
        /// <summary>
        /// Static function that generates a PelneRex exception with a given message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <returns>PelneRex exception instance.</returns>
        public static FacebookPelneRexException WithMessage(string message)
        {
            // AddMetadata runs on the finished instance and its result is returned unchanged.
            // Every factory in the class ends with this same call, so a new factory should keep it
            // as the last step, after all properties are set.
            return new FacebookPelneRexException(message).AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Same as the overload above, but the caller's exception reaches the base constructor
        /// along with the message. The instance keeps the generic code and DynamicMessage key from
        /// the two-argument constructor.
        /// </summary>
        public static FacebookPelneRexException WithMessage(string message, Exception exception)
        {
            // No resource lookup happens, so InvariantMessage stays unassigned here, as in the
            // one-argument overload, and the text is identical in every culture.
            return new FacebookPelneRexException(message, exception).AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// In the resource-backed factories, the attribute's fifth argument equals the method name
        /// and the ResourceKey set in the body. Its first argument is "Plugins-Facebook-" followed
        /// by the second, which is also the ExceptionCode in the body. Renaming a method or
        /// changing a code means updating both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-7E5A67DD", "7E5A67DD", "Plugins", "Facebook", "CannotFindFacebookAudienceID0", "FacebookPelneRexException")]
        public static FacebookPelneRexException CannotFindFacebookAudienceID0(
            object arg0)
        {
            // The template comes from the Facebook resource property, which looks it up with that
            // class's Culture; when Culture is null, ResourceManager uses the current UI culture.
            // With the English template "Cannot find Facebook audience ID: {0}." and arg0 = 12345,
            // the message is "Cannot find Facebook audience ID: 12345.". The initializer runs
            // after the constructor, so its code and key replace the generic defaults.
            var formatted = new FacebookPelneRexException(
                string.Format(Globalization.PelneRexExceptions.Facebook.CannotFindFacebookAudienceID0, arg0))
            {
                ExceptionCode = "Plugins-Facebook-7E5A67DD",
                ResourceKey = "CannotFindFacebookAudienceID0",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            // When IsInvariantUICulture holds for the resource Culture, the block is skipped and
            // InvariantMessage is not assigned here; the lookup above has already run against that
            // culture.
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                // This lookup passes the invariant culture instead of the Culture property used for
                // the message above. The same argument goes into both texts, so the two messages
                // differ only in their template.
                formatted.InvariantMessage = string.Format(
                    Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("CannotFindFacebookAudienceID0", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            // AddMetadata is reached only once Message, InvariantMessage (when set), ExceptionCode
            // and ResourceKey are all in place, so it receives an instance whose code and key are
            // final rather than the constructor defaults.
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Takes two format arguments. The localized and the invariant message are built from the
        /// same pair in the same order, so {0} and {1} refer to the same values in either text.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-AA403FA0", "AA403FA0", "Plugins", "Facebook", "CannotSaveFileToPathMaximumFilePathExceedsCharacters", "FacebookPelneRexException")]
        public static FacebookPelneRexException CannotSaveFileToPathMaximumFilePathExceedsCharacters(
            object arg0,
            object arg1)
        {
            // With the English template, arg0 = "C:\exports\list.csv" and arg1 = 260 give "Cannot
            // save file to path C:\exports\list.csv (maximum number of characters in a file path
            // exceeds 260)". string.Format calls ToString on each argument and writes nothing for
            // a null one. A placeholder above {1} in a translated template would throw
            // FormatException.
            var formatted = new FacebookPelneRexException(
                string.Format(Globalization.PelneRexExceptions.Facebook.CannotSaveFileToPathMaximumFilePathExceedsCharacters, arg0, arg1))
            {
                ExceptionCode = "Plugins-Facebook-AA403FA0",
                ResourceKey = "CannotSaveFileToPathMaximumFilePathExceedsCharacters",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            // Culture is read when the exception is built, so setting
            // PelneRexExceptions.Facebook.Culture affects exceptions created afterwards, not ones
            // already made.
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                // GetString returns null when the key is absent, and the null-forgiving operator
                // only quiets the compiler, so string.Format would then throw
                // ArgumentNullException. The key literal must match the resource name exactly,
                // including case, because this ResourceManager compares names case-sensitively by
                // default.
                formatted.InvariantMessage = string.Format(
                    Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("CannotSaveFileToPathMaximumFilePathExceedsCharacters", System.Globalization.CultureInfo.InvariantCulture)!, arg0, arg1);
            }
            // Returns what AddMetadata gives back, so the caller receives that instance and not
            // the local variable's original reference if the two differ.
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Has no arguments, so the text is used without string.Format; braces in this resource
        /// would show up literally instead of being read as placeholders.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-9FD7908E", "9FD7908E", "Plugins", "Facebook", "ChannelMustBeConfiguredWithAWebPublishSite", "FacebookPelneRexException")]
        public static FacebookPelneRexException ChannelMustBeConfiguredWithAWebPublishSite()
        {
            // The first read of any Facebook resource property creates that class's
            // ResourceManager for the base name ending in ".Facebook"; later reads reuse the same
            // instance.
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.ChannelMustBeConfiguredWithAWebPublishSite)
            {
                ExceptionCode = "Plugins-Facebook-9FD7908E",
                ResourceKey = "ChannelMustBeConfiguredWithAWebPublishSite",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            // For a parameterless entry, the invariant text is assigned straight from GetString,
            // so no formatting call here can throw on a missing entry.
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("ChannelMustBeConfiguredWithAWebPublishSite", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// A separate entry from ChannelMustBeConfiguredWithAWebPublishSite, with its own code and
        /// key. The English texts differ only by the trailing "(2)", so ExceptionCode is what tells
        /// the two apart.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-4E739480", "4E739480", "Plugins", "Facebook", "ChannelMustBeConfiguredWithAWebPublishSite2", "FacebookPelneRexException")]
        public static FacebookPelneRexException ChannelMustBeConfiguredWithAWebPublishSite2()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.ChannelMustBeConfiguredWithAWebPublishSite2)
            {
                ExceptionCode = "Plugins-Facebook-4E739480",
                ResourceKey = "ChannelMustBeConfiguredWithAWebPublishSite2",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("ChannelMustBeConfiguredWithAWebPublishSite2", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// The caller's exception goes to the base constructor with the localized text. The message
        /// does not include the inner exception's text, so those details stay only on the exception
        /// passed in.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-3649FEC4", "3649FEC4", "Plugins", "Facebook", "CustomAudienceUploadFailedWithUnretryableError", "FacebookPelneRexException")]
        public static FacebookPelneRexException CustomAudienceUploadFailedWithUnretryableError(System.Exception exception)
        {
            // Message holds the fixed template for this key; the exception argument is the only
            // part of this factory that varies per call.
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.CustomAudienceUploadFailedWithUnretryableError, exception)
            {
                ExceptionCode = "Plugins-Facebook-3649FEC4",
                ResourceKey = "CustomAudienceUploadFailedWithUnretryableError",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("CustomAudienceUploadFailedWithUnretryableError", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Same shape as the unretryable factory above: a wrapped exception, a different code, key
        /// and template. The choice between the two is left to the caller, since this class only
        /// builds the instance.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-599F279", "599F279", "Plugins", "Facebook", "CustomAudienceUploadStillFailedAfterReachingRetryLimit", "FacebookPelneRexException")]
        public static FacebookPelneRexException CustomAudienceUploadStillFailedAfterReachingRetryLimit(System.Exception exception)
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.CustomAudienceUploadStillFailedAfterReachingRetryLimit, exception)
            {
                ExceptionCode = "Plugins-Facebook-599F279",
                ResourceKey = "CustomAudienceUploadStillFailedAfterReachingRetryLimit",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("CustomAudienceUploadStillFailedAfterReachingRetryLimit", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Parameterless: Message is the localized template text unchanged. The initializer
        /// replaces only the code and key, because the file and group it sets equal the
        /// constructor's values.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-B29936CD", "B29936CD", "Plugins", "Facebook", "FacebookActionForChannelAndOfferDoesnTMatch", "FacebookPelneRexException")]
        public static FacebookPelneRexException FacebookActionForChannelAndOfferDoesnTMatch()
        {
            // GetString falls back from the requested culture through its parent cultures to the
            // neutral resources, so a missing translation yields the neutral text rather than null
            // for a key that exists there.
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FacebookActionForChannelAndOfferDoesnTMatch)
            {
                ExceptionCode = "Plugins-Facebook-B29936CD",
                ResourceKey = "FacebookActionForChannelAndOfferDoesnTMatch",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FacebookActionForChannelAndOfferDoesnTMatch", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Parameterless, so the English text from the designer summary is used word for word as
        /// Message whenever the lookup culture resolves to the neutral resources.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-5E7E234", "5E7E234", "Plugins", "Facebook", "FacebookAudienceOfferChannelDoesnTMatchWithTheOfferActivityChannel", "FacebookPelneRexException")]
        public static FacebookPelneRexException FacebookAudienceOfferChannelDoesnTMatchWithTheOfferActivityChannel()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FacebookAudienceOfferChannelDoesnTMatchWithTheOfferActivityChannel)
            {
                ExceptionCode = "Plugins-Facebook-5E7E234",
                ResourceKey = "FacebookAudienceOfferChannelDoesnTMatchWithTheOfferActivityChannel",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FacebookAudienceOfferChannelDoesnTMatchWithTheOfferActivityChannel", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// One of four authentication-failure factories. This one takes no reason; the next fills
        /// {0} with a caller-supplied reason, and the two after it carry fixed wording in their
        /// templates.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-10497A4A", "10497A4A", "Plugins", "Facebook", "FacebookAuthenticationWasNotSuccessful", "FacebookPelneRexException")]
        public static FacebookPelneRexException FacebookAuthenticationWasNotSuccessful()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FacebookAuthenticationWasNotSuccessful)
            {
                ExceptionCode = "Plugins-Facebook-10497A4A",
                ResourceKey = "FacebookAuthenticationWasNotSuccessful",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FacebookAuthenticationWasNotSuccessful", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Takes the reason as an object, so any value is accepted. string.Format uses its
        /// ToString, and a null reason leaves the placeholder empty, giving "...due to the
        /// following reason ." with the English template.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-63D4D903", "63D4D903", "Plugins", "Facebook", "FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReason", "FacebookPelneRexException")]
        public static FacebookPelneRexException FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReason(
            object arg0)
        {
            var formatted = new FacebookPelneRexException(
                string.Format(Globalization.PelneRexExceptions.Facebook.FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReason, arg0))
            {
                ExceptionCode = "Plugins-Facebook-63D4D903",
                ResourceKey = "FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReason",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            // This is the Facebook class's own static Culture, separate from the outer
            // PelneRexExceptions.Culture field, so setting only the outer one changes neither this
            // check nor the Facebook lookups.
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = string.Format(
                    Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReason", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// The reason is part of the template text, so unlike the {0} variant above this factory
        /// takes no arguments and always yields the same message for a given culture.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-4DB9EB37", "4DB9EB37", "Plugins", "Facebook", "FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReasonErrorValidatingClientSecret", "FacebookPelneRexException")]
        public static FacebookPelneRexException FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReasonErrorValidatingClientSecret()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReasonErrorValidatingClientSecret)
            {
                ExceptionCode = "Plugins-Facebook-4DB9EB37",
                ResourceKey = "FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReasonErrorValidatingClientSecret",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReasonErrorValidatingClientSecret", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Parameterless and without an inner exception, so Message, InvariantMessage and the four
        /// resource properties are the only data the instance receives from here.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-357C85F9", "357C85F9", "Plugins", "Facebook", "FacebookAuthenticationWasNotSuccessfulPleaseSeeErrorLogForMoreDetailsOfTheError", "FacebookPelneRexException")]
        public static FacebookPelneRexException FacebookAuthenticationWasNotSuccessfulPleaseSeeErrorLogForMoreDetailsOfTheError()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FacebookAuthenticationWasNotSuccessfulPleaseSeeErrorLogForMoreDetailsOfTheError)
            {
                ExceptionCode = "Plugins-Facebook-357C85F9",
                ResourceKey = "FacebookAuthenticationWasNotSuccessfulPleaseSeeErrorLogForMoreDetailsOfTheError",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FacebookAuthenticationWasNotSuccessfulPleaseSeeErrorLogForMoreDetailsOfTheError", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Assigning ResourceFileName and ResourceGroupName again leaves them at the constructor's
        /// values; only ExceptionCode and ResourceKey actually change in this initializer.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-BB9B54D1", "BB9B54D1", "Plugins", "Facebook", "FacebookBroadcastInstanceIsEmpty", "FacebookPelneRexException")]
        public static FacebookPelneRexException FacebookBroadcastInstanceIsEmpty()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FacebookBroadcastInstanceIsEmpty)
            {
                ExceptionCode = "Plugins-Facebook-BB9B54D1",
                ResourceKey = "FacebookBroadcastInstanceIsEmpty",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FacebookBroadcastInstanceIsEmpty", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Like a few others, the suffix after "Plugins-Facebook-" here is seven characters where
        /// most are eight, so code that parses ExceptionCode cannot assume a fixed width.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-8E5A429", "8E5A429", "Plugins", "Facebook", "FacebookTemplateIsNotOfTheCorrectType", "FacebookPelneRexException")]
        public static FacebookPelneRexException FacebookTemplateIsNotOfTheCorrectType()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FacebookTemplateIsNotOfTheCorrectType)
            {
                ExceptionCode = "Plugins-Facebook-8E5A429",
                ResourceKey = "FacebookTemplateIsNotOfTheCorrectType",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FacebookTemplateIsNotOfTheCorrectType", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Custom-audience and marketing channels each have their own factory and code, so the
        /// channel kind can be read from ExceptionCode without parsing the message.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-77F19579", "77F19579", "Plugins", "Facebook", "FailedRetrieveAuthenticationFacebookCustomAudienceChannel", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedRetrieveAuthenticationFacebookCustomAudienceChannel()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FailedRetrieveAuthenticationFacebookCustomAudienceChannel)
            {
                ExceptionCode = "Plugins-Facebook-77F19579",
                ResourceKey = "FailedRetrieveAuthenticationFacebookCustomAudienceChannel",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedRetrieveAuthenticationFacebookCustomAudienceChannel", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Same shape as the custom-audience factory above; only the code, key and template differ,
        /// and neither takes arguments or an inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-FADC7768", "FADC7768", "Plugins", "Facebook", "FailedRetrieveAuthenticationFacebookMarketingChannel", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedRetrieveAuthenticationFacebookMarketingChannel()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FailedRetrieveAuthenticationFacebookMarketingChannel)
            {
                ExceptionCode = "Plugins-Facebook-FADC7768",
                ResourceKey = "FailedRetrieveAuthenticationFacebookMarketingChannel",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedRetrieveAuthenticationFacebookMarketingChannel", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Wraps the caller's exception. The next factory reports the same failure with detail text
        /// as {0} instead of an exception, and the two carry different codes.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-2D8F1B8B", "2D8F1B8B", "Plugins", "Facebook", "FailedToAssignAdAccountInOfflineEvent", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToAssignAdAccountInOfflineEvent(System.Exception exception)
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FailedToAssignAdAccountInOfflineEvent, exception)
            {
                ExceptionCode = "Plugins-Facebook-2D8F1B8B",
                ResourceKey = "FailedToAssignAdAccountInOfflineEvent",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToAssignAdAccountInOfflineEvent", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// The English template places a blank line between the fixed sentence and {0}, so the
        /// caller's detail text starts on its own paragraph in both the localized and the invariant
        /// message.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-973F31AE", "973F31AE", "Plugins", "Facebook", "FailedToAssignAdAccountInOfflineEventWithMessage", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToAssignAdAccountInOfflineEventWithMessage(
            object arg0)
        {
            // With arg0 = "Permission denied", the English template gives "Failed to assign ad
            // account in offline event.", an empty line, then "Permission denied.". Line breaks in
            // arg0 are kept as they are.
            var formatted = new FacebookPelneRexException(
                string.Format(Globalization.PelneRexExceptions.Facebook.FailedToAssignAdAccountInOfflineEventWithMessage, arg0))
            {
                ExceptionCode = "Plugins-Facebook-973F31AE",
                ResourceKey = "FailedToAssignAdAccountInOfflineEventWithMessage",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = string.Format(
                    Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToAssignAdAccountInOfflineEventWithMessage", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// First of five create-channel-object factories (audience, call, custom audience,
        /// marketing call, offline event). They differ only in code, key and template, and each
        /// passes the caller's exception to the two-argument constructor.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-29C5B94B", "29C5B94B", "Plugins", "Facebook", "FailedToCreateANewFacebookAudienceChannelObject", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToCreateANewFacebookAudienceChannelObject(System.Exception exception)
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FailedToCreateANewFacebookAudienceChannelObject, exception)
            {
                ExceptionCode = "Plugins-Facebook-29C5B94B",
                ResourceKey = "FailedToCreateANewFacebookAudienceChannelObject",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToCreateANewFacebookAudienceChannelObject", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// The parameter is typed System.Exception rather than a narrower type, so any failure
        /// raised while creating the call channel object can be wrapped here.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-DE3E8AD", "DE3E8AD", "Plugins", "Facebook", "FailedToCreateANewFacebookCallChannelObject", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToCreateANewFacebookCallChannelObject(System.Exception exception)
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FailedToCreateANewFacebookCallChannelObject, exception)
            {
                ExceptionCode = "Plugins-Facebook-DE3E8AD",
                ResourceKey = "FailedToCreateANewFacebookCallChannelObject",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToCreateANewFacebookCallChannelObject", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// The ResourceKey literal and the property read on the construction line must name the
        /// same entry; otherwise Message and InvariantMessage would come from different resources.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-F773C984", "F773C984", "Plugins", "Facebook", "FailedToCreateANewFacebookCustomAudienceChannelObject", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToCreateANewFacebookCustomAudienceChannelObject(System.Exception exception)
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FailedToCreateANewFacebookCustomAudienceChannelObject, exception)
            {
                ExceptionCode = "Plugins-Facebook-F773C984",
                ResourceKey = "FailedToCreateANewFacebookCustomAudienceChannelObject",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToCreateANewFacebookCustomAudienceChannelObject", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// The factory returns the exception instead of throwing it, so its stack trace is filled
        /// in where the caller throws the result, not inside this method.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-6D5A7119", "6D5A7119", "Plugins", "Facebook", "FailedToCreateANewFacebookMarketingCallChannelObject", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToCreateANewFacebookMarketingCallChannelObject(System.Exception exception)
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FailedToCreateANewFacebookMarketingCallChannelObject, exception)
            {
                ExceptionCode = "Plugins-Facebook-6D5A7119",
                ResourceKey = "FailedToCreateANewFacebookMarketingCallChannelObject",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToCreateANewFacebookMarketingCallChannelObject", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Last of the five create-channel-object factories; keeping its code and key distinct from
        /// the other four is what lets them be told apart after wrapping.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-892300E8", "892300E8", "Plugins", "Facebook", "FailedToCreateANewFacebookOfflineEventChannelObject", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToCreateANewFacebookOfflineEventChannelObject(System.Exception exception)
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FailedToCreateANewFacebookOfflineEventChannelObject, exception)
            {
                ExceptionCode = "Plugins-Facebook-892300E8",
                ResourceKey = "FailedToCreateANewFacebookOfflineEventChannelObject",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToCreateANewFacebookOfflineEventChannelObject", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Two arguments: arg0 fills the quoted name and arg1 the error text, in the same order for
        /// the localized and invariant messages.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-11CD1BBB", "11CD1BBB", "Plugins", "Facebook", "FailedToCreateFacebookLookalikeAudience0WithError", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToCreateFacebookLookalikeAudience0WithError(
            object arg0,
            object arg1)
        {
            // With arg0 = "Spring buyers" and arg1 = "timeout", the English template gives "Failed
            // to create Facebook lookalike audience  ('Spring buyers'), with error: timeout.",
            // including the double space the template contains before the parenthesis.
            var formatted = new FacebookPelneRexException(
                string.Format(Globalization.PelneRexExceptions.Facebook.FailedToCreateFacebookLookalikeAudience0WithError, arg0, arg1))
            {
                ExceptionCode = "Plugins-Facebook-11CD1BBB",
                ResourceKey = "FailedToCreateFacebookLookalikeAudience0WithError",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = string.Format(
                    Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToCreateFacebookLookalikeAudience0WithError", System.Globalization.CultureInfo.InvariantCulture)!, arg0, arg1);
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Takes only the file name or path as arg0 and no exception, so an error raised while
        /// deleting is not attached to this instance by this factory.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-6B8E7E7F", "6B8E7E7F", "Plugins", "Facebook", "FailedToDeleteFile", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToDeleteFile(
            object arg0)
        {
            // With arg0 = "C:\temp\a.csv", the English template gives "Failed to delete file
            // C:\temp\a.csv". The path is inserted as given, without quoting or escaping.
            var formatted = new FacebookPelneRexException(
                string.Format(Globalization.PelneRexExceptions.Facebook.FailedToDeleteFile, arg0))
            {
                ExceptionCode = "Plugins-Facebook-6B8E7E7F",
                ResourceKey = "FailedToDeleteFile",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = string.Format(
                    Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToDeleteFile", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Wraps a caller exception with fixed text, so any status code or response detail is
        /// available only from the wrapped exception, not from Message.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-8B4B8C35", "8B4B8C35", "Plugins", "Facebook", "FailedToGetDataFromFacebookCom", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToGetDataFromFacebookCom(System.Exception exception)
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FailedToGetDataFromFacebookCom, exception)
            {
                ExceptionCode = "Plugins-Facebook-8B4B8C35",
                ResourceKey = "FailedToGetDataFromFacebookCom",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToGetDataFromFacebookCom", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Same wrap-and-describe pattern for a failed custom-audience list read; the exception
        /// goes to the base unchanged alongside the localized text.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-FF91A57A", "FF91A57A", "Plugins", "Facebook", "FailedToGetListOfCustomAudience", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToGetListOfCustomAudience(System.Exception exception)
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FailedToGetListOfCustomAudience, exception)
            {
                ExceptionCode = "Plugins-Facebook-FF91A57A",
                ResourceKey = "FailedToGetListOfCustomAudience",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToGetListOfCustomAudience", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Counterpart for offline events, with its own code and key; otherwise identical in
        /// construction to the custom-audience list factory above.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-62D1A43B", "62D1A43B", "Plugins", "Facebook", "FailedToGetListOfOfflineEvents", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToGetListOfOfflineEvents(System.Exception exception)
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FailedToGetListOfOfflineEvents, exception)
            {
                ExceptionCode = "Plugins-Facebook-62D1A43B",
                ResourceKey = "FailedToGetListOfOfflineEvents",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToGetListOfOfflineEvents", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Wraps the exception raised while setting up the marketing offer designer; the message
        /// does not vary with that exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-81794EFC", "81794EFC", "Plugins", "Facebook", "FailedToInitializeTheFacebookMarketingOfferDesigner", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToInitializeTheFacebookMarketingOfferDesigner(System.Exception exception)
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FailedToInitializeTheFacebookMarketingOfferDesigner, exception)
            {
                ExceptionCode = "Plugins-Facebook-81794EFC",
                ResourceKey = "FailedToInitializeTheFacebookMarketingOfferDesigner",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToInitializeTheFacebookMarketingOfferDesigner", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Parameterless. The next factory gives the offline-event-channel version of the same
        /// failure a separate code.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-AA91667A", "AA91667A", "Plugins", "Facebook", "FailedToRetrieveTheAuthenticationURL", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToRetrieveTheAuthenticationURL()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FailedToRetrieveTheAuthenticationURL)
            {
                ExceptionCode = "Plugins-Facebook-AA91667A",
                ResourceKey = "FailedToRetrieveTheAuthenticationURL",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToRetrieveTheAuthenticationURL", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// The longer key spells out the channel, and its ResourceKey literal must be repeated
        /// exactly in the invariant lookup below, because the lookup uses the literal rather than
        /// the property.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-F2EEDB38", "F2EEDB38", "Plugins", "Facebook", "FailedToRetrieveTheAuthenticationURLForTheFacebookOfflineEventChannel", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToRetrieveTheAuthenticationURLForTheFacebookOfflineEventChannel()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.FailedToRetrieveTheAuthenticationURLForTheFacebookOfflineEventChannel)
            {
                ExceptionCode = "Plugins-Facebook-F2EEDB38",
                ResourceKey = "FailedToRetrieveTheAuthenticationURLForTheFacebookOfflineEventChannel",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToRetrieveTheAuthenticationURLForTheFacebookOfflineEventChannel", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// The method name and key say ImageNotFound, while the English template reads "Failed to
        /// retrieve template with image '{0}'", so searching logs should use the code or key rather
        /// than the method name's wording.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-16672BB4", "16672BB4", "Plugins", "Facebook", "ImageNotFound", "FacebookPelneRexException")]
        public static FacebookPelneRexException ImageNotFound(
            object arg0)
        {
            // With arg0 = "banner.png", the English template gives "Failed to retrieve template
            // with image 'banner.png'"; the quotes come from the template, not from the argument.
            var formatted = new FacebookPelneRexException(
                string.Format(Globalization.PelneRexExceptions.Facebook.ImageNotFound, arg0))
            {
                ExceptionCode = "Plugins-Facebook-16672BB4",
                ResourceKey = "ImageNotFound",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = string.Format(
                    Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("ImageNotFound", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Parameterless with no inner exception; the objective that was rejected is not recorded
        /// on the instance by this factory.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-2F1E47A6", "2F1E47A6", "Plugins", "Facebook", "InvalidCampaignObjective", "FacebookPelneRexException")]
        public static FacebookPelneRexException InvalidCampaignObjective()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.InvalidCampaignObjective)
            {
                ExceptionCode = "Plugins-Facebook-2F1E47A6",
                ResourceKey = "InvalidCampaignObjective",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("InvalidCampaignObjective", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Parameterless. The English text states that the facebook channel was invalid, but the
        /// channel itself is not passed in, so the instance does not identify which one.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-1C53EEA2", "1C53EEA2", "Plugins", "Facebook", "InvalidChannelFailedToBuildAudienceUsers", "FacebookPelneRexException")]
        public static FacebookPelneRexException InvalidChannelFailedToBuildAudienceUsers()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.InvalidChannelFailedToBuildAudienceUsers)
            {
                ExceptionCode = "Plugins-Facebook-1C53EEA2",
                ResourceKey = "InvalidChannelFailedToBuildAudienceUsers",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("InvalidChannelFailedToBuildAudienceUsers", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Parameterless. The operation type that failed the check is not an argument, so callers
        /// must log it themselves if they need it.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-16183A0D", "16183A0D", "Plugins", "Facebook", "InvalidOfflineOperationType", "FacebookPelneRexException")]
        public static FacebookPelneRexException InvalidOfflineOperationType()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.InvalidOfflineOperationType)
            {
                ExceptionCode = "Plugins-Facebook-16183A0D",
                ResourceKey = "InvalidOfflineOperationType",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("InvalidOfflineOperationType", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Parameterless. The rejected URL is not included in either message, so it does not appear
        /// in Message or InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-6164CBA3", "6164CBA3", "Plugins", "Facebook", "InvalidVerificationURL", "FacebookPelneRexException")]
        public static FacebookPelneRexException InvalidVerificationURL()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.InvalidVerificationURL)
            {
                ExceptionCode = "Plugins-Facebook-6164CBA3",
                ResourceKey = "InvalidVerificationURL",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("InvalidVerificationURL", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Parameterless; the same code is raised for every offer whose content ID is missing,
        /// since no identifying argument is taken.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-96CDDAD8", "96CDDAD8", "Plugins", "Facebook", "OfferContentIDIsMissing", "FacebookPelneRexException")]
        public static FacebookPelneRexException OfferContentIDIsMissing()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.OfferContentIDIsMissing)
            {
                ExceptionCode = "Plugins-Facebook-96CDDAD8",
                ResourceKey = "OfferContentIDIsMissing",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("OfferContentIDIsMissing", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Has its own code and key, distinct from the web-publish-site factories above, so the two
        /// can be told apart by ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-3BE19703", "3BE19703", "Plugins", "Facebook", "PublishLocationTypeNotSupported", "FacebookPelneRexException")]
        public static FacebookPelneRexException PublishLocationTypeNotSupported()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.PublishLocationTypeNotSupported)
            {
                ExceptionCode = "Plugins-Facebook-3BE19703",
                ResourceKey = "PublishLocationTypeNotSupported",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("PublishLocationTypeNotSupported", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// All four arguments fill {0} through {3} by position in both texts, so callers must pass
        /// them in the order the template expects; a template that referenced {4} would make
        /// string.Format throw FormatException.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-186037BC", "186037BC", "Plugins", "Facebook", "ReceivedFacebookErrorWithErrorCodeSubcodeAndTraceID", "FacebookPelneRexException")]
        public static FacebookPelneRexException ReceivedFacebookErrorWithErrorCodeSubcodeAndTraceID(
            object arg0,
            object arg1,
            object arg2,
            object arg3)
        {
            // Numeric codes passed as boxed ints are formatted with the current culture through
            // string.Format, and so is the invariant text, since the culture choice affects only
            // which template is used.
            var formatted = new FacebookPelneRexException(
                string.Format(Globalization.PelneRexExceptions.Facebook.ReceivedFacebookErrorWithErrorCodeSubcodeAndTraceID, arg0, arg1, arg2, arg3))
            {
                ExceptionCode = "Plugins-Facebook-186037BC",
                ResourceKey = "ReceivedFacebookErrorWithErrorCodeSubcodeAndTraceID",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = string.Format(
                    Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("ReceivedFacebookErrorWithErrorCodeSubcodeAndTraceID", System.Globalization.CultureInfo.InvariantCulture)!, arg0, arg1, arg2, arg3);
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Same argument layout and construction as the preceding factory, but with its own code
        /// and key, so both produce the same shape of message from their own templates.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-93B38012", "93B38012", "Plugins", "Facebook", "ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID", "FacebookPelneRexException")]
        public static FacebookPelneRexException ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(
            object arg0,
            object arg1,
            object arg2,
            object arg3)
        {
            var formatted = new FacebookPelneRexException(
                string.Format(Globalization.PelneRexExceptions.Facebook.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID, arg0, arg1, arg2, arg3))
            {
                ExceptionCode = "Plugins-Facebook-93B38012",
                ResourceKey = "ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = string.Format(
                    Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID", System.Globalization.CultureInfo.InvariantCulture)!, arg0, arg1, arg2, arg3);
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Parameterless. The ad account that failed the business check is not part of the message.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-17CBCF52", "17CBCF52", "Plugins", "Facebook", "SelectedAdAccountMustBePartOfABusiness", "FacebookPelneRexException")]
        public static FacebookPelneRexException SelectedAdAccountMustBePartOfABusiness()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.SelectedAdAccountMustBePartOfABusiness)
            {
                ExceptionCode = "Plugins-Facebook-17CBCF52",
                ResourceKey = "SelectedAdAccountMustBePartOfABusiness",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("SelectedAdAccountMustBePartOfABusiness", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Parameterless, with fixed wording, so every use yields the same Message for a given
        /// culture.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-92E79AD7", "92E79AD7", "Plugins", "Facebook", "TargetMustBeVisibility", "FacebookPelneRexException")]
        public static FacebookPelneRexException TargetMustBeVisibility()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.TargetMustBeVisibility)
            {
                ExceptionCode = "Plugins-Facebook-92E79AD7",
                ResourceKey = "TargetMustBeVisibility",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("TargetMustBeVisibility", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// A duplicate-name report: arg0 is the lookalike name and appears once in each message.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-DB5FACB8", "DB5FACB8", "Plugins", "Facebook", "TheProvidedLookalikeName0AlreadyExists", "FacebookPelneRexException")]
        public static FacebookPelneRexException TheProvidedLookalikeName0AlreadyExists(
            object arg0)
        {
            // With arg0 = "Spring", the English template gives "The provided lookalike name,
            // Spring, already exists.". A null name would leave the gap between the commas empty.
            var formatted = new FacebookPelneRexException(
                string.Format(Globalization.PelneRexExceptions.Facebook.TheProvidedLookalikeName0AlreadyExists, arg0))
            {
                ExceptionCode = "Plugins-Facebook-DB5FACB8",
                ResourceKey = "TheProvidedLookalikeName0AlreadyExists",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = string.Format(
                    Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("TheProvidedLookalikeName0AlreadyExists", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Wraps the exception raised while creating the directory; the next factory covers the
        /// case where the directory cannot be determined at all, and takes no exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-AC08F2CB", "AC08F2CB", "Plugins", "Facebook", "UnableToCreateExportDirectory", "FacebookPelneRexException")]
        public static FacebookPelneRexException UnableToCreateExportDirectory(System.Exception exception)
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.UnableToCreateExportDirectory, exception)
            {
                ExceptionCode = "Plugins-Facebook-AC08F2CB",
                ResourceKey = "UnableToCreateExportDirectory",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("UnableToCreateExportDirectory", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Parameterless counterpart of the creation failure above, with a separate code, so the
        /// two export-directory errors can be told apart by ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-5260E9E3", "5260E9E3", "Plugins", "Facebook", "UnableToDetermineTheExportDirectory", "FacebookPelneRexException")]
        public static FacebookPelneRexException UnableToDetermineTheExportDirectory()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.UnableToDetermineTheExportDirectory)
            {
                ExceptionCode = "Plugins-Facebook-5260E9E3",
                ResourceKey = "UnableToDetermineTheExportDirectory",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("UnableToDetermineTheExportDirectory", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Wraps the caller's exception with fixed text, so the event whose details could not be
        /// read is identifiable only through the wrapped exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-1F343DD7", "1F343DD7", "Plugins", "Facebook", "UnableToGetOfflineEventDetails", "FacebookPelneRexException")]
        public static FacebookPelneRexException UnableToGetOfflineEventDetails(System.Exception exception)
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.UnableToGetOfflineEventDetails, exception)
            {
                ExceptionCode = "Plugins-Facebook-1F343DD7",
                ResourceKey = "UnableToGetOfflineEventDetails",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("UnableToGetOfflineEventDetails", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// arg0 is the custom audience file name or path, inserted once into each message.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-F2A4B9C0", "F2A4B9C0", "Plugins", "Facebook", "UploadingCouldExecutedInformationAboutCustomAudienceFile0DoesExists", "FacebookPelneRexException")]
        public static FacebookPelneRexException UploadingCouldExecutedInformationAboutCustomAudienceFile0DoesExists(
            object arg0)
        {
            var formatted = new FacebookPelneRexException(
                string.Format(Globalization.PelneRexExceptions.Facebook.UploadingCouldExecutedInformationAboutCustomAudienceFile0DoesExists, arg0))
            {
                ExceptionCode = "Plugins-Facebook-F2A4B9C0",
                ResourceKey = "UploadingCouldExecutedInformationAboutCustomAudienceFile0DoesExists",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = string.Format(
                    Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("UploadingCouldExecutedInformationAboutCustomAudienceFile0DoesExists", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// arg0 is the outgoing list path. As in the other formatted factories, an object of any
        /// type is accepted and rendered through its ToString.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-C57831CD", "C57831CD", "Plugins", "Facebook", "UploadingCouldExecutedOutgoingListPath0DoesExists", "FacebookPelneRexException")]
        public static FacebookPelneRexException UploadingCouldExecutedOutgoingListPath0DoesExists(
            object arg0)
        {
            var formatted = new FacebookPelneRexException(
                string.Format(Globalization.PelneRexExceptions.Facebook.UploadingCouldExecutedOutgoingListPath0DoesExists, arg0))
            {
                ExceptionCode = "Plugins-Facebook-C57831CD",
                ResourceKey = "UploadingCouldExecutedOutgoingListPath0DoesExists",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = string.Format(
                    Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("UploadingCouldExecutedOutgoingListPath0DoesExists", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// The longest key in the class. The attribute, ResourceKey, both lookups and the method
        /// name all repeat it, so a rename must touch each occurrence.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-6C793B9D", "6C793B9D", "Plugins", "Facebook", "UploadingCouldNotBeExecutedInformationAboutTheOfflineEventIDInFile0DoesNotExistsUploadingWillBeTerminated", "FacebookPelneRexException")]
        public static FacebookPelneRexException UploadingCouldNotBeExecutedInformationAboutTheOfflineEventIDInFile0DoesNotExistsUploadingWillBeTerminated(
            object arg0)
        {
            // With arg0 = "C:\queue\42.json", the English template gives "Uploading could not be
            // executed, information about the offline event ID in file C:\queue\42.json does not
            // exists, uploading will be terminated.", with the wording kept exactly as the
            // resource has it.
            var formatted = new FacebookPelneRexException(
                string.Format(Globalization.PelneRexExceptions.Facebook.UploadingCouldNotBeExecutedInformationAboutTheOfflineEventIDInFile0DoesNotExistsUploadingWillBeTerminated, arg0))
            {
                ExceptionCode = "Plugins-Facebook-6C793B9D",
                ResourceKey = "UploadingCouldNotBeExecutedInformationAboutTheOfflineEventIDInFile0DoesNotExistsUploadingWillBeTerminated",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = string.Format(
                    Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("UploadingCouldNotBeExecutedInformationAboutTheOfflineEventIDInFile0DoesNotExistsUploadingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Wraps the caller's exception when the upload queue root folder cannot be retrieved; the
        /// folder path is not part of either message.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-4DEE05DC", "4DEE05DC", "Plugins", "Facebook", "UploadQueueRootFolderCannotBeRetrieved", "FacebookPelneRexException")]
        public static FacebookPelneRexException UploadQueueRootFolderCannotBeRetrieved(System.Exception exception)
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.UploadQueueRootFolderCannotBeRetrieved, exception)
            {
                ExceptionCode = "Plugins-Facebook-4DEE05DC",
                ResourceKey = "UploadQueueRootFolderCannotBeRetrieved",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("UploadQueueRootFolderCannotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Parameterless. The template names the expected type, but the rejected value is not
        /// passed in and so is not shown.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-7536C78B", "7536C78B", "Plugins", "Facebook", "ValueMustBeOfTypeCustomAudienceModeAndParameterIsString", "FacebookPelneRexException")]
        public static FacebookPelneRexException ValueMustBeOfTypeCustomAudienceModeAndParameterIsString()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.ValueMustBeOfTypeCustomAudienceModeAndParameterIsString)
            {
                ExceptionCode = "Plugins-Facebook-7536C78B",
                ResourceKey = "ValueMustBeOfTypeCustomAudienceModeAndParameterIsString",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("ValueMustBeOfTypeCustomAudienceModeAndParameterIsString", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Last factory. Like the others, it overrides the generic code and key in its initializer
        /// and ends with AddMetadata.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-81270850", "81270850", "Plugins", "Facebook", "VideoFailedToUpload", "FacebookPelneRexException")]
        public static FacebookPelneRexException VideoFailedToUpload()
        {
            var formatted = new FacebookPelneRexException(
                Globalization.PelneRexExceptions.Facebook.VideoFailedToUpload)
            {
                ExceptionCode = "Plugins-Facebook-81270850",
                ResourceKey = "VideoFailedToUpload",
                ResourceFileName = "Facebook",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                formatted.InvariantMessage = Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("VideoFailedToUpload", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // As elsewhere, the returned instance is what the caller throws or inspects; nothing
            // in this class throws it.
            return formatted.AddMetadata<FacebookPelneRexException>();
        }

    }
}
