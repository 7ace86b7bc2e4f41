/*
 * Builds Facebook-specific UserException instances, each carrying a message plus a resource file,
 * a group, a resource key and a code. The constructors stamp the Facebook file, the Plugins group,
 * the DynamicMessage key and the zero code. Each named factory takes text from
 * UserExceptions.Facebook, formats it with arg0 when it has one, and overwrites the code and key
 * with its own. It fills InvariantMessage from the invariant-culture resource when the resource
 * culture is not invariant, and hands the object to AddMetadata last. The factories are
 * independent of one another, share no state beyond the resource class, and leave throwing to
 * their callers.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Instances made through a constructor rather than a factory keep the DynamicMessage key and
    /// the zero code.
    /// </summary>
    public class FacebookUserException : UserException
    {
        /// <summary>
        /// The parameterless form sets the same four fields as the other two, so the lookup data
        /// never depends on which constructor ran.
        /// </summary>
        public FacebookUserException() : base()
        {
            this.ResourceFileName = "Facebook";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Facebook-0000000"
;
        }

        public FacebookUserException(string message) : base(message)
        {
            this.ResourceFileName = "Facebook";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Facebook-0000000"
;
        }

        /// <summary>
        /// The inner exception goes to the base constructor with the message; the four lookup
        /// fields are assigned afterwards, exactly as in the other overloads.
        /// </summary>
        public FacebookUserException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Facebook";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Facebook-0000000"
;
        }

        /// <summary>
        /// The caller's message comes from no resource entry, so the factory keeps the
        /// constructor's DynamicMessage key and zero code and never fills InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-0000000", "0000000", "Plugins", "Facebook", "WithMessage", "FacebookUserException")]
        public static FacebookUserException WithMessage(string message)
        {
            return new FacebookUserException(message).AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// Same as the one-argument form, but the inner exception is kept as the cause through the
        /// base constructor.
        /// </summary>
        public static FacebookUserException WithMessage(string message, System.Exception exception)
        {
            return new FacebookUserException(message, exception).AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// The attribute's arguments equal the code, code suffix, group, file, method name and
        /// class name that the body assigns; edits must keep both in step. With arg0 "timeout" and
        /// a template containing {0}, the message carries "timeout" where {0} stood.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-182C399B", "182C399B", "Plugins", "Facebook", "AuthenticationWasNotSuccessfulDueToTheFollowingReason", "FacebookUserException")]
        public static FacebookUserException AuthenticationWasNotSuccessfulDueToTheFollowingReason(object arg0)
        {
            // string.Format here uses the current culture for arg0, so a number 1234.5 under de-DE
            // appears as 1234,5, and a null arg0 becomes an empty string. A template with any
            // placeholder above {0} would throw FormatException.
            var exceptionMessage = string.Format(UserExceptions.Facebook.AuthenticationWasNotSuccessfulDueToTheFollowingReason, arg0);
            var exception = new FacebookUserException(exceptionMessage);
            // Overwrites the constructor's zero code and DynamicMessage key so that this exception
            // names its own resource entry.
            exception.ExceptionCode = "Plugins-Facebook-182C399B";
            exception.ResourceKey = "AuthenticationWasNotSuccessfulDueToTheFollowingReason";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            // When IsInvariantUICulture reports true for the resource culture, this branch is
            // skipped because the localized text already is the invariant one.
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture reads the invariant resource rather than the
                // one for the current UI culture, so this text does not depend on that culture.
                exception.InvariantMessage = string.Format(UserExceptions.Facebook.ResourceManager.GetString("AuthenticationWasNotSuccessfulDueToTheFollowingReason", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata is applied only after the code, key, names and invariant text are final;
            // its result is returned, not the local variable.
            return exception.AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// This factory takes no argument, so the resource text is used exactly as stored and any
        /// braces in it are not treated as placeholders.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-F862C7AB", "F862C7AB", "Plugins", "Facebook", "AuthenticationWasNotSuccessfulSeeErrorLog", "FacebookUserException")]
        public static FacebookUserException AuthenticationWasNotSuccessfulSeeErrorLog()
        {
            // The text comes from the resource property in whatever culture the resource class
            // resolves, and it becomes the base Message via the constructor.
            var exceptionMessage = UserExceptions.Facebook.AuthenticationWasNotSuccessfulSeeErrorLog;
            var exception = new FacebookUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-Facebook-F862C7AB";
            exception.ResourceKey = "AuthenticationWasNotSuccessfulSeeErrorLog";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            // The invariant lookup uses the literal key
            // "AuthenticationWasNotSuccessfulSeeErrorLog", which must keep matching the assigned
            // ResourceKey and the property read above.
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Facebook.ResourceManager.GetString("AuthenticationWasNotSuccessfulSeeErrorLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// The code, ResourceKey and GetString key all name ErrorValidatingClientSecret; renaming
        /// the resource entry needs all three changed along with the attribute.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-446ACEFA", "446ACEFA", "Plugins", "Facebook", "ErrorValidatingClientSecret", "FacebookUserException")]
        public static FacebookUserException ErrorValidatingClientSecret()
        {
            var exceptionMessage = UserExceptions.Facebook.ErrorValidatingClientSecret;
            var exception = new FacebookUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-Facebook-446ACEFA";
            exception.ResourceKey = "ErrorValidatingClientSecret";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            // The invariant copy is a separate GetString call, so the current-culture text and the
            // invariant text may differ while describing the same entry.
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Facebook.ResourceManager.GetString("ErrorValidatingClientSecret", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// Argument-free factory: the same steps as above, with code 58657330 and the
        /// FacebookAppAdTemplateIsNotProvided entry.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-58657330", "58657330", "Plugins", "Facebook", "FacebookAppAdTemplateIsNotProvided", "FacebookUserException")]
        public static FacebookUserException FacebookAppAdTemplateIsNotProvided()
        {
            var exceptionMessage = UserExceptions.Facebook.FacebookAppAdTemplateIsNotProvided;
            var exception = new FacebookUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-Facebook-58657330";
            exception.ResourceKey = "FacebookAppAdTemplateIsNotProvided";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Facebook.ResourceManager.GetString("FacebookAppAdTemplateIsNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// The same fixed-text sequence, keyed to
        /// FacebookDidNotFindAnyValidInterestFromYourSelection with code suffix 31DBF320.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-31DBF320", "31DBF320", "Plugins", "Facebook", "FacebookDidNotFindAnyValidInterestFromYourSelection", "FacebookUserException")]
        public static FacebookUserException FacebookDidNotFindAnyValidInterestFromYourSelection()
        {
            var exceptionMessage = UserExceptions.Facebook.FacebookDidNotFindAnyValidInterestFromYourSelection;
            var exception = new FacebookUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-Facebook-31DBF320";
            exception.ResourceKey = "FacebookDidNotFindAnyValidInterestFromYourSelection";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Facebook.ResourceManager.GetString("FacebookDidNotFindAnyValidInterestFromYourSelection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// The same fixed-text sequence, keyed to
        /// FacebookDidNotFindAnyValidLocationFromYourSelection with code suffix 89687ED7.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-89687ED7", "89687ED7", "Plugins", "Facebook", "FacebookDidNotFindAnyValidLocationFromYourSelection", "FacebookUserException")]
        public static FacebookUserException FacebookDidNotFindAnyValidLocationFromYourSelection()
        {
            var exceptionMessage = UserExceptions.Facebook.FacebookDidNotFindAnyValidLocationFromYourSelection;
            var exception = new FacebookUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-Facebook-89687ED7";
            exception.ResourceKey = "FacebookDidNotFindAnyValidLocationFromYourSelection";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Facebook.ResourceManager.GetString("FacebookDidNotFindAnyValidLocationFromYourSelection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// This is the plain form of a family of three factories. The numbered variants below use
        /// their own resource keys and codes, so each reads a distinct entry.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-96F7C6C6", "96F7C6C6", "Plugins", "Facebook", "FacebookMarketingAuthenticationWasNotSuccessful", "FacebookUserException")]
        public static FacebookUserException FacebookMarketingAuthenticationWasNotSuccessful()
        {
            var exceptionMessage = UserExceptions.Facebook.FacebookMarketingAuthenticationWasNotSuccessful;
            var exception = new FacebookUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-Facebook-96F7C6C6";
            exception.ResourceKey = "FacebookMarketingAuthenticationWasNotSuccessful";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Facebook.ResourceManager.GetString("FacebookMarketingAuthenticationWasNotSuccessful", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// The only member of that family that takes an argument. Both the current-culture text and
        /// the invariant text are formatted with the same arg0, so both contain the value.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-D0BA2940", "D0BA2940", "Plugins", "Facebook", "FacebookMarketingAuthenticationWasNotSuccessful2", "FacebookUserException")]
        public static FacebookUserException FacebookMarketingAuthenticationWasNotSuccessful2(object arg0)
        {
            var exceptionMessage = string.Format(UserExceptions.Facebook.FacebookMarketingAuthenticationWasNotSuccessful2, arg0);
            var exception = new FacebookUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-Facebook-D0BA2940";
            exception.ResourceKey = "FacebookMarketingAuthenticationWasNotSuccessful2";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                // If GetString finds no invariant entry under this key and returns null,
                // string.Format rejects the null format. The key must therefore exist in the
                // invariant resources.
                exception.InvariantMessage = string.Format(UserExceptions.Facebook.ResourceManager.GetString("FacebookMarketingAuthenticationWasNotSuccessful2", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// Fixed-text variant with its own key and code suffix 73619DDB; nothing here depends on
        /// the other two variants.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-73619DDB", "73619DDB", "Plugins", "Facebook", "FacebookMarketingAuthenticationWasNotSuccessful3", "FacebookUserException")]
        public static FacebookUserException FacebookMarketingAuthenticationWasNotSuccessful3()
        {
            var exceptionMessage = UserExceptions.Facebook.FacebookMarketingAuthenticationWasNotSuccessful3;
            var exception = new FacebookUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-Facebook-73619DDB";
            exception.ResourceKey = "FacebookMarketingAuthenticationWasNotSuccessful3";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Facebook.ResourceManager.GetString("FacebookMarketingAuthenticationWasNotSuccessful3", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// Fixed-text factory whose key, code suffix 1698132C and attribute all refer to
        /// FacebookMarketingChannelCredentialsAreInvalid.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-1698132C", "1698132C", "Plugins", "Facebook", "FacebookMarketingChannelCredentialsAreInvalid", "FacebookUserException")]
        public static FacebookUserException FacebookMarketingChannelCredentialsAreInvalid()
        {
            var exceptionMessage = UserExceptions.Facebook.FacebookMarketingChannelCredentialsAreInvalid;
            var exception = new FacebookUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-Facebook-1698132C";
            exception.ResourceKey = "FacebookMarketingChannelCredentialsAreInvalid";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Facebook.ResourceManager.GetString("FacebookMarketingChannelCredentialsAreInvalid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// Fixed-text factory for the FacebookTemplateIsNotProvided entry with code suffix
        /// 64881582.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-64881582", "64881582", "Plugins", "Facebook", "FacebookTemplateIsNotProvided", "FacebookUserException")]
        public static FacebookUserException FacebookTemplateIsNotProvided()
        {
            var exceptionMessage = UserExceptions.Facebook.FacebookTemplateIsNotProvided;
            var exception = new FacebookUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-Facebook-64881582";
            exception.ResourceKey = "FacebookTemplateIsNotProvided";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Facebook.ResourceManager.GetString("FacebookTemplateIsNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// Fixed-text factory for NoMessageSuppliedWithThePost. Like the others, it returns the
        /// exception rather than throwing it, so the caller decides where it is raised.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-9531ECEB", "9531ECEB", "Plugins", "Facebook", "NoMessageSuppliedWithThePost", "FacebookUserException")]
        public static FacebookUserException NoMessageSuppliedWithThePost()
        {
            var exceptionMessage = UserExceptions.Facebook.NoMessageSuppliedWithThePost;
            var exception = new FacebookUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-Facebook-9531ECEB";
            exception.ResourceKey = "NoMessageSuppliedWithThePost";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Facebook.ResourceManager.GetString("NoMessageSuppliedWithThePost", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// The attribute's second argument, 11F7D5A, is the same string as the part of
        /// ExceptionCode after "Plugins-Facebook-", which holds for every factory here.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-11F7D5A", "11F7D5A", "Plugins", "Facebook", "OfflineEventAuthenticationWasNotSuccessfulDueToErrorValidatingClientSecret", "FacebookUserException")]
        public static FacebookUserException OfflineEventAuthenticationWasNotSuccessfulDueToErrorValidatingClientSecret()
        {
            var exceptionMessage = UserExceptions.Facebook.OfflineEventAuthenticationWasNotSuccessfulDueToErrorValidatingClientSecret;
            var exception = new FacebookUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-Facebook-11F7D5A";
            exception.ResourceKey = "OfflineEventAuthenticationWasNotSuccessfulDueToErrorValidatingClientSecret";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Facebook.ResourceManager.GetString("OfflineEventAuthenticationWasNotSuccessfulDueToErrorValidatingClientSecret", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// Formatted factory. arg0 fills {0} in both the localized and the invariant template;
        /// passing a null arg0 yields the template with an empty gap there.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-86DB0050", "86DB0050", "Plugins", "Facebook", "OfflineEventAuthenticationWasNotSuccessfulDueToTheFollowingReason0", "FacebookUserException")]
        public static FacebookUserException OfflineEventAuthenticationWasNotSuccessfulDueToTheFollowingReason0(object arg0)
        {
            var exceptionMessage = string.Format(UserExceptions.Facebook.OfflineEventAuthenticationWasNotSuccessfulDueToTheFollowingReason0, arg0);
            var exception = new FacebookUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-Facebook-86DB0050";
            exception.ResourceKey = "OfflineEventAuthenticationWasNotSuccessfulDueToTheFollowingReason0";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                // Only the format string comes from the invariant culture. String.Format itself
                // still formats arg0 with the current culture, as in every formatted factory here.
                exception.InvariantMessage = string.Format(UserExceptions.Facebook.ResourceManager.GetString("OfflineEventAuthenticationWasNotSuccessfulDueToTheFollowingReason0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// Fixed-text factory for OfflineEventAuthenticationWasNotSuccessfulSeeErrorLog with code
        /// suffix FA714856.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-FA714856", "FA714856", "Plugins", "Facebook", "OfflineEventAuthenticationWasNotSuccessfulSeeErrorLog", "FacebookUserException")]
        public static FacebookUserException OfflineEventAuthenticationWasNotSuccessfulSeeErrorLog()
        {
            var exceptionMessage = UserExceptions.Facebook.OfflineEventAuthenticationWasNotSuccessfulSeeErrorLog;
            var exception = new FacebookUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-Facebook-FA714856";
            exception.ResourceKey = "OfflineEventAuthenticationWasNotSuccessfulSeeErrorLog";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Facebook.ResourceManager.GetString("OfflineEventAuthenticationWasNotSuccessfulSeeErrorLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// Fixed-text factory for SessionDoesNotMatchCurrentStoredSession with code suffix
        /// BA99A1AD; the key appears three times and the attribute once, all identical.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-BA99A1AD", "BA99A1AD", "Plugins", "Facebook", "SessionDoesNotMatchCurrentStoredSession", "FacebookUserException")]
        public static FacebookUserException SessionDoesNotMatchCurrentStoredSession()
        {
            var exceptionMessage = UserExceptions.Facebook.SessionDoesNotMatchCurrentStoredSession;
            var exception = new FacebookUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-Facebook-BA99A1AD";
            exception.ResourceKey = "SessionDoesNotMatchCurrentStoredSession";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Facebook.ResourceManager.GetString("SessionDoesNotMatchCurrentStoredSession", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// Fixed-text factory for TheFacebookChannelSCredentialsAreInvalid. The key is used as
        /// spelled, since it must equal the resource entry name.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-E4F4DE54", "E4F4DE54", "Plugins", "Facebook", "TheFacebookChannelSCredentialsAreInvalid", "FacebookUserException")]
        public static FacebookUserException TheFacebookChannelSCredentialsAreInvalid()
        {
            var exceptionMessage = UserExceptions.Facebook.TheFacebookChannelSCredentialsAreInvalid;
            var exception = new FacebookUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-Facebook-E4F4DE54";
            exception.ResourceKey = "TheFacebookChannelSCredentialsAreInvalid";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Facebook.ResourceManager.GetString("TheFacebookChannelSCredentialsAreInvalid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FacebookUserException>();
        }

        /// <summary>
        /// Fixed-text factory for TheVerificationUrlYouHaveEnteredIsNotValid with code suffix
        /// 20AC943A.
        /// </summary>
        [ExceptionDisplay("Plugins-Facebook-20AC943A", "20AC943A", "Plugins", "Facebook", "TheVerificationUrlYouHaveEnteredIsNotValid", "FacebookUserException")]
        public static FacebookUserException TheVerificationUrlYouHaveEnteredIsNotValid()
        {
            var exceptionMessage = UserExceptions.Facebook.TheVerificationUrlYouHaveEnteredIsNotValid;
            var exception = new FacebookUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-Facebook-20AC943A";
            exception.ResourceKey = "TheVerificationUrlYouHaveEnteredIsNotValid";
            exception.ResourceFileName = "Facebook";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.Facebook.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Facebook.ResourceManager.GetString("TheVerificationUrlYouHaveEnteredIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory, AddMetadata comes last, so no field is changed after it runs.
            return exception.AddMetadata<FacebookUserException>();
        }
    }
}
