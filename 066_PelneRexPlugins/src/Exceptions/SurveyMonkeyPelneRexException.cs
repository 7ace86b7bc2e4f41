/*
 * Builds exceptions for the SurveyMonkey plugin. Each one carries an exception code, a resource
 * key, a resource file name and a resource group name alongside its message. The constructors set
 * the generic "DynamicMessage" key and the "-0000000" code. Each static factory reads a template
 * from PelneRexExceptions.SurveyMonkey and fills in any arguments. It then replaces the generic
 * fields through an object initializer and, outside the invariant culture, also stores the same
 * text taken from the invariant culture. Every factory returns the result of AddMetadata, a step
 * that an instance built directly with a constructor skips.
 */
using System;
using System.Text;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;

using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// ResourceFileName, ResourceGroupName, ResourceKey, ExceptionCode and InvariantMessage are
    /// members of PelneRexException assigned here. "SurveyMonkey" and "Plugins" are identical in
    /// every constructor and factory of this class.
    /// </summary>
    public class SurveyMonkeyPelneRexException : PelneRexException
    {
        /// <summary>
        /// The three constructors differ only in what they pass to the base. Each sets the same
        /// four fields afterward, so a new constructor has to repeat them.
        /// </summary>
        public SurveyMonkeyPelneRexException()
        {
            this.ResourceFileName = "SurveyMonkey";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-SurveyMonkey-0000000";
        }

        public SurveyMonkeyPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "SurveyMonkey";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-SurveyMonkey-0000000";
        }

        /// <summary>
        /// The inner exception goes to the base unchanged. The two-argument WithMessage is the only
        /// factory here that uses this constructor.
        /// </summary>
        public SurveyMonkeyPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "SurveyMonkey";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-SurveyMonkey-0000000";
        }

        /// <summary>
        /// Takes caller text as is with no resource lookup, so the key stays "DynamicMessage", the
        /// code stays "-0000000" and InvariantMessage is not assigned. The attribute repeats the
        /// code, its suffix, group, file, method name and class name.
        /// </summary>
        [ExceptionDisplay("Plugins-SurveyMonkey-0000000", "0000000", "Plugins", "SurveyMonkey", "WithMessage", "SurveyMonkeyPelneRexException")]
        public static SurveyMonkeyPelneRexException WithMessage(string message)
        {
            return new SurveyMonkeyPelneRexException(message)
                .AddMetadata();
        }
        public static SurveyMonkeyPelneRexException WithMessage(string message, Exception exception)
        {
            return new SurveyMonkeyPelneRexException(message, exception)
                .AddMetadata();
        }

        [ExceptionDisplay("Plugins-SurveyMonkey-9031FA02", "9031FA02", "Plugins", "SurveyMonkey", "ConfiguredSurveyMonkeySubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel", "SurveyMonkeyPelneRexException")]
        public static SurveyMonkeyPelneRexException ConfiguredSurveyMonkeySubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel()
        {
            var message = PelneRexExceptions.SurveyMonkey.ConfiguredSurveyMonkeySubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel;
            // The object initializer runs after the constructor body, so it replaces the
            // "DynamicMessage" key and "-0000000" code the constructor just set. The code here
            // matches the one in the attribute.
            var ex = new SurveyMonkeyPelneRexException(message)
            {
                ExceptionCode = "Plugins-SurveyMonkey-9031FA02",
                ResourceKey = "ConfiguredSurveyMonkeySubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel",
                ResourceFileName = "SurveyMonkey",
                ResourceGroupName = "Plugins"
            };
            // The invariant-culture lookup happens only when Culture is not the invariant UI
            // culture; otherwise InvariantMessage is left as the base sets it.
            if (!PelneRexExceptions.SurveyMonkey.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null for a missing key, which would leave
                // InvariantMessage null.
                ex.InvariantMessage = PelneRexExceptions.SurveyMonkey.ResourceManager.GetString("ConfiguredSurveyMonkeySubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-SurveyMonkey-EF7EB43F", "EF7EB43F", "Plugins", "SurveyMonkey", "ErrorGettingSurveyRespondentAnswersOnSurveyWithArgs", "SurveyMonkeyPelneRexException")]
        public static SurveyMonkeyPelneRexException ErrorGettingSurveyRespondentAnswersOnSurveyWithArgs(object arg0, object arg1)
        {
            // A null argument formats as an empty string, and a placeholder above {1} in the
            // template throws FormatException. For example, arg0 "42" and arg1 "x" put 42 where
            // {0} is and x where {1} is.
            var message = String.Format(PelneRexExceptions.SurveyMonkey.ErrorGettingSurveyRespondentAnswersOnSurveyWithArgs, arg0, arg1);
            var ex = new SurveyMonkeyPelneRexException(message)
            {
                ExceptionCode = "Plugins-SurveyMonkey-EF7EB43F",
                ResourceKey = "ErrorGettingSurveyRespondentAnswersOnSurveyWithArgs",
                ResourceFileName = "SurveyMonkey",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.SurveyMonkey.Culture.IsInvariantUICulture())
            {
                // The same two arguments fill the invariant template, so both texts carry
                // identical values. A null template from GetString makes String.Format throw
                // ArgumentNullException here.
                ex.InvariantMessage = String.Format(PelneRexExceptions.SurveyMonkey.ResourceManager.GetString("ErrorGettingSurveyRespondentAnswersOnSurveyWithArgs", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Same steps as the method above with its own key and code.
        /// </summary>
        [ExceptionDisplay("Plugins-SurveyMonkey-36880079", "36880079", "Plugins", "SurveyMonkey", "ErrorGettingSurveyWithArgs", "SurveyMonkeyPelneRexException")]
        public static SurveyMonkeyPelneRexException ErrorGettingSurveyWithArgs(object arg0, object arg1)
        {
            var message = String.Format(PelneRexExceptions.SurveyMonkey.ErrorGettingSurveyWithArgs, arg0, arg1);
            var ex = new SurveyMonkeyPelneRexException(message)
            {
                ExceptionCode = "Plugins-SurveyMonkey-36880079",
                ResourceKey = "ErrorGettingSurveyWithArgs",
                ResourceFileName = "SurveyMonkey",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.SurveyMonkey.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = String.Format(PelneRexExceptions.SurveyMonkey.ResourceManager.GetString("ErrorGettingSurveyWithArgs", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Takes no arguments, so the resource text is stored verbatim without String.Format and
        /// any braces in it stay literal.
        /// </summary>
        [ExceptionDisplay("Plugins-SurveyMonkey-ED3178D1", "ED3178D1", "Plugins", "SurveyMonkey", "NoSurveyHasBeenConfigured", "SurveyMonkeyPelneRexException")]
        public static SurveyMonkeyPelneRexException NoSurveyHasBeenConfigured()
        {
            var message = PelneRexExceptions.SurveyMonkey.NoSurveyHasBeenConfigured;
            var ex = new SurveyMonkeyPelneRexException(message)
            {
                ExceptionCode = "Plugins-SurveyMonkey-ED3178D1",
                ResourceKey = "NoSurveyHasBeenConfigured",
                ResourceFileName = "SurveyMonkey",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.SurveyMonkey.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.SurveyMonkey.ResourceManager.GetString("NoSurveyHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Formats a single argument, so a template using {1} or higher would throw
        /// FormatException.
        /// </summary>
        [ExceptionDisplay("Plugins-SurveyMonkey-F5436878", "F5436878", "Plugins", "SurveyMonkey", "SurveyMonkeySurveyWithIdDoesNotExists", "SurveyMonkeyPelneRexException")]
        public static SurveyMonkeyPelneRexException SurveyMonkeySurveyWithIdDoesNotExists(object arg0)
        {
            var message = String.Format(PelneRexExceptions.SurveyMonkey.SurveyMonkeySurveyWithIdDoesNotExists, arg0);
            var ex = new SurveyMonkeyPelneRexException(message)
            {
                ExceptionCode = "Plugins-SurveyMonkey-F5436878",
                ResourceKey = "SurveyMonkeySurveyWithIdDoesNotExists",
                ResourceFileName = "SurveyMonkey",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.SurveyMonkey.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = String.Format(PelneRexExceptions.SurveyMonkey.ResourceManager.GetString("SurveyMonkeySurveyWithIdDoesNotExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-SurveyMonkey-8E214B4C", "8E214B4C", "Plugins", "SurveyMonkey", "ThisChannelIsNotAuthorizeToUseSurveyMonkeyAPI", "SurveyMonkeyPelneRexException")]
        public static SurveyMonkeyPelneRexException ThisChannelIsNotAuthorizeToUseSurveyMonkeyAPI()
        {
            var message = PelneRexExceptions.SurveyMonkey.ThisChannelIsNotAuthorizeToUseSurveyMonkeyAPI;
            var ex = new SurveyMonkeyPelneRexException(message)
            {
                ExceptionCode = "Plugins-SurveyMonkey-8E214B4C",
                ResourceKey = "ThisChannelIsNotAuthorizeToUseSurveyMonkeyAPI",
                ResourceFileName = "SurveyMonkey",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.SurveyMonkey.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.SurveyMonkey.ResourceManager.GetString("ThisChannelIsNotAuthorizeToUseSurveyMonkeyAPI", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// arg0 is an object, so String.Format writes its string form into both the localized and
        /// the invariant text.
        /// </summary>
        [ExceptionDisplay("Plugins-SurveyMonkey-1EA51363", "1EA51363", "Plugins", "SurveyMonkey", "UnableToGetAccessToken", "SurveyMonkeyPelneRexException")]
        public static SurveyMonkeyPelneRexException UnableToGetAccessToken(object arg0)
        {
            var message = String.Format(PelneRexExceptions.SurveyMonkey.UnableToGetAccessToken, arg0);
            var ex = new SurveyMonkeyPelneRexException(message)
            {
                ExceptionCode = "Plugins-SurveyMonkey-1EA51363",
                ResourceKey = "UnableToGetAccessToken",
                ResourceFileName = "SurveyMonkey",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.SurveyMonkey.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = String.Format(PelneRexExceptions.SurveyMonkey.ResourceManager.GetString("UnableToGetAccessToken", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
    }
}
